/*
 * Represents an information release for one participant as a serializable data contract. It holds
 * a release type, a from/to date range and a list of integer IDs for the release's targets. The
 * participant, type, date and target setters raise IsChanged, while ReleaseID and the audit
 * setters do not. The flag is cleared after deserialization, and ValidRecord reports every unset
 * value in one MethodResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	[DataContract]
    public class InfoRelease {
		private bool isNew = true,
								 isChanged;

	  /// <summary>
	  /// All three IDs start at -1, and ValidRecord rejects any participant or type value below 1.
	  /// </summary>
	  private int releaseID = -1,
								participantID = -1,
								releaseTypeID = -1;

		/// <summary>
		/// fromDate defaults to today's date at midnight while toDate starts null, so a new release
		/// fails the date check until a to-date is entered.
		/// </summary>
		private DateTime? fromDate = DateTime.Today,
											toDate;

		private List<int> releaseEntities = new List<int>();

		private String createdBy = "",
									 modifiedBy = "",
									 deletedBy = "";
		private DateTime createdDate,
										 modifiedDate = DateTime.Today;
		private DateTime? deletedDate = null;

		[DataMember]
		public bool IsNew { get => isNew; set => isNew = value; }
		[DataMember]
		public bool IsChanged { get => isChanged; set => isChanged = value; }

		[DataMember]
		public int ReleaseID { get => releaseID; set => releaseID = value; }
		[DataMember]
		public int ParticipantID {
			get => participantID;
			set {
				participantID = value;
				isChanged = true;
			}
		}
		[DataMember]
		public int ReleaseTypeID {
			get => releaseTypeID;
			set {
				releaseTypeID = value;
				isChanged = true;
			}
		}
		[DataMember]
		public DateTime? FromDate {
			get => fromDate;
			set {
				fromDate = value;
				isChanged = true;
			}
		}
		[DataMember]
		public DateTime? ToDate {
			get => toDate;
			set { toDate = value; isChanged = true; }
		}
		[DataMember]
		public List<int> ReleaseEntities {
			get => releaseEntities;
			set {
				releaseEntities = value;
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
		/// Writes the field directly rather than through the property, with the same effect, since
		/// IsChanged's setter only stores the value.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext c) {
			isChanged = false;
		}

		/// <summary>
		/// A release left at its defaults fails all four checks: participant and type are -1,
		/// toDate is null and the target list is empty. An ID of 0 also fails, since the checks
		/// require at least 1.
		/// </summary>
		public MethodResult ValidRecord() {
			StringBuilder messages = new StringBuilder();

			if (participantID < 1) {
				messages.Append("Select participant for this information release." + Environment.NewLine);
			}
			if (releaseTypeID < 1) {
				messages.Append("Select the type of information release." + Environment.NewLine);
			}
			if (!toDate.HasValue || !fromDate.HasValue) {
				messages.Append("Enter the To/From dates for the release." + Environment.NewLine);
			}
			if (releaseEntities.Count == 0) {
				messages.Append("Select at least one target for the release.");
			}
			return new MethodResult(messages.Length == 0, messages.ToString());
		}
	}
}
