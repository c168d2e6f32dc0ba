/*
 * Represents a grantor, with a name and a list of GrantorService entries, as a serializable data
 * contract. The ID, name and service-list setters raise IsChanged, the audit setters do not, and
 * deserialization clears the flag. ValidRecord accepts the record whenever the trimmed name is not
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	[DataContract]
	public class Grantor {
		private String grantorName = "",
									 createdBy = "",
									 modifiedBy = "",
									 deletedBy = "";
		private bool isNew = true,
								 isChanged;

		/// <summary>
		/// Starts at -1 when the parameterless constructor is used; the other constructor
		/// overwrites it.
		/// </summary>
		private int grantorID = -1;

		List<GrantorService> grantorServices = new List<GrantorService>();

		private DateTime createdDate, modifiedDate = DateTime.Today;
		private DateTime? deletedDate;

		public Grantor() { }

		/// <summary>
		/// Fills the fields directly, so IsChanged stays false, and leaves isNew true.
		/// </summary>
		public Grantor(int grantorID, String grantorName) {
			this.grantorName = grantorName;
			this.grantorID = grantorID;
		}

		[DataMember]
		public bool IsNew { get => isNew; set => isNew = value; }
		[DataMember]
		public bool IsChanged { get => isChanged; set => isChanged = value; }
		[DataMember]
		public int GrantorID {
			get => grantorID;
			set { grantorID = value; isChanged = true; }
		}
		[DataMember]
		public String GrantorName {
			get => grantorName;
			set { grantorName = value; isChanged = true; }
		}
		[DataMember]
		public List<GrantorService> GrantorServices {
			get => grantorServices;
			set { grantorServices = value; IsChanged = true; }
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

		[OnDeserialized]
		private void OnDeserialized(StreamingContext c) {
			IsChanged = false;
		}

		/// <summary>
		/// Produces at most one message: " " trims to empty and fails, while "A" passes. Success is
		/// true exactly when the message stays empty.
		/// </summary>
		public MethodResult ValidRecord() {
			String messages = "";

			if (grantorName.Trim().Length == 0) {
				messages = "Grantor must be specified.";
			}
			return new MethodResult(messages.Length == 0, messages);
		}
	}
}
