/*
 * Tests the rules for a shelter intake and the records under it: child intakes, phases, tasks and
 * pets, plus abuser intakes, assessments and Intake.DeepCopy. ShelterIntake gives a passing intake
 * from Entry to Exit, and child, phase and task dates are set relative to those. Child intakes,
 * phases and tasks are validated with ValidRecord(intake), so their dates are judged against the
 * parent's period.
 */
using System;
using System.Linq;
using RaltaZo.Shared;
using Xunit;

namespace RaltaZo.Shared.Tests
{
    public class IntakeTests
    {
        static readonly DateTime Entry = new DateTime(2026, 3, 1);
        static readonly DateTime Exit = new DateTime(2026, 6, 30);

        /// <summary>
        /// Shelter 2, intake type 2 and both dates are enough to pass. Switching to type 1 in a
        /// later test adds the victim-type requirement.
        /// </summary>
        static Intake ShelterIntake()
        {
            Intake intake = new Intake(5);
            intake.ShelterID = 2;
            intake.IntakeTypeID = 2;
            intake.EntryDate = Entry;
            intake.ExitDate = Exit;
            return intake;
        }

        [Fact]
        public void IntakeNeedsEntryDateShelterAndType()
        {
            Intake intake = new Intake(5);
            // EntryDate has to be cleared explicitly because new Intake(5) sets one. Shelter and
            // intake type fail at their defaults.
            intake.EntryDate = null;
            string message = intake.ValidRecord().Message;
            Assert.Contains("Entry date is required.", message);
            Assert.Contains("Select shelter providing intake.", message);
            Assert.Contains("Intake type is required.", message);

            Assert.True(ShelterIntake().ValidRecord().OK);
        }

        [Fact]
        public void IntakeDatesCannotBeFutureOrReversed()
        {
            Intake intake = ShelterIntake();
            intake.ExitDate = Entry.AddDays(-1);
            // Exit before entry is the only fault, and intake messages end in "\n".
            Assert.Equal("Exit date cannot be earlier than entry.\n", intake.ValidRecord().Message);

            // With both dates in the future, each gets its own message, entry first. The
            // reversed-order message is gone because exit is still after entry.
            intake.EntryDate = DateTime.Today.AddDays(1);
            intake.ExitDate = DateTime.Today.AddDays(2);
            Assert.Equal("Future date for entry is not permitted.\nFuture exit date is not permitted.\n", intake.ValidRecord().Message);
        }

        [Fact]
        public void CompleteEntryDataNeedsIncomeChildEntryAndVictimType()
        {
            Intake intake = ShelterIntake();
            // Entry Data Complete makes income required. The child entered a day before the parent
            // and marked TANF without eligibility adds two more messages. The intake words child
            // problems differently from ChildIntake.ValidRecord.
            intake.IntakeTypeID = 1;
            intake.EntryDataComplete = true;
            ChildIntake child = new ChildIntake(8) { EntryDate = Entry.AddDays(-1), ExitDate = Exit, TANF = true };
            intake.ChildIntakes.Add(child);

            string message = intake.ValidRecord().Message;
            Assert.Contains("Enter participant's income if 'Entry Data Complete.'", message);
            Assert.Contains("Child entry date cannot precede parent's.", message);
            Assert.Contains("Child is marked as TANF recipient, but not TANF Eligible.", message);
            Assert.Contains("Must select victim type for Crisis/NonResident intakes.", message);
        }

        [Fact]
        public void CompleteExitDataNeedsExitDetails()
        {
            Intake intake = ShelterIntake();
            // Marking exit data complete with no exit date brings in the exit checks, and -1
            // leaves housing and reason unselected. The child with no exit date draws its own
            // message too.
            intake.ExitDate = null;
            intake.ExitDataComplete = true;
            intake.ExitHousingID = -1;
            intake.ExitReasonID = -1;
            intake.ChildIntakes.Add(new ChildIntake(8));

            string message = intake.ValidRecord().Message;
            Assert.Contains("Exit date required if 'Exit Data Complete'.", message);
            Assert.Contains("Please select exit housing for 'Transitional' exit.", message);
            Assert.Contains("Please select exit reason for 'Transitional' exit.", message);
            Assert.Contains("Exit date required for accompanying children.", message);
        }

