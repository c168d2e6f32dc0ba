/*
 * Holds a named topic record with audit fields for transfer under a data contract. The name and
 * current-flag setters set IsChanged, but the ID setter does not. The two-argument constructor
 * writes fields directly, so it yields IsNew false with IsChanged still false. OnDeserialized
 * clears IsChanged after incoming values are set, and ValidRecord requires only a non-blank name.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class Topic
    {
        private bool isNew = true;
        private bool isChanged;
        private int topicID = -1;
        private string topicName = "";
        private bool isCurrent = true;
        private string createdBy = "";
        private DateTime createdDate;
        private string modifiedBy = "";
        private DateTime modifiedDate = DateTime.Today;
        private string deletedBy = "";
        private DateTime? deletedDate;

        // table columns
        [DataMember]
        public bool IsNew { get { return isNew; } set { isNew = value; } }
        [DataMember]
        public bool IsChanged { get { return isChanged; } set { isChanged = value; } }
        [DataMember]
        public int TopicID { get { return topicID; } set { topicID = value; } }
        [DataMember]
        public string TopicName
        {
            get { return topicName; }
            set
            {
                topicName = value;
                isChanged = true;
            }
        }
        [DataMember]
        public bool IsCurrent
        {
            get { return isCurrent; }
            set
            {
                isCurrent = value;
                isChanged = true;
            }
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


        /// <summary>
        /// Leaves IsNew true and topicID at -1.
        /// </summary>
        public Topic() { }

        /// <summary>
        /// Assigns the backing fields rather than the properties, so building a topic from existing
        /// values does not mark it changed.
        /// </summary>
        public Topic(string topicName, int topicID)
        {
            this.topicName = topicName;
            this.topicID = topicID;
            this.isNew = false;
        }

        [OnDeserialized()]
        private void OnDeserialized(StreamingContext c)
        {
            this.IsChanged = false;
        }

        public MethodResult ValidRecord()
        {
            // A blank or all-space name yields the single message; otherwise the text is empty and
            // the result reports success.
            string results = topicName.Trim().Length == 0 ? "Outreach topic required." : "";
            return new MethodResult(results.Length == 0, results);
        }
    }
}
