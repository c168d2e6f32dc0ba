/*
 * Models one organization's contact details: name, address, phone, fax, county, director and
 * email. Every property setter sets the change flag, and deserialization clears it, so IsChanged
 * reports only edits made after loading. Unlike the other records here it has no IsNew flag and no
 * ValidRecord, so no field is checked.
 */
using System.ServiceModel;
using System.Runtime.Serialization;


namespace RaltaZo.Shared
{
    [DataContract]
    public class Organization
    {
        [DataMember]
        public bool IsChanged
        {
            // Cleared after deserialization and never set back to false by the class itself, so a
            // caller that saves the record must reset it.
            get { return isChanged; }
            set { isChanged = value; }
        }

        [DataMember]
        public string OrgName { get { return orgName; } set { orgName = value; isChanged = true; } }
        [DataMember]
        public string Address1 { get { return address1; } set { address1 = value; isChanged = true; } }
        [DataMember]
        public string Address2 { get { return address2; } set { address2 = value; isChanged = true; } }
        [DataMember]
        public string City { get { return city; } set { city = value; isChanged = true; } }
        [DataMember]
        public string State { get { return state; } set { state = value; isChanged = true; } }
        [DataMember]
        public string Zip { get { return zip; } set { zip = value; isChanged = true; } }
        [DataMember]
        public string Phone { get { return phone; } set { phone = value; isChanged = true; } }
        [DataMember]
        public string Fax { get { return fax; } set { fax = value; isChanged = true; } }
        [DataMember]
        public string County { get { return county; } set { county = value; isChanged = true; } }
        [DataMember]
        public string Director { get { return director; } set { director = value; isChanged = true; } }
        [DataMember]
        public string Email { get { return email; } set { email = value; isChanged = true; } }


        //////////////////////////////////////////////////////////////
        #region SERIALIZING NOTIFICATIONS

        [OnDeserialized]
        void OnDeserialized(StreamingContext c) { IsChanged = false; }

        #endregion

        //////////////////////////////////////////////////////////////
        #region CONSTRUCTORS / MEMBERS
        bool isChanged = false;
        /// <summary>
        /// Each string field starts empty rather than null, so callers can read Length or Trim on a
        /// fresh object without a null check.
        /// </summary>
        string orgName = "";
        string address1 = "";
        string address2 = "";
        string city = "";
        string state = "";
        string zip = "";
        string phone = "";
        string fax = "";
        string county = "";
        string director = "";
        string email = "";
        #endregion

        //////////////////////////////////////////////////////////////
        #region LIFECYCLE
        public Organization()
        {
        }
        #endregion

    }
}
