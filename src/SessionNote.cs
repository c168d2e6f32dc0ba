/*
 * Holds a session's note text and its start and end times as plain strings for serialization;
 * nothing parses or checks the times, and there is no change tracking.
 */
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class SessionNote
    {
        public SessionNote(int sessionID)
        {
            this.sessionID = sessionID;
        }

        int sessionID;
        string startTime = "";
        string endTime = "";
        string note = "";

        [DataMember]
        public int SessionID
        {
            get { return sessionID; }
            // Private setter: outside code cannot change the session ID that the constructor
            // stored.
            private set { sessionID = value; }
        }

        [DataMember]
        public string StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        [DataMember]
        public string EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        [DataMember]
        public string Note
        {
            get { return note; }
            set { note = value; }
        }
    }
}
