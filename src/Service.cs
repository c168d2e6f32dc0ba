/*
 * Describes a service offering as a serializable data contract: its name, whether it is delivered
 * to groups or families, by phone or in person, when it was discontinued, and create, modify and
 * delete audit fields. Each descriptive setter raises the IsChanged flag. The ID, IsNew and audit
 * setters do not, so filling in audit stamps alone never marks the record as edited. Once
 * deserialization finishes, the flag is cleared so the received values count as unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class Service
    {
        public Service()
        {

        }

        bool isNew = true;
        private bool isChanged;
        /// <summary>
        /// Starts at 0 rather than -1 as in RoomBedAssignment, so an unsaved service reads ID 0.
        /// </summary>
        int serviceID;
        string serviceName = "";
        bool isGroup;
        bool isFamily;
        bool byPhone;
        bool inPerson;
        /// <summary>
        /// Nullable. Assigning null through the setter still raises IsChanged, because the setter
        /// marks the change without comparing old and new values.
        /// </summary>
        DateTime? discontinuedDate;
        string createdBy = "";
        DateTime createdDate;
        string modifiedBy = "";
        /// <summary>
        /// Audit timestamps: modifiedDate starts as the local date at midnight at construction,
        /// createdDate as DateTime.MinValue, and deletedDate as null.
        /// </summary>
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

        /// <name>ServiceID</name>
        [DataMember]
        public int ServiceID
        {
            get { return serviceID; }
            // ServiceID is not tracked, so assigning the key leaves IsChanged as it was.
            set { serviceID = value; }
        }

        /// <name>ServiceName</name>
        [DataMember]
        public string ServiceName
        {
            get { return serviceName; }
            set
            {
                // Every tracked setter flags a change even when the new value equals the old one,
                // so reassigning the same name still marks the record as edited.
                serviceName = value;
                isChanged = true;
            }
        }

        /// <name>IsGroup</name>
        [DataMember]
        public bool IsGroup
        {
            get { return isGroup; }
            set
            {
                isGroup = value;
                isChanged = true;
            }
        }

        /// <name>IsFamily</name>
        [DataMember]
        public bool IsFamily
        {
            get { return isFamily; }
            set
            {
                isFamily = value;
                isChanged = true;
            }
        }

        /// <name>ByPhone</name>
        [DataMember]
        public bool ByPhone
        {
            get { return byPhone; }
            set
            {
                byPhone = value;
                isChanged = true;
            }
        }

        /// <name>InPerson</name>
        [DataMember]
        public bool InPerson
        {
            get { return inPerson; }
            set
            {
                inPerson = value;
                isChanged = true;
            }
        }

        /// <name>DiscontinuedDate</name>
        [DataMember]
        public DateTime? DiscontinuedDate
        {
            get { return discontinuedDate; }
            set
            {
                discontinuedDate = value;
                isChanged = true;
            }
        }

        /// <name>CreatedBy</name>
        [DataMember]
        public string CreatedBy
        {
            get { return createdBy; }
            set {createdBy = value;}
        }

        /// <name>CreatedDate</name>
        [DataMember]
        public DateTime CreatedDate
        {
            get {return createdDate;}
            set { createdDate = value; }
        }

        /// <name>ModifiedBy</name>
        [DataMember]
        public string ModifiedBy
        {
            get {return modifiedBy;}
            set { modifiedBy = value; }
        }

        /// <name>ModifiedDate</name>
        [DataMember]
        public DateTime ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }

        /// <name>DeletedBy</name>
        [DataMember]
        public string DeletedBy
        {
            get { return deletedBy; }
            set { deletedBy = value; }
        }

        /// <name>DeletedDate</name>
        [DataMember]
        public DateTime? DeletedDate
        {
            get { return deletedDate; }
            set { deletedDate = value; }
        }

        /// <summary>
        /// Called after setting properties.
        /// </summary>
        /// <param name="c">Passes streaming context, if needed.</param>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext c)
        {
            // Setters run during deserialization and raise the flag, and IsChanged is itself a
            // serialized member. Clearing it here, after every member is set, makes a received
            // instance start unchanged.
            IsChanged = false;
        }
    }
}
