/*
 * Carries the client and intake a service session is recorded against, together with the client
 * type and the intake's entry and exit dates. ValidRecord checks that the IDs required for the
 * client type are present and that a given session date falls inside the intake period, collecting
 * one message per failure.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace RaltaZo.Shared
{
    [DataContract()]
    public class ClientSession
    {
        private int? clientID;
        private int? intakeID;
        /// <summary>
        /// Defaults to Participant, which makes ValidRecord require an intake.
        /// </summary>
        private Enums.ClientType clientTypeID = Enums.ClientType.Participant;
        private string type = "";
        private string fullName = "";
        private DateTime? entryDate;
        private DateTime? exitDate;


        #region PUBLIC PROPERTIES ---------
        [DataMember()]
        public int? ClientID
        {
            get { return clientID; }
            set { clientID = value; }
        }

        [DataMember()]
        public Enums.ClientType ClientTypeID
        {
            get { return clientTypeID; }
            set { clientTypeID = value; }
        }

        
        [DataMember()]
        public int? IntakeID
        {
            get { return intakeID; }
            set { intakeID = value; }
        }


        [DataMember()]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }


        [DataMember()]
        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }


        [DataMember()]
        public DateTime? EntryDate
        {
            get { return entryDate; }
            set { entryDate = value; }
        }


        [DataMember()]
        public DateTime? ExitDate
        {
            get { return exitDate; }
            set { exitDate = value; }
        }
        #endregion



        /// <summary>
		/// default constructor forcreating new ClientSession record
		/// </summary>
        public ClientSession()
        {
        }


		/// <summary>
		/// constructor given clientID, intakeID
		/// </summary>
		/// <param name="clientID"></param>
        public ClientSession(int clientID, int intakeID, Enums.ClientType clientTypeID)
        {
            this.clientID = clientID;
            this.intakeID = intakeID;
            this.clientTypeID = clientTypeID;
        }


        public MethodResult ValidRecord(DateTime sessionDate)
        {
            // strict validity for client type and relevant ID's?
            StringBuilder sb = new StringBuilder();

            if (!clientID.HasValue || clientID < 1) { sb.Append("Client information missing/incomplete." + Environment.NewLine); }
            // Community clients may have no intake; any other client type needs a positive intake
            // ID.
            if (clientTypeID != Enums.ClientType.Community)
            {
                if (!intakeID.HasValue || intakeID < 1) { sb.Append("Intake information missing/incomplete." + Environment.NewLine); }
            }

            // check for sessionDate between intakeEntry and intakeExit (=null for unexited people)
            if (intakeID > 0)
            {
                // Skipped when intakeID is null or not positive, since the lifted > is false then.
                // A null entry date never fails, and a null exit date is replaced by the session
                // date, leaving the period open-ended. For example, entry day 10 with no exit
                // fails a session on day 5 and passes one on day 12.
                if (entryDate > sessionDate || (exitDate ?? sessionDate) < sessionDate)
                {
                    sb.Append("Service is outside selected intake period.");
                }
            }

            // Success only when no message was added.
            return new MethodResult(sb.Length == 0, sb.ToString());
        }
    }
}
