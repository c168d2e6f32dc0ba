/*
 * Represents one phase within an intake, with begin, projected-end and completed dates, as a
 * serializable data contract. The PhaseID, name, begin and completed setters raise IsChanged,
 * while IntakeID, ProjectedLength and ProjectedEnd do not. ValidRecord checks the phase against
 * the Intake passed in, comparing it with that intake's entry and exit dates and with each other
 * phase in its IntakePhases.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace RaltaZo.Shared {
	[DataContract]
	public class IntakePhase {
		private bool isNew = true,
								 isChanged;

		private DateTime? beginDate = null,
											projectedEnd = null,
											completedDate = null;

		private int phaseID = -1,
								intakeID = -1,
								projectedLength;

		private String phaseName = "";

		public IntakePhase() { }

		[DataMember]
		public bool IsNew { get => isNew; set => isNew = value; }
		[DataMember]
		public bool IsChanged { get => isChanged; set => isChanged = value; }

		[DataMember]
		public int PhaseID {
			get => phaseID;
			set {
				phaseID = value;
				isChanged = true;
			}
		}
		[DataMember]
		public int IntakeID { get => intakeID; set => intakeID = value; }
		[DataMember]
		public String PhaseName {
			get => phaseName;
			set {
				phaseName = value;
				isChanged = true;
			}
		}
		[DataMember]
		public DateTime? BeginDate {
			get => beginDate;
			set { beginDate = value; isChanged = true; }
		}
		[DataMember]
		public int ProjectedLength {
			get => projectedLength;
			set { projectedLength = value; }
		}
		[DataMember]
		public DateTime? ProjectedEnd {
			get => projectedEnd;
			set { projectedEnd = value; }
		}
		[DataMember]
		public DateTime? CompletedDate {
			get => completedDate;
			set { completedDate = value; isChanged = true; }
		}

		[OnDeserialized]
		private void OnDeserialized(StreamingContext c) {
			IsChanged = false;
		}

		/// <summary>
		/// Comparisons on nullable dates are false when either side is null, so a phase with no
		/// completedDate skips the end-based tests, and a null beginDate passes the intake-range
		/// checks.
		/// </summary>
		public MethodResult ValidRecord(Intake intake) {
			StringBuilder messages = new StringBuilder("");

			if (phaseID <= 0) {
				messages.Append("Select a phase for this entry." + Environment.NewLine);
			}
			if (!beginDate.HasValue) {
				messages.Append("Enter the date this phase began." + Environment.NewLine);
			}
			if (completedDate != null && completedDate < beginDate) {
				messages.Append("Phase completion date must be greater than phase start date." + Environment.NewLine);
			}
			if (intake.EntryDate != null && beginDate < intake.EntryDate) {
				messages.Append("Phase period must be within the intake period." + Environment.NewLine);
			}
			if (intake.ExitDate != null && (beginDate > intake.ExitDate || completedDate > intake.ExitDate)) {
				messages.Append("Phase period cannot begin/end after intake period." + Environment.NewLine);
			}
			// Phases are compared by reference, so only this very object is skipped. Example: this
			// phase runs from day 1 to day 10 and another from day 5 to day 20; completedDate (day
			// 10) is after day 5 and not after day 20, so the second test matches. The message is
			// appended once per overlapping phase.
			foreach (var phase in intake.IntakePhases) {
				if (phase != this) {
					if ((beginDate >= phase.BeginDate && beginDate < phase.CompletedDate)
						|| (completedDate > phase.BeginDate && completedDate <= phase.CompletedDate)
						|| (beginDate < phase.BeginDate && completedDate > phase.CompletedDate)) {
						messages.Append("Phase period overlaps another phase.");
					}
				}
			}
			return new MethodResult(messages.Length == 0, messages.ToString());
		}
	}
}
