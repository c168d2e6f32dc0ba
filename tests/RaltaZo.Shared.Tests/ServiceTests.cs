/*
 * Exercises the validation rules of `ServiceSession`, `ClientSession`, `Intervention` and
 * `Referral`, and the constructor that prepares the next session entry from a previous one. Each
 * test builds a record, calls `ValidRecord`, and either checks `OK` or inspects `Message`. Where
 * `Assert.Equal` is used, the exact wording, order and line endings of the messages are what is
 * tested. Where `Assert.Contains` is used, only the presence of each message is pinned.
 */
using System;
using System.Collections.Generic;
using RaltaZo.Shared;
using Xunit;

namespace RaltaZo.Shared.Tests
{
    public class ServiceTests
    {
        /// <summary>
        /// A fixed entry date shared by the tests, so date boundaries never depend on today's date.
        /// </summary>
        static readonly DateTime Entry = new DateTime(2026, 3, 1);

        [Fact]
        public void ServiceSessionCannotCheckMoreStaffThanNumberStaff()
        {
            ServiceSession session = new ServiceSession(Entry) { ServiceID = 1, ProgramID = 1, SessionHours = 1 };
            session.StaffID.AddRange(new[] { 3, 4 });
            // Two staff are checked while `NumberStaff` keeps its default, so the message shows
            // that default is below two.
            Assert.Equal("More staff members are 'checked' than 'Number Staff' entry.\n", session.ValidRecord().Message);

            // With `NumberStaff` equal to the number checked the record passes, so equal counts
            // are allowed.
            session.NumberStaff = 2;
            Assert.True(session.ValidRecord().OK);
        }

        [Fact]
        public void ServiceSessionNeedsServiceProgramDateStaffAndHours()
        {
            // The default constructor with `NumberStaff` forced to zero leaves every required
            // field missing at once; `Contains` is used because the order of the messages is not
            // pinned.
            ServiceSession session = new ServiceSession { NumberStaff = 0 };
            string message = session.ValidRecord().Message;
            Assert.Contains("Select the service being provided.", message);
            Assert.Contains("Select the program providing the service.", message);
            Assert.Contains("Enter the date service was provided.", message);
            Assert.Contains("Enter the number of staff providing the service.", message);
            Assert.Contains("Enter the length (hours) of the service session.", message);
        }

        /// <summary>
        /// Rows are `retainSession`, `retainClients`, expected `ServiceID` and expected client
        /// count. For example, (false, true, -1, 1) drops the session details, so `ServiceID` falls
        /// back to -1, yet the one client session is still carried over.
        /// </summary>
        [Theory]
        [InlineData(false, false, 5, 0)]
        [InlineData(true, false, 5, 0)]
        [InlineData(false, true, -1, 1)]
        [InlineData(true, true, 5, 1)]
        public void NextEntryKeepsWhatTheCallerAskedFor(bool retainSession, bool retainClients, int serviceID, int clients)
        {
            ServiceSession session = new ServiceSession(Entry) { ServiceID = 5, ProgramID = 6, SessionHours = 2 };
            session.ClientSessions.Add(new ClientSession(9, 4, Enums.ClientType.Participant));

            ServiceSession next = new ServiceSession(retainSession, retainClients, session);

            // The session date is copied in all four rows, even when `retainSession` is false.
            Assert.Equal(Entry, next.SessionDate);
            Assert.Equal(serviceID, next.ServiceID);
            Assert.Equal(clients, next.ClientSessions.Count);
        }

        [Fact]
        public void ClientSessionDateMustFallInTheIntake()
        {
            // The intake runs from `Entry` to ten days later.
            ClientSession client = new ClientSession(9, 4, Enums.ClientType.Participant) { EntryDate = Entry, ExitDate = Entry.AddDays(10) };
            // One day past exit fails while the exit day itself passes, so the exit date is
            // inclusive.
            Assert.Equal("Service is outside selected intake period.", client.ValidRecord(Entry.AddDays(11)).Message);
            Assert.True(client.ValidRecord(Entry.AddDays(10)).OK);

            // With no exit date the intake is open-ended: any later date passes, but a date before
            // entry still fails.
            client.ExitDate = null;
            Assert.True(client.ValidRecord(Entry.AddDays(100)).OK);
            Assert.Equal("Service is outside selected intake period.", client.ValidRecord(Entry.AddDays(-1)).Message);
        }