        [Fact]
        public void IncomeRulesHoldAgainstEachOther()
        {
            Intake intake = ShelterIntake();
            // Each line adds one conflict: a court outcome without a court case, TANF without
            // eligibility, and income or employment alongside 'No Financial Resources'.
            intake.CourtOutcomeID = 2;
            intake.TANF = true;
            intake.NoFinancialResources = true;
            intake.EmploymentID = 2;

            string message = intake.ValidRecord().Message;
            Assert.Contains("Should not have 'Court Outcome' if 'Court Case' not selected.", message);
            Assert.Contains("Can't receive TANF income if not TANF eligible.", message);
            Assert.Contains("Income sources should not be checked/entered if 'No Financial Resources'.", message);
            Assert.Contains("Employment status conflicts with 'No Financial Resources'.", message);

            // Clearing each conflict makes the record pass. EmploymentID 1 is accepted with No
            // Financial Resources, while 2 was not.
            intake.CourtCase = true;
            intake.TANF_Eligible = true;
            intake.TANF = false;
            intake.EmploymentID = 1;
            Assert.True(intake.ValidRecord().OK);
        }

        [Fact]
        public void ChildIntakeStaysWithinParentsIntake()
        {
            Intake intake = ShelterIntake();
            ChildIntake child = new ChildIntake(8) { EntryDate = Entry.AddDays(-1) };
            // ChildIntake joins its messages with "\n" and puts none after the last. The child
            // needs an exit date because the parent has one.
            Assert.Equal("Child's entry cannot precede parent's.\nChild must have exit date if parent has exited.", child.ValidRecord(intake).Message);

            child.EntryDate = Entry;
            // An exit one day after the parent's fails. The next step shows an exit on the
            // parent's exit day passes, so that day is within the bound.
            child.ExitDate = Exit.AddDays(1);
            Assert.Equal("Child's exit date cannot be later than parent's.", child.ValidRecord(intake).Message);

            child.ExitDate = Exit;
            Assert.True(child.ValidRecord(intake).OK);
        }

        [Fact]
        public void IntakePhaseCannotOverlapAnotherPhase()
        {
            Intake intake = ShelterIntake();
            // The two phases overlap by ten days: the first runs from day 0 to day 30, the second
            // from day 20 to day 60.
            IntakePhase first = new IntakePhase { PhaseID = 1, BeginDate = Entry, CompletedDate = Entry.AddDays(30) };
            IntakePhase second = new IntakePhase { PhaseID = 2, BeginDate = Entry.AddDays(20), CompletedDate = Entry.AddDays(60) };
            intake.IntakePhases.Add(first);
            intake.IntakePhases.Add(second);

            Assert.Equal("Phase period overlaps another phase.", second.ValidRecord(intake).Message);

            // A second phase starting on day 30, the day the first completes, passes, so a shared
            // end and start day is not an overlap. The phase is itself in IntakePhases, yet it is
            // not flagged against itself.
            second.BeginDate = Entry.AddDays(30);
            Assert.True(second.ValidRecord(intake).OK);

            // Now the first phase, days 5 to 10, lies wholly inside the second, days 0 to 60. That
            // containment is reported as an overlap too.
            second.BeginDate = Entry;
            first.BeginDate = Entry.AddDays(5);
            first.CompletedDate = Entry.AddDays(10);
            Assert.Equal("Phase period overlaps another phase.", second.ValidRecord(intake).Message);
        }

