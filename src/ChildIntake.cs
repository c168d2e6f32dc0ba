/*
 * Holds one child's stay within an adult intake as a data contract: entry and exit dates, benefit
 * and abuse flags, health fields and a list of absences. Date, flag, health and absence setters
 * mark the record edited, while the ID, room, bed and audit setters do not. OnDeserialized clears
 * the edit flag after deserialization has run those setters. ValidRecord checks the child's dates
 * against the intake passed in, so callers must have that intake loaded first. It collects every
 * date problem into one MethodResult.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace RaltaZo.Shared
{
    [DataContract]
    public class ChildIntake
    {
        private bool isNew = true;
        private bool isChanged = false;

        /// <summary>
        /// The three IDs start at 0 rather than -1, so an unsaved child intake shows 0 in IntakeID
        /// and ChildIntakeID.
        /// </summary>
        private int intakeID;
        private int childID;
        private int childIntakeID;
        /// <summary>
        /// Room and bed are free text and start empty. Their setters do not mark the record
        /// changed.
        /// </summary>
        private string room = "";
        private string bed = "";
        /// <summary>
        /// A new record assumes the child enters today. No exit date is recorded until one is set.
        /// </summary>
        private DateTime? entryDate = DateTime.Today;
        private DateTime? exitDate;
        /// <summary>
        /// Each benefit, abuse and health condition is a separate yes/no flag that defaults to
        /// false.
        /// </summary>
        private bool tanfEligible;
        private bool ssi;
        private bool ssdi;
        private bool tanf;
        private bool wic;
        private bool ahcccs;
        private bool lowIncomeHousing;
        private bool kidsCare;
        private bool foodStamps;
        private bool cashAssistance;
        private bool abusePhysical;
        private bool abuseSexual;
        private bool abuseVerbalPsychological;
        private bool abuseEconomic;
        private bool abuseWitness;
        private bool mentalIllness;
        private bool physDisability;
        private bool devDisability;
        private bool hivAids;
        private bool chronicHealthCondition;
        /// <summary>
        /// Substance use is stored as an ID rather than a flag. It starts at 0 and is not checked
        /// in ValidRecord.
        /// </summary>
        private int substanceAbuseID;
        private bool healthPlanGoal;
        private bool healthImproved;
        /// <summary>
        /// Starts as an empty list, so callers can add absences without creating one first.
        /// </summary>
        private List<ChildAbsence> childAbsences = new List<ChildAbsence>();
        private string createdBy = "";
        private DateTime createdDate;
        private string modifiedBy = "";
        private DateTime modifiedDate = DateTime.Today;
        private string deletedBy = "";
        private DateTime? deletedDate = null;

        #region Construtor
        /// <summary>
        /// Only the child ID is taken here. The intake ID must be assigned afterwards, and doing so
        /// does not mark the record changed.
        /// </summary>
        public ChildIntake(int childID)
        {
            this.childID = childID;
        }
        #endregion Constructor

        #region Properties
        [DataMember]
        public bool IsNew
        {
            get { return this.isNew; }
            set { this.isNew = value; }
        }

        [DataMember]
        public bool IsChanged
        {
            get { return this.isChanged; }
            set { this.isChanged = value; }
        }

        [DataMember]
        public int IntakeID
        {
            get { return this.intakeID; }
            // Linking the record to an intake or child is not treated as an edit; only the fields
            // from EntryDate down raise isChanged.
            set { this.intakeID = value; }
        }

        [DataMember]
        public int ChildID
        {
            get { return this.childID; }
            set { this.childID = value; }
        }

        [DataMember]
        public int ChildIntakeID
        {
            get { return this.childIntakeID; }
            set { this.childIntakeID = value; }
        }

        [DataMember]
        public string Room
        {
            get { return this.room; }
            set { this.room = value; }
        }

        [DataMember]
        public string Bed
        {
            get { return this.bed; }
            set { this.bed = value; }
        }

        [DataMember]
        public DateTime? EntryDate
        {
            get { return this.entryDate; }
            set
            {
                // As in every flagging setter here, assigning the same value still raises the
                // flag.
                this.entryDate = value;
                isChanged = true;
            }
        }

        [DataMember]
        public DateTime? ExitDate
        {
            get { return this.exitDate; }
            set
            {
                this.exitDate = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool TanfEligible
        {
            get { return this.tanfEligible; }
            set
            {
                this.tanfEligible = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool SSI
        {
            get { return this.ssi; }
            set
            {
                this.ssi = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool SSDI
        {
            get { return this.ssdi; }
            set
            {
                this.ssdi = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool TANF
        {
            get { return this.tanf; }
            set
            {
                this.tanf = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool WIC
        {
            get { return this.wic; }
            set
            {
                this.wic = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AHCCCS
        {
            get { return this.ahcccs; }
            set
            {
                this.ahcccs = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool LowIncomeHousing
        {
            get { return this.lowIncomeHousing; }
            set
            {
                this.lowIncomeHousing = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool KidsCare
        {
            get { return this.kidsCare; }
            set
            {
                this.kidsCare = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool FoodStamps
        {
            get { return this.foodStamps; }
            set
            {
                this.foodStamps = value;
                isChanged = true;
            }
        }


        [DataMember]
        public bool CashAssistance
        {
            get { return this.cashAssistance; }
            set
            {
                this.cashAssistance = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AbusePhysical
        {
            get { return this.abusePhysical; }
            set
            {
                this.abusePhysical = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AbuseSexual
        {
            get { return this.abuseSexual; }
            set
            {
                this.abuseSexual = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AbuseVerbalPsychological
        {
            get { return this.abuseVerbalPsychological; }
            set
            {
                this.abuseVerbalPsychological = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AbuseEconomic
        {
            get { return this.abuseEconomic; }
            set
            {
                this.abuseEconomic = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool AbuseWitness
        {
            get { return this.abuseWitness; }
            set
            {
                this.abuseWitness = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool MentalIllness
        {
            get { return this.mentalIllness; }
            set
            {
                this.mentalIllness = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool PhysDisability
        {
            get { return this.physDisability; }
            set
            {
                this.physDisability = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool DevDisability
        {
            get { return this.devDisability; }
            set
            {
                this.devDisability = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool HIVAIDS
        {
            get { return this.hivAids; }
            set
            {
                this.hivAids = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool ChronicHealthCondition
        {
            get { return this.chronicHealthCondition; }
            set
            {
                this.chronicHealthCondition = value;
                isChanged = true;
            }
        }

        [DataMember]
        public int SubstanceAbuseID
        {
            get { return this.substanceAbuseID; }
            set
            {
                this.substanceAbuseID = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool HealthPlanGoal
        {
            get { return this.healthPlanGoal; }
            set
            {
                this.healthPlanGoal = value;
                isChanged = true;
            }
        }

        [DataMember]
        public bool HealthImproved
        {
            get { return this.healthImproved; }
            set
            {
                this.healthImproved = value;
                isChanged = true;
            }
        }

        [DataMember]
        public List<ChildAbsence> ChildAbsences
        {
            // The live list is returned. Adding or removing absences through it does not raise
            // isChanged; only assigning a new list does.
            get { return this.childAbsences; }
            set
            {
                this.childAbsences = value;
                isChanged = true;
            }
        }

        [DataMember]
        public string CreatedBy
        {
            get { return this.createdBy; }
            set { this.createdBy = value; }
        }

        [DataMember]
        public DateTime CreatedDate
        {
            get { return this.createdDate; }
            set { this.createdDate = value; }
        }

        [DataMember]
        public string ModifiedBy
        {
            get { return this.modifiedBy; }
            set { this.modifiedBy = value; }
        }

        [DataMember]
        public DateTime ModifiedDate
        {
            get { return this.modifiedDate; }
            set { this.modifiedDate = value; }
        }

        [DataMember]
        public string DeletedBy
        {
            get { return this.deletedBy; }
            set { this.deletedBy = value; }
        }

        [DataMember]
        public DateTime? DeletedDate
        {
            get { return this.deletedDate; }
            set { this.deletedDate = value; }
        }
        #endregion Properties

        [OnDeserialized]
        private void OnDeserialized(StreamingContext c)
        {
            // The DataMember setters from EntryDate onward raise the flag while values arrive, so
            // it is reset here once they all have.
            IsChanged = false;
        }

        /// <summary>
        /// intake is dereferenced for its dates, so it must not be null. Each rule runs on its own
        /// and can add a message.
        /// </summary>
        public MethodResult ValidRecord(Intake intake)
        {
            StringBuilder sb = new StringBuilder("");
            // A missing entry date skips the comparison with the intake.
            if (!this.entryDate.HasValue)
            {
                sb.Append("Entry date required for child intake.\n");
            }
            else if ((intake.EntryDate != null) && this.entryDate < intake.EntryDate)
            {
                // Lifted comparison. For example, an intake entry of 1 March and a child entry of
                // 28 February fails, while an entry on the same day passes.
                sb.Append("Child's entry cannot precede parent's.\n");
            }
            // The order check runs only when both dates are present. An open stay with no exit
            // date passes.
            if (this.exitDate.HasValue && this.entryDate.HasValue)
            {
                if (this.entryDate > this.exitDate)
                {
                    sb.Append("Child's exit date cannot precede entry date.\n");
                }
            }
            // Once the intake has an exit date, the child must also have one, on or before it.
            if (intake.ExitDate != null)
            {
                if (exitDate == null)
                {
                    // This message and the next end without "\n", so text appended after them runs
                    // on. Each sits after the earlier checks.
                    sb.Append("Child must have exit date if parent has exited.");
                }
                else if (this.exitDate > intake.ExitDate)
                {
                    // The same day passes. For example, a child exit of 10 May against an intake
                    // exit of 9 May fails.
                    sb.Append("Child's exit date cannot be later than parent's.");
                }
            }
            // Success is true only when none of the rules above wrote text.
            return new MethodResult(sb.Length == 0, sb.ToString());
        }
    }
}