        [Fact]
        public void ClientSessionNeedsClientAndIntakeExceptForCommunity()
        {
            // Missing client and intake give two messages in this fixed order, each ending in
            // `Environment.NewLine`.
            ClientSession client = new ClientSession { IntakeID = null };
            Assert.Equal("Client information missing/incomplete." + Environment.NewLine + "Intake information missing/incomplete." + Environment.NewLine,
                client.ValidRecord(Entry).Message);

            // A community client with a client ID but no intake is valid.
            client = new ClientSession { ClientID = 3, ClientTypeID = Enums.ClientType.Community };
            Assert.True(client.ValidRecord(Entry).OK);
        }

        [Fact]
        public void InterventionNeedsClientSessionAndParticipantIntake()
        {
            // A new `Intervention` already holds a `Session`, since it is used on the next line;
            // its message combines the intervention's own checks with the session's.
            Intervention intervention = new Intervention();
            intervention.Session.NumberStaff = 0;
            string message = intervention.ValidRecord().Message;
            Assert.Contains("Select a valid client for the intervention.", message);
            Assert.Contains("Select the service being provided.", message);
            Assert.Contains("Select the program providing the service.", message);
            Assert.Contains("Enter the date service was provided.", message);
            Assert.Contains("Enter the number of staff providing the service.", message);
            Assert.Contains("Enter the length (hours) of the service session.", message);
            // A new intervention is checked as a participant record, so the missing intake is
            // reported.
            Assert.Contains("Must have an associated intake for a participant intervention record.", message);

            intervention = new Intervention { ClientID = 2, IntakeID = 4, Session = new ServiceSession(Entry) { ServiceID = 1, ProgramID = 1, SessionHours = 1 } };
            intervention.Session.StaffID.AddRange(new[] { 1, 2 });
            // Client, intake and a complete session leave only the staff-count check, and exact
            // equality proves no other message is produced.
            Assert.Equal("More staff members are 'checked' than 'Number Staff' entry." + Environment.NewLine, intervention.ValidRecord().Message);
        }

        [Fact]
        public void ReferralInOpenIntakeOrForCommunityMemberIsValid()
        {
            Referral referral = new Referral(9, Enums.ClientType.Participant) { ReferralTypeID = 2, IntakeID = 4, ReferralDate = Entry.AddDays(5) };
            // The arguments act as the intake's start and end; a null end leaves the intake open,
            // so a referral dated five days after entry passes.
            Assert.True(referral.ValidRecord(Entry, null).OK, referral.ValidRecord(Entry, null).Message);
            // Closing the intake on day four puts the day-five referral outside it.
            Assert.Equal("Referral date is not within intake period.", referral.ValidRecord(Entry, Entry.AddDays(4)).Message);

            referral = new Referral(9, Enums.ClientType.Community) { ReferralTypeID = 2 };
            // A community referral needs neither an intake nor any bounding dates.
            Assert.True(referral.ValidRecord(null, null).OK, referral.ValidRecord(null, null).Message);
        }

        [Fact]
        public void ReferralNeedsTypeDateNumberClientAndIntake()
        {
            // Type 100 makes the record ask for the 'Other Referral' text, which is left unset
            // here, alongside the missing date and a zero count.
            Referral referral = new Referral { ReferralTypeID = 100, ReferralDate = null, NumberReferrals = 0 };
            string message = referral.ValidRecord(Entry, null).Message;
            Assert.Contains("Specify/enter type of 'Other Referral'.", message);
            Assert.Contains("Select a valid referral date.", message);
            Assert.Contains("Enter the number of referrals made.", message);
            Assert.Contains("Select the client to whom the referral was made.", message);
            Assert.Contains("Select the client's intake during which the referral was made.", message);
        }
    }
}
