/*
 * Records one training session (date, hours, optional prep hours, note, on-site flag, attending
 * staff, subject and facilitators) for transfer under a data contract. Every setter from
 * SessionDate through Facilitators sets IsChanged, while the ID and audit fields do not.
 * OnDeserialized clears the flag after the serializer has filled the members. ValidRecord lists
 * every missing required value and reports success only when the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace RaltaZo.Shared
{
    [DataContract]
    public class TrainingSession
    {
        private bool isNew = true;
        private bool isChanged;
        private int sessionID = -1;
        /// <summary>
        /// Starts at today, so a new session passes the date check unless SessionDate is later set
        /// to null.
        /// </summary>
        private DateTime? sessionDate = System.DateTime.Today;
        /// <summary>
        /// Starts at -1, which is below ValidRecord's cutoff, so a new session fails the hours
        /// check until a positive value is set. For example, 0.5 passes and 0 fails.
        /// </summary>
        private double sessionHours = -1;
        /// <summary>
        /// Null means no prep hours, and ValidRecord does not check this value.
        /// </summary>
        private double? prepHours;
        private string sessionNote = "";
        private bool onSite = true;
        private List<int> staffID = new List<int>();
        private List<int> facilitatorID = new List<int>();
        /// <summary>
        /// The default of -1 fails the subjectID &lt;= 0 check, so a session is not valid until a
        /// subject is chosen.
        /// </summary>
        private int subjectID = -1;
        /// <summary>
        /// Free text, and ValidRecord checks neither this nor FacilitatorID.
        /// </summary>
        private string facilitators = "";
        private string createdBy = "";
        private DateTime createdDate;
        private string modifiedBy = "";
        private DateTime modifiedDate = DateTime.Today;
        private string deletedBy = "";
        private DateTime? deletedDate;

        #region properties
        [DataMember]
        public bool IsNew { get { return isNew; } set { isNew = value; } }
        [DataMember]
        public bool IsChanged { get { return isChanged; } set { isChanged = value; } }
        [DataMember]
        public int SessionID { get { return sessionID; } set { sessionID = value; } }
        [DataMember]
        public DateTime? SessionDate
        {
            get { return sessionDate; }
            set
            {
                sessionDate = value;
                isChanged = true;
            }
        }
        [DataMember]
        public double SessionHours
        {
            get { return sessionHours; }
            set
            {
                sessionHours = value;
                isChanged = true;
            }
        }
        [DataMember]
        public double? PrepHours
        {
            get { return prepHours; }
            set
            {
                prepHours = value;
                isChanged = true;
            }
        }
        [DataMember]
        public string SessionNote
        {
            get { return sessionNote; }
            set
            {
                sessionNote = value;
                isChanged = true;
            }
        }
        [DataMember]
        public bool OnSite
        {
            get { return onSite; }
            set
            {
                onSite = value;
                isChanged = true;
            }
        }
        [DataMember]
        public List<int> StaffID
        {
            get { return staffID; }
            // Changes made through the returned list, such as Add, do not set IsChanged; only
            // assigning a new list does.
            set
            {
                staffID = value;
                isChanged = true;
            }
        }
        [DataMember]
        [Obsolete]
        public List<int> FacilitatorID
        {
            get { return facilitatorID; }
            set
            {
                facilitatorID = value;
                isChanged = true;
            }
        }
        [DataMember]
        public int SubjectID
        {
            get { return subjectID; }
            set
            {
                subjectID = value;
                isChanged = true;
            }
        }

        [DataMember]
        public string Facilitators
        {
            get { return facilitators; }
            set
            {
                facilitators = value;
                isChanged = true;
            }
        }
        [DataMember]
        public string CreatedBy { get { return createdBy; } set { createdBy = value; } }
        [DataMember]
        public DateTime CreatedDate { get { return createdDate; } set { createdDate = value; } }
        [DataMember]
        public string ModifiedBy { get { return modifiedBy; } set { modifiedBy = value; } }
        [DataMember]
        public DateTime ModifiedDate { get { return modifiedDate; } set { modifiedDate = value; } }
        [DataMember]
        public string DeletedBy { get { return deletedBy; } set { deletedBy = value; } }
        [DataMember]
        public DateTime? DeletedDate { get { return deletedDate; } set { deletedDate = value; } }
        #endregion

        #region constructor
        public TrainingSession() { }
        #endregion

        #region helper functions
        [OnDeserialized()]
        private void OnDeserialized(StreamingContext c)
        {
            this.IsChanged = false;
        }

        public MethodResult ValidRecord()
        {
            StringBuilder sb = new StringBuilder("");
            // Each check appends its own message. So a session with no date, zero hours, no staff
            // and subject -1 gets all four messages.
            if (!sessionDate.HasValue) sb.Append("Training date required.\n");
            if (sessionHours<=0) sb.Append("Training session hours required.\n");
            // The StaffID setter accepts null, so null is tested first, and the || skips reading
            // Count when it is null.
            if ((staffID == null) || (staffID.Count == 0)) sb.Append("Select staff members attending training.\n");
            if (subjectID <= 0) sb.Append("Select training subject for this session.");
            return new MethodResult(sb.Length == 0, sb.ToString());   
        }
        #endregion
    }
}