        [Fact]
        public void IntakePhaseNeedsPhaseAndDatesWithinIntake()
        {
            Intake intake = ShelterIntake();
            // No PhaseID, no BeginDate, and a completion a day after the intake's exit: all three
            // messages appear.
            IntakePhase phase = new IntakePhase { CompletedDate = Exit.AddDays(1) };
            string message = phase.ValidRecord(intake).Message;
            Assert.Contains("Select a phase for this entry.", message);
            Assert.Contains("Enter the date this phase began.", message);
            Assert.Contains("Phase period cannot begin/end after intake period.", message);

            // Completion before start and a start before entry are separate faults, and both are
            // reported.
            phase = new IntakePhase { PhaseID = 1, BeginDate = Entry.AddDays(-1), CompletedDate = Entry.AddDays(-2) };
            message = phase.ValidRecord(intake).Message;
            Assert.Contains("Phase completion date must be greater than phase start date.", message);
            Assert.Contains("Phase period must be within the intake period.", message);
        }

        [Fact]
        public void IntakeTaskFallsWithinItsIntake()
        {
            Intake intake = ShelterIntake();
            IntakeTask task = new IntakeTask();
            task.DueDate = Entry.AddDays(-1);
            Assert.Equal("Select a task for this entry." + Environment.NewLine + "Due date must be after the intake date." + Environment.NewLine,
                task.ValidRecord(intake).Message);

            task.TaskID = 3;
            task.DueDate = Exit;
            task.CompletedDate = Exit.AddDays(1);
            // A due date on the exit day is accepted, so only the later completion breaks the
            // period. This message has no line ending, unlike the ones above.
            Assert.Equal("Task date(s) end after intake period.", task.ValidRecord(intake).Message);
        }

        [Fact]
        public void PetNeedsItsType()
        {
            Pet pet = new Pet { Name = "Rex" };
            Assert.Equal("Must specify pet type.", pet.ValidRecord().Message);

            pet.PetTypeID = 1;
            Assert.True(pet.ValidRecord().OK);
        }

        [Fact]
        public void AbuserIntakeCounselingResultFollowsExitDate()
        {
            // Status 1 with no exit date and the default result passes. Setting result 2 without
            // an exit date draws the 'On-going' message.
            AbuserIntake intake = new AbuserIntake(4) { ProgramID = 1, CounselingStatusID = 1, EntryDate = Entry };
            Assert.True(intake.ValidRecord().OK);

            intake.CounselingResultID = 2;
            Assert.Equal("Counseling status should be 'On-going' if there is no exit date.", intake.ValidRecord().Message);

            intake.ExitDate = Exit;
            Assert.True(intake.ValidRecord().OK);

            // Once an exit date is set, result 2 passes but result 1 draws 'Select counseling
            // result if exiting.', the reverse of the open case.
            intake.CounselingResultID = 1;
            Assert.Equal("Select counseling result if exiting." + Environment.NewLine, intake.ValidRecord().Message);

            // Result 2 keeps the result rule satisfied, so the exit-before-entry message is the
            // only one.
            intake.ExitDate = Entry.AddDays(-1);
            intake.CounselingResultID = 2;
            Assert.Equal("Exit date cannot precede entry date." + Environment.NewLine, intake.ValidRecord().Message);
        }

        [Fact]
        public void AbuserIntakeNeedsEntryProgramAndStatus()
        {
            // Clearing EntryDate and setting CounselingResultID to 0 each bring their own message.
            // Program and status fail at their defaults.
            AbuserIntake intake = new AbuserIntake(4) { EntryDate = null, CounselingResultID = 0 };
            string message = intake.ValidRecord().Message;
            Assert.Contains("Select the intake entry date.", message);
            Assert.Contains("Select the program for this intake.", message);
            Assert.Contains("Select counseling status.", message);
            Assert.Contains("Select counseling result.", message);
        }

        [Fact]
        public void AssessmentNeedsIntakeDateAndItems()
        {
            Assessment assessment = new Assessment();
            // The first message ends in Environment.NewLine. The next two are joined with nothing
            // between them, so the text runs '...assessment.Enter values...'.
            Assert.Equal("Select a valid intake for this assessment." + Environment.NewLine
                + "Enter the date of this assessment.Enter values for appropriate assessment items.", assessment.ValidRecord().Message);

            assessment = new Assessment(Entry) { IntakeID = 9 };
            assessment.AssessmentItems.Add(1, 3);
            Assert.True(assessment.ValidRecord().OK);
        }

