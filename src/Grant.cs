/*
 * Represents a grant as a serializable data contract. It holds a grantor, a contract number, start
 * and end dates, a prorate fraction, and integer ID lists for shelters, programs, services, staff
 * and surveys. Data setters raise IsChanged and the audit setters do not, and deserialization
 * clears the flag afterwards. ValidRecord collects every missing required value into one message
 * string and returns it with a success flag in a MethodResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	[DataContract]
	public class Grant {
		private String contractNumber = "",
									 createdBy = "",
									 modifiedBy = "",
									 deletedBy = "";
		private bool isNew = true,
								 isChanged;

		/// <summary>
		/// grantorID starts at -1, which ValidRecord reads as no grantor chosen, since any negative
		/// value fails that check.
		/// </summary>
		private int grantID,
								grantorID = -1;

		/// <summary>
		/// Defaults to 1.0, the top of the range the Prorate setter accepts.
		/// </summary>
		private double prorate = 1.0;

		private DateTime? grantStart,
											grantEnd;

		private List<int> shelters = new List<int>(),
											programs = new List<int>(),
											services = new List<int>(),
											staff = new List<int>(),
											surveys = new List<int>();

		private DateTime createdDate,
						 modifiedDate = DateTime.Today;
		private DateTime? deletedDate;

		[DataMember]
		public bool IsNew { get => isNew; set => isNew = value; }
		[DataMember]
		public bool IsChanged { get => isChanged; set => isChanged = value; }
		[DataMember]
		public int GrantID {
			get => grantID;
			set { grantID = value; isChanged = true; }
		}
		[DataMember]
		public int GrantorID {
			get => grantorID;
			set { grantorID = value; isChanged = true; }
		}
		[DataMember]
		public String ContractNumber {
			get => contractNumber;
			set { contractNumber = value; isChanged = true; }
		}
		[DataMember]
		public DateTime? GrantStart {
			get => grantStart;
			set { grantStart = value; isChanged = true; }
		}
		[DataMember]
		public DateTime? GrantEnd {
			get => grantEnd;
			set { grantEnd = value; isChanged = true; }
		}
		/// <summary>
		/// Values outside 0 to 1 inclusive are dropped silently: setting 1.5 keeps the previous
		/// value and leaves IsChanged alone, while 0.5 is stored and raises it.
		/// </summary>
		[DataMember]
		public double Prorate {
			get => prorate;
			set {
				if (value >= 0 && value <= 1) {
					prorate = value;
					isChanged = true;
				}
			}
		}
		/// <summary>
		/// As with each list property here, only replacing the list raises IsChanged; in-place
		/// edits do not.
		/// </summary>
		[DataMember]
		public List<int> Shelters {
			get => shelters;
			set { shelters = value; isChanged = true; }
		}
		[DataMember]
		public List<int> Programs {
			get => programs;
			set { programs = value; isChanged = true; }
		}
		[DataMember]
		[Obsolete("No longer associated with grants.")]
		public List<int> Services {
			get => services;
			set { services = value; isChanged = true; }
		}
		[DataMember]
		public List<int> Staff {
			get => staff;
			set { staff = value; isChanged = true; }
		}
		[DataMember]
		public List<int> Surveys {
			get => surveys;
			set { surveys = value; isChanged = true; }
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
		/// Each failed check appends its own message, so a grant left at its defaults (grantor -1,
		/// both dates null, empty contract number) yields four messages. A contract number made
		/// only of spaces counts as missing.
		/// </summary>
		public MethodResult ValidRecord() {
			StringBuilder messages = new StringBuilder("");

			if (grantorID < 0) {
				messages.Append("Must select a grantor." + Environment.NewLine);
			}
			if (!grantStart.HasValue) {
				messages.Append("Enter the grant's start date." + Environment.NewLine);
			}
			if (!grantEnd.HasValue) {
				messages.Append("Enter the grant's end date." + Environment.NewLine);
			}
			if (contractNumber.Trim().Length == 0) {
				messages.Append("Enter the grant/contract number.");
			}
			return new MethodResult(messages.Length == 0, messages.ToString());
		}
	}
}
