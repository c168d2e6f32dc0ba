/*
 * Holds a staff member's extended details as a serializable data contract carrying a staffID:
 * address, phones, email, birth, hire and evaluation dates, and rehire status. Every detail setter
 * raises IsChanged, while the StaffID, IsNew and audit setters leave it alone. There is no
 * validation, so strings and dates are stored exactly as given. IsChanged is cleared once
 * deserialization finishes.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class StaffMemberExt
    {
        public StaffMemberExt()
        {
        }

        /// <summary>
        /// Writes the ID straight into the field, so the instance keeps IsChanged false and IsNew
        /// true; the parameterless constructor leaves the ID at 0.
        /// </summary>
        public StaffMemberExt(int staffID)
        {
            this.staffID = staffID;
        }

        private bool isNew = true;
        private bool isChanged;
        int staffID; /* No default since staff has an existing ID */
        /// <summary>
        /// Text fields start empty so reads never see null on a new instance. Setters store values
        /// as given, without the trimming that StaffMember's name setters do.
        /// </summary>
        string address = "";
        string city = "";
        string state = "";
        string zip = "";
        string workPhone = "";
        string ext = "";
        string homePhone = "";
        string mobilePhone = "";
        string email = "";
        /// <summary>
        /// Dates are nullable and start null, with no ordering check between the birth, hire and
        /// evaluation dates.
        /// </summary>
        DateTime? dob;
        DateTime? hireDate;
        DateTime? lastEvalDate;
        /// <summary>
        /// Rehire reads true on a new instance until it is set false; the comment field starts
        /// empty.
        /// </summary>
        bool rehire = true;
        string rehireComment = "";
        string createdBy = "";
        DateTime createdDate;
        string modifiedBy = "";
        /// <summary>
        /// modifiedDate starts at the local date at midnight; createdDate reads DateTime.MinValue
        /// and deletedDate reads null until set.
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

        /// <name>StaffID</name>
        [DataMember]
        public int StaffID
        {
            get { return staffID; }
            // Changing StaffID does not raise IsChanged, so changing the ID alone leaves the
            // record looking unedited.
            set { staffID = value; }
        }

        /// <name>Address</name>
        [DataMember]
        public string Address
        {
            get { return address; }
            set
            {
                // Each detail setter marks the record changed even when the value is the same or
                // null, since it assigns without comparing.
                address = value;
                isChanged = true;
            }
        }

        /// <name>City</name>
        [DataMember]
        public string City
        {
            get { return city; }
            set
            {
                city = value;
                isChanged = true;
            }
        }

        /// <name>State</name>
        [DataMember]
        public string State
        {
            get { return state; }
            set
            {
                state = value;
                isChanged = true;
            }
        }

        /// <name>Zip</name>
        [DataMember]
        public string Zip
        {
            get { return zip; }
            set
            {
                zip = value;
                isChanged = true;
            }
        }

        /// <name>WorkPhone</name>
        [DataMember]
        public string WorkPhone
        {
            get { return workPhone; }
            set
            {
                workPhone = value;
                isChanged = true;
            }
        }

        /// <name>Ext</name>
        [DataMember]
        public string Ext
        {
            get { return ext; }
            set
            {
                // Ext is a separate string from WorkPhone; nothing joins or checks the two.
                ext = value;
                isChanged = true;
            }
        }

        /// <name>HomePhone</name>
        [DataMember]
        public string HomePhone
        {
            get { return homePhone; }
            set
            {
                homePhone = value;
                isChanged = true;
            }
        }

        /// <name>MobilePhone</name>
        [DataMember]
        public string MobilePhone
        {
            get { return mobilePhone; }
            set
            {
                mobilePhone = value;
                isChanged = true;
            }
        }

        /// <name>Email</name>
        [DataMember]
        public string Email
        {
            get { return email; }
            set
            {
                email = value;
                isChanged = true;
            }
        }

        /// <name>DOB</name>
        [DataMember]
        public DateTime? DOB
        {
            get { return dob; }
            set
            {
                // Setting DOB to null still counts as a change.
                dob = value;
                isChanged = true;
            }
        }

        /// <name>HireDate</name>
        [DataMember]
        public DateTime? HireDate
        {
            get { return hireDate; }
            set
            {
                hireDate = value;
                isChanged = true;
            }
        }

        /// <name>LastEvalDate</name>
        [DataMember]
        public DateTime? LastEvalDate
        {
            get { return lastEvalDate; }
            set
            {
                lastEvalDate = value;
                isChanged = true;
            }
        }

        /// <name>Rehire</name>
        [DataMember]
        public bool Rehire
        {
            get { return rehire; }
            set
            {
                // Setting Rehire raises IsChanged like the text fields do, and RehireComment is
                // not required when Rehire is false.
                rehire = value;
                isChanged = true;
            }
        }

        /// <name>RehireComment</name>
        [DataMember]
        public string RehireComment
        {
            get { return rehireComment; }
            set
            {
                rehireComment = value;
                isChanged = true;
            }
        }

        /// <name>CreatedBy</name>
        [DataMember]
        public string CreatedBy
        {
            get { return createdBy; }
            // The audit setters below do not raise IsChanged, so stamping CreatedBy, ModifiedDate
            // or the deletion fields leaves the flag as the tracked fields left it.
            set { createdBy = value; }
        }

        /// <name>CreatedDate</name>
        [DataMember]
        public DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }

        /// <name>ModifiedBy</name>
        [DataMember]
        public string ModifiedBy
        {
            get { return modifiedBy; }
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
            // Deserialization calls the setters, which raise the flag, and IsChanged is itself
            // serialized. Resetting it after all members are set makes a received instance start
            // unchanged.
            IsChanged = false;
        }
    }
}
