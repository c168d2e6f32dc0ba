/*
 * Tests the validation and display helpers of the person records: Participant, Child, Abuser,
 * Alias, CommunityMember, AbuserAlert and StaffMember. Jane gives a participant that passes, and
 * each test breaks or fills fields from there. Messages differ by type in how they end: "\n",
 * Environment.NewLine or nothing. Exact asserts must match each type.
 */
using System;
using RaltaZo.Shared;
using Xunit;

namespace RaltaZo.Shared.Tests
{
    public class ClientTests
    {
        /// <summary>
        /// First name, last name and DOB are enough for a Participant to pass. Sex passes at its
        /// default here, while 'X' fails later.
        /// </summary>
        static Participant Jane()
        {
            Participant participant = new Participant();
            participant.FirstName = "Jane";
            participant.LastName = "Doe";
            participant.DOB = new DateTime(1990, 5, 15);
            return participant;
        }

        [Fact]
        public void ParticipantRecordIsCheckedBeforeSaving()
        {
            Participant participant = Jane();
            Assert.True(participant.ValidRecord().OK);

            // An empty last name alone draws the combined first/last message. A nine-digit SSN
            // without dashes fails the pattern, and ethnicity 100 draws the 'Other' message.
            participant.LastName = "";
            participant.SSN = "123456789";
            participant.EthnicityID = 100;
            string message = participant.ValidRecord().Message;
            Assert.Contains("First/Last name entries required.", message);
            Assert.Contains("SSN is not valid; xxx-xx-xxxx.", message);
            Assert.Contains("Enter 'Other' ethnicity.", message);
        }

        /// <summary>
        /// These expected strings end in "\n", not Environment.NewLine. A DOB of 1899-12-31 is
        /// rejected by the lower bound.
        /// </summary>
        [Theory]
        [InlineData(null, "Date-of-birth is required.\n")]
        [InlineData("2999-01-01", "DOB is invalid (future date).\n")]
        [InlineData("1899-12-31", "Can't have DOB before 1/1/1900.\n")]
        public void ParticipantBirthDateMustBeKnownAndPlausible(string dob, string expected)
        {
            Participant participant = Jane();
            participant.DOB = dob == null ? (DateTime?)null : DateTime.Parse(dob);

            Assert.Equal(expected, participant.ValidRecord().Message);
        }

        [Fact]
        public void ParticipantSsnMatchesItsPatternAndSexIsRequired()
        {
            Participant participant = Jane();
            participant.SSN = "123-45-6789";
            Assert.True(participant.ValidRecord().OK);

            // Participant accepts its default sex but rejects a set value of 'X'. The single
            // remaining message shows that SSN 123-45-6789 passed.
            participant.Sex = "X";
            Assert.Equal("Valid sex, 'F' or 'M', is required.\n", participant.ValidRecord().Message);
        }

        [Fact]
        public void ChildNeedsNameBirthDateAndSex()
        {
            // Unlike Participant, a new Child fails on sex at its default. A future DOB, once the
            // rest is valid, gives one message ending in Environment.NewLine.
            Child child = new Child(4);
            string message = child.ValidRecord().Message;
            Assert.Contains("First/Last name entries required.", message);
            Assert.Contains("Date-of-birth is required.", message);
            Assert.Contains("Valid sex, 'F' or 'M', is required.", message);

            child.FirstName = "Sam";
            child.LastName = "Doe";
            child.Sex = "M";
            child.DOB = DateTime.Today.AddDays(1);
            Assert.Equal("DOB is invalid (future date)." + Environment.NewLine, child.ValidRecord().Message);
        }

        [Fact]
        public void AbuserNeedsNameBirthDateAndEthnicity()
        {
            Abuser abuser = new Abuser();
            abuser.EthnicityID = 0;
            string message = abuser.ValidRecord().Message;
            Assert.Contains("First name is required.", message);
            Assert.Contains("Last name is required.", message);
            Assert.Contains("Date-of-birth is required.", message);
            Assert.Contains("Ethnicity selection is required.", message);
            // Abuser records are not checked for sex, so no message mentions it.
            Assert.DoesNotContain("Sex", message);
        }

        [Fact]
        public void AliasNeedsFirstAndLastName()
        {
            Alias alias = new Alias(4);
            alias.FirstName = "Jo";
            Assert.Equal("Alias must have first and last name.", alias.ValidRecord().Message);

            alias.LastName = "Roe";
            Assert.True(alias.ValidRecord().OK);
        }

