/*
 * Records one intervention delivered to a client. It holds the client and intake it belongs to,
 * and a nested service session with service, program, date, staff and hours. It also holds yes/no
 * report, arrest, protection-order and medical flags, abuser and location details, and audit
 * fields. Most setters raise a private change flag; InterventionID, ClientName, IntakeID,
 * EntryDate and the audit and IsNew setters do not. The flag itself is not a data member and is
 * cleared after deserialization. ValidRecord checks the client, the nested session's fields and,
 * for participants, a linked intake, returning every failure in one message.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Text;

namespace RaltaZo.Shared
{
    [DataContract()]
    public class Intervention
    {
        #region PRIVATE FIELDS ------------
        private bool isNew = true;
        private bool isChanged;
        private int interventionID;

        /// <summary>
        /// -1 means no client chosen and fails ValidRecord, which requires an ID of at least 1.
        /// </summary>
        private int clientID = -1;
        private Enums.ClientType clientType = Enums.ClientType.Participant;
        private string clientName = "";
        /// <summary>
        /// 0 means no intake; ValidRecord rejects that only for participant clients.
        /// </summary>
        private int intakeID;
        private DateTime? entryDate;

        /// <summary>
        /// Created up front so a new record has a session to fill. ValidRecord dereferences it
        /// without a null check, so it must not be set to null.
        /// </summary>
        private ServiceSession session = new ServiceSession();

        private bool policeReport;
        private bool previousReport;
        private bool dvArrestClient;
        private bool dvArrestBatterer;
        private bool previousArrestClient;
        private bool previousArrestBatterer;
        private bool currentProtectionOrder;
        private bool previousProtectionOrder;
        private bool emergencyMedClient;
        private bool emergencyMedBatterer;

        /// <summary>
        /// Lookup IDs start at 1 and the state at "AZ" for a new record; ValidRecord checks none of
        /// these fields.
        /// </summary>
        private int lawAgencyID = 1;
        private string abuser = "";
        private int abuserRelationshipID = 1;
        private string address = "";
        private string city = "";
        private string state = "AZ";
        private string zip = "";
        private string phone = "";
        private int countyID = 1;
        private int reservationID = 1;
        private int locationID = 1;
        private string advocacy = "";
        private string createdBy = "";
        private DateTime createdDate;
        private string modifiedBy = "";
        private DateTime modifiedDate = DateTime.Today;
        private string deletedBy = "";
        private DateTime? deletedDate;
        #endregion


        #region PUBLIC PROPERTIES ----------
        [DataMember()]
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }
        /// <summary>
        /// Has no DataMember attribute, so it is left out of the serialized contract. Setters
        /// called while members are restored still raise it, and the callback then clears it.
        /// </summary>
        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }

        [DataMember()]
        public int InterventionID
        {
            get { return interventionID; }
            set { interventionID = value; }
        }


        [DataMember()]
        public ServiceSession Session
        {
            get { return session; }
            // Replacing the session raises the flag, but editing fields of the current session
            // does not.
            set { session = value; isChanged = true; }
        }

      
        [DataMember()]
        public int ClientID
        {
            get { return clientID; }
            set { clientID = value; isChanged = true; }
        }


        [DataMember()]
        public Enums.ClientType ClientType
        {
            get { return clientType; }
            set { clientType = value; isChanged = true; }
        }


        [DataMember()]
        public string ClientName
        {
            get { return clientName; }
            // ClientName, IntakeID and EntryDate assign without raising the flag.
            set { clientName = value; }
        }


        [DataMember()]
        public int IntakeID
        { 
            get { return intakeID; }
            set { intakeID = value; }
        }


        [DataMember()]
        public DateTime? EntryDate
        {
            get { return entryDate; }
            set { entryDate = value; }
        }


        [DataMember()]
        public bool PoliceReport
        {
            get { return policeReport; }
            set { policeReport = value; isChanged = true; }
        }

        
        [DataMember()]
        public bool PreviousReport
        {
            get { return previousReport; }
            set { previousReport = value; isChanged = true; }
        }


        [DataMember()]
        public bool DVArrestClient
        {
            get { return dvArrestClient; }
            set { dvArrestClient = value; isChanged = true; }
        }


        [DataMember()]
        public bool DVArrestBatterer
        {
            get { return dvArrestBatterer; }
            set { dvArrestBatterer = value; isChanged = true; }
        }


        [DataMember()]
        public bool PreviousArrestClient
        {
            get { return previousArrestClient; }
            set { previousArrestClient = value; isChanged = true; }
        }


        [DataMember()]
        public bool PreviousArrestBatterer
        {
            get { return previousArrestBatterer; }
            set { previousArrestBatterer = value; isChanged = true; }
        }


        [DataMember()]
        public bool CurrentProtectionOrder
        {
            get { return currentProtectionOrder; }
            set { currentProtectionOrder = value; isChanged = true; }
        }


        [DataMember()]
        public bool PreviousProtectionOrder
        {
            get { return previousProtectionOrder; }
            set { previousProtectionOrder = value; isChanged = true; }
        }


        [DataMember()]
        public bool EmergencyMedClient
        {
            get { return emergencyMedClient; }
            set { emergencyMedClient = value; isChanged = true; }
        }


        [DataMember()]
        public bool EmergencyMedBatterer
        {
            get { return emergencyMedBatterer; }
            set { emergencyMedBatterer = value; isChanged = true; }
        }


        [DataMember()]
        public int LawAgencyID
        {
            get { return lawAgencyID; } 
            set { lawAgencyID = value; isChanged = true; }
        }


        [DataMember()]
        public string Abuser
        {
            get { return abuser; }
            set { abuser = value; isChanged = true; }
        }


        [DataMember()]
        public int AbuserRelationshipID
        {
            get { return abuserRelationshipID; }
            set { abuserRelationshipID = value; isChanged = true; }
        }


        [DataMember()]
        public string Address
        {
            get { return address; }
            set { address = value; isChanged = true; }
        }


        [DataMember()]
        public string City
        {
            get { return city; }
            set { city = value; isChanged = true; }
        }


        [DataMember()]
        public string State
        {
            get { return state; }
            set { state = value; isChanged = true; }
        }


        [DataMember()]
        public string Zip
        {
            get { return zip; }
            set { zip = value; isChanged = true; }
        }


        [DataMember()]
        public string Phone
        {
            get { return phone; }
            set { phone = value; isChanged = true; }
        }


        [DataMember()]
        public int CountyID
        {
            get { return countyID; }
            set { countyID = value; isChanged = true; }
        }


        [DataMember()]
        public int ReservationID
        {
            get { return reservationID; }
            set { reservationID = value; isChanged = true; }
        }


        [DataMember()]
        public int LocationID
        {
            get { return locationID; }
            set { locationID = value; isChanged = true; }
        }


        [DataMember()]
        public string Advocacy
        {
            get { return advocacy; }
            set { advocacy = value; isChanged = true; }
        }


        [DataMember()]
        public string CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }


        [DataMember()]
        public DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }


        [DataMember()]
        public string ModifiedBy
        {
            get { return modifiedBy; }
            set { modifiedBy = value; }
        }


        [DataMember()]
        public DateTime ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }


        [DataMember()]
        public string DeletedBy
        {
            get { return deletedBy; }
            set { deletedBy = value; }
        }


        [DataMember()]
        public DateTime? DeletedDate
        {
            get { return deletedDate; }
            set { deletedDate = value; }
        }
        #endregion


        #region CONSTRUCTORS ----------
        public Intervention()
        {
        }
		#endregion


		#region DATA METHODS ---------
		/// <summary>
		/// Runs after members are restored through setters that raise the flag, leaving the record
		/// marked unchanged.
		/// </summary>
		[OnDeserialized()]
		private void OnDeserialized(StreamingContext c)
		{
			IsChanged = false;
		}


		public MethodResult ValidRecord()
		{
			StringBuilder sb = new StringBuilder();
			// Each failed check appends its own line, so several problems are reported together.
			if (clientID < 1) { sb.Append("Select a valid client for the intervention."+ Environment.NewLine); }
			// Service and program IDs must be positive; 0 or a negative value means nothing was
			// selected.
			if (session.ServiceID <= 0) { sb.Append("Select the service being provided." + Environment.NewLine); }
			if (session.ProgramID <= 0) { sb.Append("Select the program providing the service." + Environment.NewLine); }
			// Only the presence of a session date is required here.
			if (!session.SessionDate.HasValue) { sb.Append("Enter the date service was provided." + Environment.NewLine); }
            // At least one staff member must be entered.
            if (session.NumberStaff <= 0) { sb.Append("Enter the number of staff providing the service." + Environment.NewLine); }
            // The count of checked staff may not exceed the entered number. NumberStaff 2 with
            // three checked fails, while two or fewer passes. NumberStaff 0 already fails above,
            // and fails here too if any staff are checked.
            if (session.StaffID.Count > session.NumberStaff) { sb.Append("More staff members are 'checked' than 'Number Staff' entry." + Environment.NewLine); }
			// Only negative hours fail; zero hours passes.
			if (session.SessionHours < 0) { sb.Append("Enter the length (hours) of the service session." + Environment.NewLine); }
			// Only participant records require an intake; other client types pass with intakeID 0.
			if (clientType == Enums.ClientType.Participant && intakeID == 0) { sb.Append("Must have an associated intake for a participant intervention record." + Environment.NewLine); }

			// Valid only when no message was appended; the text holds every failure, each on its
			// own line.
			return new MethodResult(sb.Length == 0, sb.ToString());

		}
		#endregion


	}
}
