/*
 * Holds one referral for a client, tied to an intake and a referral type, with a count, an agency
 * and a list of staff IDs, for exchange as a data contract. Setters on the referral details mark
 * the record changed, and OnDeserialized clears the flag after a received object is filled.
 * ValidRecord takes the intake's entry and exit dates from the caller and checks the type, date,
 * count, client and intake, including whether the referral date falls inside the intake period.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	// Referrals for shelter guests and participants, or community outreach.

	[DataContract]
	public class Referral {
		// Only OnDeserialized changes IsChanged:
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

		int referralID = 0;
		[DataMember]
		public int ReferralID {
			get { return referralID; }
			set { referralID = value; }
		}

		int clientID = -1;
		[DataMember]
		public int ClientID {
			get { return clientID; }
			set { clientID = value; isChanged = true; }
		}

		Enums.ClientType clientTypeID = Enums.ClientType.Participant;
		[DataMember]
		public Enums.ClientType ClientTypeID {
			get { return clientTypeID; }
			set { clientTypeID = value; isChanged = true; }
		}

		int intakeID = -1;	// -1: no intake ID;
							//	0: participant has multiple exit dates (from database by BL)
		[DataMember]
		public int IntakeID {
			get { return intakeID; }
			set { intakeID = value; isChanged = true; }
		}

		int referralTypeID = -1;
		[DataMember]
		public int ReferralTypeID {
			get { return referralTypeID; }
			set { referralTypeID = value; isChanged = true; }
		}

		/// <summary>
		/// Defaults to today, which already passes the no-future-date check in ValidRecord.
		/// </summary>
		DateTime? referralDate = DateTime.Today;
		[DataMember]
		public DateTime? ReferralDate {
			get { return referralDate; }
			set { referralDate = value; isChanged = true; }
		}

		/// <summary>
		/// Defaults to 1, so a new referral passes the count check without being edited.
		/// </summary>
		int numberReferrals = 1;
		[DataMember]
		public int NumberReferrals {
			get { return numberReferrals; }
			set { numberReferrals = value; isChanged = true; }
		}

		string agency = "";
		[DataMember]
		public string Agency {
			get { return agency; }
			set { agency = value; isChanged = true; }
		}

		List<int> staffID = new List<int>();
		[DataMember]
		public List<int> StaffID {
			get { return staffID; }
			set { staffID = value; isChanged = true; }
		}

		string createdBy = "";
		[DataMember]
		public string CreatedBy {
			get { return createdBy; }
			set { createdBy = value; }
		}

		DateTime createdDate = DateTime.Today;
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

		[OnDeserialized]
		void OnDeserialized(StreamingContext c) {
			this.IsChanged = false;
		}

		public Referral() {
		}

		/// <summary>
		/// Writes the fields directly, so the new object starts with IsChanged false.
		/// </summary>
		public Referral(int clientID, Enums.ClientType clientType) {
			this.clientID = clientID;
			this.clientTypeID = clientType;
		}

		/// <summary>
		/// entryDate and exitDate describe the intake and are used only when IntakeID is positive.
		/// </summary>
		public MethodResult ValidRecord(DateTime? entryDate, DateTime? exitDate) {
			StringBuilder sb = new StringBuilder();
			if (referralTypeID <= 0)
				sb.Append("Select a valid referral type." + Environment.NewLine);
			// Type ID 100 always adds this message, so a record with that type never passes.
			if (referralTypeID == 100)
				sb.Append("Specify/enter type of 'Other Referral'." + Environment.NewLine);
			// A date later than today is rejected as well as a null one.
			if (referralDate == null || referralDate > DateTime.Today)
				sb.Append("Select a valid referral date." + Environment.NewLine);
			if (numberReferrals <= 0)
				sb.Append("Enter the number of referrals made." + Environment.NewLine);
			if (clientID <= 0)
				sb.Append("Select the client to whom the referral was made." + Environment.NewLine);
			// Only -1 or lower is treated as no intake. The value 0 passes here and also skips the
			// range check below, and Community clients need no intake at all.
			if (intakeID <= -1 && clientTypeID != Enums.ClientType.Community)
				sb.Append("Select the client's intake during which the referral was made." + Environment.NewLine);
			if (intakeID > 0) {
				// A null exitDate makes the upper bound the referral date itself, so only the
				// entry date is tested. Example: entry on day 5, no exit, referral on day 3 gives
				// 3 >= 5 false, so the message is added. A null entryDate also adds it.
				if (!(referralDate >= entryDate && referralDate <= (exitDate ?? referralDate)))
					sb.Append("Referral date is not within intake period.");
			}
			return new MethodResult(sb.Length == 0, sb.ToString());
		}
	}
}