        [Fact]
        public void CommunityMemberNeedsSexButNoBirthDate()
        {
            CommunityMember member = new CommunityMember();
            // A community member with no DOB passes once sex is set, so birth date is not checked
            // for this type.
            Assert.Equal("Valid sex, 'F' or 'M', is required." + Environment.NewLine, member.ValidRecord().Message);

            member.Sex = "F";
            Assert.True(member.ValidRecord().OK);
        }

        [Fact]
        public void AbuserAlertNeedsParticipantNameAndRelationship()
        {
            AbuserAlert alert = new AbuserAlert();
            string message = alert.ValidRecord().Message;
            Assert.Contains("Select the participant affected by this abuser.", message);
            Assert.Contains("Must enter a first name.", message);
            Assert.Contains("Must enter a last name.", message);
            Assert.Contains("Must enter the abuser's relationship to the participant.", message);

            alert.ParticipantID = 2;
            alert.FirstName = "Al";
            alert.LastName = "Roe";
            alert.AbuserRelationshipID = 100;
            alert.EthnicityID = 100;
            // Filling in the participant, names and relationship clears the first four messages.
            // The rest show AbuserAlert rejects 100 for ethnicity and for relationship as 'Other',
            // and rejects an empty sex, in that order.
            alert.Sex = "";
            Assert.Equal("Cannot select 'Other' ethnicity." + Environment.NewLine
                + "Cannot select 'Other' abuser relationship." + Environment.NewLine
                + "Must enter valid sex, 'M' or 'F'." + Environment.NewLine, alert.ValidRecord().Message);
        }

        /// <summary>
        /// Each row goes through three types so their ToString output stays the same. With a first
        /// name the form is 'Last, First' plus 'MI.'. Without one, the placeholder is joined
        /// straight to the last name. With no names, '(No First/Last Name) Q.' or '(No Name)'.
        /// </summary>
        [Theory]
        [InlineData("Jane", "Doe", "Q", "Doe, Jane Q.")]
        [InlineData("Jane", "Doe", "", "Doe, Jane")]
        [InlineData("", "Doe", "", "Doe(No First Name)")]
        [InlineData("", "Doe", "Q", "Doe(No First Name)Q.")]
        [InlineData("Jane", "", "Q", "(No Last Name), Jane Q.")]
        [InlineData("Jane", "", "", "(No Last Name), Jane")]
        [InlineData("", "", "Q", "(No First/Last Name) Q.")]
        [InlineData("", "", "", "(No Name)")]
        public void NamesDisplayLastNameFirst(string first, string last, string mi, string expected)
        {
            Participant participant = new Participant { FirstName = first, LastName = last, MI = mi };
            Alias alias = new Alias(1) { FirstName = first, LastName = last, MI = mi };
            StaffMember staff = new StaffMember { FirstName = first, LastName = last, MI = mi };

            Assert.Equal(expected, participant.ToString());
            Assert.Equal(expected, alias.ToString());
            Assert.Equal(expected, staff.ToString());
        }

        [Fact]
        public void ClientShowsBirthDateAndAge()
        {
            Participant participant = Jane();
            Assert.Equal("Doe, Jane (" + participant.DOB.Value.ToShortDateString() + ")", participant.ToStringDOB());
            // Age counts whole years to the given date. Born 1990-05-15, the person is 35 on
            // 2026-05-14 and 36 on the birthday itself.
            Assert.Equal(35, participant.Age(new DateTime(2026, 4, 30)));
            Assert.Equal(35, participant.Age(new DateTime(2026, 5, 14)));
            Assert.Equal(36, participant.Age(new DateTime(2026, 5, 15)));
            Assert.Equal(36, participant.Age(new DateTime(2026, 6, 1)));

            DateTime today = DateTime.Today;
            // A DOB one day after the 20th anniversary leaves the person a day short of 20 today,
            // so Age() gives 19. With DOB null, Age gives -1 and ToStringDOB shows 'Unknown'.
            participant.DOB = today.AddYears(-20).AddDays(1);
            Assert.Equal(19, participant.Age());

            participant.DOB = null;
            Assert.Equal("Doe, Jane (Unknown)", participant.ToStringDOB());
            Assert.Equal(-1, participant.Age());
        }
    }
}
