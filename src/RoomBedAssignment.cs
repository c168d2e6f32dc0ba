/*
 * Holds one assignment of a bed to a room within a shelter as a serializable data contract, with a
 * flag that tracks edits. Setters for the room, the shelter and the two dates raise IsChanged. The
 * IDs, room number and audit fields are set without touching it. After deserialization the flag is
 * cleared, so a freshly loaded instance starts unchanged and only later edits mark it.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    [DataContract]
    public class RoomBedAssignment
    {
        public RoomBedAssignment()
        {
        }

        bool isNew = true;
        private bool isChanged;
        /// <summary>
        /// RoomID, ShelterID and RoomBedAssignmentID read -1 until set, while BedID reads 0.
        /// </summary>
        int roomID = -1;
        int shelterID = -1;
        int bedID;
        int roomBedAssignmentID = -1;
        DateTime? dateAssigned;
        DateTime? dateMoved;
        string roomNumber = "";
        string createdBy = "";
        DateTime createdDate;
        string modifiedBy = "";
        /// <summary>
        /// Starts as the local date at construction with a midnight time part; CreatedDate has no
        /// initializer and reads DateTime.MinValue until set.
        /// </summary>
        DateTime modifiedDate = DateTime.Today;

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
        public int BedID
        {
            // Setting BedID does not raise IsChanged, so changing only the bed leaves the record
            // looking unedited.
            get { return bedID; }
            set { bedID = value; }
        }

        [DataMember]
        public int RoomID
        {
            get { return roomID; }
            set
            {
                roomID = value;
                isChanged = true;
            }
        }

        [DataMember]
        public int ShelterID
        {
            get { return shelterID; }
            set
            {
                shelterID = value;
                isChanged = true;
            }
        }

        [DataMember]
        public int RoomBedAssignmentID
        {
            get { return roomBedAssignmentID; }
            set { roomBedAssignmentID = value; }
        }

        [DataMember]
        public DateTime? DateAssigned
        {
            get { return dateAssigned; }
            set
            {
                dateAssigned = value;
                isChanged = true;
            }
        }

        [DataMember]
        public DateTime? DateMoved
        {
            get { return dateMoved; }
            set
            {
                dateMoved = value;
                isChanged = true;
            }
        }

        [DataMember]
        public string RoomNumber
        {
            get { return roomNumber; }
            set { roomNumber = value; }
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

        /// <summary>
        /// Deserialization assigns members through their setters, which raise IsChanged. Resetting
        /// it here, after all members are set, undoes that so the loaded values count as the
        /// starting state.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext c)
        {
            IsChanged = false;
        }
    }
}
