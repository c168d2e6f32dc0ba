/*
 * Holds one survey question record, with its text, outcome, goal, maximum rating, number and a set
 * of yes/no category flags, for exchange as a data contract. Every setter except those for the ID,
 * IsNew, IsChanged and the audit fields sets isChanged, and OnDeserialized clears it after a
 * received object is filled. ValidRecord collects text messages for a missing question, an
 * out-of-range rating and an unselected goal.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	// Questions included on Surveys that measure client progress (as of Oct 2016).

	[DataContract]
	public class Question {
		bool isNew = true;
		[DataMember]
		public bool IsNew {
			get { return isNew; }
			set { isNew = value; }
		}

		bool isChanged;		// especailly changed non-Pk way
		[DataMember]
		public bool IsChanged {
			get { return isChanged; }
			set { isChanged = value; }
		}

		int questionID = -1;
		[DataMember]
		public int QuestionID {
			get { return questionID; }
			set { questionID = value; }
		}

		/// <summary>
		/// The field is named question, but the data member exposed is QuestionText.
		/// </summary>
		string question = "";
		[DataMember]
		public string QuestionText {
			get { return question; }
			set { question = value; isChanged = true; }
		}

		string outcome = "";
		[DataMember]
		public string Outcome {
			get { return outcome; }
			set { outcome = value; isChanged = true; }
		}

		/// <summary>
		/// 0 means no goal chosen; ValidRecord rejects anything below 1.
		/// </summary>
		int goalID = 0;
		[DataMember]
		public int GoalID {
			get { return goalID; }
			set { goalID = value; isChanged = true; }
		}


		/// <summary>
		/// The default -1 fails validation, so a rating must be set before the record can pass.
		/// </summary>
		int maxRating = -1;
		[DataMember]
		public int MaxRating {
			get { return maxRating; }
			set { maxRating = value; isChanged = true; }
		}

		/// <summary>
		/// Each category flag below is independent; the code does not require any particular one to
		/// be set.
		/// </summary>
		bool isResource;
		[DataMember]
		public bool IsResource {
			get { return isResource; }
			set { isResource = value; isChanged = true; }
		}

		bool isSafety;
		[DataMember]
		public bool IsSafety {
			get { return isSafety; }
			set { isSafety = value; isChanged = true; }
		}
		bool isShelter;
		[DataMember]
		public bool IsShelter {
			get { return isShelter; }
			set { isShelter = value; isChanged = true; }
		}
		bool isServices;
		[DataMember]
		public bool IsServices {
			get { return isServices; }
			set { isServices = value; isChanged = true; }
		}
		bool isCounseling;
		[DataMember]
		public bool IsCounseling {
			get { return isCounseling; }
			set { isCounseling = value; isChanged = true; }
		}
		bool isGroup;
		[DataMember]
		public bool IsGroup {
			get { return isGroup; }
			set { isGroup = value; isChanged = true; }
		}

		bool isCurrent = true;
		[DataMember]
		public bool IsCurrent {
			get { return isCurrent; }
			set { isCurrent = value; isChanged = true; }
		}

		int questionNumber = 0;
		[DataMember]
		public int QuestionNumber {
			get { return questionNumber; }
			set { questionNumber = value; isChanged = true; }
		}

		string createdBy = "";
		[DataMember]
		public string CreatedBy {
			get { return createdBy; }
			set { createdBy = value; }
		}

		DateTime createdDate;
		[DataMember]
		public DateTime CreatedDate {
			get { return createdDate; }
			set { createdDate = value; }
		}

		string modifiedBy = "";
		[DataMember]
		public string ModifiedBy {
			get { return modifiedBy; }
			set { modifiedBy = value; }
		}

		DateTime modifiedDate = DateTime.Today;
		[DataMember]
		public DateTime ModifiedDate {
			get { return modifiedDate; }
			set { modifiedDate = value; }
		}

		string deletedBy = "";
		[DataMember]
		public string DeletedBy {
			get { return deletedBy; }
			set { deletedBy = value; }
		}
		DateTime? deletedDate;
		[DataMember]
		public DateTime? DeletedDate {
			get { return deletedDate; }
			set { deletedDate = value; }
		}

		/// <summary>
		/// Clears the flag that the setters raised while the serializer was filling the object.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext c) {
			IsChanged = false;
		}

		public MethodResult ValidRecord() {
			StringBuilder sb = new StringBuilder();
			if (question.Trim().Length == 0)
				sb.Append("Need to enter the question." + System.Environment.NewLine);
			// Accepts 1 through 20 inclusive; -1, 0 and 21 each add the message.
			if (maxRating < 1 || maxRating > 20)
				sb.Append("Maximum rating must be 2 - 20 or True/False." + System.Environment.NewLine);
			if (goalID < 1)
				sb.Append("A goal must be selected.");
			// Example: empty text, MaxRating 5 and GoalID 0 give two messages and a false result.
			return new MethodResult(sb.Length == 0, sb.ToString());
		}
	}
}
