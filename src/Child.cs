/*
 * Extends the shared client record with a child's own ID, the participant it belongs to, a parent
 * name and a list of aliases. Setting the participant link, parent name or alias list raises the
 * inherited change flag, which is cleared again after deserialization. ValidRecord checks the
 * fields a child record must have and gathers every failure into one result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Text;

namespace RaltaZo.Shared
{
    [DataContract()]
    public class Child : Client
    {
        private int childID;
        private int participantID;
        private string parentName = "";

        private List<Alias> aliases = new List<Alias>();

        [DataMember()]
        public int ChildID
        {
            get { return childID; }
            set { childID = value; }
        }


        [DataMember()]
        public int ParticipantID
        {
            get { return participantID; }
            set { participantID = value; IsChanged = true; }
        }


        [DataMember()]
        public string ParentName
        {
            get { return parentName; }
            set { parentName = value; IsChanged = true; }
        }


        [DataMember()]
        public List<Alias> Aliases
        {
            get { return aliases; }
            // Replacing the list raises the flag, but adding to or removing from the existing list
            // does not.
            set { aliases = value; IsChanged = true; }
        }


        public Child()
        {
        }


        #region -------- CONSTRUCTORS -----------
        public Child(int participantID)
        {
            this.participantID = participantID;
        }
        #endregion



        #region ------------- UTILITY METHODS -----------
        // determine whether changes to child's record are valid/complete
        public MethodResult ValidRecord()
        {
            StringBuilder sb = new StringBuilder("");

            if (FirstName.Length == 0 || LastName.Length == 0)
            {
                sb.Append("First/Last name entries required." + Environment.NewLine);
            }


            // A null DOB gets only this message, because the lifted comparison below is false for
            // null and adds no future-date message as well.
            if (DOB == null)
            {
                sb.Append("Date-of-birth is required." + Environment.NewLine);
            }


            // Strictly greater than today, so a DOB equal to today passes here, unlike the >= test
            // in the community member check.
            if (DOB > DateTime.Today)
            {
                sb.Append("DOB is invalid (future date)." + Environment.NewLine);
            }


            if (Sex != "F" && Sex != "M")
            {
                sb.Append("Valid sex, 'F' or 'M', is required." + Environment.NewLine);
            }


            if (EthnicityID == 100) // not selected
            {
                sb.Append("Enter 'Other' ethnicity." + Environment.NewLine);
            }


            // Failures are collected one per line, so the caller sees every problem at once;
            // success means the builder stayed empty.
            return new MethodResult(sb.Length == 0, sb.ToString());
        }
        #endregion


        [OnDeserialized()]
        private void OnDeserialized(StreamingContext c)
        {
            IsChanged = false;
        }


    }
}
