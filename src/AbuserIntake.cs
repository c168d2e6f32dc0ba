/*
 * Defines serializable record classes for abuser intakes, assessments, call services, child
 * absences, abusers, abuser alerts and shelter beds, each exposing private fields through
 * DataMember properties. Most classes track edits the same way: business-field setters set
 * isChanged, while IDs, audit fields and the flags themselves do not, and an OnDeserialized hook
 * clears isChanged after the serializer has run those setters. Most classes also have a
 * ValidRecord method that runs its checks in order, appends one message per failed check to a
 * StringBuilder, and returns a MethodResult that succeeds only when nothing was appended. Two
 * classes implement IComparable so lists of them can be sorted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace RaltaZo.Shared
{
    /// <summary>
    /// Abusers have intake records similar to participants.  
    /// Information about the intake period; program, entry/
    /// exit date, income, etc...  The AbuserID links this
    /// information to the abuser table.
    /// </summary>
    [DataContract]
    public class AbuserIntake
    {
        /// <summary>
        /// IsNew and IsChanged are plain flags with no side effects: setting either one never
        /// changes the other. Inside this class they are only written by field initializers, the
        /// constructors and OnDeserialized, so keeping them accurate is up to the callers.
        /// </summary>
        [DataMember]
        public bool IsNew 
        {
            get { return isNew; }
            set { isNew = value; } 
        }

        [DataMember]
        public bool IsChanged
        {
            get { return isChanged;}
            set { isChanged = value; }
        }

        /// <summary>
        /// The record key does not mark the record as changed, so assigning an ID alone leaves
        /// IsChanged as it was.
        /// </summary>
        [DataMember]
        public int AbuserIntakeID
        {
            get { return abuserIntakeID; }
            set { abuserIntakeID = value; }
        }
         
        [DataMember]
        public int AbuserID
        {
            get { return abuserID; }
            set { abuserID  = value; }
        }
         
        /// <summary>
        /// Every business-field setter below sets isChanged to true even when the new value equals
        /// the old one. The flag is not cleared by any setter; only OnDeserialized or an explicit
        /// IsChanged = false resets it.
        /// </summary>
        [DataMember]
        public int ProgramID
        {
            get { return programID; }
            set 
            {
                programID = value;
                isChanged = true;
            }
        }
         
        [DataMember]
        public int VictimRelationshipID
        {
            get { return victimRelationshipID; }
            set 
            { 
                victimRelationshipID = value;
                isChanged = true; 
            }
        }
         
        [DataMember]
        public int SubstanceAbuseID
        {
            get { return substanceAbuseID; }
            set
            {
                substanceAbuseID = value;
                isChanged = true;
            }
        }

        [DataMember]
        public int SubstanceTreatmentID
        {
            get { return substanceTreatmentID; }
            set
            {
                substanceTreatmentID = value;
                isChanged = true;
            }
        }
         
        [DataMember]
        public int CounselingStatusID
        {
            get { return counselingStatusID; }
            set 
            { 
                counselingStatusID = value;
                isChanged = true; 
            }
        }

        [DataMember]
        public int CounselingResultID
        {
            get { return counselingResultID; }
            set
            {
                counselingResultID = value;
                isChanged = true;
            }
        }

        /// <summary>
        /// Null means no entry date has been given; ValidRecord reports a missing entry date and
        /// skips the exit-before-entry check in that case.
        /// </summary>
        [DataMember]
        public DateTime? EntryDate
        {
            get { return entryDate; }
            set
            {
                entryDate = value;
                isChanged = true;
            }
        }
         
        [DataMember]
        public DateTime? ExitDate
        {
            get { return exitDate; }
            set 
            {
                exitDate = value; 
                isChanged = true;
            }
        }
         
        /// <summary>
        /// Nullable, so an unknown income (null) stays distinct from a reported income of 0. No
        /// check in ValidRecord reads it.
        /// </summary>
        [DataMember]
        public int? Income
        {
            get { return income; }
            set 
            { 
                income = value;
                isChanged = true;
            }
        }

        /// <summary>
        /// This flag and the seven that follow, through CashAssistance, share the same pattern: a
        /// plain bool whose setter marks the record changed. ValidRecord does not look at any of
        /// them.
        /// </summary>
        [DataMember]
        public bool SSI
        {
            get { return ssi; }
            set
            {
                ssi = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool SSDI
        {
            get { return ssdi; }
            set
            {
                ssdi = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool TANF
        {
            get { return tanf; }
            set
            {
                tanf = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool WIC
        {
            get { return wic; }
            set
            {
                wic = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AHCCCS
        {
            get { return ahcccs; }
            set
            {
                ahcccs = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool LowIncomeHousing
        {
            get { return lowIncomeHousing; }
            set
            {
                lowIncomeHousing = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool FoodStamps
        {
            get { return foodStamps; }
            set
            {
                foodStamps = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool CashAssistance
        {
            get { return cashAssistance; }
            set
            {
                cashAssistance = value;
                isChanged = true;
            }
        }

        /// <summary>
        /// The six abuse flags, through AbusedAsChild, follow the same setter pattern. None of them
        /// is checked by ValidRecord, so any combination, including all false, validates.
        /// </summary>
        [DataMember]
        public bool AbusePhysical
        {
            get { return abusePhysical; }
            set
            {
                abusePhysical = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AbuseSexual
        {
            get { return abuseSexual; }
            set
            {
                abuseSexual = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AbuseVerbalPsychological
        {
            get { return abuseVerbalPsychological; }
            set
            {
                abuseVerbalPsychological = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AbuseEconomic
        {
            get { return abuseEconomic; }
            set
            {
                abuseEconomic = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AbuseWitness
        {
            get { return abuseWitness; }
            set
            {
                abuseWitness = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AbusedAsChild
        {
            get { return abusedAsChild; }
            set 
            { 
                abusedAsChild = value;
                isChanged = true;
            }
        }

        /// <summary>
        /// The audit properties, through DeletedDate, are plain setters that never touch isChanged,
        /// so stamping CreatedBy or ModifiedDate on a record does not by itself make it look
        /// edited.
        /// </summary>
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
        
        /// <summary>
        /// DeletedDate is nullable while CreatedDate and ModifiedDate are not, so only this audit
        /// date can hold "no value".
        /// </summary>
        [DataMember]
        public DateTime? DeletedDate
        {
            get { return deletedDate; }
            set { deletedDate = value; }
        }


        // minimal constructor
        public AbuserIntake()
        {
            isNew = true;
        }

        /// <summary>
        /// Sets only the owner ID. The other fields keep their initializer defaults, including
        /// isNew = true and isChanged = false, because the field is written directly and not
        /// through a setter.
        /// </summary>
        public AbuserIntake(int abuserID)
        {
            this.abuserID = abuserID;
        }

        #region [ 1] Non-Serialized Fields

        /// <summary>
        /// These initializers run for both constructors, but DataContractSerializer does not run
        /// constructors or field initializers, so a deserialized object gets its values from the
        /// payload alone.
        /// </summary>
        bool isNew = true;
        bool isChanged;

        int abuserIntakeID;
        int abuserID = -1;
        /// <summary>
        /// A value of -1 marks "not selected". ValidRecord rejects programID and counselingStatusID
        /// when they are 0 or less, so a fresh intake fails those two checks until both are set.
        /// </summary>
        int programID = -1;
        int victimRelationshipID = 1;
        int substanceAbuseID = 1;
        int substanceTreatmentID = 1;
        int counselingStatusID = -1;
        /// <summary>
        /// The default of 1 meets the counseling-result rule for an intake with no exit date, which
        /// requires exactly 1. An intake with an exit date needs 2 or more.
        /// </summary>
        int counselingResultID = 1;

        /// <summary>
        /// Evaluated when the object is built, so a new intake already holds today's date and
        /// passes the entry-date check unless the date is cleared.
        /// </summary>
        DateTime? entryDate = DateTime.Today;
        DateTime? exitDate;
        int? income;

        bool ssi;
        bool ssdi;
        bool tanf;
        bool wic;
        bool ahcccs;
        bool lowIncomeHousing;
        bool foodStamps;
        bool cashAssistance;

        bool abusePhysical;
        bool abuseSexual;
        bool abuseVerbalPsychological;
        bool abuseEconomic;
        bool abuseWitness;
        bool abusedAsChild;

        string createdBy = String.Empty;
        string modifiedBy = String.Empty;

        /// <summary>
        /// createdDate starts as default(DateTime), the minimum value, while modifiedDate starts as
        /// the construction day.
        /// </summary>
        DateTime createdDate;
        DateTime modifiedDate = DateTime.Today;
        string deletedBy = string.Empty;
        DateTime? deletedDate;

        #endregion

        #region [ 2] Standard Methods

        // Following serialization, IsChanged value should be false

        [OnDeserialized]
        void OnDeserialized(StreamingContext c)
        {
            // The serializer assigns DataMember properties through their setters, and most of
            // those setters set isChanged, so the flag is cleared once deserialization has
            // finished. This also discards whatever IsChanged value was in the serialized data,
            // because IsChanged is itself a data member.
            IsChanged = false;
        }


        /// <summary>
        /// Validates record
        /// </summary>
        public MethodResult ValidRecord()
        {
            // Checks run in a fixed order and each failure appends one message, so the returned
            // text lists every problem found, not just the first.
            StringBuilder sb = new StringBuilder();
            bool hasEntryDate = entryDate.HasValue;
            bool hasExitDate = exitDate.HasValue;

            if (!hasEntryDate)
                sb.Append("Select the intake entry date." + Environment.NewLine);
            else
            {
                // Only a strictly earlier exit date fails. Entry on the 10th with exit on the 10th
                // passes, while exit on the 9th appends this message. The check runs only when
                // both dates are present.
                if (hasExitDate && exitDate.Value < entryDate.Value)
                    sb.Append("Exit date cannot precede entry date." + Environment.NewLine);
            }
            if (programID <= 0)
                sb.Append("Select the program for this intake." + Environment.NewLine);
            if (counselingStatusID <= 0)
                sb.Append("Select counseling status." + Environment.NewLine);
            // The counseling result is bound to the exit date. With an exit date the result must
            // be 2 or higher; without one, this branch and the check below together require
            // exactly 1. For example, exit set and result 1 fails here, while no exit and result 0
            // fails the else branch.
            if (hasExitDate)
            {
                if (counselingResultID < 2)
                    sb.Append("Select counseling result if exiting." + Environment.NewLine);
            }
            else   // on-going
            {
                if (counselingResultID < 1)
                    sb.Append("Select counseling result." + Environment.NewLine);
            }
            if (!hasExitDate)
            {
                if (counselingResultID > 1)
                    sb.Append("Counseling status should be 'On-going' if there is no exit date.");
            }
            // The first argument is true only when no message was appended; the second carries the
            // concatenated messages, or an empty string on success.
            return new MethodResult(sb.Length == 0, sb.ToString());
        }

        #endregion
    }

    /// <summary>
    /// Assessment class is a collection of assessment item key-value pair
    /// </summary>
    [DataContract]
    public class Assessment
    {
        /// <summary>
        /// Same change-tracking scheme as the intake class: IsNew and IsChanged are plain flags,
        /// and only the business setters below set isChanged.
        /// </summary>
        [DataMember]
        public bool IsNew 
        {
            get { return isNew; }
            set { isNew = value; } 
        }

        [DataMember]
        public bool IsChanged
        {
            get { return isChanged;}
            set { isChanged = value; }
        }

        /// <summary>
        /// The key does not mark the record changed.
        /// </summary>
        [DataMember]
        public int AssessmentID
        {
            get { return assessmentID; }
            set { assessmentID = value; }
        }
         
        /// <summary>
        /// Defaults to -1, and ValidRecord rejects anything below 1, so the intake link must be
        /// assigned before the assessment validates.
        /// </summary>
        [DataMember]
        public int IntakeID
        {
            get { return intakeID; }
            set 
            { 
                intakeID  = value;
                isChanged = true;
            }
        }
         
        [DataMember]
        public DateTime? AssessmentDate
        {
            get {return assessmentDate;  }
            set
            {
                assessmentDate = value;
                isChanged = true;
            }
        }

        /// <summary>
        /// Replacing the whole dictionary marks the record changed, but adding, removing or editing
        /// entries through the returned instance does not set isChanged. ValidRecord reads its
        /// Count, so the property must not be set to null before validating.
        /// </summary>
        [DataMember]
        public Dictionary<int,int> AssessmentItems
        {
            get { return assessmentItems;  }
            set
            {
                assessmentItems = value;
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

        // minimal constructor
        public Assessment()
        {
            isNew = true;
        }

        /// <summary>
        /// Only the date is set. intakeID stays -1 and the item dictionary stays empty, so the
        /// object still fails validation until both are filled in.
        /// </summary>
        public Assessment(DateTime assessmentDate)
        {
            this.assessmentDate = assessmentDate;
        }

        #region [ 1] Non-Serialized Fields

        bool isNew = true;
        bool isChanged;

        int assessmentID;
        int intakeID = -1;
        /// <summary>
        /// A parameterless instance has no date and fails the date check until AssessmentDate is
        /// assigned.
        /// </summary>
        DateTime? assessmentDate = null;
        /// <summary>
        /// Created empty with each instance, so every assessment gets its own dictionary.
        /// </summary>
        Dictionary<Int32,Int32> assessmentItems = new Dictionary<Int32, Int32>();

        string createdBy = String.Empty;
        string modifiedBy = String.Empty;

        DateTime createdDate;
        DateTime modifiedDate = DateTime.Today;
        string deletedBy = string.Empty;
        DateTime? deletedDate;

        #endregion

        #region [ 2] Standard Methods

        // Following serialization, IsChanged value should be false

        [OnDeserialized]
        void OnDeserialized(StreamingContext c)
        {
            // Clears the changed flag set by the setters during deserialization, as in the other
            // record classes.
            IsChanged = false;
        }

        /// <summary>
        /// Validates record
        /// </summary>
        public MethodResult ValidRecord()
        {
            // A fresh Assessment() fails all three checks: intakeID -1, no date and no items. The
            // last two messages have no line break, so they run together in the returned text.
            StringBuilder sb = new StringBuilder();
            if (intakeID < 1)
                sb.Append("Select a valid intake for this assessment." + Environment.NewLine);
            if (!assessmentDate.HasValue)
                sb.Append("Enter the date of this assessment.");
            if(assessmentItems.Count == 0)
                sb.Append("Enter values for appropriate assessment items.");
            
            return (new MethodResult(sb.Length == 0, sb.ToString()));
        }

        #endregion
    }

    /// <summary>
    /// CallService class
    /// </summary>
    [DataContract]
    public class CallService
    {
        #region [ 1] Non-Serialized Fields

        /// <summary>
        /// Unlike the other classes here, CallService has no IsNew or IsChanged tracking and no
        /// OnDeserialized hook. The -1 defaults mean "not chosen" and fail ValidRecord's checks for
        /// values below 1.
        /// </summary>
        int programID = -1;
        int serviceID = -1;
        int? focusID;

        /// <summary>
        /// -1 means the length has not been entered. ValidRecord rejects only negative values, so a
        /// session of 0 hours is accepted.
        /// </summary>
        double sessionHours = -1D;
        int sessionID;  // for updates to existing session
        /// <summary>
        /// Starts at 1, so the staff-count check passes unless a caller lowers it.
        /// </summary>
        int numberStaff = 1;
        List<int> staffID = new List<int>();

        #endregion

        #region [ 2] Public Properties

        /// <summary>
        /// All properties here are plain get/set pairs with no side effects.
        /// </summary>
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
            set { programID = value; }
        }

        [DataMember]
        public int ServiceID
        {
            get { return serviceID; }
            set { serviceID = value; }
        }

        [DataMember]
        public int? FocusID
        {
            get { return focusID; }
            set { focusID = value; }
        }


        [DataMember]
        public double SessionHours
        {
            get { return sessionHours; }
            set { sessionHours = value; }
        }

        [DataMember]
        public int NumberStaff
        {
            get { return numberStaff; }
            set { numberStaff = value; }
        }

        /// <summary>
        /// The setter replaces the list reference. The default is an empty list created per
        /// instance, and ValidRecord does not read this list.
        /// </summary>
        [DataMember]
        public List<int> StaffID
        {
            get { return staffID; }
            set { staffID = value; }
        }

        #endregion

        #region [ 3] Standard Methods

        /// <summary>
        /// Validates record
        /// </summary>
        public MethodResult ValidRecord()
        {
            // Example: serviceID 3, programID 0, sessionHours 0 and numberStaff 1 give only "Must
            // select a program.", because 0 hours passes the sessionHours < 0 test.
            StringBuilder sb = new StringBuilder("");

            if (serviceID < 1)
                sb.Append("Must select a service." + Environment.NewLine);
            if (programID < 1) 
                sb.Append("Must select a program." + Environment.NewLine);
            if (sessionHours < 0D)
                sb.Append("Enter length of service." + Environment.NewLine);
            if (numberStaff < 1)
                sb.Append("Enter number of staff providing service.");

            return new MethodResult(sb.Length == 0, sb.ToString());
        }
        
        /// <summary>
        /// Empty; all state comes from the field initializers.
        /// </summary>
        public CallService()
        {
        }


        #endregion
    }

    /// <summary>
    /// Child absences for abused child services
    /// </summary>
    [DataContract]
    public class ChildAbsence : IComparable
    {
        #region [ 1] Non-Serialized Fields
        /// <summary>
        /// Flag to indicate record is either new or has changed
        /// </summary>
        bool isNew = true;
        /// <summary>
        /// Starts unchanged with no return date; dateOut defaults to the day the object is built.
        /// </summary>
        bool isChanged;
        DateTime? dateReturn;
        DateTime dateOut = DateTime.Today;

        #endregion

        #region [ 2] Serialized Properties

        /// <summary>
        /// Flag to indicate record is either new or has changed
        /// </summary>
        [DataMember]
        public bool IsNew 
        {
            get { return isNew; }
            set { isNew = value; } 
        }

        [DataMember]
        public bool IsChanged
        {
            get { return isChanged;}
            set { isChanged = value; }
        }
         
        /// <summary>
        /// Both date setters mark the absence changed.
        /// </summary>
        [DataMember]
        public DateTime DateOut
        {
            get { return dateOut; }
            set
            {
                dateOut = value;
                isChanged = true;
            }
        }
         
        /// <summary>
        /// No code here compares DateReturn with DateOut, so a return date before the out date is
        /// accepted.
        /// </summary>
        [DataMember]
        public DateTime? DateReturn
        {
            get { return dateReturn; }
            set 
            {
                dateReturn = value;
                isChanged = true;
            }
        }

        #endregion

        #region [ 3] Standard Methods

        // Following serialization, IsChanged value should be false 

        [OnDeserialized]
        void OnDeserialized(StreamingContext c)
        {
            // Clears the changed flag set by the setters during deserialization.
            IsChanged = false;
        }

        public ChildAbsence()
        { }

        /// <summary>
        /// Parameterized base object constructor
        /// </summary>
        public ChildAbsence(DateTime dateOut, DateTime? dateReturn)
        {
            // Writes the fields directly rather than through the setters, so an absence built this
            // way starts with isChanged false and isNew true.
            this.dateOut = dateOut;
            this.dateReturn = dateReturn;
        }

        //
        // IComparable members
        //
        public int CompareTo(Object obj)
        {
            // Orders absences by DateOut alone; DateReturn is ignored, so two absences starting
            // the same day compare as 0. The argument must be a non-null ChildAbsence: any other
            // type throws InvalidCastException on the cast, and null throws when DateOut is read.
            ChildAbsence abs = (ChildAbsence)obj;
            return (dateOut.CompareTo(abs.DateOut));
        }
        
        #endregion
    }

    /// <summary>
    /// Abuser class implements abuser Client
    /// </summary>
    [DataContract]
    public class Abuser : Client
    {
        #region [ 1] Non-Serialized Fields

        /// <summary>
        /// Holds the abuser-specific key. The name, sex, birth date, ethnicity and change flag used
        /// below come from the base Client class.
        /// </summary>
        int abuserID;

        #endregion

        #region [ 2] Serialized Public Properties
        
        [DataMember]
        public int AbuserID
        {
            get { return abuserID; }
            set { abuserID = value; }
        }
        #endregion

        #region [ 3] Public Methods

        /// <summary>
        /// Required parameterless constructor for serialization
        /// </summary>
        public Abuser()
        {
            // IsChanged is cleared after Sex is assigned, so whatever that assignment does to the
            // flag, a new Abuser starts unchanged.
            Sex = "M";
            IsChanged = false;
        }

        /// <summary>
        /// Validates a record in the client
        /// </summary>
        public MethodResult ValidRecord()
        {
            StringBuilder sb = new StringBuilder();
            // Names are trimmed before the length test, so whitespace-only names fail. Sex must be
            // exactly uppercase "M" or "F"; for example "m" is rejected. EthnicityID must be 1 or
            // more.
            if (FirstName.Trim().Length == 0)
                sb.Append("First name is required." + Environment.NewLine);
            if (LastName.Trim().Length == 0)
                sb.Append("Last name is required." + Environment.NewLine);
            if (Sex != "M" && Sex != "F")
                sb.Append("Sex ('M' or 'F') is required." + Environment.NewLine);
            if (!DOB.HasValue)
                sb.Append("Date-of-birth is required." + Environment.NewLine);
            if (EthnicityID < 1)
                sb.Append("Ethnicity selection is required.");

            return (new MethodResult(sb.Length == 0, sb.ToString()));
        }

        // Following serialization, IsChanged value should be false 

        [OnDeserialized]
        void OnDeserialized(StreamingContext c)
        {
            // Clears IsChanged after deserialization, as in the other classes.
            IsChanged = false;
        }

        #endregion
    }

    /// <summary>
    /// Abuser alert class implements abuser presence alert
    /// </summary>
    [DataContract]
    public class AbuserAlert
    {
        #region [ 1] Non-Serialized Fields
        /// <summary>
        /// Flag to indicate record is either new or has changed
        /// </summary>
        bool isNew = true;
        bool isChanged;

        /// <summary>
        /// The -1 defaults fail ValidRecord until a participant and a relationship are chosen. The
        /// strings default to "" rather than null, so the Length checks in ValidRecord work on a
        /// fresh alert. ethnicityID 1 and sex "M" pass their checks as they stand.
        /// </summary>
        int alertID = -1;
        int participantID = -1;
        string firstName = "";
        string lastName = "";
        string mi = "";
        int abuserRelationshipID = -1;
        string address = "";
        string city = "";
        string state = "";
        string zip = "";
        string sex = "M";
        string height = "";
        string weight = "";
        string eyeColor = "";
        string facialHair = "";
        string hairColor = "";
        string hairLength = "";
        string skinTone = "";
        string marks = "";
        int ethnicityID = 1;
        string vehicle = "";
        string vehicleLicense = "";
        string vehicleColor = "";
        bool isArmed = false;
        /// <summary>
        /// Starts null. Replacing the array through Image marks the alert changed, but writing into
        /// the existing array does not.
        /// </summary>
        byte[] image;

        string createdBy = String.Empty;
        string modifiedBy = String.Empty;

        DateTime createdDate;
        DateTime modifiedDate = DateTime.Today;
        string deletedBy = string.Empty;
        DateTime? deletedDate;
        #endregion

        #region [ 2] Serialized Public Properties

        [DataMember]
        public bool IsNew 
        {
            get { return isNew; }
            set { isNew = value; } 
        }

        [DataMember]
        public bool IsChanged
        {
            get { return isChanged;}
            set { isChanged = value; }
        }

        /// <summary>
        /// The key does not mark the record changed; every descriptive setter after ParticipantID
        /// does.
        /// </summary>
        [DataMember]
        public int AlertID
        {
            get { return alertID; }
            set { alertID = value; }
        }
         
        [DataMember]
        public int ParticipantID
        {
            get { return participantID; }
            set { participantID = value; 
                  isChanged = true;
            }
        }
         
        [DataMember]
        public string FirstName
        {
            get { return firstName; }
            set 
            {
                firstName = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public string LastName
        {
            get { return lastName; }
            set 
            {
                lastName = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public string MI
        {
            get { return mi; }
            set 
            {
                mi = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public int AbuserRelationshipID
        {
            get { return abuserRelationshipID; }
            set 
            {
                abuserRelationshipID = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public string Address
        {
            get { return address; }
            set 
            {
                address = value; 
                isChanged = true;
            }
        }
         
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
         
        [DataMember]
        public string Sex
        {
            get { return sex; }
            set 
            {
                sex = value; 
                isChanged = true;
            }
        }

        [DataMember]
        public string Height
        {
            get { return height; }
            set 
            {
                height = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public string Weight
        {
            get { return weight; }
            set 
            {
                weight = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public string EyeColor
        {
            get { return eyeColor; }
            set 
            {
                eyeColor = value; 
                isChanged = true;
            }
        }

        [DataMember]
        public string FacialHair
        {
            get { return facialHair; }
            set 
            {
                facialHair = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public string HairColor
        {
            get { return hairColor; }
            set 
            {
                hairColor = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public string HairLength
        {
            get { return hairLength; }
            set 
            {
                hairLength = value; 
                isChanged = true;
            }
        }

        [DataMember]
        public string SkinTone
        {
            get { return skinTone; }
            set 
            {
                skinTone = value; 
                isChanged = true;
            }
        }

        [DataMember]
        public string Marks
        {
            get { return marks; }
            set 
            {
                marks = value; 
                isChanged = true;
            }
        }


        [DataMember]
        public int EthnicityID
        {
            get { return ethnicityID; }
            set 
            {
                ethnicityID = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public string Vehicle
        {
            get { return vehicle; }
            set 
            {
                vehicle = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public string VehicleLicense
        {
            get { return vehicleLicense; }
            set 
            {
                vehicleLicense = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public string VehicleColor
        {
            get { return vehicleColor; }
            set 
            {
                vehicleColor = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public bool IsArmed
        {
            get { return isArmed; }
            set 
            {
                isArmed = value; 
                isChanged = true;
            }
        }
         
        [DataMember]
        public byte[] Image
        {
            get { return image; }
            set 
            {
                image = value; 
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
        #endregion

        # region [ 3] Standard Methods

        // Following serialization, IsChanged value should be false 

        [OnDeserialized]
        void OnDeserialized(StreamingContext c)
        {
            // Clears the changed flag set by the setters during deserialization.
            IsChanged = false;
        }

        /// <summary>
        /// Empty; all defaults come from the field initializers.
        /// </summary>
        public AbuserAlert()
        {}
        
        /// <summary>
        /// Validates record
        /// </summary>
        public MethodResult ValidRecord()
        {
            StringBuilder sb = new StringBuilder();
            // Only the default -1 counts as "not selected" here; 0 or any other value passes this
            // check.
            if (participantID == -1)
                sb.Append("Select the participant affected by this abuser." + Environment.NewLine);
            // The names are tested without trimming, so a value of spaces counts as entered,
            // unlike Abuser.ValidRecord, which trims.
            if (firstName.Length == 0)
                sb.Append("Must enter a first name." + Environment.NewLine);
            if (lastName.Length == 0)
                sb.Append("Must enter a last name." + Environment.NewLine);
            // Only the single value 100 is rejected for ethnicity; every other value, including 0
            // and negatives, passes.
            if(ethnicityID == 100)
                sb.Append("Cannot select 'Other' ethnicity." + Environment.NewLine);
            // Both 1 and the default -1 count as "no relationship entered", and 100 is rejected
            // separately below. Example: 1 gives the first message, 100 the second, and 2 neither.
            if (abuserRelationshipID == 1 || abuserRelationshipID == -1)
                sb.Append("Must enter the abuser's relationship to the participant." + Environment.NewLine);
            if (abuserRelationshipID == 100)
                sb.Append("Cannot select 'Other' abuser relationship."  + Environment.NewLine);
            // Exact, case-sensitive match, as in Abuser.ValidRecord.
            if (sex != "M" && sex != "F")
                sb.Append("Must enter valid sex, 'M' or 'F'." + Environment.NewLine);
            return (new MethodResult(sb.Length == 0, sb.ToString()));
        }
        #endregion
    }

    /// <summary>
    /// Bed class is a unique bed identifier
    /// </summary>
    [DataContract]
    public class Bed : IComparable
    {
        #region [ 1] Non-Serialized Fields

        /// <summary>
        /// Flag to indicate record is either new or has changed
        /// </summary>
        bool isNew = true;
        /// <summary>
        /// Beds follow the same change-tracking scheme; ShelterName and RoomID are the only data
        /// properties besides the keys and audit fields whose setters do not mark the bed changed.
        /// </summary>
        bool isChanged;

        int bedID;
        int shelterID = -1;
        string description = "";
        bool isCrib;
        /// <summary>
        /// A new bed is in service from the day it is built, with no end date.
        /// </summary>
        DateTime? serviceStart = DateTime.Today;
        DateTime? serviceEnd;

        string shelterName = "";
        int roomID = -1;  // when assigning a bed to a room

        string createdBy = String.Empty;
        string modifiedBy = String.Empty;
        DateTime createdDate;
        DateTime modifiedDate = DateTime.Today;
        string deletedBy = string.Empty;
        DateTime? deletedDate;

        #endregion

        #region [ 2] Serialized Public Properties

        [DataMember]
        public bool IsNew 
        {
            get { return isNew; }
            set { isNew = value; } 
        }

        [DataMember]
        public bool IsChanged
        {
            get { return isChanged;}
            set { isChanged = value; }
        }

        [DataMember]
        public int BedID
        {
            get { return bedID; }
            set { bedID = value; }
        }
         
        [DataMember]
        public int ShelterID
        {
            get { return shelterID; }
            set 
            { 
                shelterID = value;
                isChanged = true; 
            }
        }
         
        [DataMember]
        public string Description
        {
            get { return description; }
            set 
            { 
                description = value;
                isChanged = true;
            }
        }
         
        [DataMember]
        public bool IsCrib
        {
            get { return isCrib; }
            set 
            { 
                isCrib = value;
                isChanged = true;
            }
        }

        [DataMember]
        public DateTime? ServiceStart
        {
            get { return serviceStart; }
            set 
            {
                serviceStart = value;
                isChanged = true;
            }
        }

        [DataMember]
        public DateTime? ServiceEnd
        {
            get { return serviceEnd; }
            set 
            {
                serviceEnd = value;
                isChanged = true;
            }
        }

        /// <summary>
        /// Plain setters, so setting the shelter name or a room assignment does not mark the bed
        /// changed.
        /// </summary>
        [DataMember]
        public string ShelterName
        {
            get { return shelterName; }
            set { shelterName = value; }
        }
         
        [DataMember]
        public int RoomID
        {
            get { return roomID; }
            set { roomID = value; }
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
        #endregion

        # region [ 3] Standard Methods 

        // Following serialization, IsChanged value should be false 

        [OnDeserialized]
        void OnDeserialized(StreamingContext c)
        {
            // Clears the changed flag set by the setters during deserialization.
            IsChanged = false;
        }
		
        /// <summary>
        /// Required parameterless constructor for serialization
        /// </summary>
        public Bed()
        {
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        public Bed(int shelterID, DateTime? serviceStart, DateTime? serviceEnd)
        {
            // Writes the fields directly, so the bed starts with isChanged false, isNew true and
            // an empty description, which ValidRecord will reject until one is set.
            this.shelterID  = shelterID;
            this.serviceEnd = serviceEnd;
            this.serviceStart = serviceStart;
        }

        /// <summary>
        /// Compares first the shelter, then the description
        /// </summary>
        int IComparable.CompareTo(Object bedObject)
        {
            if (bedObject == null)
                return (0);

            // Implemented explicitly, so this comparison is reached only through IComparable, for
            // example by List<Bed>.Sort() or Array.Sort. A non-Bed argument throws
            // InvalidCastException here.
            Bed bed = (Bed)bedObject;
            // Two beds compare equal only when both shelter and description match. Otherwise
            // shelter decides first: shelter 2 against shelter 5 returns -1. Description decides
            // only within the same shelter.
            if (this.shelterID == bed.ShelterID && (string.Compare(this.description, bed.Description) == 0))
                return 0;
            else if (this.shelterID > bed.ShelterID)
                return 1;
            else if (this.shelterID < bed.ShelterID)
                return -1;
            else if (this.shelterID == bed.ShelterID)
            {
                // string.Compare with no options is culture-sensitive, so "bed 1" and "Bed 1" are
                // ordered by the current culture's rules rather than by raw character codes.
                return (string.Compare(this.description, bed.Description));
            }
            return (0);
        }

        /// <summary>
        /// Validates record
        /// </summary>
        public MethodResult ValidRecord(List<Bed> beds)
        {
            // Messages here are separated by "\n" rather than Environment.NewLine. The beds list
            // is only walked when the description is non-blank, and in that case it must not be
            // null.
            StringBuilder sb = new StringBuilder();
            if (shelterID <= 0)
                sb.Append("Select shelter to which the bed belongs.\n");
            if (description.Trim().Length == 0)
                sb.Append("Must enter a unique bed description.\n");
            else
            {
                foreach (Bed bed in beds)
                {
                    // Description equality is exact and case-sensitive. Skipping the bed with the
                    // same BedID lets an edited bed be checked against a list that contains
                    // itself. Example: a new bed with BedID 0 and description "A1" against a
                    // stored bed 7 "A1" gets the message. One message is appended for each
                    // matching bed.
                    if (bed.Description == description && bed.BedID != this.BedID)
                        sb.Append("'" + description + "' already exists.\n");
                }
            }
            if (!serviceStart.HasValue)
                sb.Append("Enter date the bed was placed in service.\n");

            if (serviceEnd.HasValue)
            {
                // The end date must be strictly later than the start date, so equal dates fail.
                // When serviceStart is null the lifted comparison is false, so only the
                // missing-start message appears.
                if (serviceEnd <= serviceStart)
                    sb.Append("End service date must be later than the begin service date.");
            }

            // Succeeds only when no message was appended.
            return (new MethodResult(sb.Length == 0, sb.ToString()));
        }

        #endregion
    }
}
