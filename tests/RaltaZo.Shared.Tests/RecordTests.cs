/*
 * Tests ValidRecord on the smaller records: notes, releases, training, presentations, volunteer
 * activity, credentials, topics, staff, grantors, grants, phases, tasks, narratives, users,
 * questions and surveys, plus Credential.Clone. Most tests start from an empty record to collect
 * every message, then fill the required fields until it passes. Exact asserts pin each type's
 * separator, "\n", Environment.NewLine or nothing, and whether the last message ends with one.
 * Questionnaire.ValidRecord also takes the survey and a DataRowView for the chosen intake.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RaltaZo.Shared;
using Xunit;

namespace RaltaZo.Shared.Tests
{
    public class RecordTests
    {
        static readonly DateTime Entry = new DateTime(2026, 3, 1);

        [Fact]
        public void NoteNeedsDateAndText()
        {
            Note note = new Note(4, Enums.ClientType.Participant);
            // Whitespace-only text counts as missing, and a note built without a date fails. The
            // overload taking Entry supplies a valid date.
            note.NoteText = "  ";
            Assert.Equal("Select a valid date for the note.\nEnter the text of the note.", note.ValidRecord().Message);

            note = new Note(4, Enums.ClientType.Participant, Entry) { NoteText = "Called back." };
            Assert.True(note.ValidRecord().OK);
        }

        [Fact]
        public void InfoReleaseNeedsParticipantTypeDatesAndTarget()
        {
            InfoRelease release = new InfoRelease();
            Assert.Equal("Select participant for this information release." + Environment.NewLine
                + "Select the type of information release." + Environment.NewLine
                + "Enter the To/From dates for the release." + Environment.NewLine
                + "Select at least one target for the release.", release.ValidRecord().Message);

            // Only ToDate is set, yet the 'To/From dates' message clears, so one of the two dates
            // is enough.
            release = new InfoRelease { ParticipantID = 1, ReleaseTypeID = 2, ToDate = Entry };
            release.ReleaseEntities.Add(3);
            Assert.True(release.ValidRecord().OK);
        }

        [Fact]
        public void TrainingSessionNeedsHoursStaffAndSubject()
        {
            // SessionDate has to be cleared explicitly because a new session has a date. Hours,
            // staff and subject start out unset.
            TrainingSession training = new TrainingSession { SessionDate = null };
            Assert.Equal("Training date required.\nTraining session hours required.\nSelect staff members attending training.\n"
                + "Select training subject for this session.", training.ValidRecord().Message);

            training = new TrainingSession { SessionHours = 2, SubjectID = 1 };
            training.StaffID.Add(4);
            Assert.True(training.ValidRecord().OK);
        }

        [Fact]
        public void PresentationDetailsAreRequiredOnlyForAPresentation()
        {
            Presentation presentation = new Presentation();
            string message = presentation.ValidRecord().Message;
            Assert.Contains("Enter the presentation date.", message);
            Assert.Contains("Must enter number of people attending the presentation.", message);
            Assert.Contains("Enter the number of hours for the presentation.", message);
            Assert.Contains("Enter the location of the presentation.", message);
            Assert.Contains("Select the staff members making the presentation.", message);
            Assert.Contains("Select the presentation topic(s).", message);

            // The empty Presentation drew every detail message. With IsPresentation false and a
            // date set, the record passes without attendance, hours, location, staff or topics.
            presentation = new Presentation { PresentationDate = Entry, IsPresentation = false };
            Assert.True(presentation.ValidRecord().OK);
        }

        [Fact]
        public void VolunteerActivityNeedsVolunteersWithHours()
        {
            VolunteerActivity activity = new VolunteerActivity();
            Assert.Equal("Select the volunteers for the activity." + Environment.NewLine + "Enter the date of the activity." + Environment.NewLine
                + "Enter an activity description.", activity.ValidRecord().Message);

            activity = new VolunteerActivity { Activity = "Sorting", ActivityDate = Entry, OneTimeVolunteers = 2 };
            // Two one-time volunteers with no hours, and a staff volunteer logged at 0.0 hours,
            // each draw a message. Zero hours are rejected in both places.
            activity.StaffHours.Add(Tuple.Create(4, 0.0));
            Assert.Equal("Enter hours per one-time volunteer." + Environment.NewLine + "Enter time contributed by each volunteer.",
                activity.ValidRecord().Message);

            activity = new VolunteerActivity { Activity = "Sorting", ActivityDate = Entry, OneTimeHours = 3 };
            // The reverse case, hours given without a count of one-time volunteers, is also
            // caught.
            Assert.Contains("Enter number of one-time volunteers for hours worked.", activity.ValidRecord().Message);
        }

        [Fact]
        public void CredentialAndTopicNeedAName()
        {
            // Credential messages end in "\n", while Topic's have none. The two-argument Topic
            // constructor sets the name.
            Assert.Equal("Credential must have a name.\n", new Credential().ValidRecord().Message);
            Assert.True(new Credential { CredentialName = "CPR" }.ValidRecord().OK);
            Assert.Equal("Outreach topic required.", new Topic().ValidRecord().Message);
            Assert.True(new Topic("Dating safety", 2).ValidRecord().OK);
        }

        [Fact]
        public void CredentialCloneKeepsItsStaff()
        {
            Credential credential = new Credential { CredentialID = 3, CredentialName = "CPR" };
            credential.StaffIDs.AddRange(new[] { 4, 5, 6 });

            // The clone keeps the name and the staff ids in order, and starts with IsChanged
            // false.
            Credential clone = credential.Clone();

            Assert.Equal(new[] { 4, 5, 6 }, clone.StaffIDs);
            Assert.Equal("CPR", clone.CredentialName);
            Assert.False(clone.IsChanged);
        }

        [Fact]
        public void StaffMemberGrantorAndGrantorServiceNeedNames()
        {
            Assert.Equal("Staff member must have first and last name.", new StaffMember { FirstName = "Ann" }.ValidRecord().Message);
            Assert.True(new StaffMember { FirstName = "Ann", LastName = "Lee" }.ValidRecord().OK);
            Assert.Equal("Grantor must be specified.", new Grantor().ValidRecord().Message);
            // GrantorService takes a constructor argument but still fails until GrantorServiceName
            // is set.
            Assert.Equal("Grantor service must be specified.", new GrantorService(2).ValidRecord().Message);
            Assert.True(new GrantorService(2) { GrantorServiceName = "Shelter nights" }.ValidRecord().OK);
        }

        [Fact]
        public void GrantNeedsGrantorPeriodAndContract()
        {
            Grant grant = new Grant();
            // Grant messages are joined with Environment.NewLine, with none after the last.
            Assert.Equal("Must select a grantor." + Environment.NewLine + "Enter the grant's start date." + Environment.NewLine
                + "Enter the grant's end date." + Environment.NewLine + "Enter the grant/contract number.", grant.ValidRecord().Message);

            grant = new Grant { GrantorID = 1, GrantStart = Entry, GrantEnd = Entry.AddYears(1), ContractNumber = "C-1" };
            Assert.True(grant.ValidRecord().OK);
        }

        [Fact]
        public void PhaseAndTaskNeedNameIntakeTypeAndLength()
        {
            // IntakeTypeID 5 is rejected for both Phase and Task, and a length of -1 fails. A Task
            // with type 2 and the default length passes.
            Phase phase = new Phase { IntakeTypeID = 5, ProjectedLength = -1 };
            Assert.Equal("Phase name is required.\nIntake type associated with this phase is required.\n"
                + "Enter the nominal length, in days, for this phase.", phase.ValidRecord().Message);

            Task task = new Task { IntakeTypeID = 5, DaysToComplete = -1 };
            Assert.Equal("Task name is required.\nIntake type associated with this task is required.\n"
                + "Enter the nominal length, in days, for this task.", task.ValidRecord().Message);

            Assert.True(new Task { TaskName = "Housing search", IntakeTypeID = 2 }.ValidRecord().OK);
        }

        [Fact]
        public void NarrativeItemNeedsReportItemAndText()
        {
            Assert.Equal("Enter the report date.\nSelect which report to assign this narrative.\nSelect the report item for this narrative.\n"
                + "Enter the narrative for this item.", new NarrativeItem().ValidRecord().Message);
            // The constructor taking Entry and 0 clears the date and report messages that a
            // default NarrativeItem draws. Item and Narrative clear the rest.
            Assert.True(new NarrativeItem(Entry, 0) { Item = "A1", Narrative = "Served 12." }.ValidRecord().OK);
        }

        [Fact]
        public void UserNeedsAPasswordOnlyWhenNew()
        {
            // A user made with the object initializer needs a password. The two-argument
            // constructor gives a user that passes without one.
            User user = new User { UserName = "ann", DbRole = "HotlineUser" };
            Assert.Equal("User password required.", user.ValidRecord().Message);

            User existing = new User("ann", "HotlineUser");
            Assert.True(existing.ValidRecord().OK);

            existing.UserName = "";
            existing.DbRole = "";
            // A blank name and a blank role each give a message ending in Environment.NewLine.
            Assert.Equal("User login name required." + Environment.NewLine + "User security role required." + Environment.NewLine,
                existing.ValidRecord().Message);
        }

        [Fact]
        public void QuestionNeedsTextRatingAndGoal()
        {
            // The default MaxRating fails. 5 passes, inside the 2 to 20 range the message names.
            Assert.Equal("Need to enter the question." + Environment.NewLine + "Maximum rating must be 2 - 20 or True/False." + Environment.NewLine
                + "A goal must be selected.", new Question().ValidRecord().Message);
            Assert.True(new Question { QuestionText = "Do you feel safer?", MaxRating = 5, GoalID = 1 }.ValidRecord().OK);
        }

        [Fact]
        public void SurveyNeedsNameAndAQuestionOrNarrative()
        {
            Survey survey = new Survey();
            Assert.Equal("Survey must have a name." + Environment.NewLine + "Must have at least one question checked or one narrative.",
                survey.ValidRecord().Message);

            survey = new Survey { SurveyName = "Exit" };
            // One narrative entry is enough without any checked question.
            survey.SurveyNarratives.Add("Comments", 1);
            Assert.True(survey.ValidRecord().OK);
        }

        [Fact]
        public void QuestionnaireIsCompletedWithinTheSelectedIntake()
        {
            DataTable intakes = new DataTable();
            intakes.Columns.Add("EntryDate", typeof(DateTime));
            intakes.Columns.Add("ExitDate", typeof(DateTime));
            intakes.Rows.Add(Entry, Entry.AddDays(30));
            // The second intake has no exit date, so a questionnaire dated 31 days after entry
            // falls inside it. The first intake ended on day 30, one day earlier.
            intakes.Rows.Add(Entry, DBNull.Value);
            Survey survey = new Survey { SurveyName = "Exit", IsAnonymous = false };

            Questionnaire questionnaire = new Questionnaire(2, Entry.AddDays(31));
            questionnaire.QuestionResponses.Add(1, 4);

            Assert.Equal("Questionnaire date is outside selected intake period.", questionnaire.ValidRecord(survey, intakes.DefaultView[0]).Message);
            Assert.True(questionnaire.ValidRecord(survey, intakes.DefaultView[1]).OK);
            // A null row gives the intake-selection message instead of an exception.
            Assert.Equal("Select the intake during which the questionnaire was completed.", questionnaire.ValidRecord(survey, null).Message);
        }

        [Fact]
        public void QuestionnaireNeedsSurveyDateAndAnswers()
        {
            Questionnaire questionnaire = new Questionnaire();
            // Each message ends in Environment.NewLine. The empty survey's missing name and
            // questions add nothing here, so the questionnaire does not validate the survey
            // itself.
            Assert.Equal("Must select a survey for this questionnaire." + Environment.NewLine
                + "Enter the date the questionnaire was completed." + Environment.NewLine
                + "No answers have been entered for this questionnaire." + Environment.NewLine,
                questionnaire.ValidRecord(new Survey(), null).Message);
        }
    }
}
