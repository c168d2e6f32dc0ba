/*
 * Holds one credential record as a serializable data contract and tracks whether it needs saving.
 * Setters for the record's own data raise IsChanged, while the created, modified and deleted audit
 * setters store their value silently. Deserialization ends by clearing IsChanged so a loaded
 * record starts out unmodified. Clone builds a separate copy whose flag is reset, and ValidRecord
 * returns a MethodResult pairing a success flag with the collected messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	[DataContract]
    public class Credential {
		private bool isNew = true,
								 isChanged,
								 isSubject,
								 isRequirement;

		/// <summary>
		/// Both start at these values until a caller sets them; nothing in this class checks either
		/// one.
		/// </summary>
		private int credentialID = -1,
								frequency = -2;

		private bool isCurrent = true;

		private List<int> staffIDs = new List<int>();
		private String credentialName = "",
									 createdBy = "",
									 modifiedBy = "",
									 deletedBy = "";
		/// <summary>
		/// createdDate stays at DateTime.MinValue until assigned, while modifiedDate defaults to
		/// midnight of the day the object is built.
		/// </summary>
		private DateTime createdDate,
										 modifiedDate = DateTime.Today;
		private DateTime? deletedDate = null;

		[DataMember]
		public bool IsNew { get => isNew; set => isNew = value; }
		[DataMember]
		public bool IsChanged { get => isChanged; set => isChanged = value; }

		[DataMember]
		public int CredentialID {
			get => credentialID;
			set {
				credentialID = value;
				isChanged = true;
			}
		}
		[DataMember]
		public String CredentialName {
			get => credentialName;
			set {
				credentialName = value;
				isChanged = true;
			}
		}
		[DataMember]
		public int Frequency {
			get => frequency;
			set { frequency = value; isChanged = true; }
		}
		[DataMember]
		public bool IsSubject {
			get => isSubject;
			set { isSubject = value; isChanged = true; }
		}
		[DataMember]
		public bool IsRequirement {
			get => isRequirement;
			set { isRequirement = value; isChanged = true; }
		}
		[DataMember]
		public bool IsCurrent {
			get => isCurrent;
			set {
				isCurrent = value;
				isChanged = true;
			}
		}
		[DataMember]
		public List<int> StaffIDs {
			get => staffIDs;
			set {
				staffIDs = value;
				isChanged = true;
			}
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
		/// Runs after the serializer has assigned every member, including the setters that raise
		/// the flag, so a loaded object always ends with IsChanged false.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext c) {
			IsChanged = false;
		}

		/// <summary>
		/// Each assignment goes through a setter that raises IsChanged on the copy, which is why
		/// the flag is cleared last; StaffIDs gets its own list so edits to the clone's staff leave
		/// this instance's list alone.
		/// </summary>
		public Credential Clone() {
			Credential clone = new Credential();

			clone.CredentialID = credentialID;
			clone.CredentialName = credentialName;
			clone.Frequency = frequency;
			clone.IsSubject = isSubject;
			clone.IsRequirement = isRequirement;
			clone.IsCurrent = isCurrent;
			clone.StaffIDs = new List<int>(staffIDs);
			clone.CreatedBy = createdBy;
			clone.CreatedDate = createdDate;
			clone.ModifiedBy = modifiedBy;
			clone.ModifiedDate = modifiedDate;
			clone.IsNew = isNew;
			clone.IsChanged = false;

			return clone;
		}

		/// <summary>
		/// Only the name is checked: "  " trims to length 0 and adds the message, and success is
		/// true exactly when nothing was appended.
		/// </summary>
		public MethodResult ValidRecord() {
			StringBuilder messages = new StringBuilder();

			if (credentialName.Trim().Length == 0)
				messages.Append("Credential must have a name.\n");

			return new MethodResult(messages.Length == 0, messages.ToString());
		}
	}
}