        [Fact]
        public void DeepCopyKeepsEveryValueOfTheIntake()
        {
            Intake intake = ShelterIntake();
            intake.ReferralSourceID = 7;
            intake.IsHighRisk = true;
            intake.InterventionID = 12;
            intake.StillInRelationship = true;
            intake.IsAbuserVeteran = true;
            intake.Deaf = true;
            intake.IncomeIncreased = true;
            intake.EducationGoals = true;
            intake.EducationImproved = true;
            intake.HealthPlanGoals = true;
            intake.HealthImproved = true;
            intake.HasSafetyPlan = true;
            intake.AccessResources = true;
            intake.ServicesHelped = true;
            intake.EmployedAfterExit = true;
            intake.SafeHousing = true;
            intake.ThreeMonthContact = true;
            intake.ThreeMonthSafelyHoused = true;
            intake.Pets.Add(new Pet { PetID = 4, PetTypeID = 2, Name = "Rex", Breed = "Collie", IsVaccinated = true, RetainedOnExit = true });
            intake.ChildIntakes.Add(new ChildIntake(8)
            {
                EntryDate = Entry, ExitDate = Exit, MentalIllness = true, PhysDisability = true, DevDisability = true, HIVAIDS = true,
                ChronicHealthCondition = true, SubstanceAbuseID = 3, HealthPlanGoal = true, HealthImproved = true
            });
            intake.IntakePhases.Add(new IntakePhase { PhaseID = 1, IntakeID = 6, BeginDate = Entry, CompletedDate = Entry.AddDays(30) });
            intake.IntakeTasks.Add(new IntakeTask { TaskID = 2, IntakeID = 6, DueDate = Entry.AddDays(10) });
            intake.VictimTypeID.Add(1);

            Intake copy = intake.DeepCopy();

            Assert.Equal(7, copy.ReferralSourceID);
            Assert.Equal(12, copy.InterventionID);
            Assert.True(copy.IsHighRisk && copy.StillInRelationship && copy.IsAbuserVeteran && copy.Deaf && copy.IncomeIncreased
                && copy.EducationGoals && copy.EducationImproved && copy.HealthPlanGoals && copy.HealthImproved && copy.HasSafetyPlan
                && copy.AccessResources && copy.ServicesHelped && copy.EmployedAfterExit && copy.SafeHousing && copy.ThreeMonthContact
                && copy.ThreeMonthSafelyHoused);

            Pet pet = Assert.Single(copy.Pets);
            // NotSame shows the pet in the copy is a new object, not the source's instance.
            Assert.NotSame(intake.Pets[0], pet);
            Assert.Equal((4, 2, "Rex", "Collie", true, (bool?)true), (pet.PetID, pet.PetTypeID, pet.Name, pet.Breed, pet.IsVaccinated, pet.RetainedOnExit));

            ChildIntake child = Assert.Single(copy.ChildIntakes);
            Assert.True(child.MentalIllness && child.PhysDisability && child.DevDisability && child.HIVAIDS
                && child.ChronicHealthCondition && child.HealthPlanGoal && child.HealthImproved);
            Assert.Equal(3, child.SubstanceAbuseID);

            IntakePhase phase = Assert.Single(copy.IntakePhases);
            Assert.Equal((6, Entry, Entry.AddDays(30)), (phase.IntakeID, phase.BeginDate.Value, phase.CompletedDate.Value));
            // The copied phase must still validate against the copy, which needs the copy to keep
            // the intake's entry and exit dates.
            Assert.True(phase.ValidRecord(copy).OK, phase.ValidRecord(copy).Message);
            Assert.Equal(6, copy.IntakeTasks.Single().IntakeID);
            // Adding to the copy's VictimTypeID must leave the source's list as {1}, so the two
            // lists are separate. IsChanged is expected false on the copy afterwards.
            copy.VictimTypeID.Add(2);
            Assert.Equal(new[] { 1 }, intake.VictimTypeID);
            Assert.False(copy.IsChanged);
        }
    }
}
