/*
 * Represents a focus record, made up of a name, a current flag and a list of integer IDs in
 * ServiceFocus, as a serializable data contract. The name, IsCurrent and ServiceFocus setters
 * raise IsChanged, while the ID and audit setters do not. Deserialization clears the flag
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	[DataContract]
	public class Focus {
		private String focusName = "",
									 createdBy = "",
									 modifiedBy = "",
									 deletedBy = "";

		private int focusID;

		private bool isNew = true,
								 isChanged,
								 isCurrent = true;

		/// <summary>
		/// Replacing the list through ServiceFocus raises IsChanged, but adding to or removing from
		/// the list the getter returns does not, so callers editing it in place must set the flag
		/// themselves.
		/// </summary>
		List<int> serviceFocus = new List<int>();
		private DateTime createdDate,
										 modifiedDate = DateTime.Today;
		private DateTime? deletedDate = null;

		[DataMember]
		public bool IsNew { get => isNew; set => isNew = value; }
		[DataMember]
		public bool IsChanged { get => isChanged; set => isChanged = value; }

		[DataMember]
		public int FocusID { get => focusID; set => focusID = value; }

		[DataMember]
		public String FocusName {
			get => focusName;
			set { focusName = value; isChanged = true; }
		}
		[DataMember]
		public bool IsCurrent {
			get => isCurrent;
			set { isCurrent = value; isChanged = true; }
		}
		[DataMember]
		public List<int> ServiceFocus {
			get => serviceFocus;
			set { serviceFocus = value; isChanged = true; }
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
		/// Resets the flag raised by the data setters during loading.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext c) {
			IsChanged = false;
		}
	}
}
