/*
 * Holds one bed placement as a serializable data contract: the intake, client type and bed it
 * links, the in and out dates, and audit names and dates. Every property only stores its value. No
 * setter raises IsChanged, so code that tracks edits must set IsNew and IsChanged itself.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class BedAssignment
    {
        /// <summary>
        /// New instances start as unsaved and unedited. Both flags are data members, so a receiver
        /// sees whatever the sender last set.
        /// </summary>
        private bool isNew = true;
        private bool isChanged = false;
        private string fullName = "";
        /// <summary>
        /// -1 is the "not filled in" value for every ID here, so 0 is not treated as empty.
        /// </summary>
        private int clientID = -1;
        private string sex = "";
        private int intakeID = -1;
        private int clientTypeID = -1;
        private int bedID = -1;
        /// <summary>
        /// Null dates stand for "not yet placed" and "not yet left".
        /// </summary>
        private DateTime? dateIn = null;
        private DateTime? dateOut = null;
        private string createdBy = "";
        /// <summary>
        /// CreatedDate stays DateTime.MinValue until it is set, while ModifiedDate starts at
        /// today's date at midnight.
        /// </summary>
        private DateTime createdDate;
        private string modifiedBy = "";
        private DateTime modifiedDate = DateTime.Today;

        #region Constructor
        public BedAssignment()
        {
        }

        /// <summary>
        /// Fills only the placement fields. Client ID, name, sex and the audit fields keep their
        /// defaults, for example clientID stays -1.
        /// </summary>
        public BedAssignment(int intakeID, int clientTypeID, int bedID, DateTime? dateIn)
        {
            this.intakeID = intakeID;
            this.clientTypeID = clientTypeID;
            this.bedID = bedID;
            this.dateIn = dateIn;
        }
        #endregion Constructor

        #region Property
        [DataMember]
        public bool IsNew
        {
            get { return this.isNew; }
            set { this.isNew = value; }
        }

        [DataMember]
        public bool IsChanged
        {
            get { return this.isChanged; }
            set { this.isChanged = value; }
        }
        
        [DataMember]
        public string FullName
        {
            get { return this.fullName; }
            set { this.fullName = value; }
        }

        [DataMember]
        public string Sex
        {
            get { return this.sex; }
            set { this.sex = value; }
        }

        [DataMember]
        public int ClientID
        {
            get { return this.clientID; }
            set { this.clientID = value; }
        }

        [DataMember]
        public int IntakeID
        {
            get { return this.intakeID; }
            set { this.intakeID = value; }
        }

        [DataMember]
        public int ClientTypeID
        {
            get { return this.clientTypeID; }
            set { this.clientTypeID = value; }
        }

        [DataMember]
        public int BedID
        {
            get { return this.bedID; }
            set { this.bedID = value; }
        }

        [DataMember]
        public DateTime? DateIn
        {
            get { return this.dateIn; }
            set { this.dateIn = value; }
        }

        [DataMember]
        public DateTime? DateOut
        {
            get { return this.dateOut; }
            set { this.dateOut = value; }
        }

        [DataMember]
        public string CreatedBy
        {
            get { return this.createdBy; }
            set { this.createdBy = value; }
        }

        [DataMember]
        public DateTime CreatedDate
        {
            get { return this.createdDate; }
            set { this.createdDate = value; }
        }

        [DataMember]
        public string ModifiedBy
        {
            get { return this.modifiedBy; }
            set { this.modifiedBy = value; }
        }

        [DataMember]
        public DateTime ModifiedDate
        {
            get { return this.modifiedDate; }
            set { this.modifiedDate = value; }
        }
        #endregion Property
    }
}
