/*
 * Describes one service offered under a grantor, with its name, current flag and audit fields as
 * data members. The ID, name and current-flag setters raise a private change flag, which is
 * cleared after deserialization; the audit setters and IsNew do not. ValidRecord requires a
 * non-blank service name and reports one message otherwise.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract()]
    public class GrantorService
    {
        #region MEMBER VARIABLES ------------
        private bool isNew = true;
        private bool isChanged;
        /// <summary>
        /// -1 marks a service not yet given an ID. The name defaults to empty so ValidRecord's Trim
        /// works on a new record.
        /// </summary>
        private int grantorServiceID = -1;
        private string grantorServiceName = "";
        private int grantorID = -1;
        private bool isCurrent = true;
        private string createdBy = "";
        private string modifiedBy = "";
        private DateTime modifiedDate = DateTime.Today;
        private DateTime createdDate;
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
        [DataMember()]
        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }


        [DataMember()]
        public int GrantorServiceID
        {
            get { return grantorServiceID; }
            // Unlike the alias ID, assigning this ID raises the change flag.
            set { grantorServiceID = value; isChanged = true; }
        }


        [DataMember()]
        public string GrantorServiceName
        {
            get { return grantorServiceName; }
            // Stored untrimmed; names made only of whitespace are caught by ValidRecord instead.
            set { grantorServiceName = value; isChanged = true; }
        }


        [DataMember()]
        public bool IsCurrent
        {
            get { return isCurrent; }
            set { isCurrent = value; isChanged = true; }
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


        #region DATA METHODS ---------
        public GrantorService()
        {
        }

        public GrantorService(int grantorID)
        {
            this.grantorID = grantorID;
        }


        /// <summary>
        /// Runs once members are restored through setters that raise the flag, so the record
        /// arrives unchanged.
        /// </summary>
        [OnDeserialized()]
        private void OnDeserialized(StreamingContext c)
        {
            IsChanged = false;
        }

        public MethodResult ValidRecord()
        {
            string msg = "";
            // Trim makes a whitespace-only name such as "   " count as empty, while a null name
            // throws here. Success is reported only when no message was set.
            if (grantorServiceName.Trim().Length == 0) { msg = "Grantor service must be specified."; }
            return new MethodResult(msg.Length == 0, msg);
        }

        #endregion


    }
}
