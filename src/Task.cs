/*
 * Holds a task definition tied to an intake type, with a number of days to complete it, for
 * transfer under a data contract. The setters for the ID, name, intake type, days and current flag
 * set IsChanged, and the audit fields do not. OnDeserialized clears that flag after the members
 * are filled, and ValidRecord checks the name, the intake type range and the day count, collecting
 * a message for every failure.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;

namespace RaltaZo.Shared
{
    [DataContract]
    public class Task
    {
        private bool isNew = true;
        private bool isChanged;
        /// <summary>
        /// Unlike the ID setters in Survey and Topic, TaskID's setter also sets IsChanged.
        /// </summary>
        private int taskID = -1;
        private string taskName = "";
        private int intakeTypeID = -1;
        private int daysToComplete = 1;
        private bool isCurrent = true;
        private string createdBy = "";
        private DateTime createdDate;
        private string modifiedBy ="";
        private DateTime modifiedDate = DateTime.Today;
        private string deletedBy = "";
        private DateTime? deletedDate;

        #region Properties
        [DataMember]
        public bool IsNew { get { return isNew; } set { isNew = value; } }
        [DataMember]
        public bool IsChanged { get { return isChanged; } set { isChanged = value; } }
        [DataMember]
        public int TaskID { get { return taskID; } set { taskID = value; isChanged = true; } }
        [DataMember]
        public string TaskName { get { return taskName; } set { taskName = value; isChanged = true; } }
        [DataMember]
        public int IntakeTypeID { get { return intakeTypeID; } set { intakeTypeID = value; isChanged = true; } }
        [DataMember]
        public int DaysToComplete { get { return daysToComplete; } set { daysToComplete = value; isChanged = true; } }
        [DataMember]
        public bool IsCurrent {
            get { return isCurrent; }
            set { isCurrent = value; isChanged = true; }
        }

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
        #endregion
        #region helper functions
        [OnDeserialized()]
        private void OnDeserialized(StreamingContext c)
        {
            this.IsChanged= false;
        }


        public MethodResult ValidRecord()
        {
            StringBuilder sb = new StringBuilder("");
            // Every message but the last ends with a newline, so the combined text lists one
            // failure per line.
            if (taskName.Trim().Length==0) sb.Append("Task name is required.\n");
            // Passes only for IDs above zero and below the integer value of
            // Enums.IntakeType.OtherResident. So the default -1, zero, OtherResident itself and
            // any larger value all fail.
            if (intakeTypeID <=0 || intakeTypeID >= (int)Enums.IntakeType.OtherResident) sb.Append("Intake type associated with this task is required.\n");
            // Only negative counts fail, so zero days passes, and the default of 1 passes too.
            if (daysToComplete < 0) sb.Append("Enter the nominal length, in days, for this task.");
            return new MethodResult(sb.Length == 0, sb.ToString());
        }
        #endregion
    }
}
