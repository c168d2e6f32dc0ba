/*
 * Holds one shelter room with its service start and end dates, for exchange as a data contract.
 * Rooms can be sorted by shelter ID and then room number. Setters on the shelter, room number and
 * service dates mark the record changed, and OnDeserialized clears the flag after a received
 * object is filled. ValidRecord takes the other rooms from the caller, rejects a room number
 * already used by a room with a different RoomID, and checks that the service dates are present
 * and in order.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	// Shelter rooms and in-service dates.

	[DataContract]
	public class Room: IComparable {
		// Only OnDeserialized changes IsChanged:
		bool isNew = true;
		[DataMember]
		public bool IsNew {
			get { return isNew; }
			set { isNew = value; }
		}

		bool isChanged;
		[DataMember]
		public bool IsChanged {
			get { return isChanged; }
			set { isChanged = value; }
		}

		int roomID;
		[DataMember]
		public int RoomID {
			get { return roomID; }
			set { roomID = value; }
		}

		int shelterID = -1;
		[DataMember]
		public int ShelterID {
			get { return shelterID; }
			set { shelterID = value; isChanged = true; }
		}

		string roomNumber = "";
		[DataMember]
		public string RoomNumber {
			get { return roomNumber; }
			set { roomNumber = value; IsChanged = true; }
		}

		/// <summary>
		/// Defaults to today, so a new room passes the start-date check.
		/// </summary>
		DateTime? serviceStart = DateTime.Today;
		[DataMember]
		public DateTime? ServiceStart {
			get { return serviceStart; }
			set { serviceStart = value; isChanged = true; }
		}

		DateTime? serviceEnd;
		[DataMember]
		public DateTime? ServiceEnd {
			get { return serviceEnd; }
			set { serviceEnd = value; isChanged = true; }
		}

		// Display Only:
		string shelterName = "";
		[DataMember]
		public string ShelterName {
			get { return shelterName; }
			set { shelterName = value; }
		}

		string createdBy = "";
		[DataMember]
		public string CreatedBy {
			get { return createdBy; }
			set { createdBy = value; }
		}

		DateTime createdDate;
		[DataMember]
		public DateTime CreatedDate {
			get { return createdDate; }
			set { createdDate = value; }
		}

		string modifiedBy = "";
		[DataMember]
		public string ModifiedBy {
			get { return modifiedBy; }
			set { modifiedBy = value; }
		}

		DateTime modifiedDate = DateTime.Today;
		[DataMember]
		public DateTime ModifiedDate {
			get { return modifiedDate; }
			set { modifiedDate = value; }
		}

		string deletedBy = "";
		[DataMember]
		public string DeletedBy {
			get { return deletedBy; }
			set { deletedBy = value; }
		}
		DateTime? deletedDate;
		[DataMember]
		public DateTime? DeletedDate {
			get { return deletedDate; }
			set { deletedDate = value; }
		}
		
		public Room() {
		}

		/// <summary>
		/// Writes the fields directly, so the new object starts unchanged.
		/// </summary>
		public Room(int shelterID, DateTime? serviceStart, DateTime? serviceEnd) {
			this.shelterID = shelterID;
			this.serviceStart = serviceStart;
			this.serviceEnd = serviceEnd;
		}

		/// <summary>
		/// Sorts by ShelterID and then by a culture-sensitive string.Compare of RoomNumber. A null
		/// argument compares as equal, and a non-Room argument throws an InvalidCastException.
		/// </summary>
		int IComparable.CompareTo(object roomObject) {
			if (roomObject == null) return 0;
			Room otherRoom = (Room)roomObject;
			if (shelterID == otherRoom.ShelterID && string.Compare(roomNumber, otherRoom.RoomNumber) == 0)	// can't use int? as key here,
				return 0;																					// so unique key = shelter & room #,
			if (shelterID > otherRoom.ShelterID)															// although not required by db call method.
				return 1;
			if (shelterID < otherRoom.ShelterID)
				return -1;
			if (shelterID == otherRoom.ShelterID) 
				return string.Compare(roomNumber, otherRoom.RoomNumber);
			return 0;    // We can't get here
		}

		[OnDeserialized]
		void OnDeserialized(StreamingContext c) {
			this.IsChanged = false;
		}

		/// <summary>
		/// The rooms list is walked only when the room number is non-blank, and then it must be
		/// non-null. Messages end with "\n" rather than Environment.NewLine.
		/// </summary>
		public MethodResult ValidRecord(List<Room> rooms) {
			StringBuilder sb = new StringBuilder();
			if (shelterID <= 0)
				sb.Append("Select shelter to which the room belongs.\n");
			if (roomNumber.Trim().Length == 0)
				sb.Append("Must enter a unique room number.\n");
			else {
				foreach (Room room in rooms) {
					// Uses exact, case-sensitive string equality against every room in the list,
					// whatever its ShelterID, and appends one message for each match found.
					if (room.RoomNumber == roomNumber && room.RoomID != roomID)		// Skip RoomID of edited Room
						sb.Append("'" + roomNumber + "' already exists.\n");		// which isn't written to the database yet
				}
			}
			if (serviceStart == null)
				sb.Append("Enter the date the room was placed in service.\n");
			// An end date equal to the start fails. When serviceStart is null the comparison is
			// false, so only the missing-start message appears.
			if (serviceEnd != null && serviceEnd <= serviceStart)
				sb.Append("End service date must be later than the begin service date.");
			return new MethodResult(sb.Length == 0, sb.ToString());
		}
	}
}
