/*
 * Holds one completed questionnaire, meaning a survey ID plus the answers entered for it, and
 * checks it against its survey and the intake it belongs to. Numeric answers and text answers sit
 * in two dictionaries keyed by int. The constructors write fields directly, so a newly built
 * object starts unchanged, and OnDeserialized clears the flag after a received object is filled.
 * ValidRecord requires a survey, a date and at least one answer, and for a non-anonymous survey it
 * requires the completion date to fall inside the intake's entry and exit dates.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Data;

namespace RaltaZo.Shared {
	//	Individual period survey questionnaire (existing or new).
	//	Survey questions combined with responses.

	[DataContract]
	public class Questionnaire {
		bool isNew = true;
		[DataMember]
		public bool IsNew {
			get { return isNew; }
			set { isNew = value; }
		}

		bool isChanged;
		[DataMember]
		public bool IsChanged {
			get { return isChanged; }
			set { isChanged = value; }
		}

		int questionnaireID = -1;
		[DataMember]
		public int QuestionnaireID {
			get { return questionnaireID; }
			set { questionnaireID = value; }
		}

		int surveyID = -1;
		[DataMember]
		public int SurveyID {
			get { return surveyID; }
			set { surveyID = value; isChanged = true; }
		}

		int intakeID = -1;
		[DataMember]
		public int IntakeID {
			get { return intakeID; }
			set { intakeID = value; isChanged = true; }
		}

		string controlNumber = "";
		[DataMember]
		public string ControlNumber {
			get { return controlNumber; }
			set { controlNumber = value; isChanged = true; }
		}

		/// <summary>
		/// Setting the survey name does not mark the record changed.
		/// </summary>
		string surveyName = "";	// client display only
		[DataMember]
		public string SurveyName {
			get { return surveyName; }
			set { surveyName = value; }	// display only
		}

		DateTime? completedDate;
		[DataMember]
		public DateTime? CompletedDate {
			get { return completedDate; }
			set { completedDate = value; isChanged = true; }
		}

		int clientID = -1;
		[DataMember]
		public int ClientID {
			get { return clientID; }
			set { clientID = value; isChanged = true; }
		}

		Enums.ClientType clientType = Enums.ClientType.Participant;
		[DataMember]
		public Enums.ClientType ClientType {
			get { return clientType; }
			set { clientType = value; isChanged = true; }
		}

		/// <summary>
		/// Replacing the dictionary marks the record changed; adding entries to the existing one
		/// does not.
		/// </summary>
		Dictionary<int, int> questionReponses = new Dictionary<int, int>();
		[DataMember]
		public Dictionary<int, int> QuestionResponses {
			get { return questionReponses; }
			set { questionReponses = value; isChanged = true; }
		}

        /// <summary>
        /// ValidRecord accepts a questionnaire with only text answers, only numeric answers, or
        /// both.
        /// </summary>
        Dictionary<int, string> narrativeResponses = new Dictionary<int, string>();
        [DataMember]
        public Dictionary<int, string> NarrativeResponses {
            get { return narrativeResponses; }
            set { narrativeResponses = value; isChanged = true; }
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
		DateTime? deletedDate = null;
		[DataMember]
		public DateTime? DeletedDate {
			get { return deletedDate; }
			set { deletedDate = value; }
		}

		// Needed for methods called via WCF:
		public Questionnaire() {
		}

		// Needed for methods called via WCF:
		public Questionnaire(int surveyID) {
			// Writes the field directly, so IsChanged stays false.
			this.surveyID = surveyID;
		}

		public Questionnaire(int surveyID, DateTime? completedDate) {
			this.surveyID = surveyID;
			this.completedDate = completedDate;
		}

		public Questionnaire(int surveyID, DateTime? completedDate, string controlNumber) {
			this.surveyID = surveyID;
			this.completedDate = completedDate;
			this.controlNumber = controlNumber;
		}

		[OnDeserialized]
		private void OnDeserialized(StreamingContext c) {
			IsChanged = false;
		}

		/// <summary>
		/// The survey argument is always dereferenced, so it must be non-null. intakeData is read
		/// only for a non-anonymous survey, and its EntryDate column must hold a date.
		/// </summary>
		public MethodResult ValidRecord(Survey survey, DataRowView intakeData) {
			StringBuilder sb = new StringBuilder();
			if (surveyID <= 0)
				sb.Append("Must select a survey for this questionnaire." + Environment.NewLine);
			if (completedDate == null)
				sb.Append("Enter the date the questionnaire was completed." + Environment.NewLine);
			if (questionReponses.Count == 0 && narrativeResponses.Count == 0)
				sb.Append("No answers have been entered for this questionnaire." + Environment.NewLine);
			if (!survey.IsAnonymous) {
				if (intakeData == null)
					sb.Append("Select the intake during which the questionnaire was completed.");
				else {
					DateTime entryDate = (DateTime)intakeData["EntryDate"];
					// With no ExitDate in the row, the upper bound falls back to the completion
					// date itself, or to today if there is none, so only the entry date limits the
					// check. Example: entry on day 1, no exit, completed on day 10 gives a bound
					// of day 10, which passes.
					DateTime exitDate = completedDate ?? DateTime.Today;
					if (intakeData["ExitDate"] != DBNull.Value)
						exitDate = (DateTime)intakeData["ExitDate"];
					// If completedDate is null, both lifted comparisons are false, so no range
					// message is added; the missing-date message above already covers that case.
					if (completedDate < entryDate || completedDate > exitDate)
						sb.Append("Questionnaire date is outside selected intake period.");
				}
			}
			return new MethodResult(sb.Length == 0, sb.ToString());
		}

	}
}
