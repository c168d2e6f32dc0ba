/*
 * Checks Call.ValidRecord and CallService.ValidRecord against the messages the hotline screens
 * show. CrisisCall builds a passing call, and each test changes only the fields it is about. Exact
 * asserts pin the whole text, including the Environment.NewLine after each call message. Contains
 * asserts only check that one message appears among several.
 */
using System;
using RaltaZo.Shared;
using Xunit;

namespace RaltaZo.Shared.Tests
{
    public class CallTests
    {
        /// <summary>
        /// The constructor's date, shelter 1 and walk-in flag, plus the crisis call type, are all a
        /// call needs to pass. The tests then break one field at a time.
        /// </summary>
        static Call CrisisCall()
        {
            Call call = new Call(DateTime.Today, 1, false);
            call.CallTypeID = (int)Constants.CallType.CrisisCall;
            return call;
        }

        [Fact]
        public void HotlineCallNeedsACallType()
        {
            // Built without CrisisCall so the call type stays unset. The expected message is the
            // only error, so every other default passes.
            Call call = new Call(DateTime.Today, 1, false);

            MethodResult result = call.ValidRecord();
            Assert.False(result.OK);
            Assert.Equal("Call type (crisis/info/both/other) is required." + Environment.NewLine, result.Message);

            call.CallTypeID = (int)Constants.CallType.OtherCommunication;
            Assert.True(call.ValidRecord().OK);
        }

        [Fact]
        public void CallDateShelterAndLocationAreRequired()
        {
            Call call = CrisisCall();
            // Four faults are set at once, and all four messages are expected. ValidRecord keeps
            // checking after the first error and joins every message.
            call.CallDate = DateTime.Today.AddDays(1);
            call.ShelterID = -1;
            call.LocationID = 0;
            call.ReferralSourceID = 0;

            string message = call.ValidRecord().Message;
            Assert.Contains("Future call dates not permitted.", message);
            Assert.Contains("Select the shelter that received the contact.", message);
            Assert.Contains("Select the location of the call's origin.", message);
            Assert.Contains("Select the referral source.", message);

            call.CallDate = null;
            Assert.Contains("Valid call date is required.", call.ValidRecord().Message);
        }

        /// <summary>
        /// Each row sets the outcome and reason denied on a call with shelter requested, and
        /// expects exactly one message. A -1 in a column leaves that value unselected.
        /// </summary>
        [Theory]
        [InlineData(-1, -1, "Select outcome of shelter request.")]
        [InlineData(1, -1, "If shelter not provided for request, enter reason denied.")]
        [InlineData(2, -1, "If shelter was provided, 'Reason Denied' must be N/A.")]
        [InlineData(1, 100, "Enter/select 'Other' reason shelter was denied.")]
        public void ShelterRequestNeedsItsOutcomeAndReason(int outcome, int reasonDenied, string expected)
        {
            Call call = CrisisCall();
            call.ShelterRequested = true;
            call.RequestOutcomeID = outcome;
            call.ReasonDeniedID = reasonDenied;

            Assert.Equal(expected + Environment.NewLine, call.ValidRecord().Message);
        }

        [Fact]
        public void OtherReferralSourceAndOtherHotlineReferralMustBeSpecified()
        {
            Call call = CrisisCall();
            call.ReferralSourceID = (int)Constants.ReferralSource.Other;
            Assert.Equal("Enter/select 'Other' referral source." + Environment.NewLine, call.ValidRecord().Message);

            call = CrisisCall();
            // The shelter fields are filled in so that the 'Other' hotline referral is the only
            // fault. The 'Other' value is caught even though it follows another referral in the
            // list.
            call.ShelterRequested = true;
            call.RequestOutcomeID = 2;
            call.ReasonDeniedID = (int)Constants.ReasonDenied.NA;
            call.HotlineReferrals.AddRange(new[] { 3, (int)Constants.ReferralSource.Other });
            Assert.Equal("Enter/select 'Other' hotline referral." + Environment.NewLine, call.ValidRecord().Message);
        }

        [Fact]
        public void InfoReferralCallCannotRequestShelter()
        {
            Call call = CrisisCall();
            call.CallTypeID = (int)Constants.CallType.InfoReferral;
            call.ShelterRequested = true;
            call.RequestOutcomeID = 2;
            call.ReasonDeniedID = (int)Constants.ReasonDenied.NA;

            Assert.Equal("Cannot have shelter request if call type is 'Info/Referral'." + Environment.NewLine, call.ValidRecord().Message);
        }

        [Fact]
        public void ServicesProvidedNeedsAListedService()
        {
            Call call = CrisisCall();
            call.ServiceProvided = true;
            // Unlike the other call messages, this one is expected with no trailing newline.
            Assert.Equal("'Services Provided' is checked, but no services are listed.", call.ValidRecord().Message);

            // A default CallService clears the call's check, even though a service with no
            // ServiceID fails its own ValidRecord below. The call only looks for a listed service,
            // not whether that service is valid.
            call.CallServices.Add(new CallService());
            Assert.True(call.ValidRecord().OK);
        }

        [Fact]
        public void CallServiceNeedsServiceProgramHoursAndStaff()
        {
            CallService service = new CallService { NumberStaff = 0 };
            string message = service.ValidRecord().Message;
            Assert.Contains("Must select a service.", message);
            Assert.Contains("Must select a program.", message);
            Assert.Contains("Enter length of service.", message);
            Assert.Contains("Enter number of staff providing service.", message);

            // SessionHours of 0 passes, while the unset value in the first record drew 'Enter
            // length of service'. NumberStaff left at its default also passes.
            service = new CallService { ServiceID = 1, ProgramID = 1, SessionHours = 0 };
            Assert.True(service.ValidRecord().OK);
        }
    }
}
