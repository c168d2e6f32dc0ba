/*
 * Models a phase within an intake type, with a name, an ordering sequence, a projected length in
 * days, a current flag and audit fields. PhaseID and the descriptive setters flag a change, while
 * the audit setters do not. Deserialization clears the flag. ValidRecord requires a name, an
 * intake type in an allowed range, and a length that is not negative, and reports every failure at
 * once.
 */
using System;
using System.Text;

using System.Linq;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class Phase
    {
        [DataMember]
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }
        [DataMember]
        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }
        /// <summary>
        /// Unlike the ID setters in the other records here, this one sets the change flag.
        /// </summary>
        [DataMember]
        public int PhaseID { get { return phaseID; } set { phaseID = value; isChanged = true; } }
        [DataMember]
        public string PhaseName { get { return phaseName; } set { phaseName = value; isChanged = true; } }
        [DataMember]
        public int Sequence { get { return sequence; } set { sequence = value; isChanged = true; } }
        [DataMember]
        public int IntakeTypeID { get { return intakeTypeID; } set { intakeTypeID = value; isChanged = true; } }
        [DataMember]
        public int ProjectedLength { get { return projectedLength; } set { projectedLength = value; isChanged = true; } }
        [DataMember]
        public bool IsCurrent { get { return isCurrent; } set { isCurrent = value; isChanged = true; } }
        [DataMember]
        public string CreatedBy { get { return createdBy; } set { createdBy = value; } }
        [DataMember]
        public DateTime CreatedDate { get { return createdDate; } set { createdDate = value; } }
        [DataMember]
        public string ModifiedBy { get { return modifiedBy; } set { modifiedBy = value; } }
        [DataMember]
        public DateTime ModifiedDate { get { return modifiedDate; } set { modifiedDate = value; } }
        [DataMember]
        public string DeletedBy { get { return deletedBy; } set { deletedBy = value; } }
        [DataMember]
        public DateTime? DeletedDate { get { return deletedDate; } set { deletedDate = value; } }
                    
                    
        //////////////////////////////////////////////////////////////
        #region SERIALIZING NOTIFICATIONS

        [OnDeserialized]
        void OnDeserialized(StreamingContext c) { IsChanged = false; }

        #endregion

        //////////////////////////////////////////////////////////////
        #region MEMBERS

        bool isNew = true;
        bool isChanged = false;
        /// <summary>
        /// Starts at -1, so a new phase has no assigned ID until one is set.
        /// </summary>
        int phaseID = -1;
        string phaseName = "";
        /// <summary>
        /// Has no initializer, so a new phase has sequence 0 until it is set.
        /// </summary>
        int sequence;
        int intakeTypeID = -1;
        /// <summary>
        /// Defaults to one day; ValidRecord accepts any value of zero or more, so 0 also passes.
        /// </summary>
        int projectedLength = 1;
        /// <summary>
        /// New phases start as current.
        /// </summary>
        bool isCurrent = true;
        string createdBy = "";
        DateTime createdDate;
        string modifiedBy = "";
        DateTime modifiedDate = DateTime.Today;
        string deletedBy = "";
        DateTime? deletedDate = null;

        #endregion

        //////////////////////////////////////////////////////////////
        #region CONSTRUCTORS

        public Phase() { }
        #endregion

        //////////////////////////////////////////////////////////////
        #region VALIDATION
        public MethodResult ValidRecord()
        {
            StringBuilder sError = new StringBuilder("");

            // The name is trimmed first, so a name of only spaces fails; a null name would throw
            // here.
            if (phaseName.Trim().Length == 0)
                sError.Append("Phase name is required.\n");
            // The bound is exclusive at both ends: a valid ID is above zero and below
            // Enums.IntakeType.OtherResident, so OtherResident itself and every value after it are
            // rejected.
            if ((intakeTypeID <= 0) || (intakeTypeID >= (int)Enums.IntakeType.OtherResident))
                sError.Append("Intake type associated with this phase is required.\n");
            // Only negative lengths fail, and this last message carries no trailing newline.
            if (projectedLength < 0)
                sError.Append("Enter the nominal length, in days, for this phase.");

            // Success is true only when no message was appended, and the same text is returned
            // either way.
            return new MethodResult(sError.Length == 0, sError.ToString());
        }

        #endregion
    }

}
