/*
 * Defines the WCF service contract through which a client reads, saves, deletes, searches, backs
 * up and reports on the application's data. Each member is its own remote call, so its arguments
 * and results must be serializable. Many return ADO.NET DataTable or DataSet objects; the rest
 * return entity objects, MethodResult or SaveResult. The contract keeps no session state: reads
 * mostly receive a connection string and writes mostly receive a SaveArg, so the caller resupplies
 * that context on every call. The contract fixes no call order, but many Get operations return the
 * same entity type that a matching Save operation accepts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using RaltaZo.Reporting.ReportsCommon;

namespace RaltaZo.Shared
{
    /// <summary>
    /// The service host and generated client proxies share this one definition, and parameter names
    /// appear in the message elements. Renaming, reordering or retyping parameters therefore
    /// changes the wire contract, and existing clients must be rebuilt against it. WCF also
    /// requires operation names within one contract to be unique, so a new method cannot overload
    /// an existing name unless its OperationContract is given an explicit Name.
    /// </summary>
    [ServiceContract]
    public interface IDataManager
    {
        /// <summary>
        /// Takes no connection string or SaveArg, so its result cannot depend on a database the
        /// caller chooses.
        /// </summary>
        [OperationContract]
        bool TestConnection();

        #region Startup

        /// <summary>
        /// Get startup information
        /// </summary>
        [OperationContract]
        Tuple<KeyValuePair<string, int>, Dictionary<string, Dictionary<string, int>>, Enums.UserRole, DataTable>
            GetStartupInfo(SaveArg saveArg);
        #endregion

        #region Database

        /// <summary>
        /// The connection string arrives as an argument here and in most operations below, so each
        /// call names its own database. The user name travels separately from that string.
        /// </summary>
        [OperationContract]
        MethodResult DBlogin(string connectString, string userName);

        /// <summary>
        /// The script comes first and the connection string second. Both are plain strings, so
        /// swapping them still compiles and fails only when the call runs.
        /// </summary>
        [OperationContract]
        MethodResult RunSqlScript(string script, string connectString);

        /// <summary>
        /// Its KeyValuePair&lt;string, int&gt; matches the first item of GetStartupInfo's tuple.
        /// The next two items of that tuple match the types of RetrieveLookups and UserRole, so one
        /// startup call carries results of the same shapes as those separate calls.
        /// </summary>
        [OperationContract]
        KeyValuePair<string, int> GetServerInfo(string connectString);

        /// <summary>
        /// GetLog and ClearLog take no connection string or SaveArg, so the caller does not pick,
        /// per call, which database's log they read or empty.
        /// </summary>
        [OperationContract]
        string GetLog();

        [OperationContract]
        MethodResult ClearLog();
        #endregion

        #region Users

        /// <summary>
        /// Operations that take a SaveArg receive no separate connection string. Whatever they need
        /// to reach the data has to come from SaveArg or from the service's own state.
        /// </summary>
        [OperationContract]
        Enums.UserRole UserRole(SaveArg saveArg);

        /// <summary>
        /// Returns list of users
        /// </summary>
        [OperationContract]
        DataTable GetUsers(string connectString);

        /// <summary>
        /// SaveUser and DeleteUser send the whole User plus a connection string and report through
        /// MethodResult, not the SaveResult used by the entity Save operations further down.
        /// </summary>
        [OperationContract]
        MethodResult SaveUser(User user, string connectString);

        [OperationContract]
        MethodResult DeleteUser(User user, string connectString);
        #endregion

        #region Backup

        /// <summary>
        /// Returns table with the backup information
        /// </summary>
        [OperationContract]
        DataTable GetBackupData(string connectString);

        /// <summary>
        /// Every backup setting is a separate argument on one call. The frequency is a plain int
        /// and both paths are plain strings, so the contract itself enforces no range or path
        /// format.
        /// </summary>
        [OperationContract]
        MethodResult SaveBackupSettings(bool backupAutomatic, int backupFrequency, string backupPath, string tempPath, bool backupOnServer, string connectString);

        /// <summary>
        /// Backs up the database and returns the backup file
        /// </summary>
        /// <param name="serverCopy">If true, make the service make a server copy</param>
        [OperationContract]
        byte[] BackupDatabase(bool serverCopy, string connectString);

        /// <summary>
        /// Backs up the database to the service server
        /// </summary>
        [OperationContract]
        MethodResult BackupToServer(string connectString);

        /// <summary>
        /// Retrieve the backup files
        /// </summary>
        [OperationContract]
        DataTable GetBackupFiles(string connectString);

        /// <summary>
        /// Get backup file information
        /// </summary>
        [OperationContract]
        DataTable GetBackupFileInfo(string connectString);

        /// <summary>
        /// Only the file name and data directory cross the wire here, as strings. RestoreDatabase
        /// below sends the backup contents themselves.
        /// </summary>
        [OperationContract]
        MethodResult RestoreDB(string backupFile, string dataDirectory, string connectString);

        /// <summary>
        /// The whole backup travels in one message here, as it does in BackupDatabase's byte[]
        /// result. The WCF binding's maximum received message size and array-length reader quota
        /// must therefore be large enough on the receiving end, or the message is rejected before
        /// it reaches the implementation.
        /// </summary>
        [OperationContract]
        MethodResult RestoreDatabase(byte[] backupFile, string connectString);

        /// <summary>
        /// Cleanup (delete) backup files from the service server
        /// </summary>
        [OperationContract]
        DataTable DeleteBackupFiles(string[] backupFile, string connectString);

        #endregion

        #region Delinquent

        [OperationContract]
        DataTable GetTANFvalues(string connectString);

        /// <summary>
        /// Returns delinquents
        /// </summary>
        [OperationContract]
        DataSet GetDelinquentData(string connectString);

        #endregion

        #region Icon Checks at Start up

        /// <summary>
        /// Loads the data for the icon checks
        /// </summary>
        [OperationContract]
        DataSet GetStartupData(string connectString);
        #endregion

        #region Application

        /// <summary>
        /// Both passwords are plain string arguments. How they are protected in transit is decided
        /// by the binding's transport or message security, not by this contract.
        /// </summary>
        [OperationContract]
        MethodResult ChangePassword(string oldPassword, string newPassword, string connectString);

        [OperationContract]
        MethodResult RebuildIndexes(string connectString);

        /// <summary>
        /// Get all lookup tables
        /// </summary>
        [OperationContract]
        Dictionary<string, Dictionary<string, int>> RetrieveLookups(string connectString);

        /// <summary>
        /// Get other categories to merge
        /// </summary>
        [OperationContract]
        Dictionary<string, Dictionary<string, int>> GetOtherMergeCategories(string connectString);

        #endregion

        #region Duplicates

        /// <summary>
        /// This operation takes one date and returns a MethodResult. GetDuplicateDOBs in the Client
        /// region takes no date and returns a DataTable; the two are distinct operations.
        /// </summary>
        [OperationContract]
        MethodResult DuplicateDOBs(DateTime dob, string connectString);

        /// <summary>
        /// The dictionary is named by a string and its entries by int IDs. This matches the
        /// Dictionary&lt;string, Dictionary&lt;string, int&gt;&gt; shape returned by
        /// RetrieveLookups and GetOtherMergeCategories, whose inner values are ints.
        /// </summary>
        [OperationContract]
        SaveResult MergeCategory(string dictionary, int sourceID, int targetID, string connectString);

        /// <summary>
        /// MergeChildren and MergeParticipants take the source ID before the target ID. Both are
        /// ints, so passing them reversed compiles and swaps which record is named as the source.
        /// </summary>
        [OperationContract]
        MethodResult MergeChildren(int sourceChildID, int targetChildID, SaveArg saveArg);

        [OperationContract]
        MethodResult MergeParticipants(int sourceParticipantID, int targetParticipantID, SaveArg saveArg);

        /// <summary>
        /// Identifies the call only by its int ID, while SaveCall sends a whole Call object.
        /// </summary>
        [OperationContract]
        MethodResult ChangeCallToNoShow(int callID, SaveArg saveArg);
        #endregion

        #region Data

        /// <summary>
        /// The SQL text comes from the caller, so the query is composed on the client side and
        /// executed against the given connection string.
        /// </summary>
        [OperationContract]
        DataSet GetDataSet(string sql, string[] tables, string connectString);

        /// <summary>
        /// DataContractSerializer refuses to serialize a DataTable whose TableName is empty. That
        /// rule applies to this and every other operation here that returns a bare DataTable.
        /// </summary>
        [OperationContract]
        DataTable GetDataTable(string sql, string table, string connectString);
        #endregion

        #region Reports

        /// <summary>
        /// The report operations share a start/end date pair, an array of table names and a dataset
        /// name. This one chooses the report through the Reports enum from ReportsCommon; the two
        /// below narrow their results with ID lists instead.
        /// </summary>
        [OperationContract]
        DataSet GetReportData(DateTime startDate, DateTime endDate, string[] tableNames,
            string datasetName, Reports reportNumber, string connectString);

        /// <summary>
        /// Each List&lt;int&gt; filter is a separate argument, serialized as an array. A null list
        /// and an empty list reach the service as different values, and the contract does not say
        /// which one means "no filter".
        /// </summary>
        [OperationContract]
        DataSet GetGenericReportData(DateTime startDate, DateTime endDate, string[] tableNames,
            string datasetName, List<int> shelterID, List<int> programID, List<int> serviceID, List<int> staffID,
            string connectString);

        [OperationContract]
        DataSet GetSurveyReportData(DateTime startDate, DateTime endDate, string[] tableNames,
            string datasetName, int intakeTypeID, List<int> surveyID, string connectString);

        /// <summary>
        /// Takes a single surveyID, whereas GetSurveyReportData takes a list of them.
        /// </summary>
        [OperationContract]
        DataTable CompareSurveys(DateTime startDate, DateTime endDate, int surveyID, string connectString);

        #endregion

        #region Credential

        /// <summary>
        /// Each single-entity getter from here down takes an int ID and a connection string. Where
        /// a matching Save exists, the getter returns the type that Save accepts; for example,
        /// GetCredential returns the Credential that SaveCredential takes.
        /// </summary>
        [OperationContract]
        Credential GetCredential(int credentialID, string connectString);

        #endregion

        #region Community Members

        [OperationContract]
        CommunityMember GetCommunityMember(int memberID, string connectString);
        #endregion

        #region Participant

        [OperationContract]
        Participant GetParticipant(int participantID, string connectString);

        [OperationContract]
        DataSet GetParticipantLists(int participantID, string connectString);
        #endregion

        #region Child

        [OperationContract]
        Child GetChild(int childID, string connectString);

        /// <summary>
        /// Returns the Child together with a DataSet in one tuple, where GetChild returns the Child
        /// alone. GetAbuserData and GetAbuser pair the same way.
        /// </summary>
        [OperationContract]
        Tuple<Child, DataSet> GetChildData(int childID, string connectString);
        #endregion

        #region Abuser

        [OperationContract]
        Tuple<Abuser, DataSet> GetAbuserData(int abuserID, string connectString);
        #endregion

        #region Emergency Contact

        /// <summary>
        /// Needs the participantID as well as the contact's own ID, so a caller must hold both to
        /// make this call.
        /// </summary>
        [OperationContract]
        EmerContact GetEmerContact(int emerContactID, int participantID, string connectString);
        #endregion

        #region Alias

        /// <summary>
        /// GetAlias and SaveAlias both take the same isChild flag beside the alias, so the caller
        /// has to keep that flag with the alias between the two calls.
        /// </summary>
        [OperationContract]
        Alias GetAlias(int aliasID, bool isChild, string connectString);
        #endregion

        #region Abuser

        [OperationContract]
        Abuser GetAbuser(int abuserID, string connectString);
        #endregion

        #region Referral

        [OperationContract]
        Referral GetReferral(int referralID, string connectString);
        #endregion

        #region Note

        [OperationContract]
        Note GetNote(int noteID, string connectString);
        #endregion

        #region Call

        [OperationContract]
        Call GetCall(int callID, string connectString);
        #endregion

        #region Training Session

        [OperationContract]
        TrainingSession GetTrainingSession(int sessionID, string connectString);
        #endregion

        #region Presentation

        [OperationContract]
        Presentation GetPresentation(int presentationID, string connectString);
        #endregion

        #region Volunteer/Guest Activity

        /// <summary>
        /// Returns the VolunteerActivity type that SaveVolunteerActivity accepts. WCF matches
        /// operations by name, so this name must be used exactly as spelled.
        /// </summary>
        [OperationContract]
        VolunteerActivity GetVolunteeryActivity(int activityID, string connectString);
        #endregion

        #region Staff

        [OperationContract]
        StaffMember GetStaffMember(int staffID, string connectString);

        /// <summary>
        /// Returns the same StaffMember and StaffMemberExt pair that SaveStaffMemberExt accepts.
        /// That save returns two SaveResults, one per object sent.
        /// </summary>
        [OperationContract]
        Tuple<StaffMember, StaffMemberExt> GetStaffMemberExt(int staffID, string connectString);
        #endregion

        #region Grant

        [OperationContract]
        Grant GetGrant(int grantID, string connectString);

        #endregion

        #region Report Narrative

        [OperationContract]
        NarrativeItem GetReportNarrative(int narrativeID, string connectString);
        #endregion

        #region Service Session

        [OperationContract]
        ServiceSession GetServiceSession(int sessionID, string connectString);
        #endregion

        #region Questionnaire

        [OperationContract]
        Questionnaire GetQuestionnaire(int questionnaireID, string connectString);

        [OperationContract]
        Survey GetSurvey(int surveyID, string connectString);
        #endregion

        #region Organization

        /// <summary>
        /// Takes no ID, only the connection string, so one call yields one Organization, which
        /// SaveOrganizationData accepts back.
        /// </summary>
        [OperationContract]
        Organization GetOrganizationData(string connectString);
        #endregion

        #region Abuser Alert

        [OperationContract]
        AbuserAlert GetAbuserAlert(int alertID, string connectString);
        #endregion

        #region Shelter

        /// <summary>
        /// Shelter, Room, Bed and RoomBedAssignment each have a getter by ID here.
        /// GetShelterCollections in the Residential region returns lists of all four, plus Campus,
        /// in one call.
        /// </summary>
        [OperationContract]
        Shelter GetShelter(int shelterID, string connectString);

        [OperationContract]
        Room GetRoom(int roomID, string connectString);

        [OperationContract]
        Bed GetBed(int bedID, string connectString);

        [OperationContract]
        RoomBedAssignment GetRoomBedAssignment(int roomBedAssignmentID, string connectString);
        #endregion

        #region Intake

        /// <summary>
        /// Pairs the Intake with a Participant in one tuple. GetOriginIntakeData takes a separately
        /// named originIntakeID and returns only an Intake.
        /// </summary>
        [OperationContract]
        Tuple<Intake, Participant> GetIntake(int intakeID, string connectString);

        [OperationContract]
        Intake GetOriginIntakeData(int originIntakeID, string connectString);
        #endregion

        #region InfoRelease

        [OperationContract]
        InfoRelease GetInfoRelease(int releaseID, string connectString);
        #endregion

        #region AbuserIntake

        [OperationContract]
        AbuserIntake GetAbuserIntake(int abuserIntakeID, string connectString);
        #endregion

        #region Assessment

        [OperationContract]
        Assessment GetAssessment(int assessmentID, string connectString);
        #endregion

        #region Intervention

        [OperationContract]
        Intervention GetIntervention(int interventionID, string connectString);
        #endregion

        #region Client

        [OperationContract]
        DataTable GetDuplicateDOBs(string connectString);

        /// <summary>
        /// Returns the same Dictionary&lt;string, int&gt; type that SaveDelinquentSettings accepts,
        /// so the settings can round-trip between the two calls.
        /// </summary>
        [OperationContract]
        Dictionary<string, int> GetDelinquentSettings(string connectString);

        [OperationContract]
        DataTable GetTanfValues(string connectString);

        [OperationContract]
        DataTable GetParticipants(bool allParticipants, string connectString);

        [OperationContract]
        DataTable GetChildren(bool allChildren, string connectString);

        [OperationContract]
        DataTable GetAbusers(bool allAbusers, string connectString);

        [OperationContract]
        DataTable GetCommunityMembers(bool allMembers, string connectString);

        /// <summary>
        /// Returns a DataSet, while the single-type client lists above each return one DataTable.
        /// </summary>
        [OperationContract]
        DataSet GetClients(bool all, string connectString);

        [OperationContract]
        DataSet GetReferralLists(DateTime fromDate, DateTime toDate, bool haveAllClients, bool byReferralDate, string connectString);

        /// <summary>
        /// From here on, client-specific queries always pair the int ID with an Enums.ClientType.
        /// The caller must take both from the same record.
        /// </summary>
        [OperationContract]
        DataTable GetClientServiceSessions(int clientID, Enums.ClientType clientType, string connectString);

        [OperationContract]
        DataTable GetNotes(int clientID, Enums.ClientType clientTypeID, bool truncateNote, string connectString);

        [OperationContract]
        DataTable GetClientReferrals(int clientID, Enums.ClientType clientTypeID, string connectString);
        #endregion

        #region Crisis

        /// <summary>
        /// Date-range list queries here and in later regions pass the range as two DateTime values
        /// and their options as separate bools. Several bools sit side by side, so a call with two
        /// flags swapped still compiles.
        /// </summary>
        [OperationContract]
        DataTable GetCallsAndWalkIns(DateTime fromDate, DateTime toDate, bool byCallDate, string connectString);
        #endregion

        #region CommEngage

        [OperationContract]
        DataSet GetCredentials(bool currentOnly, string connectString);

        [OperationContract]
        DataSet GetTrainingLists(string connectString);

        [OperationContract]
        DataTable GetTrainingSessions(DateTime fromDate, DateTime toDate, bool bySessionDate, string connectString);

        /// <summary>
        /// Takes a single session date and a subject ID, not a date range.
        /// </summary>
        [OperationContract]
        DataTable GetStaffTrainingRequirements(DateTime sessionDate, int subjectID, string connectString);

        [OperationContract]
        DataSet GetPresentationLists(string connectString);

        [OperationContract]
        DataTable GetPresentations(DateTime fromDate, DateTime toDate, bool byPresentationDate, string connectString);

        [OperationContract]
        DataTable GetVolunteers(string connectString);

        [OperationContract]
        DataTable GetVolunteerActivities(DateTime fromDate, DateTime toDate, bool byActivityDate, string connectString);
        #endregion

        #region Management

        [OperationContract]
        DataTable GetStaffMembers(string connectString);

        [OperationContract]
        DataSet GetStaffMembersExt(string connectString);

        [OperationContract]
        DataTable GetPhases(string connectString);

        [OperationContract]
        DataTable GetTasks(string connectString);

        [OperationContract]
        DataSet GetGrantorLists(string connectString);

        [OperationContract]
        DataTable GetReportNarratives(DateTime startDate, DateTime endDate, bool byReportDate, string connectString);
        #endregion

        #region Prevention

        [OperationContract]
        DataSet GetInterventionLists(DateTime fromDate, DateTime toDate, string connectString);

        [OperationContract]
        DataTable GetInterventions(DateTime fromDate, DateTime toDate, bool byActivityDate, string connectString);
        #endregion

        #region Survivors

        /// <summary>
        /// GetServiceSessionsLists, GetQuestionnaireLists and GetAssessmentLists share the same
        /// parameter order: two dates, startUp, haveAllClients, byEditDate, then the connection
        /// string. GetNoteLists drops startUp, so positional arguments copied between these calls
        /// shift by one.
        /// </summary>
        [OperationContract]
        DataSet GetServiceSessionsLists(DateTime fromDate, DateTime toDate, bool startUp, bool haveAllClients, bool byEditDate, string connectString);
        #endregion

        #region Logs

        [OperationContract]
        DataSet GetAllClientsAndIntakeData(string connectString);

        [OperationContract]
        DataSet GetAllParticipantsAndIntakeData(string connectString);

        [OperationContract]
        DataSet GetQuestionnaireLists(DateTime fromDate, DateTime toDate, bool startUp, bool haveAllClients, bool byEditDate, string connectString);

        /// <summary>
        /// Takes only a date range and a connection string, with no filter for record type.
        /// </summary>
        [OperationContract]
        DataSet AuditRecords(DateTime fromDate, DateTime toDate, string connectString);

        /// <summary>
        /// Returns full Child objects in a List, not the DataTable used by most list operations.
        /// </summary>
        [OperationContract]
        List<Child> GetParticipantsChildren(int participantID, string connectString);

        /// <summary>
        /// GetDeletedRecords, DeleteRecord, RestoreRecords and EradicateRecords all select the kind
        /// of record through Enums.RecordType. One enum value therefore names the same record kind
        /// across listing, deleting, restoring and eradicating.
        /// </summary>
        [OperationContract]
        DataTable GetDeletedRecords(Enums.RecordType recordType, string connectString);
        #endregion

        #region Abuser Alerts

        [OperationContract]
        DataTable GetAbuserAlerts(bool currentOnly, string connectString);
        #endregion

        #region Hotline

        /// <summary>
        /// Only the two date bounds are nullable, so either end of the range can be sent as null.
        /// The other filters are non-nullable ints and strings, so any "match all" value for them
        /// is an agreement the contract does not state.
        /// </summary>
        [OperationContract]
        DataTable SearchCalls(DateTime? fromDate, DateTime? toDate, int shelterID,
            string firstName, string lastName, string mi, int numberChildren, int callTypeID, int callSubjectID,
            int referralSourceID, int locationID, int requestOutcomeID, int reasonDeniedID, int hotlineReferralID, string connectString);

        /// <summary>
        /// includeAlias and exact are independent bools, and the client type is an enum, so the
        /// name search can be widened or narrowed along each of the three separately.
        /// </summary>
        [OperationContract]
        DataTable SearchNames(string firstName, string mi, string lastName, bool includeAlias, Enums.ClientType clientTypeID, bool exact, string connectString);

        /// <summary>
        /// dob1 and dob2 are both DateTime values, so their order is not enforced by the contract.
        /// </summary>
        [OperationContract]
        DataTable SearchDOB(DateTime dob1, DateTime dob2, Enums.ClientType clientTypeID, string connectString);

        [OperationContract]
        DataTable SearchOptionalID(string optionalID, bool exactMatch, Enums.ClientType clientTypeID, string connectString);

        /// <summary>
        /// Receives the whole SSN string and three separate parts in the same call, so the caller
        /// supplies both forms. The contract does not state which form is read for each value of
        /// exact.
        /// </summary>
        [OperationContract]
        DataTable SearchSSN(string ssn, string ssn1, string ssn2, string ssn3, bool exact, string connectString);
        #endregion

        #region Residential
        [OperationContract]
        DataTable SearchEntryExitDates(int shelterID, DateTime fromDate, DateTime toDate, bool entryDate, Enums.ClientType clientTypeID, string connectString);

        [OperationContract]
        DataSet GetReportLists(string connectString);

        /// <summary>
        /// The five lists come back as tuple items read by position: Campus, Shelter, Room, Bed,
        /// then RoomBedAssignment.
        /// </summary>
        [OperationContract]
        Tuple<List<Campus>, List<Shelter>, List<Room>, List<Bed>, List<RoomBedAssignment>>
            GetShelterCollections(string connectString);

        /// <summary>
        /// Both tuple items are List&lt;Bed&gt;, so only their position tells them apart.
        /// </summary>
        [OperationContract]
        Tuple<List<Bed>, List<Bed>> GetShelterBeds(DateTime asOfDate, int shelterID, string connectString);

        [OperationContract]
        DataSet GetServicesLists(string connectString);

        [OperationContract]
        DataSet GetHotlineLists(string connectString);

        /// <summary>
        /// Takes four dates in two pairs, entryDate/endDate and firstCall/lastCall. All four are
        /// DateTime, so mixing up the pairs compiles.
        /// </summary>
        [OperationContract]
        DataSet GetUnlinkedIntakesAndCalls(DateTime entryDate, DateTime endDate,
            DateTime firstCall, DateTime lastCall, string connectString);

        [OperationContract]
        DataTable GetUnlinkedCalls(DateTime fromDate, DateTime toDate, string connectString);

        [OperationContract]
        DataTable GetUnlinkedIntakes(DateTime fromDate, DateTime toDate, string connectString);

        [OperationContract]
        DataSet GetCurrentBedsAndAssignments(DateTime entryDate, string connectString);

        [OperationContract]
        DataTable GetClientIntakes(int clientID, Enums.ClientType clientType, string connectString);

        [OperationContract]
        DataSet GetIntakeServicesAndReferrals(Enums.ClientType clientType, int intakeID, string connectString);

        [OperationContract]
        DataTable GetSurveyResults(int intakeID, string connectString);

        [OperationContract]
        DataSet GetSurveyLists(string connectString);

        [OperationContract]
        DataTable GetIntakeQuestionnaires(int intakeID, string connectString);

        [OperationContract]
        DataSet GetBedAssignmentData(bool startUp, DateTime asOfDate, string connectString);

        /// <summary>
        /// clientNotes and sessionNotes are separate flags, sent together with a date range and the
        /// client's ID and type.
        /// </summary>
        [OperationContract]
        DataTable GetNotesIndividual(int clientID, Enums.ClientType clientType, bool clientNotes, bool sessionNotes,
            DateTime fromDate, DateTime toDate, string connectString);

        [OperationContract]
        DataSet GetInfoReleaseLists(DateTime fromDate, DateTime toDate, bool startUp, bool haveAllParticipants,
            bool byEditDate, string connectString);

        [OperationContract]
        DataSet GetAssessmentLists(DateTime fromDate, DateTime toDate, bool startUp, bool haveAllClients, bool byEditDate, string connectString);

        [OperationContract]
        DataSet GetNoteLists(DateTime fromDate, DateTime toDate, bool haveAllClients, bool byEditDate, string connectString);

        [OperationContract]
        DataSet GetIntakeTasksAndPhases(string connectString);
        #endregion

        #region File (General)

        /// <summary>
        /// Sends the file's bytes in the message, with fileSize as a string beside them. The same
        /// message-size quotas as for backups apply here and to GetParticipantFile's byte[] result.
        /// </summary>
        [OperationContract]
        SaveResult SaveParticipantFile(int participantID, int fileID, byte[] fileData, string fileSize, string fileName, string extension, SaveArg saveArg);

        [OperationContract]
        DataTable GetParticipantFileInfo(int participantID, string connectString);

        [OperationContract]
        byte[] GetParticipantFile(int fileID, string connectString);
        #endregion

        #region Save Entries (Add, Update, Delete)

        #region Client

        [OperationContract]
        SaveResult SaveCommunityMember(CommunityMember member, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveDelinquentSettings(Dictionary<string, int> delinquentSessings, SaveArg saveArg);

        /// <summary>
        /// Returns, alongside the SaveResult, a Dictionary&lt;string, int&gt; of the same shape as
        /// one inner dictionary of RetrieveLookups. The caller receives lookup data with the save
        /// instead of making a second call.
        /// </summary>
        [OperationContract]
        Tuple<SaveResult, Dictionary<string, int>> LookupAddNewEntry(string newEntry, string dictionaryKey, bool other, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveParticipant(Participant participant, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveChild(Child child, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveAlias(Alias alias, bool isChild, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveEmerContact(EmerContact emerContact, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveReferral(Referral referral, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveNote(Note note, SaveArg saveArg);
        #endregion

        #region Calls
        [OperationContract]
        SaveResult SaveCall(Call call, SaveArg saveArg);
        #endregion

        #region CommEngage
        [OperationContract]
        SaveResult SaveCredential(Credential credential, SaveArg saveArg);

        /// <summary>
        /// The staff IDs travel as a separate list beside the session object, not inside it.
        /// </summary>
        [OperationContract]
        SaveResult SaveTrainingSession(TrainingSession session, List<int> staffIDs, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveFacilitator(Facilitator facilitator, SaveArg saveArg);

        [OperationContract]
        SaveResult SavePresentation(Presentation presentation, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveTopic(Topic topic, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveVolunteerActivity(VolunteerActivity activity, SaveArg saveArg);
        #endregion

        #region Management

        /// <summary>
        /// Returns a SaveResult and two Dictionary&lt;string, int&gt; values. SaveStaffMemberExt
        /// returns two SaveResults and the same two dictionary types.
        /// </summary>
        [OperationContract]
        Tuple<SaveResult, Dictionary<string, int>, Dictionary<string, int>> SaveStaffMember(StaffMember staffMember, SaveArg saveArg);

        [OperationContract]
        Tuple<SaveResult, SaveResult, Dictionary<string, int>, Dictionary<string, int>> SaveStaffMemberExt(StaffMember staffMember, StaffMemberExt staffMemberExt, SaveArg saveArg);

        [OperationContract]
        SaveResult SavePhase(Phase phase, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveTask(Task task, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveGrant(Grant grant, SaveArg saveArg);

        /// <summary>
        /// Returns a Grantor together with the SaveResult.
        /// </summary>
        [OperationContract]
        Tuple<SaveResult, Grantor> SaveGrantor(Grantor grantor, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveReportNarrative(NarrativeItem narrative, SaveArg saveArg);

        #endregion

        #region Survivor
        [OperationContract]
        SaveResult SaveServiceSession(ServiceSession session, SaveArg saveArg);
        #endregion

        #region Questionnaire

        [OperationContract]
        SaveResult SaveQuestionnaire(Questionnaire questionnaire, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveOrganizationData(Organization org, SaveArg saveArg);
        #endregion

        #region AbuserAlert

        /// <summary>
        /// The three values arrive as separate ints, while GetTanfValues returns them to the caller
        /// as a DataTable.
        /// </summary>
        [OperationContract]
        SaveResult SaveTanfValues(int baseLevel, int increment, int percentFPL, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveAbuserAlert(AbuserAlert alert, SaveArg saveArg);
        #endregion

        #region Shelter

        [OperationContract]
        SaveResult SaveCampus(Campus campus, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveShelter(Shelter shelter, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveRoom(Room room, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveBed(Bed bed, SaveArg saveArg);

        /// <summary>
        /// The current and new assignments are both RoomBedAssignment, so swapping them compiles.
        /// </summary>
        [OperationContract]
        SaveResult SaveRoomBedAssignments(RoomBedAssignment currentAssignment, RoomBedAssignment newAssignment, SaveArg saveArg);
        #endregion

        #region Services

        /// <summary>
        /// SaveProgram and SaveService return a Dictionary&lt;string, int&gt; with their
        /// SaveResult; SaveFocus returns only the SaveResult.
        /// </summary>
        [OperationContract]
        Tuple<SaveResult, Dictionary<string, int>> SaveProgram(Program program, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveFocus(Focus focus, SaveArg saveArg);

        [OperationContract]
        Tuple<SaveResult, Dictionary<string, int>> SaveService(Service service, SaveArg saveArg);

        /// <summary>
        /// Mapping takes three IDs and a SaveArg. SaveServiceUnmap takes a different pair of IDs
        /// and a connection string, so the two calls are not mirror images in their arguments.
        /// </summary>
        [OperationContract]
        SaveResult SaveServiceMap(int serviceFocusID, int grantorServiceID, int grantorID, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveServiceUnmap(int serviceID, int grantorID, string connectString);
        #endregion

        #region Intake

        /// <summary>
        /// Takes callID before intakeID, while DeleteIntakeCall takes intakeID first. All are ints,
        /// so the order must be followed by hand.
        /// </summary>
        [OperationContract]
        SaveResult LinkIntakeToCall(int callID, int intakeID, SaveArg saveArg);

        /// <summary>
        /// The new intake and its bed assignments go in one call. SaveIntake takes no assignment
        /// list, and SaveBedAssignments saves assignments on their own.
        /// </summary>
        [OperationContract]
        SaveResult SaveNewIntake(Intake intake, List<BedAssignment> bedAssignments, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveIntake(Intake intake, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveBedAssignments(List<BedAssignment> assignments, SaveArg saveArg);
        #endregion

        #region Survey

        [OperationContract]
        SaveResult SaveGoal(string goal, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveQuestion(Question question, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveSurvey(Survey s, SaveArg saveArg);
        #endregion

        #region Abuser
        [OperationContract]
        SaveResult SaveAbuser(Abuser a, SaveArg saveArg);
        #endregion

        #region Abuser Intake
        [OperationContract]
        SaveResult SaveAbuserIntake(AbuserIntake ai, SaveArg saveArg);
        #endregion

        #region Lookups

        /// <summary>
        /// isNew and recordID are sent together with the entry text and its Enums.RecordType.
        /// </summary>
        [OperationContract]
        SaveResult SaveEntry(string entry, bool isNew, Enums.RecordType recordType, int recordID, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveInfoRelease(InfoRelease i, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveAssessment(Assessment a, SaveArg saveArg);

        [OperationContract]
        SaveResult SaveTangibleGoodType(bool isNew, int goodTypeID, string goodType, bool isCurrent, SaveArg saveArg);

        /// <summary>
        /// SaveIntakeTask and SaveIntakePhase take a connection string instead of a SaveArg.
        /// </summary>
        [OperationContract]
        SaveResult SaveIntakeTask(IntakeTask it, string connectString);

        [OperationContract]
        SaveResult SaveIntakePhase(IntakePhase ip, string connectString);
        #endregion

        #region Intervention

        /// <summary>
        /// Returns an int together with the SaveResult.
        /// </summary>
        [OperationContract]
        Tuple<SaveResult, int> SaveIntervention(Intervention i, SaveArg saveArg);

        #endregion

        #region Deletions

        /// <summary>
        /// DeleteRecord and RestoreRecords take a SaveArg, while EradicateRecords takes a
        /// connection string and a list of IDs.
        /// </summary>
        [OperationContract]
        MethodResult DeleteRecord(Enums.RecordType recordType, int objectID, SaveArg saveArg);

        [OperationContract]
        MethodResult DeleteClientSession(int sessionID, int clientID, Enums.ClientType clientType, SaveArg saveArg);

        [OperationContract]
        MethodResult DeleteIntakeCall(int intakeID, int callID, string connectString);

        [OperationContract]
        MethodResult EradicateRecords(Enums.RecordType recordType, List<int> id, string connectString);

        /// <summary>
        /// clientTypeID is a plain int here rather than Enums.ClientType, so the caller passes the
        /// numeric value itself. The assignment is identified by intake, client type and dateIn
        /// together.
        /// </summary>
        [OperationContract]
        MethodResult EradicateBedAssignment(int intakeID, int clientTypeID, DateTime dateIn, string connectString);

        /// <summary>
        /// The restoreAll flag travels with an ID list, so the caller states which form of restore
        /// is meant.
        /// </summary>
        [OperationContract]
        MethodResult RestoreRecords(Enums.RecordType recordType, bool restoreAll, List<int> idValues, SaveArg saveArg);

        #endregion

        #endregion
    }
}
