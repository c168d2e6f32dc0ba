/*
 * Extends the shared client record with a member ID, current and youth flags, an optional
 * identifier, a victim type ID and three data tables for services, referrals and notes. The scalar
 * setters raise the inherited change flag, but the table setters do not. ValidRecord applies a
 * lighter check than the child record, requiring neither names nor a DOB.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Text;

namespace RaltaZo.Shared
{
    [DataContract()]
    public class CommunityMember : Client
    {
        private int memberID;
        private bool isCurrent = true;
        private bool isYouth = false;
        private string optionalIdentifier = "";

        private int victimTypeID;
        /// <summary>
        /// The table setters replace the reference without raising IsChanged, so changes to these
        /// tables are not tracked by the flag.
        /// </summary>
        private DataTable services;
        private DataTable referrals;
        private DataTable notes;


        #region PUBLIC PROPERTIES -----------
        [DataMember()]
        public int MemberID { get { return memberID; } set { memberID = value; } }
        [DataMember()]
        public bool IsCurrent
        {
            get { return isCurrent; }
            set { isCurrent = value; IsChanged = true; }
        }
        [DataMember()]
        public bool IsYouth
        {
            get { return isYouth; }
            set { isYouth = value; IsChanged = true; }
        }

        [DataMember()]
        public string OptionalIdentifier
        {
            get { return optionalIdentifier; }
            // Trims the input, so assigning null throws.
            set { optionalIdentifier = value.Trim(); IsChanged = true; }
        }


        [DataMember()]
        public int VictimTypeID
        {
            get { return victimTypeID; }
            set { victimTypeID = value; IsChanged = true; }
        }


        [DataMember()]
        public DataTable Services
        {
            get { return services; }
            set { services = value; }
        }


        [DataMember()]
        public DataTable Referrals
        {
            get { return referrals; }
            set { referrals = value; }
        }


        [DataMember()]
        public DataTable Notes
        {
            get { return notes; }
            set { notes = value; }
        }
        #endregion


        #region DATA METHODS ----------
        // determine whether changes to member's record are valid/complete
        public MethodResult ValidRecord()
        {
            StringBuilder sb = new StringBuilder("");

            // Uses >=, so a DOB equal to today is rejected. A null DOB compares false and passes,
            // since DOB is optional here.
            if (DOB >= DateTime.Today)
            {
                sb.Append("DOB is invalid (future date)." + Environment.NewLine);
            }


            if (Sex != "F" && Sex != "M")
            {
                sb.Append("Valid sex, 'F' or 'M', is required." + Environment.NewLine);
            }


            if (EthnicityID == 100) // not selected
            {
                sb.Append("Enter 'Other' ethnicity." + Environment.NewLine);
            }


            return new MethodResult(sb.Length == 0, sb.ToString());
        }
        #endregion

		/// <summary>
		/// Resets the flag that the scalar setters raise while members are restored.
		/// </summary>
		[OnDeserialized()]
		private void OnDeserialized(StreamingContext c)
		{
			IsChanged = false;
		}
    }
}
