/*
 * Base person record shared by the child and community member types, holding names, sex,
 * ethnicity, tribe, date of birth and audit fields as serializable data members. Each name,
 * demographic and DOB setter raises IsChanged: FirstName does so on every assignment, the others
 * only when the new value differs from the stored one. The audit setters and IsNew never raise it,
 * and the flag is reset after deserialization. ToString, ToStringDOB and the two Age overloads
 * derive display text and whole-year age from these fields.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;


namespace RaltaZo.Shared
{
    [DataContract()]
    public class Client
    {
		#region MEMBER VARIABLES ---------------
		private bool isNew = true;
		/// <summary>
		/// Lookup IDs default to 1 for a new record; the subclasses treat ethnicity 100 as not
		/// selected, so this default passes their checks.
		/// </summary>
		private int ethnicityID= 1;
		private int tribeID = 1;
		private string firstName = "";
		private string lastName = "";
		private string mi = "";
		private string sex = "";

		/// <summary>
		/// Null means unknown: Age returns -1 and ToStringDOB shows "(Unknown)".
		/// </summary>
		private DateTime? dob;

		private string createdBy = "";
		private string modifiedBy = "";
		private DateTime modifiedDate = DateTime.Today;
		private DateTime createdDate;
		private string deletedBy = "";
		private DateTime? deletedDate;
		#endregion


        #region PUBLIC PROPERTIES
        [DataMember()]
        public bool IsChanged { get; set; }


        [DataMember()]
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }


        [DataMember()]
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value.Trim(); IsChanged = true; }
        }


        [DataMember()]
        public string LastName
        {
            get { return lastName; }
            set
            {
                // The raw value is compared with the stored trimmed one, so assigning " Lee " over
                // "Lee" stores "Lee" again and still marks the record changed.
                if (lastName != value)
                {
                    lastName = value.Trim(); IsChanged = true;
                }
            }
        }


        [DataMember()]
        public string MI
        {
            get { return mi; }
            set
            {
                if (mi != value)
                {
                    mi = value.Trim(); IsChanged = true;
                }
            }
        }


        [DataMember()]
        public int EthnicityID
        {
            get { return ethnicityID; }
            set
            {
                if (ethnicityID != value)
                {
                    ethnicityID = value; IsChanged = true;
                }
            }
        }


        [DataMember()]
        public int TribeID
        {
            get { return tribeID; }
            set
            {
                if (tribeID != value)
                {
                    tribeID = value; IsChanged = true;
                }
            }
        }


        [DataMember()]
        public string Sex
        {
            get { return sex; }
            set
            {
                if (sex != value)
                {
                    // Anything other than exactly "F" or "M" is stored as empty, so "f" or null
                    // becomes "". The flag is raised whenever the input differs from the stored
                    // value, even when the result is the same empty string.
                    if (value == "F" || value == "M")
                    {
                        sex = value;
                    }
                    else
                    {
                        sex = "";
                    }
                    IsChanged = true;
                }
            }
        }


        [DataMember()]
        public DateTime? DOB
        {
            get { return dob; }
            set
            {
                // Nullable comparison: null against null, or a date against the same date, is no
                // change; any other pair raises the flag.
                if (dob != value)
                {
                    dob = value;
                    IsChanged = true;
                }
            }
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
		/// constructor for new participant record
		/// </summary>
		public Client()
		{
		}


        #region PRIVATE METHODS -------------------
		/// <summary>
		/// Runs after every member is restored through the setters above, which raise the flag, so
		/// the record arrives unchanged.
		/// </summary>
		[OnDeserialized()]
		private void OnDeserialized(StreamingContext c)
		{
			IsChanged = false;
		}
		#endregion 


        #region UTILITY METHODS --------------------
        public override string ToString()
        {
            // return name w/f, l, (m.)
            bool first = firstName.Trim().Length > 0;
            bool last = lastName.Trim().Length > 0;
            bool mid = mi.Trim().Length > 0;

            if (first && last && mid)
            {
                return lastName + ", " + firstName + " " + mi + ".";
            }
            else if (first && last && !mid)
            {
                return lastName + ", " + firstName;
            }
            else if(!first && last && !mid)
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
            return "(No Name)";

        }


        public string ToStringDOB()
        {
            //add DOB if exisits
			string dobLabel = !dob.HasValue ? " (Unknown)" : " (" + dob.Value.ToShortDateString() + ")";
            return ToString() + dobLabel;
        }

        
        public int Age()
        {
            // return integer valueof age given known DOB, -1 if not present.
            if (dob == null) { return -1; }

            // Year difference, reduced by one when this year's birthday has not yet come. Born
            // month 6 day 15: on month 6 day 14 fourteen years later this gives 14 - 1 = 13, and
            // on day 15 it gives 14.
            int age = DateTime.Today.Year - dob.Value.Year;
            int m = dob.Value.Month;

            if (DateTime.Today.Month > m)
            {
                return age;
            }
            else if (DateTime.Today.Month < m)
            {
                return age - 1;
            }
            else if (DateTime.Today.Month == m)
            {
                // A birthday on 29 February counts as reached only from 1 March in non-leap years,
                // since day 28 is less than 29.
                if (DateTime.Today.Day >= dob.Value.Day)
                {
                    return age;
                }
            }

            // Reached only in the birth month before the birthday's day.
            return age - 1;
        }


        /// <summary>
        /// Same calculation against a supplied date instead of today. An asOf before the DOB yields
        /// zero or negative ages, and -1 can then match the missing-DOB result.
        /// </summary>
        public int Age(DateTime asOf)
        {
            // return integer valueof age given known DOB, -1 if not present.
            if (dob == null) { return -1; }

            int age = asOf.Year - dob.Value.Year;
            int m = dob.Value.Month;

            if (asOf.Month > m)
            {
                return age;
            }
            else if (asOf.Month < m)
            {
                return age - 1;
            }
            else if (asOf.Month == m)
            {
                if (asOf.Day >= dob.Value.Day)
                {
                    return age;
                }
            }

            return age - 1;
        }
		#endregion
    }
}
