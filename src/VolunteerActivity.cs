/*
 * Holds one volunteer activity record with change tracking and a validation check. Setters of the
 * descriptive fields (Activity, ActivityDate, StaffHours, OneTimeVolunteers, OneTimeHours) raise
 * IsChanged, while the ID and the created, modified and deleted audit fields leave it alone. Every
 * public property is a DataMember, so the whole record travels by data contract, and the
 * OnDeserialized hook clears IsChanged once the incoming values are in place. ValidRecord gathers
 * every failing rule into one MethodResult instead of stopping at the first.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class VolunteerActivity
    {
        /// <summary>
        /// Starts true; only the IsNew setter changes it.
        /// </summary>
        bool isNew = true;
        bool isChanged;
        int activityID;
        string activity = "";
        DateTime? activityDate;
        /// <summary>
        /// Each entry pairs an int with a double; ValidRecord requires every double to be above
        /// zero, and requires the list to be non-empty unless one-time volunteers are given.
        /// </summary>
        List<Tuple<int, double>> staffHours = new List<Tuple<int, double>>();
        int oneTimeVolunteers;
        double oneTimeHours;
        string createdBy = "";
        /// <summary>
        /// Both audit dates default to today's date at midnight, not the current time.
        /// </summary>
        DateTime createdDate = DateTime.Today;
        string modifiedBy = "";
        DateTime modifiedDate = DateTime.Today;
        string deletedBy = "";
        DateTime? deletedDate;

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

        [DataMember]
        public int ActivityID
        {
            get { return activityID; }
            set { activityID = value; }
        }

        [DataMember]
        public string Activity
        {
            get { return activity; }
            set
            {
                activity = value;
                isChanged = true;
            }
        }

        [DataMember]
        public DateTime? ActivityDate
        {
            get { return activityDate; }
            set
            {
                activityDate = value;
                isChanged = true;
            }
        }

        [DataMember]
        public List<Tuple<int, double>> StaffHours
        {
            get { return staffHours; }
            set
            {
                staffHours = value;
                isChanged = true;
            }
        }

        [DataMember]
        public int OneTimeVolunteers
        {
            get { return oneTimeVolunteers; }
            set
            {
                oneTimeVolunteers = value;
                isChanged = true;
            }
        }

        [DataMember]
        public double OneTimeHours
        {
            get { return oneTimeHours; }
            set
            {
                oneTimeHours = value;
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

        #region Methods

        /// <summary>
        /// The serializer writes values through the property setters, several of which set
        /// IsChanged true, so the flag is cleared here to mark a freshly received record as
        /// unchanged; any IsChanged value that arrived in the stream is overridden as well.
        /// </summary>
        [OnDeserialized]
        void OnDeserialized(StreamingContext c)
        {
            // Reset the flag.
            IsChanged = false;
        }

        /// <summary>
        /// Returns OK true with an empty message only when no rule fails; otherwise OK is false and
        /// Message holds each failing rule's text in check order. For example, no staff entries, 3
        /// one-time volunteers, 0 one-time hours, plus a date and description, yields only the
        /// hours-per-volunteer message.
        /// </summary>
        public MethodResult ValidRecord()
        {
            StringBuilder err = new StringBuilder();

            // At least one source of volunteers is needed, either staff entries or a one-time
            // volunteer count.
            if (staffHours.Count == 0 && oneTimeVolunteers == 0)
                err.Append("Select the volunteers for the activity." + Environment.NewLine);

            // This check and the next mirror each other: a one-time count without hours, or hours
            // without a count, fails.
            if (oneTimeVolunteers > 0 && oneTimeHours <= 0)
                err.Append("Enter hours per one-time volunteer." + Environment.NewLine);

            if (oneTimeHours > 0 && oneTimeVolunteers <= 0)
                err.Append("Enter number of one-time volunteers for hours worked." + Environment.NewLine);

            if (activityDate == null)
                err.Append("Enter the date of the activity." + Environment.NewLine);

            if (activity.Trim().Length == 0)
                err.Append("Enter an activity description.");

            // Stops at the first entry with zero or negative hours, so the message appears once
            // however many entries fail.
            foreach (Tuple<int, double> tu in staffHours)
            {
                if (tu.Item2 <= 0)
                {
                    err.Append("Enter time contributed by each volunteer.");
                    break;
                }
            }

            return new MethodResult((err.Length == 0), err.ToString());
        }

        #endregion
    }
}
