/*
 * Holds one campus (a name and whether it is current) as a data contract, with edit tracking and a
 * name check. Changing the name or the current flag marks the record edited. OnDeserialized clears
 * that mark again after the deserializer has run those setters. ValidRecord takes the full list of
 * campuses and rejects a blank name or a name that another campus already uses. The same check
 * serves both adding and editing.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Text;

namespace RaltaZo.Shared
{
    [DataContract]
    public class Campus
    {
        private bool isNew = true;
        private bool isChanged = false;

        /// <summary>
        /// -1 marks a campus that has not been saved yet. In ValidRecord it also keeps a new campus
        /// from matching any saved campus by ID.
        /// </summary>
        private int campusID = -1;
        private string campusName = "";
        /// <summary>
        /// New campuses count as current unless the constructor says otherwise.
        /// </summary>
        private bool isCurrent = true;
        private string createdBy = "";
        private DateTime createdDate;
        private string modifiedBy = "";
        private DateTime modifiedDate = DateTime.Today;
        private string deletedBy = "";
        private DateTime? deletedDate = null;

        #region Constructor
        public Campus()
        {
        }

        /// <summary>
        /// The second argument sets IsCurrent.
        /// </summary>
        public Campus(string campusName, bool currency)
        {
            this.campusName = campusName;
            this.isCurrent = currency;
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
        public int CampusID
        {
            get { return this.campusID; }
            set { this.campusID = value; }
        }

        [DataMember]
        public string CampusName
        {
            get { return this.campusName; }
            set
            {
                this.campusName = value;
                this.isChanged = true;
            }
        }

        [DataMember]
        public bool IsCurrent
        {
            get { return this.isCurrent; }
            set
            {
                this.isCurrent = value;
                this.isChanged = true;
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
            // Deserialization sets CampusName and IsCurrent through their setters, which raise the
            // flag, so it is cleared once all members are in.
            IsChanged = false;
        }

        /// <summary>
        /// Used for add and edit.
        /// For edit, loop skips record being edited (this.campusID &vert; campusItem.CampusID).
        /// </summary>
        public MethodResult ValidRecord(List<Campus> campuses)
        {
            StringBuilder sb = new StringBuilder();
            // Trimming is used only for the blank test. A name of spaces fails, but the stored
            // name keeps its spaces.
            if (this.campusName.Trim().Length == 0)
            {
                sb.Append("Campus must have a name.\n");
            }
            else
            {
                // Names are compared exactly: case, spaces and all. For example, "North" and
                // "north " do not clash. A record whose ID equals this one's is skipped, which is
                // how an edit avoids matching itself.
                foreach (Campus campusItem in campuses)
                {
                    if (campusItem.CampusName == this.campusName && campusItem.CampusID != this.campusID)
                    {
                        // One message is added for each clashing campus. Two others sharing the
                        // name give two identical lines.
                        sb.Append("'" + this.campusName + "' name is used for another campus.\n");
                    }
                }
            }
            // Messages are separated with "\n" rather than Environment.NewLine.
            return new MethodResult(sb.Length == 0, sb.ToString());
        }
    }
}
