/*
 * Represents one emergency contact belonging to a participant as a serializable data contract with
 * change tracking. The only constructor takes the participant's ID. The name, relationship,
 * address and phone setters raise IsChanged, while the two IDs and the audit fields are stored
 * without touching it. Deserialization ends by clearing IsChanged so a freshly loaded contact
 * reads as unmodified.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	[DataContract]
	public class EmerContact {
		private bool isNew = true,
								 isChanged;

		private String contactName = "",
									 relationship = "",
									 address = "",
									 city = "",
									 state = "",
									 zip = "",
									 phone = "",
									 createdBy = "",
									 modifiedBy = "",
									 deletedBy = "";
		/// <summary>
		/// emerContactID keeps the int default 0 until a caller assigns it.
		/// </summary>
		private int emerContactID,
								participantID;

		private DateTime createdDate,
										 modifiedDate = DateTime.Today;
		private DateTime? deletedDate = null;

		/// <summary>
		/// Every contact built in code starts attached to a participant; the field is set directly,
		/// so isNew stays true and IsChanged stays false.
		/// </summary>
		public EmerContact(int participantID) {
			this.participantID = participantID;
		}

		[DataMember]
		public bool IsNew { get => isNew; set => isNew = value; }
		[DataMember]
		public bool IsChanged { get => isChanged; set => isChanged = value; }

		[DataMember]
		public int EmerContactID { get => emerContactID; set => emerContactID = value; }
		[DataMember]
		public int ParticipantID { get => participantID; set => participantID = value; }
		[DataMember]
		public String ContactName {
			get => contactName;
			set { contactName = value; isChanged = true; }
		}
		[DataMember]
		public String Relationship {
			get => relationship;
			set { relationship = value; isChanged = true; }
		}
		[DataMember]
		public String Address {
			get => address;
			set { address = value; isChanged = true; }
		}
		[DataMember]
		public String City {
			get => city;
			set { city = value; isChanged = true; }
		}
		[DataMember]
		public String State {
			get => state;
			set { state = value; isChanged = true; }
		}
		[DataMember]
		public String Zip {
			get => zip;
			set { zip = value; isChanged = true; }
		}
		[DataMember]
		public String Phone {
			get => phone;
			set { phone = value; isChanged = true; }
		}

		[DataMember]
		public String CreatedBy {
			get { return createdBy; }
			set { createdBy = value; }
		}
		[DataMember]
		public DateTime CreatedDate {
			get { return createdDate; }
			set { createdDate = value; }
		}
		[DataMember]
		public String ModifiedBy {
			get { return modifiedBy; }
			set { modifiedBy = value; }
		}
		[DataMember]
		public DateTime ModifiedDate {
			get { return modifiedDate; }
			set { modifiedDate = value; }
		}
		[DataMember]
		public String DeletedBy {
			get { return deletedBy; }
			set { deletedBy = value; }
		}
		[DataMember]
		public DateTime? DeletedDate {
			get { return deletedDate; }
			set { deletedDate = value; }
		}

		/// <summary>
		/// Runs once all members are filled, resetting the flag that the data setters raised while
		/// loading.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext c) {
			IsChanged = false;
		}
	}
}
