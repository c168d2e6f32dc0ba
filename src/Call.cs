/*
 * Holds one hotline call or walk-in contact as a data contract and checks it before it is saved.
 * Each business setter marks the record as edited. Deserialization runs those same setters, so the
 * OnDeserialized hook clears the flag after the data members are filled in. ValidRecord runs every
 * rule in turn and collects all failures into one message, so the caller gets the whole list at
 * once rather than only the first problem. Its result is a MethodResult whose success is true only
 * when no rule added text.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Text;

namespace RaltaZo.Shared
{
    [DataContract]
    public class Call
    {
        /// <summary>
        /// isNew defaults to true and is changed only through IsNew. isChanged is raised by almost
        /// every business setter.
        /// </summary>
        private bool isNew = true;
        private bool isChanged = false;

        private int callID;
        private int intakeID;
        /// <summary>
        /// shelterID and callTypeID start at -1, which fails their checks in ValidRecord until they
        /// are chosen. requestOutcomeID and reasonDeniedID also start at -1, but they only fail
        /// once a shelter is requested.
        /// </summary>
        private int shelterID = -1;
        private int participantID = -1;
        private int callTypeID = -1;
        private int callSubjectID;
        /// <summary>
        /// Referral source and location start at 1, so they already pass the "&lt;= 0" checks. They
        /// only fail if they are set to 0 or below.
        /// </summary>
        private int referralSourceID = 1;
        private int locationID = 1;
        private DateTime? callDate = DateTime.Today;
        private string firstName = "";
        private string mi = "";
        private string lastName = "";
        private int numberChildren;
        private string note = "";
        private string initials = "";
        private bool walkIn;
        private bool anonymous;
        /// <summary>
        /// Sex is always stored as one upper-case letter. "U" is the starting value.
        /// </summary>
        private string sex = "U";
        /// <summary>
        /// Only 0, 1 or 2 can reach this field, because the ContactType setter ignores anything
        /// else.
        /// </summary>
        private int contactType;
        private bool turnAway;
        private bool shelterRequested;
        private int requestOutcomeID = -1;
        private int reasonDeniedID = -1;
        /// <summary>
        /// Both lists start empty rather than null. ValidRecord reads callServices.Count without a
        /// null check, so assigning null to CallServices makes validation throw.
        /// </summary>
        private List<int> hotlineReferrals = new List<int>();
        private bool serviceProvided;
        private List<CallService> callServices = new List<CallService>();
        private string createdBy = "";
        private DateTime createdDate;
        private string modifiedBy = "";
        private DateTime modifiedDate = DateTime.Today;
        private string deletedBy = "";
        private DateTime? deletedDate = null;

        #region Constructor
        /// <summary>
        /// There is no parameterless constructor, so every new call must supply a date, a shelter
        /// and a walk-in flag. Every other field keeps its initializer.
        /// </summary>
        public Call(DateTime? callDate, int shelterID, bool walkIn)
        {
            this.callDate = callDate;
            this.shelterID = shelterID;
            this.walkIn = walkIn;
            this.isNew = true;
            this.isChanged = false;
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
        public int CallID
        {
            get { return this.callID; }
            set { this.callID = value; }
        }

        [DataMember]
        public int IntakeID
        {
            get { return this.intakeID; }
            set
            {
                // The flag is raised even when the new value equals the old one. Assigning the
                // same ID still counts as an edit.
                this.intakeID = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public int ShelterID
        {
            get { return this.shelterID; }
            set
            {
                this.shelterID = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public int CallTypeID
        {
            get { return this.callTypeID; }
            set
            {
                this.callTypeID = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public int ParticipantID
        {
            get { return this.participantID; }
            set
            {
                this.participantID = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public int CallSubjectID
        {
            get { return this.callSubjectID; }
            set
            {
                this.callSubjectID = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public int ReferralSourceID
        {
            get { return this.referralSourceID; }
            set
            {
                this.referralSourceID = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public int LocationID
        {
            get { return this.locationID; }
            set
            {
                this.locationID = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public DateTime? CallDate
        {
            get { return this.callDate; }
            set
            {
                this.callDate = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public string FirstName
        {
            get { return this.firstName; }
            set
            {
                this.firstName = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public string LastName
        {
            get { return this.lastName; }
            set
            {
                this.lastName = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public string MI
        {
            get { return this.mi; }
            set
            {
                this.mi = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public string Sex
        {
            get { return this.sex; }
            set
            {
                // The flag is raised only when the raw value differs from the stored letter. For
                // example, stored "F" and assigned "F" is a no-op. Stored "F" and assigned "f"
                // still stores "F" but marks the record changed.
                if (this.sex != value)
                {
                    // Lower-case letters are folded to upper case. Anything else, including null,
                    // becomes "U".
                    switch (value)
                    {
                        case "F":
                        case "f": this.sex = "F"; break;
                        case "M":
                        case "m": this.sex = "M"; break;
                        case "U":
                        case "u": this.sex = "U"; break;
                        default: this.sex = "U"; break;    // should never happen
                    }
                    IsChanged = true;
                }
            }
        }

        [DataMember]
        public bool Anonymous
        {
            get { return this.anonymous; }
            set
            {
                this.anonymous = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public int NumberChildren
        {
            get { return this.numberChildren; }
            set
            {
                this.numberChildren = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public string Note
        {
            get { return this.note; }
            set
            {
                this.note = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public bool ShelterRequested
        {
            get { return this.shelterRequested; }
            set
            {
                this.shelterRequested = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public bool TurnAway
        {
            get { return this.turnAway; }
            set
            {
                this.turnAway = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public int RequestOutcomeID
        {
            get { return this.requestOutcomeID; }
            set
            {
                this.requestOutcomeID = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public int ReasonDeniedID
        {
            get { return this.reasonDeniedID; }
            set
            {
                this.reasonDeniedID = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public List<int> HotlineReferrals
        {
            // The getter hands out the live list. Adding to or removing from it does not raise
            // IsChanged; only assigning a new list does.
            get { return this.hotlineReferrals; }
            set
            {
                this.hotlineReferrals = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public bool ServiceProvided
        {
            get { return this.serviceProvided; }
            set
            {
                this.serviceProvided = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public List<CallService> CallServices
        {
            // CallServices works like HotlineReferrals. Editing the returned list in place leaves
            // IsChanged untouched.
            get { return this.callServices; }
            set
            {
                this.callServices = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public string Initials
        {
            get { return this.initials; }
            set
            {
                this.initials = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public bool WalkIn
        {
            get { return this.walkIn; }
            set
            {
                this.walkIn = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public int ContactType
        {
            get
            {
                return contactType;
            }
            set
            {
                // Out-of-range values are dropped silently: setting 3 or -1 leaves the old
                // contactType in place and does not mark the record changed.
                if (value < 0 || value > 2)
                {
                    return;
                }
                this.contactType = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// The audit properties never mark the record changed, so stamping who saved it does not
        /// make it look edited again.
        /// </summary>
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

        /// <summary>
        /// Runs after every data member has been set, including IsChanged itself. It overrides the
        /// true that the business setters left behind during deserialization.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext c)
        {
            IsChanged = false;
        }

        /// <summary>
        /// Every check runs independently, so a call with no type and no shelter gets both
        /// messages. Each message ends with a newline except the services message, which is
        /// appended last.
        /// </summary>
        public MethodResult ValidRecord()
        {
            StringBuilder sb = new StringBuilder();
            // A missing date and a future date are exclusive; only one of the two messages can
            // appear.
            if (!this.callDate.HasValue)
            {
                sb.Append("Valid call date is required." + Environment.NewLine);
            }
            else if (this.callDate > DateTime.Today)
            {
                // The comparison is against DateTime.Today, which is midnight at the start of the
                // current day.
                sb.Append("Future call dates not permitted." + Environment.NewLine);
            }
            // Only the four listed call types pass. The constructor's default of -1 fails here
            // until CallTypeID is set.
            if (this.callTypeID != (int)Constants.CallType.CrisisCall 
                && this.callTypeID != (int)Constants.CallType.InfoReferral 
                && this.callTypeID != (int)Constants.CallType.Both
                && this.callTypeID != (int)Constants.CallType.OtherCommunication)
            {
                sb.Append("Call type (crisis/info/both/other) is required." + Environment.NewLine);
            }
            // Zero or any negative shelter ID, including the -1 default, counts as not chosen.
            if (this.shelterID <= 0)
            {
                sb.Append("Select the shelter that received the contact." + Environment.NewLine);
            }
            if (this.referralSourceID <= 0)
            {
                sb.Append("Select the referral source." + Environment.NewLine);
            }
            if (this.locationID <= 0)
            {
                sb.Append("Select the location of the call's origin." + Environment.NewLine);
            }
            // Outcome and reason are required only when a shelter was requested. A call without a
            // request can keep -1 in both.
            if (this.shelterRequested)
            {
                if (this.requestOutcomeID <= 0)
                {
                    sb.Append("Select outcome of shelter request." + Environment.NewLine);
                }
                // Reason denied is required only when the outcome is exactly Denied.
                if (this.requestOutcomeID == (int)Constants.RequestOutcome.Denied && this.reasonDeniedID <= 0)
                {
                    sb.Append("If shelter not provided for request, enter reason denied." + Environment.NewLine);
                }
            }
            // Other is selected for referral source
            if (this.referralSourceID == (int)Constants.ReferralSource.Other)
            {
                // Choosing the Other referral source always adds this message. A call with that
                // source cannot pass until the source is changed.
                sb.Append("Enter/select 'Other' referral source." + Environment.NewLine);
            }
            // Reason Denied is N/A when shelter request is Other/Provided
            if (this.requestOutcomeID > (int)Constants.RequestOutcome.Denied && this.reasonDeniedID != (int)Constants.ReasonDenied.NA)
            {
                // This check runs whether or not a shelter was requested. It relies on every
                // outcome numbered above Denied being one where a reason denied does not apply.
                // For example, with the default reasonDeniedID of -1 and such an outcome, the
                // message appears unless the reason is set to NA.
                sb.Append("If shelter was provided, 'Reason Denied' must be N/A." + Environment.NewLine);
            }
            // Other is selected for Reason Denied 
            if (this.shelterRequested && this.reasonDeniedID == (int)Constants.ReasonDenied.Other)
            {
                // As with the referral source, picking Other as the reason denied always produces
                // a message while a shelter is requested.
                sb.Append("Enter/select 'Other' reason shelter was denied." + Environment.NewLine);
            }
            // Any of HotlineReferrals is Other 
            if (this.shelterRequested && this.hotlineReferrals != null && this.requestOutcomeID > (int)Constants.RequestOutcome.Denied && this.hotlineReferrals.Count > 0)
            {
                // Each referral ID is compared with the ReferralSource Other value. The loop stops
                // at the first match, so the message appears once however many entries match.
                for (int i = 0; i < this.hotlineReferrals.Count; i++)
                {
                    if (this.hotlineReferrals[i] == (int)Constants.ReferralSource.Other)
                    {
                        sb.Append("Enter/select 'Other' hotline referral." + Environment.NewLine);
                        break;
                    }
                }
            }
            // info/referral & shelter request  incompatible 
            if (this.callTypeID == (int)Constants.CallType.InfoReferral && this.shelterRequested)
            {
                // A shelter request can only go with the other three call types.
                sb.Append("Cannot have shelter request if call type is 'Info/Referral'." + Environment.NewLine);
            }

            // services provided is checked, but there are no services in the call service list
            if(this.serviceProvided && callServices.Count == 0)
            {
                // The list is only checked when the flag is set. Services listed with the flag
                // cleared raise no message.
                sb.Append("'Services Provided' is checked, but no services are listed.");
            }
        
            // An empty builder means success, and the message string is empty in that case.
            return new MethodResult(sb.Length == 0, sb.ToString());
        }
    }
}
