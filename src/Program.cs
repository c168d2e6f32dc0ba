/*
 * Holds one agency program record, with its name, a current flag and a list of linked integer
 * service IDs, for exchange as a data contract. Setters on the name, current flag and service list
 * mark the record changed; the ID and audit fields do not. OnDeserialized clears IsChanged once a
 * received object is filled, so only later edits count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	// Report-reporting agency programs that client can be enrolled in
	// and Exit Reason options.
	[DataContract]
	public class Program {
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

		/// <summary>
		/// Defaults to 0.
		/// </summary>
		int programID;
		[DataMember]
		public int ProgramID {
			get { return programID; }
			set { programID = value; }
		}

		string programName = "";
		[DataMember]
		public string ProgramName {
			get { return programName; }
			// Goes through the IsChanged property rather than the field, with the same effect.
			set { programName = value; IsChanged = true; }
		}

		bool isCurrent = true;
		[DataMember]
		public bool IsCurrent {
			get { return isCurrent; }
			set { isCurrent = value; isChanged = true; }
		}

		/// <summary>
		/// Swapping in a new list marks the record changed; editing the existing list does not.
		/// </summary>
		List<int> programServices = new List<int>();
		[DataMember]
		public List<int> ProgramServices {
			get { return programServices; }
			set { programServices = value; isChanged = true; }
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

		/// <summary>
		/// Runs after the serializer has called the marking setters, so a received Program starts
		/// unchanged.
		/// </summary>
		[OnDeserialized]
		void OnDeserialized(StreamingContext c) {
			this.IsChanged = false;
		}

		public Program() {
		}
	}
}
