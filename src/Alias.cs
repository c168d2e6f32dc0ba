/*
 * Holds one alternate name for a client as a serializable data contract, along with the owning
 * client ID, its own ID and audit fields. The name setters trim their input and raise the change
 * flag. The ID and audit setters store values as given. After deserialization the flag is cleared,
 * so a received record reads as unchanged until a name is set again. ToString builds a display
 * name from the three name parts, and ValidRecord reports whether both first and last names are
 * present.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract()]
    public class Alias
    {
        #region PRIVATE FIELDS ----------
        /// <summary>
        /// Change flag raised only by the three name setters and reset by the deserialization
        /// callback; the ID and audit setters leave it alone.
        /// </summary>
        private bool isChanged;
        private int aliasID;
        private DateTime createdDate;
        private DateTime? deletedDate;
        #endregion


        #region PUBLIC PROPERTIES ---------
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
        public int AliasID
        {
            get { return aliasID; }
            set { aliasID = value; }
        }


        [DataMember()]
        public int ClientID
        {
            get { return clientID; }
            set { clientID = value; }
        }


        [DataMember()]
        public string FirstName
        {
            get { return firstName; }
            // Trim is called on the incoming value, so assigning null throws instead of storing
            // null. Names set through here carry no surrounding whitespace, which lets ToString
            // and ValidRecord test Length directly.
            set { firstName = value.Trim(); isChanged = true; }
        }


        [DataMember()]
        public string LastName
        {
            get { return lastName; }
            set { lastName = value.Trim(); isChanged = true; }
        }


        [DataMember()]
        public string MI
        {
            get { return mi; }
            set { mi = value.Trim(); isChanged = true; }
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


        /// <summary>
        /// Runs after every data member has been restored, including through the name setters that
        /// raise the flag, so IsChanged ends up false whatever value was serialized.
        /// </summary>
        [OnDeserialized()]
        private void OnDeserialized(StreamingContext c)
        {
            IsChanged = false;
        }


        #region MEMBER VARIABLES -------------
        /// <summary>
        /// Defaults for a record built in code: new, no client (-1) and empty strings, so the
        /// Length checks in ToString and ValidRecord need no null test.
        /// </summary>
        private bool isNew = true;
        private int clientID = -1;
        private string firstName = "";
        private string mi = "";
        private string lastName = "";
        private string createdBy = "";
        private string modifiedBy = "";
        private DateTime modifiedDate = DateTime.Today;
        private string deletedBy = "";
        #endregion


        public Alias(int clientID)
        {
            this.clientID = clientID;
        }


        /// <summary>
        /// Used for an existing alias; the one-argument constructor leaves aliasID at its default
        /// of 0.
        /// </summary>
        public Alias(int aliasID, int clientID)
        {
            this.clientID = clientID;
            this.aliasID = aliasID;
        }
        #region PUBLIC METHODS ------------------
        public override string ToString()
        {
            // return name w/f, l, ( m.)
            bool first = firstName.Length > 0;
            bool last = lastName.Length > 0;
            bool mid = mi.Length > 0;

            // Each present/absent mix of first, last and middle has its own format. For example,
            // "Ann", "Lee", "R" gives "Lee, Ann R.", while only "Lee" gives "Lee(No First Name)"
            // with no space before the parenthesis.
            if (first && last && mid)
            {
                return lastName + ", " + firstName + " " + mi + ".";
            }
            else if (first && last && !mid)
            {
                return lastName + ", " + firstName;
            }
            else if (!first && last && !mid)
            {
                return lastName + "(No First Name)";
            }
            else if (!first && last && mid)
            {
                return lastName + "(No First Name)" + mi + ".";
            }
            else if (first && !last && mid)
            {
                return "(No Last Name), " + firstName + " " + mi + ".";
            }
            else if (first && !last && !mid)
            {
                return "(No Last Name), " + firstName;
            }
            else if (!first && !last && mid)
            {
                return "(No First/Last Name) " + mi + ".";
            }
            // Reached only when all three parts are empty.
            return "(No Name)";

        }


        public MethodResult ValidRecord()
        {
            string msg = "";
            // The middle initial is optional. Either missing name produces the single message, and
            // success is reported only when no message was set.
            if (firstName.Length == 0 || lastName.Length == 0) { msg = "Alias must have first and last name."; }
            return new MethodResult(msg.Length == 0, msg);
        }
        #endregion

    }
}
