/*
 * Carries one staff requirement record (ID, name, frequency, and optional due and completed dates)
 * across a data-contract serialization boundary. It does no validation and no change tracking of
 * its own.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class StaffRequirement
    {
        private string requirementName = "";
        private int frequency = -3;
        private int requirementID = 0;
        /// <summary>
        /// A null value means no due date has been set, and completedDate below works the same way.
        /// </summary>
        private DateTime? dueDate;
        private DateTime? completedDate;

        [DataMember]
        public int RequirementID { get { return requirementID; } set { requirementID = value; } }
        [DataMember]
        public string RequirementName { get { return requirementName; } set { requirementName = value; } }
        [DataMember]
        public int Frequency { get { return frequency; } set { frequency = value; } }
        [DataMember]
        public DateTime? DueDate { get { return dueDate; } set { dueDate = value; } }
        [DataMember]
        public DateTime? CompletedDate { get { return completedDate; } set { completedDate = value; } }
    }
}
