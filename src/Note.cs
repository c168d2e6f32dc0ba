/*
 * Models a dated free-text note tied to a client ID and a client type, with audit fields for who
 * created, modified and deleted it. There is no parameterless constructor; each of the four
 * constructors sets the client type and, in some overloads, the client ID and the note date,
 * writing the fields directly so a new note starts unchanged. Only ClientTypeID, Subject, NoteDate
 * and NoteText flag a change. ValidRecord requires a date and some non-blank text.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class Note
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
        public int NoteID { get { return noteID; } set { noteID = value; } }
        /// <summary>
        /// Has no change flag in its setter, so reassigning the client alone does not mark the note
        /// as changed.
        /// </summary>
        [DataMember]
        public int ClientID { get { return clientID; } set { clientID = value; } }
        [DataMember]
        public Enums.ClientType ClientTypeID { get { return clientTypeID; } set { clientTypeID = value; isChanged = true; } }
        [DataMember]
        public string Subject { get { return subject; } set { subject = value; isChanged = true; } }
        [DataMember]
        public DateTime? NoteDate { get { return noteDate; } set { noteDate = value; isChanged = true;} }
        [DataMember]
        public string NoteText { get { return noteText; } set { noteText = value; isChanged = true; } }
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
        int noteID;
        int clientID;
        /// <summary>
        /// Has no initializer; each constructor assigns it, so it always holds the value the caller
        /// passed.
        /// </summary>
        Enums.ClientType clientTypeID;
        string noteText = "";
        string subject = "";
        DateTime? noteDate = null;
        string createdBy = "";
        DateTime createdDate;
        string modifiedBy = "";
        DateTime modifiedDate = DateTime.Today;
        string deletedBy = "";
        DateTime? deletedDate = null;

        #endregion

        //////////////////////////////////////////////////////////////
        #region CONSTRUCTORS

        public Note(int clientID, Enums.ClientType clientTypeID)
        {
            this.clientID = clientID;
            this.clientTypeID = clientTypeID;
        }
        /// <summary>
        /// Leaves clientID at 0 and noteDate null; the note fails ValidRecord until a date is set.
        /// </summary>
        public Note(Enums.ClientType clientTypeID)
        {
            this.clientTypeID = clientTypeID;
        }
        /// <summary>
        /// Sets a date but no client, so clientID stays 0 unless ClientID is assigned later.
        /// </summary>
        public Note(Enums.ClientType clientTypeID, DateTime noteDate )
        {
            this.clientTypeID = clientTypeID;
            this.noteDate = noteDate;
        }
        public Note(int clientID, Enums.ClientType clientTypeID, DateTime noteDate)
        {
            this.clientID = clientID;
            this.clientTypeID = clientTypeID;
            this.noteDate = noteDate;
        }
        #endregion

        //////////////////////////////////////////////////////////////
        #region VALIDATION
        public MethodResult ValidRecord()
        {
            StringBuilder errors = new StringBuilder();

            if (!noteDate.HasValue)
                errors.Append("Select a valid date for the note.\n");
            // The text is trimmed first, so a note of only spaces or newlines is rejected;
            // NoteText set to null would throw here. Subject is never checked and may stay empty.
            if (noteText.Trim().Length == 0)
                errors.Append("Enter the text of the note.");

            return new MethodResult(errors.Length == 0, errors.ToString());
        }
        #endregion
    }
}
