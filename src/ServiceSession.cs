/*
 * Models one service session as a serializable data contract: which program and service, when, how
 * long, how many staff, and the attending clients, goods, trip and note. A copy constructor builds
 * a new session from an existing one and keeps service data, client data, or only the service,
 * focus and program, depending on two flags. Tracked setters raise IsChanged, and deserialization
 * clears it afterward. ValidRecord checks the required fields and returns a MethodResult built
 * from a pass flag and the newline-joined messages, so every problem is reported at once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace RaltaZo.Shared
{
    [DataContract]
    public class ServiceSession
    {
        public ServiceSession()
        {
        }

        /// <summary>
        /// Stores the date straight into the field, so the new session still reads IsChanged false.
        /// </summary>
        public ServiceSession(DateTime? sessionDate)
        {
            this.sessionDate = sessionDate;
        }

        /// <summary>
        /// The session date is always copied. Fields are written directly, not through setters, so
        /// the copy starts with IsChanged false. Fields outside the chosen groups keep their
        /// defaults, and byPhone, locationID, goods, trip and note are never copied. Example: with
        /// only retainClientData true, serviceID and programID stay -1 and focusID stays 0, so
        /// ValidRecord on the copy reports both the service and the program as missing.
        /// </summary>
        public ServiceSession(bool retainSessionData, bool retainClientData, ServiceSession session)
        {
            sessionDate = session.SessionDate;
            // With both flags false, only the service, focus, program and date carry over.
            // sessionHours stays -1, numberStaff stays 1 and the staff list stays empty, so
            // ValidRecord asks for the session length.
            if (!retainClientData && !retainSessionData)
            {
                serviceID = session.ServiceID;
                focusID = session.FocusID;
                programID = session.ProgramID;
                sessionDate = session.SessionDate;
                return;
            }

            if (retainSessionData)
            {
                serviceID = session.ServiceID;
                focusID = session.FocusID;
                programID = session.ProgramID;
                sessionHours = session.SessionHours;
                numberStaff = session.NumberStaff;
                staffID = session.StaffID;
            }

            if (retainClientData)
            {
                // Assigns the same list object, not a copy, so adding or removing clients on
                // either session shows in the other. The staff list is shared the same way.
                clientSessions = session.ClientSessions;
                sessionHours = session.SessionHours; 
                numberStaff = session.NumberStaff;
                staffID = session.StaffID;
            }
        }

        bool isNew = true;
        private bool isChanged;
        int sessionID;
        /// <summary>
        /// With these defaults an untouched session fails the service, program and hours checks in
        /// ValidRecord, while numberStaff 1 passes its check.
        /// </summary>
        int programID = -1;
        int serviceID = -1;
        int focusID;
        DateTime? sessionDate;
        double sessionHours = -1;
        int numberStaff = 1;
        bool byPhone;
        int locationID = 1;
        /// <summary>
        /// Collections start empty rather than null, so Count and enumeration work on a new
        /// instance; a setter or deserialization can still replace them.
        /// </summary>
        List<int> staffID = new List<int>();
        List<ClientSession> clientSessions = new List<ClientSession>();
        List<TangibleGood> tangibleGoods = new List<TangibleGood>();
        Trip trip;
        SessionNote sessionNote;
        /// <summary>
        /// Setting Trip, SessionNote or TangibleGoods does not change these flags, and setting the
        /// flags does not change those members.
        /// </summary>
        bool isTrip;
        bool hasNote;
        bool hasGoods;
        string createdBy = ""; 
        DateTime createdDate;
        string modifiedBy = "";
        DateTime modifiedDate = DateTime.Today;
        string deletedBy = "";
        DateTime? deletedDate;
        
        /// <name>IsNew</name>
        /// <value>True if a new record, false if editing an existing record.</value>
        [DataMember]
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        /// <name>IsChanged</name>
        /// <value>True if a property of the class instance is changed.</value>
        [DataMember]
        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }

        [DataMember]
        public bool IsTrip
        {
            get { return isTrip; }
            set { isTrip = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool HasNote
        {
            get { return hasNote; }
            set { hasNote = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool HasGoods
        {
            get { return hasGoods; }
            set { hasGoods = value;
                isChanged = true;
            }
        }

        [DataMember]
        public int SessionID
        {
            get { return sessionID; }
            set { sessionID = value; }
        }

        [DataMember]
        public int ProgramID
        {
            get { return programID; }
            set {
                programID = value;
                isChanged = true;
            }
        }

        [DataMember]
        public int ServiceID
        {
            get { return serviceID; }
            set {
                serviceID = value;
                isChanged = true;
            }
        }
        
        [DataMember]
        public int FocusID
        {
            get { return focusID; }
            set {
                focusID = value;
                isChanged = true;
            }
        }

        [DataMember]
        public DateTime? SessionDate
        {
            get { return sessionDate; }
            set {
                sessionDate = value;
                isChanged = true;
            }
        }

        [DataMember]
        public double SessionHours
        {
            get { return sessionHours; }
            set {
                sessionHours = value;
                isChanged = true;
            }
        }

        [DataMember]
        public int NumberStaff
        {
            get { return numberStaff; }
            set
            {
                numberStaff = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool ByPhone
        {
            get { return byPhone; }
            set {
                byPhone = value;
                isChanged = true;
            }
        }

        [DataMember]
        public int LocationID
        {
            get { return locationID; }
            set {
                locationID = value;
                isChanged = true;
            }
        }

        [DataMember]
        public List<int> StaffID
        {
            get { return staffID; }
            set
            {
                // Replacing the list raises IsChanged, but adding or removing items on the
                // existing list does not, since only the setter marks the change.
                staffID = value;
                isChanged = true;
            }
        }
        
        [DataMember]
        public List<TangibleGood> TangibleGoods
        {
            get { return tangibleGoods; }
            set
            {
                tangibleGoods = value;
                isChanged = true;
            }
        }

        [DataMember]
        public List<ClientSession> ClientSessions
        {
            get { return clientSessions; }
            set
            {
                clientSessions = value;
                isChanged = true;
            }
        }

        [DataMember]
        public Trip Trip
        {
            get { return trip; }
            set {
                trip = value;
                isChanged = true;
            }
        }

        [DataMember]
        public SessionNote SessionNote
        {
            get { return sessionNote; }
            set {
                sessionNote = value;
                isChanged = true;
            }
        }
       
        [DataMember]
        public string CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }

        [DataMember]
        public DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }

        [DataMember]
        public string ModifiedBy
        {
            get { return modifiedBy; }
            set { modifiedBy = value; }
        }

        [DataMember]
        public DateTime ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }

        [DataMember]
        public string DeletedBy
        {
            get { return deletedBy; }
            set { deletedBy = value; }
        }

        [DataMember]
        public DateTime? DeletedDate
        {
            get { return deletedDate; }
            set { deletedDate = value; }
        }

        [OnDeserialized]
        /// <summary>
        /// Called after setting properties.
        /// </summary>
        /// <param name="c">Passes streaming context, if needed.</param>
        private void OnDeserialized(StreamingContext c)
        {
            // Deserialization sets members through setters that raise the flag. Clearing it after
            // all members are set makes a loaded session start unchanged.
            IsChanged = false;
        }

        public MethodResult ValidRecord()
        {
            StringBuilder sb = new StringBuilder();
            // IDs of 0 or less count as unselected, which covers the -1 defaults.
            if (serviceID <= 0)
                sb.Append("Select the service being provided.\n");
            if (programID <= 0)
                sb.Append("Select the program providing the service.\n");
            if (sessionDate == null)
                sb.Append("Enter the date service was provided.\n");
            if (numberStaff <= 0)
                sb.Append("Enter the number of staff providing the service.\n");
            // Only more checked staff than NumberStaff fails. With NumberStaff 2, three checked
            // adds this message, while one checked passes.
            if (staffID.Count > numberStaff)
                sb.Append("More staff members are 'checked' than 'Number Staff' entry.\n");
            // Written as a negated comparison so that NaN also fails, since any comparison with
            // NaN is false. The default -1 fails too, while 0 passes.
            if (!(sessionHours >= 0))
                sb.Append("Enter the length (hours) of the service session.\n");
            
            // Passes when no message was added, and the text is then empty; otherwise each message
            // in the text ends with a newline.
            return new MethodResult(sb.Length == 0, sb.ToString());
        }
    }
}
