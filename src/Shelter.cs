/*
 * Represents a shelter as a serializable data contract with change tracking, ordering by name and
 * a validation pass. Tracked setters raise IsChanged, which is cleared once deserialization
 * finishes. ValidRecord takes the list of existing shelters so it can reject a name already used
 * by a shelter with a different ID. It also checks the housing type, the campus and the crisis
 * residential rule, and gathers every message into one MethodResult. The explicit IComparable
 * implementation lets a list of shelters be sorted by name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace RaltaZo.Shared
{
    [DataContract]
    //IComparable provides for sort by Shelter name
    public class Shelter : IComparable
    {
        public Shelter()
        {
        }

        bool isNew = true;
        private bool isChanged;
        /// <summary>
        /// shelterID starts at 0, so a new shelter's ID is 0 in the duplicate-name check. campusID
        /// starts at -1 and fails the campus check until set.
        /// </summary>
        int shelterID;
        int campusID = -1;
        string shelterName = "";
        /// <summary>
        /// Defaults are a Shelter housing type and a Crisis shelter type, with residential and
        /// nonResidential both false, so a fresh instance fails the crisis rule in ValidRecord
        /// until one of them is set.
        /// </summary>
        int housingTypeID = (int)Enums.HousingType.Shelter;
        int shelterTypeID = (int)Enums.ShelterType.Crisis;
        bool residential;
        bool nonResidential;
        bool hotline;
        bool isLicensed;
        bool isCurrent = true;
        /// <summary>
        /// RelatedRecords is serialized, but its setter leaves IsChanged untouched.
        /// </summary>
        bool relatedRecords;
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

        /// <name>ShelterID</name>
        [DataMember]
        public int ShelterID
        {
            get { return shelterID; }
            set { shelterID = value; }
        }

        /// <name>CampusID</name>
        [DataMember]
        public int CampusID
        {
            get { return campusID; }
            set {
                campusID = value;
                isChanged = true;
            }
        }

        /// <name>ShelterName</name>
        [DataMember]
        public string ShelterName
        {
            get { return shelterName; }
            set {
                shelterName = value;
                isChanged = true;
            }
        }

        /// <name>HousingTypeID</name>
        [DataMember]
        public int HousingTypeID
        {
            get { return housingTypeID; }
            set {
                housingTypeID = value;
                isChanged = true;
            }
        }

        /// <name>ShelterTypeID</name>
        [DataMember]
        public int ShelterTypeID
        {
            get { return shelterTypeID; }
            set {
                shelterTypeID = value;
                isChanged = true;
            }
        }

        /// <name>Residential</name>
        [DataMember]
        public bool Residential
        {
            get { return residential; }
            set { residential = value;
                isChanged = true;
            }
        }

        /// <name>NonResidential</name>
        [DataMember]
        public bool NonResidential
        {
            get { return nonResidential; }
            set { 
                nonResidential = value;
                isChanged = true;
            }
        }

        /// <name>Hotline</name>
        [DataMember]
        public bool Hotline
        {
            get { return hotline; }
            set { hotline = value;
                isChanged = true;
            }
        }

        /// <name>IsLicensed</name>
        [DataMember]
        public bool IsLicensed
        {
            get { return isLicensed; }
            set { isLicensed = value;
                isChanged = true;
            }
        }

        /// <name>IsCurrent</name>
        [DataMember]
        public bool IsCurrent
        {
            get { return isCurrent; }
            set { isCurrent = value;
                isChanged = true;
            }
        }

        /// <name>RelatedRecords</name>
        [DataMember]
        public bool RelatedRecords
        {
            get { return relatedRecords; }
            set { relatedRecords = value; }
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
        /// Explicit implementation, reachable only through an IComparable reference such as the
        /// default comparer used by sorting. Ordering uses string.CompareTo, which is
        /// culture-sensitive. A non-Shelter argument throws InvalidCastException, and null throws
        /// NullReferenceException when its name is read.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            Shelter s = (Shelter)obj;
            return shelterName.CompareTo(s.ShelterName);
        }

        /// <summary>
        /// Called after setting properties.
        /// </summary>
        /// <param name="c">Passes streaming context, if needed.</param>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext c)
        {
            // Setters run while deserializing and raise the flag; clearing it afterward makes a
            // loaded shelter start unchanged.
            IsChanged = false;
        }

        public MethodResult ValidRecord(List<Shelter> shelters)
        {
            StringBuilder sb = new StringBuilder();
            // Trim only guards against whitespace-only names; the duplicate check below compares
            // the untrimmed names.
            if (shelterName.Trim().Length == 0)
            {
                sb.Append("Shelter must have a name.\n");
            }
            else
            {
                foreach (Shelter s in shelters)
                {
                    // Exact, case-sensitive match. Skipping equal IDs keeps the shelter being
                    // edited from matching itself when it is in the list. Example: editing ID 5
                    // named 'North' with a list holding ID 5 'North' and ID 8 'North' adds one
                    // message; each further clash adds another.
                    if (s.ShelterName == shelterName && s.ShelterID != shelterID)
                        sb.Append("'" + shelterName + "' name is used for another shelter.\n");
                }
            }

            // Only the Shelter, Motel and PrivateResidence housing types pass; any other value,
            // including one outside the enum, adds this message.
            if (housingTypeID != (int)Enums.HousingType.Shelter && housingTypeID != (int)Enums.HousingType.Motel && housingTypeID != (int)Enums.HousingType.PrivateResidence)
                sb.Append("Select housing type:  Shelter, Motel, or Private Residence.\n");
            if (campusID <= 0)
                sb.Append("Enter/select campus where shelter is located.\n");
            // Only Crisis shelters need the residential or non-residential flag; other types pass
            // with both false. Example: a fresh Shelter() fails this check along with the name and
            // campus checks, giving three messages.
            if (shelterTypeID == (int)Enums.ShelterType.Crisis && residential == false && nonResidential == false)
                sb.Append("Crisis shelter must be residential and/or non-residential.\n");

            // Passes only when no message was added; otherwise the text lists every failure, each
            // ending with a newline.
            return new MethodResult(sb.Length == 0, sb.ToString());
        }
    }
}
