/*
 * Extends Client with participant details: an optional identifier, flags, SSN, return status,
 * lists of children, aliases and emergency contacts, and health and eligibility fields. Each
 * setter here sets the inherited IsChanged, deserialization clears it, and the constructor clears
 * it after choosing a default sex. ValidRecord checks the name, DOB, sex, ethnicity and SSN held
 * in the base class and here, and joins every failure into one message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;


namespace RaltaZo.Shared
{
    [DataContract]
    public class Participant : Client
    {
        [DataMember]
        public int ParticipantID { get { return participantID; } set { participantID = value; } }
        [DataMember]
        public string OptionalIdentifier
        {
            get { return optionalIdentifier; }
            // The value is trimmed before it is stored, so " A12 " is saved as "A12"; a null value
            // would throw here.
            set { optionalIdentifier = value.Trim(); IsChanged = true; }
        }

        [DataMember]
        public bool Veteran { get { return veteran; } set { veteran = value; IsChanged = true; } }
        [DataMember]
        public bool ChronicallyHomeless { get { return chronicallyHomeless; } set { chronicallyHomeless = value; IsChanged = true; } }
        [DataMember]
        public bool LGBT { get { return lgbt; } set { lgbt = value; IsChanged = true; } }
        [DataMember]
        public string SSN
        { 
            get { return ssn; }
            set { ssn = value; IsChanged = true; }
        }	// 123-45-6789
        [DataMember]
        public int ReturnStatusID { get { return returnStatusID; } set { returnStatusID = value; IsChanged = true; } }
        [DataMember]
        public string ReturnIssue { get { return returnIssue; } set { returnIssue = value; IsChanged = true; } }

        /// <summary>
        /// Only replacing a whole list sets the flag; adding to or removing from the existing list
        /// leaves IsChanged untouched.
        /// </summary>
        [DataMember]
        public List<Child> Children { get { return children; } set { children = value; IsChanged = true; } }
        [DataMember]
        public List<Alias> Aliases { get { return aliases; } set { aliases = value; IsChanged = true; } }
        [DataMember]
        public List<EmerContact> EmerContacts { get { return emerContacts; } set { emerContacts = value; IsChanged = true; } }

        // HEALTH
        [DataMember]
        public bool UseRHBA{ get { return useRHBA; } set { useRHBA= value; IsChanged = true; } }
        [DataMember]
        public string AhcccsID { get { return ahcccsID; } set { ahcccsID = value; IsChanged = true; } }
        [DataMember]
        public string CisID { get { return cisID; } set { cisID = value; IsChanged = true; } }
        [DataMember]
        public bool RhbaEligible { get { return rhbaEligible; } set { rhbaEligible = value; IsChanged = true; } }
        [DataMember]
        public string EnrollmentStatus { get { return enrollmentStatus; } set { enrollmentStatus = value; IsChanged = true; } }
        [DataMember]
        public bool Title19Eligible { get { return title19Eligible; } set { title19Eligible = value; IsChanged = true; } }
        [DataMember]
        public string DiagnosticCode { get { return diagnosticCode; } set { diagnosticCode = value; IsChanged = true; } }
        [DataMember]
        public string Diagnosis { get { return diagnosis; } set { diagnosis = value; IsChanged = true; } }
        [DataMember]
        public string Comments { get { return comments; } set { comments = value; IsChanged = true; } }
        [DataMember]
        public string T19ApplicationStatus { get { return t19ApplicationStatus; } set { t19ApplicationStatus = value; IsChanged = true; } }
        [DataMember]
        public DateTime? T19ApplicationDate { get { return t19ApplicationDate;  } set { t19ApplicationDate = value; IsChanged = true; } }

        //////////////////////////////////////////////////////////////
        #region SERIALIZING NOTIFICATIONS

        [OnDeserialized]
        void OnDeserialized(StreamingContext c) { IsChanged = false; }

        #endregion

        //////////////////////////////////////////////////////////////
        #region CONSTRUCTORS / MEMBERS
        int participantID;
        string optionalIdentifier = "";
        bool veteran;
        bool chronicallyHomeless;
        bool lgbt;
        string ssn = "";
        /// <summary>
        /// New participants start with return status 1 rather than 0.
        /// </summary>
        int returnStatusID = 1;
        string returnIssue = "";

        List<Alias> aliases = new List<Alias>();
        List<Child> children = new List<Child>();
        List<EmerContact> emerContacts = new List<EmerContact>();

        //HEALTH
        bool useRHBA; 
        /// <summary>
        /// Text defaults, not empty strings, are stored here and in diagnosticCode and
        /// t19ApplicationStatus, so an untouched record shows these values.
        /// </summary>
        string enrollmentStatus = "<Unknown>";
        bool rhbaEligible;
        bool title19Eligible;
        string diagnosticCode = "<Unknown>";
        string diagnosis = "";
        string comments = "";
        string t19ApplicationStatus = "<None/Unknown>";
        DateTime? t19ApplicationDate;


        string ahcccsID = "";
        string cisID = "";

        #endregion

        //////////////////////////////////////////////////////////////
        #region LIFECYCLE
        public Participant()
        {
            // Gives every new participant a default sex that passes the F/M check in ValidRecord.
            this.Sex = "F";

            // Cleared after the default sex is set, so a newly built participant reads as
            // unchanged whatever the inherited Sex setter did to the flag.
            this.IsChanged = false;
        }

        /// <summary>
        /// FirstName and LastName must not be null because their Length is read; an empty first or
        /// last name gives one shared error.
        /// </summary>
        public MethodResult ValidRecord()
        {
            StringBuilder errors = new StringBuilder();

            if ((FirstName.Length == 0) || (LastName.Length == 0))
                errors.Append("First/Last name entries required.\n");
            // The DOB checks form one chain, so at most one DOB error is added: a DOB of today
            // counts as a future date, and the 1/1/1900 cut-off parses to the same day whether the
            // culture reads month or day first.
            if (DOB == null)
                errors.Append("Date-of-birth is required.\n");
            else if (DOB >= DateTime.Today)
                errors.Append("DOB is invalid (future date).\n");
            else if (DOB < Convert.ToDateTime("1/1/1900"))
                errors.Append("Can't have DOB before 1/1/1900.\n");
            // The comparison is exact and case-sensitive, so "f" or "M " fails.
            if ((this.Sex != "F") && (this.Sex != "M"))
                errors.Append("Valid sex, 'F' or 'M', is required.\n");
            // A record whose EthnicityID is 100 is rejected with a prompt to enter the 'Other'
            // ethnicity.
            if (EthnicityID == 100)
                errors.Append("Enter 'Other' ethnicity.\n");
            // A blank or whitespace-only SSN is allowed; otherwise the untrimmed value must match
            // the pattern exactly, so "123-45-6789" passes while " 123-45-6789" and "123456789"
            // fail.
            if ((this.SSN.Trim().Length > 0) && (!Regex.IsMatch(this.SSN, @"^\d{3}-\d{2}-\d{4}$")))
                errors.Append("SSN is not valid; xxx-xx-xxxx.\n");

            return new MethodResult(errors.Length == 0, errors.ToString());
        }

        #endregion
    }
}
