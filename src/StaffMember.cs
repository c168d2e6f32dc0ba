/*
 * Holds a staff member's name, title, provider flag, status, leaving date and requirements as a
 * serializable data contract. The name setters trim their input, which lets ValidRecord treat a
 * blank name as missing with a simple length check. ToString formats a display name that fills in
 * placeholders for missing parts. Tracked setters raise IsChanged. Unlike the other records here,
 * IsChanged is not a data member, so it is not serialized, and a received instance starts with it
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class StaffMember
    {
        public StaffMember()
        {

        }

        private bool isNew = true;
        /// <summary>
        /// Not serialized, since its property lacks DataMember; the state lives only on the
        /// instance that was edited.
        /// </summary>
        private bool isChanged;
        int staffID;
        string firstName = "";
        /// <summary>
        /// Name parts start as empty strings so the length checks in ValidRecord and ToString work
        /// before any setter runs.
        /// </summary>
        string mi = "";
        string lastName = "";
        string title = "";
        bool serviceProvider;
        int status;
        /// <summary>
        /// DateLeft is nullable, and ValidRecord does not check it or Status.
        /// </summary>
        DateTime? dateLeft;
        List<StaffRequirement> staffRequirements = new List<StaffRequirement>();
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
            set { staffID = value; }
        }

        /// <name>FirstName</name>
        [DataMember]
        public string FirstName
        {
            get { return firstName; }
            set
            {
                // Trimming means a whitespace-only name is stored as empty, and a null value
                // throws here because Trim is called on it. MI and LastName behave the same way,
                // while Title is stored untrimmed.
                firstName = value.Trim();
                isChanged = true;
            }
        }

        /// <name>LastName</name>
        [DataMember]
        public string LastName
        {
            get { return lastName; }
            set
            {
                lastName = value.Trim();
                isChanged = true;
            }
        }

        /// <name>MI</name>
        [DataMember]
        public string MI
        {
            get { return mi; }
            set
            {
                mi = value.Trim();
                isChanged = true;
            }
        }

        /// <name>Title</name>
        [DataMember]
        public string Title
        {
            get { return title; }
            set {
                title = value;
                isChanged = true;
            }
        }

        /// <name>ServiceProvider</name>
        /// <value>True if the staff member is direct service provider.</value>
        [DataMember]
        public bool ServiceProvider
        {
            get { return serviceProvider; }
            set
            {
                serviceProvider = value;
                isChanged = true;
            }
        }

        /// <name>Status</name>
        [DataMember]
        public int Status
        {
            // Status is a plain int with no range check.
            get { return status; }
            set {
                status = value;
                isChanged = true;
            }
        }

        /// <name>DateLeft</name>
        [DataMember]
        public DateTime? DateLeft
        {
            get { return dateLeft; }
            set
            {
                dateLeft = value;
                isChanged = true;
            }
        }

        /// <name>StaffRequirements</name> 
        [DataMember]
        public List<StaffRequirement> StaffRequirements
        {
            get { return staffRequirements; }
            // Replacing the list raises IsChanged; changing items in the current list does not.
            set {
                staffRequirements = value;
                isChanged = true;
            }
        }

        /// <name>CreatedBy</name>
        [DataMember]
        public string CreatedBy
        {
            get { return createdBy; }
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
            // Deserialization runs the setters, which raise the flag; clearing it here makes the
            // loaded member start unchanged.
            IsChanged = false;
        }

        public MethodResult ValidRecord()
        {
            string errorMsg = "";
            // Because the setters trim, a name of only spaces counts as missing, and either name
            // missing yields the single message.
            if (firstName.Length == 0 || lastName.Length == 0)
                errorMsg = "Staff member must have first and last name.";
            // The message doubles as the result: an empty message means valid.
            return new MethodResult(errorMsg.Length == 0, errorMsg);
        }

        public override string ToString()
        {
            // Each part is tested for presence, and then one of eight presence combinations picks
            // the format.
            bool existsFirstName = firstName.Length > 0;
            bool existsLastName = lastName.Length > 0;
            bool existsMI = mi.Length > 0;

            // Examples: last Smith, first Ann, MI B gives 'Smith, Ann B.'; Smith and Ann alone
            // give 'Smith, Ann'; Smith alone gives 'Smith(No First Name)' with no space; Smith and
            // B give 'Smith(No First Name)B.'; only B gives '(No First/Last Name) B.'; nothing
            // gives '(No Name)'.
            if (existsFirstName && existsLastName && existsMI)
                return lastName + ", " + firstName + " " + mi + ".";
            else if (existsFirstName && existsLastName && !existsMI)
                return lastName + ", " + firstName;
            else if (existsLastName && !existsFirstName && !existsMI)
                return lastName + "(No First Name)";
            else if (existsLastName && !existsFirstName && existsMI)
                return lastName + "(No First Name)" + mi + ".";
            else if (!existsLastName && existsFirstName && existsMI)
                return "(No Last Name), " + firstName + " " + mi + ".";
            else if (!existsLastName && existsFirstName && !existsMI)
                return "(No Last Name), " + firstName;
            else if (!existsLastName && !existsFirstName && existsMI)
                return "(No First/Last Name) " + mi + ".";
            else
                return "(No Name)";
        }
    }
}
