/*
 * Holds one group presentation record for a data-contract service boundary, with a ValidRecord
 * check that returns its problems as user-facing text. Setters on the presentation details set
 * isChanged, while the ID, the IsNew flag and the created/modified/deleted audit fields leave it
 * alone. After deserialization the OnDeserialized hook clears IsChanged, so only edits made after
 * an object arrives mark it changed. ValidRecord always needs a date; the other checks run only
 * when IsPresentation is true.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	// Group presentations to healthcare workers, other shelters, library, etc.

	[DataContract]
	public class Presentation {
		// Only OnDeserialized changes IsChanged:
		bool isNew = true;
		[DataMember]
		public bool IsNew {
			get { return isNew; }
			set { isNew = value; }
		}

		/// <summary>
		/// Set by the detail setters below; callers can read it to tell whether any presentation
		/// detail was edited since the object was built or received.
		/// </summary>
		bool isChanged;
		[DataMember]
		public bool IsChanged {
			get { return isChanged; }
			set { isChanged = value; }
		}

		/// <summary>
		/// Starts at -1, so an unsaved record never carries a real positive ID.
		/// </summary>
		int presentationID = -1;
		[DataMember]
		public int PresentationID {
			get { return presentationID; }
			set { presentationID = value; }
		}

		DateTime? presentationDate;
		[DataMember]
		public DateTime? PresentationDate {
			get { return presentationDate; }
			set { presentationDate = value; isChanged = true; }
		}

		double? presentationHours;
		[DataMember]
		public double? PresentationHours {
			get { return presentationHours; }
			set { presentationHours = value; isChanged = true; }
		}

		double? prepHours;
		[DataMember]
		public double? PrepHours {
			get { return prepHours; }
			set { prepHours = value; isChanged = true; }
		}

		int numberAttended;
		[DataMember]
		public int NumberAttended {
			get { return numberAttended; }
			set { numberAttended = value; isChanged = true; }
		}

		/// <summary>
		/// Defaults to true, which turns on the full set of checks in ValidRecord; when false, only
		/// the date is required.
		/// </summary>
		bool isPresentation = true;
		[DataMember]
		public bool IsPresentation {
			get { return isPresentation; }
			set {
				isPresentation = value;
				isChanged = true;
			}

		}

		bool youthTargeted;
		[DataMember]
		public bool YouthTargeted {
			get { return youthTargeted; }
			set { youthTargeted = value; isChanged = true; }
		}

		string location = "";
		[DataMember]
		public string Location {
			get { return location; }
			set { location = value; isChanged = true; }
		}

		string note = "";
		[DataMember]
		public string Note {
			get { return note; }
			set { note = value; isChanged = true; }
		}

		/// <summary>
		/// Lists of integer IDs; replacing the whole list marks the record changed, but adding to
		/// or removing from the existing list does not.
		/// </summary>
		List<int> staffID = new List<int>();
		[DataMember]
		public List<int> StaffID {
			get { return staffID; }
			set { staffID = value; isChanged = true; }
		}

		List<int> topicID = new List<int>();
		[DataMember]
		public List<int> TopicID {
			get { return topicID; }
			set { topicID = value; isChanged = true; }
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

		/// <summary>
		/// The serializer fills [DataMember] properties through their setters, and most setters set
		/// isChanged, so a freshly received object would look edited; clearing it here runs after
		/// every member is filled.
		/// </summary>
		[OnDeserialized]
		void OnDeserialized(StreamingContext c) {
			this.IsChanged = false;
		}

		public Presentation() {
		}

		/// <summary>
		/// Each failed check appends one message, and the first argument of the result is true only
		/// when none were appended. Example: IsPresentation true, a date set, NumberAttended 0 and
		/// PresentationHours null give two lines and a false result.
		/// </summary>
		public MethodResult ValidRecord() {
			StringBuilder sb = new StringBuilder("");
			if(presentationDate == null)
				sb.Append("Enter the presentation date." + System.Environment.NewLine);
			if(isPresentation) {
				if(numberAttended <= 0)
					sb.Append("Must enter number of people attending the presentation." + System.Environment.NewLine);
				// Both null and zero or negative hours count as missing.
				if(presentationHours == null || presentationHours <= 0)
					sb.Append("Enter the number of hours for the presentation." + System.Environment.NewLine);
				// A location that is empty or only whitespace counts as missing.
				if(location.Trim().Length == 0)
					sb.Append("Enter the location of the presentation." + System.Environment.NewLine);
				if(staffID == null || staffID.Count == 0)
					sb.Append("Select the staff members making the presentation." + System.Environment.NewLine);
				if(topicID == null || topicID.Count == 0)
					sb.Append("Select the presentation topic(s).");
			}
				return new MethodResult(sb.Length == 0, sb.ToString());
		}
	}
}
