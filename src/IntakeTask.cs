/*
 * Models one task scheduled within an intake and checks it against the dates of the intake that
 * owns it. The setters for TaskID, Task, DueDate, CompletedDate and ClientType set isChanged,
 * while IntakeID and the two flags do not. After deserialization the change flag is cleared, so
 * only edits made afterwards mark the task as changed.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Runtime.Serialization;


namespace RaltaZo.Shared
{
    [DataContract]
    public class IntakeTask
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

        [DataMember]
        public int TaskID { get { return taskID; } set { taskID = value; isChanged = true; } }
        [DataMember]
        public int IntakeID { get { return intakeID; } set { intakeID = value; } }
        [DataMember]
        public string Task { get { return task; } set { task = value; isChanged = true; } }
        [DataMember]
        public DateTime? DueDate { get { return dueDate; } set { dueDate = value; isChanged = true; } }
        [DataMember]
        public DateTime? CompletedDate { get { return completedDate; } set { completedDate = value; isChanged = true; } }
        [DataMember]
        public Enums.ClientType ClientType { get { return clientType; } set { clientType = value; isChanged = true; } }

        //////////////////////////////////////////////////////////////
        #region SERIALIZING NOTIFICATIONS

        [OnDeserialized]
        void OnDeserialized(StreamingContext c) { IsChanged = false; }

        #endregion

        //////////////////////////////////////////////////////////////
        #region CONSTRUCTORS / MEMBERS
        bool isNew = true;
        bool isChanged = false;
        /// <summary>
        /// Starts at -1, so a new task fails ValidRecord, which accepts only values above zero,
        /// until a task is chosen.
        /// </summary>
        int taskID = -1;
        int intakeID = -1;
        string task = "";
        DateTime? dueDate = null;
        DateTime? completedDate = null;
        Enums.ClientType clientType = Enums.ClientType.Participant;

        #endregion

        //////////////////////////////////////////////////////////////
        #region LIFECYCLE
        public IntakeTask()
        {
        }

        /// <summary>
        /// Gathers every failed rule into one message rather than stopping at the first, and
        /// succeeds only when nothing was appended; intake must not be null because its dates are
        /// read directly.
        /// </summary>
        public MethodResult ValidRecord(Intake intake)
        {
            StringBuilder sError = new StringBuilder("");

            if (taskID <= 0)
                sError.Append("Select a task for this entry." + Environment.NewLine);

            // A null due date is reported only here, because the lifted comparisons below are
            // false whenever either side is null; with an entry date of 3/5, a due date of 3/1
            // adds the second error.
            if (!this.dueDate.HasValue)
                sError.Append("Enter the date this task is due to be completed." + Environment.NewLine);

            // task/due date should be within intake period
            if (intake.EntryDate.HasValue && dueDate < intake.EntryDate)
                sError.Append("Due date must be after the intake date." + Environment.NewLine);

            // Either date may break the exit bound: with exit 3/31, a completion on 4/2 fails even
            // when the due date is inside the period.
            if ((intake.ExitDate.HasValue) &&
                ((dueDate > intake.ExitDate) || (completedDate > intake.ExitDate)))
                sError.Append("Task date(s) end after intake period.");

            return new MethodResult(sError.Length == 0, sError.ToString());
        }

        #endregion
    }
}
