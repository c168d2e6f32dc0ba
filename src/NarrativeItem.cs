/*
 * Models a narrative entry attached to one item of a numbered report, with audit fields for who
 * created, modified and deleted it. Only ReportNumber, Item, ReportDate and Narrative mark the
 * object changed; the ID and audit setters leave the flag alone. Deserialization clears the flag,
 * and ValidRecord reports every missing field in one message.
 */
using System;
using System.Text;

using System.Linq;
using System.ServiceModel;
using System.Runtime.Serialization;


namespace RaltaZo.Shared
{
    [DataContract]
    public class NarrativeItem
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
        public int NarrativeID { get { return narrativeID; } set { narrativeID = value; } }
        [DataMember]
        public int ReportNumber { get { return reportNumber; } set { reportNumber = value; isChanged = true; } }
        [DataMember]
        public string Item { get { return item; } set { item = value; isChanged = true; } }
        [DataMember]
        public DateTime? ReportDate { get { return reportDate; } set { reportDate = value; isChanged = true; } }
        [DataMember]
        public string Narrative { get { return narrative; } set { narrative = value; isChanged = true; } }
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
        #region MEMBERS

        bool isNew = true;
        bool isChanged = false;
        int narrativeID;
        /// <summary>
        /// -1 means no report is chosen yet; ValidRecord rejects only negatives, so report number 0
        /// is accepted.
        /// </summary>
        int reportNumber = -1;
        string item = "";
        DateTime? reportDate = null;
        string narrative = "";
        string createdBy = "";
        DateTime createdDate;
        string modifiedBy = "";
        /// <summary>
        /// Set to today's date when the object is built, while createdDate keeps the DateTime
        /// default until it is assigned.
        /// </summary>
        DateTime modifiedDate = DateTime.Today;
        string deletedBy = "";
        DateTime? deletedDate = null;

        #endregion

        //////////////////////////////////////////////////////////////
        #region CONSTRUCTORS

        public NarrativeItem() { }

        /// <summary>
        /// Assigns the fields directly rather than through the setters, so a narrative built here
        /// starts with IsChanged false even though two values are filled in.
        /// </summary>
        public NarrativeItem(DateTime reportDate, int reportNumber)
        {
            this.reportDate = reportDate;
            this.reportNumber = reportNumber;
        }
        #endregion

        //////////////////////////////////////////////////////////////
        #region SERIALIZING NOTIFICATIONS

        [OnDeserialized]
        void OnDeserialized(StreamingContext c) { IsChanged = false; }

        #endregion

        //////////////////////////////////////////////////////////////
        #region VALIDATION
        public MethodResult ValidRecord()
        {
            // Each failing rule appends a newline-terminated message; success is decided only by
            // whether anything was appended.
            StringBuilder sError = new StringBuilder("");

            if (!this.reportDate.HasValue)
                sError.Append("Enter the report date.\n");
            if (reportNumber < 0)
                sError.Append("Select which report to assign this narrative.\n");
            // Item and Narrative are checked by Length, so either one must not be set to null
            // before validation; a whitespace-only narrative passes because the text is not
            // trimmed.
            if (item.Length == 0)
                sError.Append("Select the report item for this narrative.\n");
            if (narrative.Length == 0)
                sError.Append("Enter the narrative for this item.");

            return new MethodResult(sError.Length == 0, sError.ToString());
        }
        #endregion
    }

}
