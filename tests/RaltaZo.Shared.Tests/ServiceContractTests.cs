/*
 * Checks that the `IDataManager` service contract and the shared record types hold up when carried
 * by WCF and the `DataContractSerializer`. The first test has WCF build the contract description
 * straight from the interface. The other two tests push records through `RoundTrip`, which
 * serializes and then deserializes them. They then inspect the copy that comes back: field values
 * must survive, and no received record may report itself as changed.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using RaltaZo.Shared;
using Xunit;

namespace RaltaZo.Shared.Tests
{
    public class ServiceContractTests
    {
        [Fact]
        public void WcfBuildsTheDataManagerContractWithSaveCallCarryingACall()
        {
            ContractDescription contract = ContractDescription.GetContract(typeof(IDataManager));

            // `GetMethods` counts every public method on the interface, so equality means each one
            // became a WCF operation.
            Assert.Equal(typeof(IDataManager).GetMethods().Length, contract.Operations.Count);
            OperationDescription saveCall = contract.Operations.Find("SaveCall");
            // `Messages[0]` is the request message of the operation, and its body parts are the
            // parameters, so one of them must be typed `Call`.
            Assert.Contains(saveCall.Messages[0].Body.Parts, part => part.Type == typeof(Call));
        }

        [Fact]
        public void AFilledCallSurvivesTheWireUnchanged()
        {
            Call call = new Call(DateTime.Today, 3, true);
            call.CallTypeID = (int)Constants.CallType.Both;
            call.FirstName = "Ann";
            call.Sex = "f";
            call.ShelterRequested = true;
            call.RequestOutcomeID = 2;
            call.ReasonDeniedID = (int)Constants.ReasonDenied.NA;
            call.HotlineReferrals.Add(7);
            call.CallServices.Add(new CallService { ProgramID = 1, ServiceID = 2, SessionHours = 0.5 });

            Call received = RoundTrip(call);

            // Whatever state the sender's object was in after all the edits above, the
            // deserialized copy must report no changes.
            Assert.False(received.IsChanged);
            Assert.Equal("Ann", received.FirstName);
            // Sex was set as "f" and arrives as "F", so the round trip upper-cases it rather than
            // preserving it exactly.
            Assert.Equal("F", received.Sex);
            Assert.Equal(3, received.ShelterID);
            Assert.True(received.WalkIn);
            Assert.Equal(new[] { 7 }, received.HotlineReferrals);
            Assert.Equal(0.5, received.CallServices.Single().SessionHours);
            // The received copy must also pass its own validation, and the failure text is shown
            // if it does not.
            Assert.True(received.ValidRecord().OK, received.ValidRecord().Message);
        }

        [Fact]
        public void ReceivedIntakesSurveysAndBedAssignmentsAreNotMarkedChanged()
        {
            Intake intake = new Intake();
            intake.ChildIntakes.Add(new ChildIntake(8) { EntryDate = DateTime.Today, TANF = true });
            intake.Questionnaires.Add(new Questionnaire(2, DateTime.Today));
            Survey survey = new Survey { SurveyName = "Exit" };
            survey.SurveyQuestions.Add(new Question { QuestionText = "Do you feel safe?", MaxRating = 5 });
            // The assignment is round-tripped inline below, so all five kinds of record (child
            // intake, questionnaire, survey, question, bed assignment) are checked after arrival.
            RoomBedAssignment assignment = new RoomBedAssignment { ShelterID = 3, RoomID = 4, DateAssigned = DateTime.Today };

            Intake receivedIntake = RoundTrip(intake);
            Survey receivedSurvey = RoundTrip(survey);
            Assert.False(receivedIntake.ChildIntakes.Single().IsChanged);
            Assert.False(receivedIntake.Questionnaires.Single().IsChanged);
            Assert.False(receivedSurvey.IsChanged);
            Assert.False(receivedSurvey.SurveyQuestions.Single().IsChanged);
            Assert.False(RoundTrip(assignment).IsChanged);
        }

        /// <summary>
        /// Writes the record to an in-memory stream with a serializer built for the static type
        /// `T`, then reads a fresh instance back, the way a service receives it.
        /// </summary>
        static T RoundTrip<T>(T record)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, record);
            // Without rewinding, `ReadObject` would start at the end of the stream and find
            // nothing to read.
            stream.Position = 0;
            return (T)serializer.ReadObject(stream);
        }
    }
}
