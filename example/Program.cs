using System;
using System.IO;
using System.Runtime.Serialization;
using RaltaZo.Shared;

// A hotline call as the client's call screen builds it: date, shelter and walk-in first.
Call call = new Call(DateTime.Today, 1, false);
call.FirstName = "Maria";
call.Sex = "F";
call.ShelterRequested = true;

MethodResult result = call.ValidRecord();
Console.WriteLine("Before saving: " + (result.OK ? "valid" : "not valid"));
Console.Write(result.Message);

call.CallTypeID = (int)Constants.CallType.CrisisCall;
call.RequestOutcomeID = (int)Constants.RequestOutcome.Denied;
call.ReasonDeniedID = 2;
result = call.ValidRecord();
Console.WriteLine("After the missing fields: " + (result.OK ? "valid" : "not valid: " + result.Message));

// Send it as WCF does, with a DataContractSerializer.
DataContractSerializer serializer = new DataContractSerializer(typeof(Call));
MemoryStream wire = new MemoryStream();
serializer.WriteObject(wire, call);
wire.Position = 0;
Call received = (Call)serializer.ReadObject(wire);
Console.WriteLine($"Received: {received.FirstName} ({received.Sex}), call type {received.CallTypeID}, "
    + $"shelter requested {received.ShelterRequested}, reason denied {received.ReasonDeniedID}, changed {received.IsChanged}");
