/*
 * Represents a facilitator as a serializable data contract with change tracking. The name and
 * IsCurrent setters raise IsChanged, while the ID and audit fields do not. The parameterless
 * constructor leaves the defaults of a new record, and the two-argument one builds a record from a
 * known name and ID and clears isNew.
 */
using System;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	[DataContract]
	public class Facilitator {
		private bool isNew = true,
								 isChanged;

		private int facilitatorID;

		private String facilitatorName = "",
									 createdBy = "",
									 modifiedBy = "",
									 deletedBy = "";
		private bool isCurrent = true;
		private DateTime createdDate,
										 modifiedDate = DateTime.Today;
		private DateTime? deletedDate = null;

		public Facilitator() { }

		/// <summary>
		/// Assigns the fields directly rather than through the setters, so IsChanged stays false
		/// for a record built this way.
		/// </summary>
		public Facilitator(String facilitatorName, int facilitatorID) {
			this.facilitatorName = facilitatorName;
			this.facilitatorID = facilitatorID;
			isNew = false;
		}

		[DataMember]
		public bool IsNew { get => isNew; set => isNew = value; }
		[DataMember]
		public bool IsChanged { get => isChanged; set => isChanged = value; }

		[DataMember]
		public int FacilitatorID { get => facilitatorID; set => facilitatorID = value; }

		[DataMember]
		public String FacilitatorName {
			get => facilitatorName;
			set { facilitatorName = value; isChanged = true; }
		}
		[DataMember]
		public bool IsCurrent {
			get => isCurrent;
			set { isCurrent = value; isChanged = true; }
		}
		[DataMember]
		public String CreatedBy {
			get { return createdBy; }
			set { createdBy = value; }
		}
		[DataMember]
		public DateTime CreatedDate {
			get { return createdDate; }
			set { createdDate = value; }
		}
		[DataMember]
		public String ModifiedBy {
			get { return modifiedBy; }
			set { modifiedBy = value; }
		}
		[DataMember]
		public DateTime ModifiedDate {
			get { return modifiedDate; }
			set { modifiedDate = value; }
		}
		[DataMember]
		public String DeletedBy {
			get { return deletedBy; }
			set { deletedBy = value; }
		}
		[DataMember]
		public DateTime? DeletedDate {
			get { return deletedDate; }
			set { deletedDate = value; }
		}
		/// <summary>
		/// Clears the flag that the name and IsCurrent setters raised while the serializer filled
		/// the object.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext c) {
			IsChanged = false;
		}
	}
}
