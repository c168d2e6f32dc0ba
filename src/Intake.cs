/*
 * Holds one intake record as a data contract that travels between server and client, together with
 * two bookkeeping flags, IsNew and IsChanged. Most property setters also set the changed flag; the
 * identifiers, the audit members, Room, Bed, IntakeCall, InterventionID and the two flags
 * themselves do not. Collections count as changed only when the whole list or dictionary is
 * replaced, not when items are added or removed through the getter. After deserialization the
 * changed flag is cleared, so only later edits mark the record. DeepCopy rebuilds the record and
 * its child collections as new objects marked existing and unchanged, and ValidRecord gathers
 * every rule it finds broken into one message instead of stopping at the first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    /// <summary>
    /// Data structure class used to send a Intake record between server API and client application's data access layer.
    /// (The server side proxy class also has the database access methods.)
    /// </summary>
    [DataContract]
    public class Intake
    {
        /// <summary>
        /// Starts true for an instance built through either constructor, so a freshly created
        /// Intake counts as not yet stored. A deserialized instance takes whatever value was sent
        /// instead, and DeepCopy always sets its copy to false whatever the source holds.
        /// </summary>
        private bool isNew = true;
        /// <summary>
        /// Dirty flag raised by most setters below. It is itself a data member, so its value
        /// travels with the record, but OnDeserialized resets it once reading has finished.
        /// </summary>
        private bool isChanged;

        /// <summary>
        /// Assigning this does not touch isChanged, so marking a record as stored or new leaves its
        /// changed state exactly as it was.
        /// </summary>
        [DataMember]
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        /// <summary>
        /// Writing false here is the only way the flag is reset; OnDeserialized and DeepCopy both
        /// reset it through this setter rather than the field.
        /// </summary>
        [DataMember]
        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }

        /// <summary>
        /// Starts as an empty list rather than null, so DeepCopy and the entry checks in
        /// ValidRecord can iterate it on a fresh record. The setter accepts any list; DeepCopy and
        /// the entry-date loop in ValidRecord iterate it directly, while only the exit-date loop
        /// tests it for null first.
        /// </summary>
        private List<ChildIntake> childIntakes = new List<ChildIntake>();

        /// <summary>
        /// Only replacing the whole list raises the changed flag; calling Add or Remove on the list
        /// returned by the getter leaves IsChanged as it was.
        /// </summary>
        [DataMember]
        public List<ChildIntake> ChildIntakes
        {
            get { return childIntakes; }
            set { childIntakes = value; isChanged = true; }
        }

        /// <summary>
        /// Maps an integer key to a string. DeepCopy copies every pair into the copy's own
        /// dictionary, and, as with the lists, only assigning a new dictionary through the setter
        /// raises the changed flag.
        /// </summary>
        private Dictionary<int, string> intakeStaff = new Dictionary<int, string>();

        [DataMember]
        public Dictionary<int, string> IntakeStaff
        {
            get { return intakeStaff; }
            set { intakeStaff = value; isChanged = true; }
        }

        /// <summary>
        /// Phases, tasks, questionnaires and pets all follow the same pattern: a non-null empty
        /// default, a changed flag raised only on replacement, and a rebuild element by element in
        /// DeepCopy.
        /// </summary>
        private List<IntakePhase> intakePhases = new List<IntakePhase>();

        [DataMember]
        public List<IntakePhase> IntakePhases
        {
            get { return intakePhases; }
            set { intakePhases = value; isChanged = true; }
        }

        private List<IntakeTask> intakeTasks = new List<IntakeTask>();

        [DataMember]
        public List<IntakeTask> IntakeTasks
        {
            get { return intakeTasks; }
            set { intakeTasks = value; isChanged = true; }
        }

        private List<Questionnaire> questionnaires = new List<Questionnaire>();

        [DataMember]
        public List<Questionnaire> Questionnaires
        {
            get { return questionnaires; }
            set { questionnaires = value; isChanged = true; }
        }

        private List<Pet> pets = new List<Pet>();

        [DataMember]
        public List<Pet> Pets
        {
            get { return pets; }
            set { pets = value; isChanged = true; }
        }

        /// <summary>
        /// Backing field for Bed, declared here ahead of the Room property, with room's field
        /// following it. Neither the Room nor the Bed setter raises the changed flag, so editing
        /// only these two leaves IsChanged false.
        /// </summary>
        private string bed = "";

        [DataMember]
        public string Room
        {
            get { return room; }
            set { room = value; }
        }

        private string room = "";

        [DataMember]
        public string Bed
        {
            get { return bed; }
            set { bed = value; }
        }

        /// <summary>
        /// Its setter does not raise the changed flag, and DeepCopy assigns this value straight to
        /// the copy instead of rebuilding it member by member as it does for the collections.
        /// </summary>
        private Call intakeCall;

        [DataMember]
        public Call IntakeCall
        {
            get { return intakeCall; }
            set { intakeCall = value; }
        }

        /// <summary>
        /// The three origin members below raise the changed flag on assignment, unlike
        /// InterventionID further down.
        /// </summary>
        private int? originIntakeID;

        [DataMember]
        public int? OriginIntakeID
        {
            get { return originIntakeID; }
            set { originIntakeID = value; isChanged = true; }
        }

        private string originShelter = "";

        [DataMember]
        public string OriginShelter
        {
            get { return originShelter; }
            set { originShelter = value; isChanged = true; }
        }

        private DateTime? originEntryDate;

        [DataMember]
        public DateTime? OriginEntryDate
        {
            get { return originEntryDate; }
            set { originEntryDate = value; isChanged = true; }
        }

        /// <summary>
        /// Setter leaves IsChanged untouched, the same as IntakeID, ParticipantID and the audit
        /// members.
        /// </summary>
        private int? interventionID;

        [DataMember]
        public int? InterventionID
        {
            get { return interventionID; }
            set { interventionID = value; }
        }

        /// <summary>
        /// Gates the entry checks in ValidRecord: income, children's entry dates, children's TANF
        /// consistency and the victim type are only demanded once this is true.
        /// </summary>
        private bool entryDataComplete = false;

        [DataMember]
        public bool EntryDataComplete
        {
            get { return entryDataComplete; }
            set { entryDataComplete = value; isChanged = true; }
        }

        /// <summary>
        /// Gates the exit checks in ValidRecord: the parent's exit date, the exit selections that
        /// depend on the intake type, and the children's exit dates.
        /// </summary>
        private bool exitDataComplete = false;

        [DataMember]
        public bool ExitDataComplete
        {
            get { return exitDataComplete; }
            set { exitDataComplete = value; isChanged = true; }
        }

        private bool isContinuation = false;

        [DataMember]
        public bool IsContinuation
        {
            get { return isContinuation; }
            set { isContinuation = value; isChanged = true; }
        }

        private bool isHighRisk;

        [DataMember]
        public bool IsHighRisk
        {
            get { return isHighRisk; }
            set { isHighRisk = value; isChanged = true; }
        }

        /// <summary>
        /// Assigning the record's key does not raise the changed flag, so setting it alone leaves
        /// IsChanged as it was.
        /// </summary>
        private int intakeID;

        [DataMember]
        public int IntakeID
        {
            get { return intakeID; }
            set { intakeID = value; }
        }

        /// <summary>
        /// The one-argument constructor writes this field directly, bypassing the property.
        /// </summary>
        private int participantID;

        [DataMember]
        public int ParticipantID
        {
            get { return participantID; }
            set { participantID = value; }
        }

        /// <summary>
        /// -1 stands for no shelter chosen; ValidRecord reports it as missing, so an untouched
        /// record always fails that check until a real value is assigned.
        /// </summary>
        private int shelterID = -1;

        [DataMember]
        public int ShelterID
        {
            get { return shelterID; }
            set { shelterID = value; isChanged = true; }
        }

        /// <summary>
        /// -1 stands for no intake type chosen and is reported by ValidRecord, which also compares
        /// this value with enum members to decide which entry and exit rules apply.
        /// </summary>
        private int intakeTypeID = -1;

        [DataMember]
        public int IntakeTypeID
        {
            get { return intakeTypeID; }
            set { intakeTypeID = value; isChanged = true; }
        }

        /// <summary>
        /// Holds a list of ids. ValidRecord requires at least one entry for Crisis and NonResident
        /// intakes once entry data is complete, and DeepCopy gives the copy a list of its own.
        /// </summary>
        private List<int> victimTypeID = new List<int>();

        [DataMember]
        public List<int> VictimTypeID
        {
            get { return victimTypeID; }
            set { victimTypeID = value; isChanged = true; }
        }

        private int? abuserRelationshipID;

        [DataMember]
        public int? AbuserRelationshipID
        {
            get { return abuserRelationshipID; }
            set { abuserRelationshipID = value; isChanged = true; }
        }

        /// <summary>
        /// Nullable yet starting at 0 rather than null, as do the two substance members below; most
        /// of the other lookup ids start at 1 and are not nullable.
        /// </summary>
        private int? maritalStatusID = 0;

        [DataMember]
        public int? MaritalStatusID
        {
            get { return maritalStatusID; }
            set { maritalStatusID = value; isChanged = true; }
        }

        private int languageID = 1;

        [DataMember]
        public int LanguageID
        {
            get { return languageID; }
            set { languageID = value; isChanged = true; }
        }

        private int citizenshipID = 1;

        [DataMember]
        public int CitizenshipID
        {
            get { return citizenshipID; }
            set { citizenshipID = value; isChanged = true; }
        }

        private int religionID = 1;

        [DataMember]
        public int ReligionID
        {
            get { return religionID; }
            set { religionID = value; isChanged = true; }
        }

        private int countyID = 1;

        [DataMember]
        public int CountyID
        {
            get { return countyID; }
            set { countyID = value; isChanged = true; }
        }

        private int reservationID = 1;

        [DataMember]
        public int ReservationID
        {
            get { return reservationID; }
            set { reservationID = value; isChanged = true; }
        }

        private int? substanceAbuseID = 0;

        [DataMember]
        public int? SubstanceAbuseID
        {
            get { return substanceAbuseID; }
            set { substanceAbuseID = value; isChanged = true; }
        }

        private int? substanceTreatmentID = 0;

        [DataMember]
        public int? SubstanceTreatmentID
        {
            get { return substanceTreatmentID; }
            set { substanceTreatmentID = value; isChanged = true; }
        }

        private int locationID = 1;

        [DataMember]
        public int LocationID
        {
            get { return locationID; }
            set { locationID = value; isChanged = true; }
        }

        /// <summary>
        /// Unset by default. ValidRecord compares it with &gt; 1, which is false for null, so an
        /// empty outcome never conflicts with CourtCase.
        /// </summary>
        private int? courtOutcomeID;

        [DataMember]
        public int? CourtOutcomeID
        {
            get { return courtOutcomeID; }
            set { courtOutcomeID = value; isChanged = true; }
        }

        /// <summary>
        /// The three exit selections start as null. ValidRecord tests them only for -1, and a null
        /// never equals -1, so a null passes those checks while an explicit -1 is reported.
        /// </summary>
        private int? exitDestinationID;

        [DataMember]
        public int? ExitDestinationID
        {
            get { return exitDestinationID; }
            set { exitDestinationID = value; isChanged = true; }
        }

        private int? exitReasonID;

        [DataMember]
        public int? ExitReasonID
        {
            get { return exitReasonID; }
            set { exitReasonID = value; isChanged = true; }
        }

        private int? exitHousingID;

        [DataMember]
        public int? ExitHousingID
        {
            get { return exitHousingID; }
            set { exitHousingID = value; isChanged = true; }
        }

        /// <summary>
        /// A null stays distinct from false here, and DeepCopy carries all three states across to
        /// the copy unchanged.
        /// </summary>
        private bool? permanentSafeHousing;

        [DataMember]
        public bool? PermanentSafeHousing
        {
            get { return permanentSafeHousing; }
            set { permanentSafeHousing = value; isChanged = true; }
        }

        /// <summary>
        /// ValidRecord treats the values 2 and 3 as conflicting with NoFinancialResources; every
        /// other value passes that check.
        /// </summary>
        private int employmentID = 1;

        [DataMember]
        public int EmploymentID
        {
            get { return employmentID; }
            set { employmentID = value; isChanged = true; }
        }

        private int employmentExitID = 1;

        [DataMember]
        public int EmploymentExitID
        {
            get { return employmentExitID; }
            set { employmentExitID = value; isChanged = true; }
        }

        /// <summary>
        /// Not nullable and without an initializer, so it starts at 0, unlike the lookup ids around
        /// it that start at 1.
        /// </summary>
        private int priorResidenceID;

        [DataMember]
        public int PriorResidenceID
        {
            get { return priorResidenceID; }
            set { priorResidenceID = value; isChanged = true; }
        }

        private int? priorIntakeID;

        [DataMember]
        public int? PriorIntakeID
        {
            get { return priorIntakeID; }
            set { priorIntakeID = value; isChanged = true; }
        }

        private int referralSourceID = 1;

        [DataMember]
        public int ReferralSourceID
        {
            get { return referralSourceID; }
            set { referralSourceID = value; isChanged = true; }
        }

        /// <summary>
        /// Defaults to midnight of the day the instance is constructed, so a new record already
        /// passes both the entry-date-required and the not-in-future checks. It can still be set to
        /// null, which ValidRecord reports as missing.
        /// </summary>
        private DateTime? entryDate = DateTime.Today;

        [DataMember]
        public DateTime? EntryDate
        {
            get { return entryDate; }
            set { entryDate = value; isChanged = true; }
        }

        /// <summary>
        /// Null until an exit is recorded; ValidRecord compares it with the entry date and with
        /// today only when it is present.
        /// </summary>
        private DateTime? exitDate;

        [DataMember]
        public DateTime? ExitDate
        {
            get { return exitDate; }
            set { exitDate = value; isChanged = true; }
        }

        private bool policeReport = false;

        [DataMember]
        public bool PoliceReport
        {
            get { return policeReport; }
            set { policeReport = value; isChanged = true; }
        }

        private bool previousReport = false;

        [DataMember]
        public bool PreviousReport
        {
            get { return previousReport; }
            set { previousReport = value; isChanged = true; }
        }

        private bool dvArrestClient = false;

        [DataMember]
        public bool DVArrestClient
        {
            get { return dvArrestClient; }
            set { dvArrestClient = value; isChanged = true; }
        }

        private bool dvArrestBatterer = false;

        [DataMember]
        public bool DVArrestBatterer
        {
            get { return dvArrestBatterer; }
            set { dvArrestBatterer = value; isChanged = true; }
        }

        private bool previousArrestClient = false;

        [DataMember]
        public bool PreviousArrestClient
        {
            get { return previousArrestClient; }
            set { previousArrestClient = value; isChanged = true; }
        }

        private bool previousArrestBatterer = false;

        [DataMember]
        public bool PreviousArrestBatterer
        {
            get { return previousArrestBatterer; }
            set { previousArrestBatterer = value; isChanged = true; }
        }

        private bool currentProtectionOrder = false;

        [DataMember]
        public bool CurrentProtectionOrder
        {
            get { return currentProtectionOrder; }
            set { currentProtectionOrder = value; isChanged = true; }
        }

        private DateTime? lastAbuseDate = null;

        [DataMember]
        public DateTime? LastAbuseDate
        {
            get { return lastAbuseDate; }
            set { lastAbuseDate = value; isChanged = true; }
        }
        
        private bool previousProtectionOrder = false;

        [DataMember]
        public bool PreviousProtectionOrder
        {
            get { return previousProtectionOrder; }
            set { previousProtectionOrder = value; isChanged = true; }
        }

        private bool emergencyMedClient = false;

        [DataMember]
        public bool EmergencyMedClient
        {
            get { return emergencyMedClient; }
            set { emergencyMedClient = value; isChanged = true; }
        }

        private bool emergencyMedBatterer = false;

        [DataMember]
        public bool EmergencyMedBatterer
        {
            get { return emergencyMedBatterer; }
            set { emergencyMedBatterer = value; isChanged = true; }
        }

        private bool stillInRelationship = false;

        [DataMember]
        public bool StillInRelationship
        {
            get { return stillInRelationship; }
            set { stillInRelationship = value; isChanged = true; }
        }

        private bool isAbuserVeteran = false;

        [DataMember]
        public bool IsAbuserVeteran
        {
            get { return isAbuserVeteran; }
            set { isAbuserVeteran = value; isChanged = true; }
        }

        private bool courtCase = false;

        [DataMember]
        public bool CourtCase
        {
            get { return courtCase; }
            set { courtCase = value; isChanged = true; }
        }

        private bool protectionOrder = false;

        [DataMember]
        public bool ProtectionOrder
        {
            get { return protectionOrder; }
            set { protectionOrder = value; isChanged = true; }
        }

        private bool extensionWavier = false;

        [DataMember]
        public bool ExtensionWavier
        {
            get { return extensionWavier; }
            set { extensionWavier = value; isChanged = true; }
        }

        /// <summary>
        /// ValidRecord treats null as missing when entry data is complete for intake types numbered
        /// below Homeless, and as zero in the no-financial-resources check, so only a value above
        /// zero conflicts there.
        /// </summary>
        private int? incomeEntry;

        [DataMember]
        public int? IncomeEntry
        {
            get { return incomeEntry; }
            set { incomeEntry = value; isChanged = true; }
        }

        /// <summary>
        /// Must be true whenever TANF is true, or ValidRecord reports the pair as conflicting at
        /// every stage of the record.
        /// </summary>
        private bool tanf_Eligible = false;

        [DataMember]
        public bool TANF_Eligible
        {
            get { return tanf_Eligible; }
            set { tanf_Eligible = value; isChanged = true; }
        }

        private bool ssi = false;

        [DataMember]
        public bool SSI
        {
            get { return ssi; }
            set { ssi = value; isChanged = true; }
        }

        private bool ssdi = false;

        [DataMember]
        public bool SSDI
        {
            get { return ssdi; }
            set { ssdi = value; isChanged = true; }
        }

        private bool ss = false;

        [DataMember]
        public bool SS
        {
            get { return ss; }
            set { ss = value; isChanged = true; }
        }

        private bool genPubAssistance = false;

        [DataMember]
        public bool GenPubAssistance
        {
            get { return genPubAssistance; }
            set { genPubAssistance = value; isChanged = true; }
        }

        private bool tanf = false;

        [DataMember]
        public bool TANF
        {
            get { return tanf; }
            set { tanf = value; isChanged = true; }
        }

        private bool childSupport = false;

        [DataMember]
        public bool ChildSupport
        {
            get { return childSupport; }
            set { childSupport = value; isChanged = true; }
        }

        private bool vetBenefits = false;

        [DataMember]
        public bool VetBenefits
        {
            get { return vetBenefits; }
            set { vetBenefits = value; isChanged = true; }
        }

        private bool employmentIncome = false;

        [DataMember]
        public bool EmploymentIncome
        {
            get { return employmentIncome; }
            set { employmentIncome = value; isChanged = true; }
        }

        private bool unemploymentBenefits = false;

        [DataMember]
        public bool UnemploymentBenefits
        {
            get { return unemploymentBenefits; }
            set { unemploymentBenefits = value; isChanged = true; }
        }

        private bool medicare = false;

        [DataMember]
        public bool Medicare
        {
            get { return medicare; }
            set { medicare = value; isChanged = true; }
        }

        private bool medicaid = false;

        [DataMember]
        public bool Medicaid
        {
            get { return medicaid; }
            set { medicaid = value; isChanged = true; }
        }

        private bool foodStamps = false;

        [DataMember]
        public bool FoodStamps
        {
            get { return foodStamps; }
            set { foodStamps = value; isChanged = true; }
        }

        /// <summary>
        /// When true, ValidRecord rejects any checked income source on the entry side, an
        /// IncomeEntry above zero, and an EmploymentID of 2 or 3.
        /// </summary>
        private bool noFinancialResources = false;

        [DataMember]
        public bool NoFinancialResources
        {
            get { return noFinancialResources; }
            set { noFinancialResources = value; isChanged = true; }
        }

        private bool wic = false;

        [DataMember]
        public bool WIC
        {
            get { return wic; }
            set { wic = value; isChanged = true; }
        }

        private bool lowIncomeHousing = false;

        [DataMember]
        public bool LowIncomeHousing
        {
            get { return lowIncomeHousing; }
            set { lowIncomeHousing = value; isChanged = true; }
        }

        private bool kidsCare = false;

        [DataMember]
        public bool KidsCare
        {
            get { return kidsCare; }
            set { kidsCare = value; isChanged = true; }
        }

        private bool ahcccs = false;

        [DataMember]
        public bool AHCCCS
        {
            get { return ahcccs; }
            set { ahcccs = value; isChanged = true; }
        }

        private bool cashAssistance = false;

        [DataMember]
        public bool CashAssistance
        {
            get { return cashAssistance; }
            set { cashAssistance = value; isChanged = true; }
        }

        private string incomeOther = "";

        [DataMember]
        public string IncomeOther
        {
            get { return incomeOther; }
            set { incomeOther = value; isChanged = true; }
        }

        /// <summary>
        /// The exit-side income members mirror the entry ones, but ValidRecord applies none of the
        /// entry income rules to them.
        /// </summary>
        private int? incomeExit;

        [DataMember]
        public int? IncomeExit
        {
            get { return incomeExit; }
            set { incomeExit = value; isChanged = true; }
        }

        private bool ssiExit = false;

        [DataMember]
        public bool SSIexit
        {
            get { return ssiExit; }
            set { ssiExit = value; isChanged = true; }
        }

        private bool ssdiExit = false;

        [DataMember]
        public bool SSDIexit
        {
            get { return ssdiExit; }
            set { ssdiExit = value; isChanged = true; }
        }

        private bool ssExit = false;

        [DataMember]
        public bool SSexit
        {
            get { return ssExit; }
            set { ssExit = value; isChanged = true; }
        }

        private bool genPubAssistanceExit = false;

        [DataMember]
        public bool GenPubAssistanceExit
        {
            get { return genPubAssistanceExit; }
            set { genPubAssistanceExit = value; isChanged = true; }
        }

        private bool tanfExit = false;

        [DataMember]
        public bool TANFexit
        {
            get { return tanfExit; }
            set { tanfExit = value; isChanged = true; }
        }

        private bool childSupportExit = false;

        [DataMember]
        public bool ChildSupportExit
        {
            get { return childSupportExit; }
            set { childSupportExit = value; isChanged = true; }
        }

        private bool vetBenefitsExit = false;

        [DataMember]
        public bool VetBenefitsExit
        {
            get { return vetBenefitsExit; }
            set { vetBenefitsExit = value; isChanged = true; }
        }

        private bool employmentIncomeExit = false;

        [DataMember]
        public bool EmploymentIncomeExit
        {
            get { return employmentIncomeExit; }
            set { employmentIncomeExit = value; isChanged = true; }
        }

        private bool unemploymentBenefitsExit = false;

        [DataMember]
        public bool UnemploymentBenefitsExit
        {
            get { return unemploymentBenefitsExit; }
            set { unemploymentBenefitsExit = value; isChanged = true; }
        }

        private bool medicareExit = false;

        [DataMember]
        public bool MedicareExit
        {
            get { return medicareExit; }
            set { medicareExit = value; isChanged = true; }
        }

        private bool medicaidExit = false;

        [DataMember]
        public bool MedicaidExit
        {
            get { return medicaidExit; }
            set { medicaidExit = value; isChanged = true; }
        }

        private bool foodStampsExit = false;

        [DataMember]
        public bool FoodStampsExit
        {
            get { return foodStampsExit; }
            set { foodStampsExit = value; isChanged = true; }
        }

        private bool noFinancialResourcesExit = false;

        [DataMember]
        public bool NoFinancialResourcesExit
        {
            get { return noFinancialResourcesExit; }
            set { noFinancialResourcesExit = value; isChanged = true; }
        }

        private bool wicExit = false;

        [DataMember]
        public bool WICexit
        {
            get { return wicExit; }
            set { wicExit = value; isChanged = true; }
        }

        private bool lowIncomeHousingExit = false;

        [DataMember]
        public bool LowIncomeHousingExit
        {
            get { return lowIncomeHousingExit; }
            set { lowIncomeHousingExit = value; isChanged = true; }
        }

        private bool kidsCareExit = false;

        [DataMember]
        public bool KidsCareExit
        {
            get { return kidsCareExit; }
            set { kidsCareExit = value; isChanged = true; }
        }

        private bool ahcccsExit = false;

        [DataMember]
        public bool AHCCCSexit
        {
            get { return ahcccsExit; }
            set { ahcccsExit = value; isChanged = true; }
        }

        private bool cashAssistanceExit = false;

        [DataMember]
        public bool CashAssistanceExit
        {
            get { return cashAssistanceExit; }
            set { cashAssistanceExit = value; isChanged = true; }
        }

        private string incomeOtherExit = "";

        [DataMember]
        public string IncomeOtherExit
        {
            get { return incomeOtherExit; }
            set { incomeOtherExit = value; isChanged = true; }
        }

        private string healthStatus = "";

        [DataMember]
        public string HealthStatus
        {
            get { return healthStatus; }
            set { healthStatus = value; isChanged = true; }
        }

        private string healthComments = "";

        [DataMember]
        public string HealthComments
        {
            get { return healthComments; }
            set { healthComments = value; isChanged = true; }
        }

        private bool medication = false;

        [DataMember]
        public bool Medication
        {
            get { return medication; }
            set { medication = value; isChanged = true; }
        }

        private bool mentalIllness = false;

        [DataMember]
        public bool MentalIllness
        {
            get { return mentalIllness; }
            set { mentalIllness = value; isChanged = true; }
        }

        private bool physDisability = false;

        [DataMember]
        public bool PhysDisability
        {
            get { return physDisability; }
            set { physDisability = value; isChanged = true; }
        }

        private bool devDisability = false;

        [DataMember]
        public bool DevDisability
        {
            get { return devDisability; }
            set { devDisability = value; isChanged = true; }
        }

        private bool hivAids = false;

        [DataMember]
        public bool HIVAIDS
        {
            get { return hivAids; }
            set { hivAids = value; isChanged = true; }
        }

        private bool pregnant = false;

        [DataMember]
        public bool Pregnant
        {
            get { return pregnant; }
            set { pregnant = value; isChanged = true; }
        }

        private bool previousMedDiscussion = false;

        [DataMember]
        public bool PreviousMedDiscussion
        {
            get { return previousMedDiscussion; }
            set { previousMedDiscussion = value; isChanged = true; }
        }

        private bool pregnantDuringDV = false;

        [DataMember]
        public bool PregnantDuringDV
        {
            get { return pregnantDuringDV; }
            set { pregnantDuringDV = value; isChanged = true; }
        }

        private bool miscarriageDuringDV = false;

        [DataMember]
        public bool MiscarriageDuringDV
        {
            get { return miscarriageDuringDV; }
            set { miscarriageDuringDV = value; isChanged = true; }
        }

        private bool allergies = false;

        [DataMember]
        public bool Allergies
        {
            get { return allergies; }
            set { allergies = value; isChanged = true; }
        }

        private bool chronicHealthCondition = false;

        [DataMember]
        public bool ChronicHealthCondition
        {
            get { return chronicHealthCondition; }
            set { chronicHealthCondition = value; isChanged = true; }
        }

        private bool deaf = false;

        [DataMember]
        public bool Deaf
        {
            get { return deaf; }
            set { deaf = value; isChanged = true; }
        }

        private bool incomeIncreased = false;

        [DataMember]
        public bool IncomeIncreased
        {
            get { return incomeIncreased; }
            set { incomeIncreased = value; isChanged = true; }
        }

        private bool educationGoals = false;

        [DataMember]
        public bool EducationGoals
        {
            get { return educationGoals; }
            set { educationGoals = value; isChanged = true; }
        }

        private bool educationImproved = false;

        [DataMember]
        public bool EducationImproved
        {
            get { return educationImproved; }
            set { educationImproved = value; isChanged = true; }
        }

        private bool healthPlanGoals = false;

        [DataMember]
        public bool HealthPlanGoals
        {
            get { return healthPlanGoals; }
            set { healthPlanGoals = value; isChanged = true; }
        }

        private bool healthImproved = false;

        [DataMember]
        public bool HealthImproved
        {
            get { return healthImproved; }
            set { healthImproved = value; isChanged = true; }
        }

        private bool hasSafetyPlan = false;

        [DataMember]
        public bool HasSafetyPlan
        {
            get { return hasSafetyPlan; }
            set { hasSafetyPlan = value; isChanged = true; }
        }

        private bool accessResources = false;

        [DataMember]
        public bool AccessResources
        {
            get { return accessResources; }
            set { accessResources = value; isChanged = true; }
        }

        private bool servicesHelped = false;

        [DataMember]
        public bool ServicesHelped
        {
            get { return servicesHelped; }
            set { servicesHelped = value; isChanged = true; }
        }

        private bool employedAfterExit = false;

        [DataMember]
        public bool EmployedAfterExit
        {
            get { return employedAfterExit; }
            set { employedAfterExit = value; isChanged = true; }
        }

        private bool safeHousing = false;

        [DataMember]
        public bool SafeHousing
        {
            get { return safeHousing; }
            set { safeHousing = value; isChanged = true; }
        }

        private bool threeMonthContact = false;

        [DataMember]
        public bool ThreeMonthContact
        {
            get { return threeMonthContact; }
            set { threeMonthContact = value; isChanged = true; }
        }

        private bool threeMonthSafelyHoused = false;

        [DataMember]
        public bool ThreeMonthSafelyHoused
        {
            get { return threeMonthSafelyHoused; }
            set { threeMonthSafelyHoused = value; isChanged = true; }
        }

        private bool abusePhysical = false;

        [DataMember]
        public bool AbusePhysical
        {
            get { return abusePhysical; }
            set { abusePhysical = value; isChanged = true; }
        }

        private bool abuseSexual = false;

        [DataMember]
        public bool AbuseSexual
        {
            get { return abuseSexual; }
            set { abuseSexual = value; isChanged = true; }
        }

        private bool abuseVerbalPsychological = false;

        [DataMember]
        public bool AbuseVerbalPsychological
        {
            get { return abuseVerbalPsychological; }
            set { abuseVerbalPsychological = value; isChanged = true; }
        }

        private bool abuseEconomic = false;

        [DataMember]
        public bool AbuseEconomic
        {
            get { return abuseEconomic; }
            set { abuseEconomic = value; isChanged = true; }
        }

        private bool abuseAsChild = false;

        [DataMember]
        public bool AbuseAsChild
        {
            get { return abuseAsChild; }
            set { abuseAsChild = value; isChanged = true; }
        }

        private bool abuseWitness = false;

        [DataMember]
        public bool AbuseWitness
        {
            get { return abuseWitness; }
            set { abuseWitness = value; isChanged = true; }
        }

        private string address = "";

        [DataMember]
        public string Address
        {
            get { return address; }
            set { address = value; isChanged = true; }
        }

        private string city = "";

        [DataMember]
        public string City
        {
            get { return city; }
            set { city = value; isChanged = true; }
        }

        /// <summary>
        /// Defaults to the two-letter string "AZ" rather than an empty string, unlike the other
        /// address members.
        /// </summary>
        private string state = "AZ";

        [DataMember]
        public string State
        {
            get { return state; }
            set { state = value; isChanged = true; }
        }

        private string zip = "";

        [DataMember]
        public string Zip
        {
            get { return zip; }
            set { zip = value; isChanged = true; }
        }

        private string phone = "";

        [DataMember]
        public string Phone
        {
            get { return phone; }
            set { phone = value; isChanged = true; }
        }

        private int? yearsSchooling;

        [DataMember]
        public int? YearsSchooling
        {
            get { return yearsSchooling; }
            set { yearsSchooling = value; isChanged = true; }
        }

        private int? numberChildren;

        [DataMember]
        public int? NumberChildren
        {
            get { return numberChildren; }
            set { numberChildren = value; isChanged = true; }
        }

        /// <summary>
        /// Audit members: none of their setters raise the changed flag, so stamping who created,
        /// modified or deleted the record leaves IsChanged as it was.
        /// </summary>
        private string createdBy = "";

        [DataMember]
        public string CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }

        /// <summary>
        /// Has no initializer, so a constructed instance holds DateTime.MinValue here until a value
        /// is assigned.
        /// </summary>
        private DateTime createdDate;

        [DataMember]
        public DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }

        private string modifiedBy = "";

        [DataMember]
        public string ModifiedBy
        {
            get { return modifiedBy; }
            set { modifiedBy = value; }
        }

        /// <summary>
        /// Starts at midnight of the day the instance is constructed.
        /// </summary>
        private DateTime modifiedDate = DateTime.Today;

        [DataMember]
        public DateTime ModifiedDate
        {
            get { return modifiedDate; }
            set { modifiedDate = value; }
        }

        private string deletedBy = "";

        [DataMember]
        public string DeletedBy
        {
            get { return deletedBy; }
            set { deletedBy = value; }
        }

        private DateTime? deletedDate;

        [DataMember]
        public DateTime? DeletedDate
        {
            get { return deletedDate; }
            set { deletedDate = value; }
        }

        /// <summary>
        /// Runs after the data contract serializer has filled every member. Setters called while
        /// reading raise the changed flag, and IsChanged itself is read from the stream, so
        /// resetting it here is what makes a received record start unchanged; IsNew keeps the value
        /// that was sent.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext c)
        {
            IsChanged = false;
        }

        /// <summary>
        /// Leaves every member at its initializer: IsNew is true, IsChanged false, and the shelter
        /// and intake type hold their -1 sentinels.
        /// </summary>
        public Intake()
        { }

        /// <summary>
        /// Writes the field directly, so the record stays new and unchanged with only the
        /// participant filled in.
        /// </summary>
        public Intake(int participantID)
        {
            this.participantID = participantID;
            return;
        }

        /// <summary>
        /// Use this method rather than just assigning the object, because the values may also be referenced by other objects,
        /// so this creates a new independent value.  If you don't do this, then you may have sequence and dependency errors, 
        /// such as trying to update a record in the database before a new foreign key is assigned to another object.
        /// </summary>
        /// <returns></returns>
        public Intake DeepCopy() 
        {
            // Built with the parameterless constructor, so every member starts at its initializer;
            // any member not assigned below keeps that default instead of the source's value.
            Intake newIntake = new Intake();

            // Each assignment below goes through a setter, and most setters raise the copy's
            // changed flag; the flag is cleared only at the very end, so that final reset has to
            // stay after every assignment.
            newIntake.EntryDataComplete = this.entryDataComplete;
            newIntake.ExitDataComplete = this.exitDataComplete;
            newIntake.IsContinuation = this.isContinuation;
            newIntake.IsHighRisk = this.isHighRisk;
            newIntake.IntakeID = this.intakeID;

            // Each child is rebuilt from its ChildID and then member by member, so a member added
            // to ChildIntake is carried over only if it is also assigned in this loop.
            foreach(ChildIntake child in childIntakes) {
                ChildIntake newChild = new ChildIntake(child.ChildID);
                newChild.AbuseEconomic = child.AbuseEconomic;
                newChild.AbusePhysical = child.AbusePhysical;
                newChild.AbuseSexual = child.AbuseSexual;
                newChild.AbuseVerbalPsychological = child.AbuseVerbalPsychological;
                newChild.AbuseWitness = child.AbuseWitness;
                newChild.AHCCCS = child.AHCCCS;
                newChild.Bed = child.Bed;
                newChild.CashAssistance = child.CashAssistance;
                newChild.ChronicHealthCondition = child.ChronicHealthCondition;
                newChild.ChildIntakeID = child.ChildIntakeID;
                newChild.CreatedBy = child.CreatedBy;
                newChild.CreatedDate = child.CreatedDate;
                newChild.DeletedBy = child.DeletedBy;
                newChild.DeletedDate = child.DeletedDate;
                newChild.DevDisability = child.DevDisability;
                newChild.EntryDate = child.EntryDate;
                newChild.ExitDate = child.ExitDate;
                newChild.FoodStamps = child.FoodStamps;
                newChild.HealthImproved = child.HealthImproved;
                newChild.HealthPlanGoal = child.HealthPlanGoal;
                newChild.HIVAIDS = child.HIVAIDS;
                newChild.IntakeID = child.IntakeID;
                newChild.KidsCare = child.KidsCare;
                newChild.LowIncomeHousing = child.LowIncomeHousing;
                newChild.MentalIllness = child.MentalIllness;
                newChild.ModifiedBy = child.ModifiedBy;
                newChild.ModifiedDate = child.ModifiedDate;
                newChild.PhysDisability = child.PhysDisability;
                newChild.Room = child.Room;
                newChild.SSDI = child.SSDI;
                newChild.SSI = child.SSI;
                newChild.SubstanceAbuseID = child.SubstanceAbuseID;
                newChild.TANF = child.TANF;
                newChild.TanfEligible = child.TanfEligible;
                newChild.WIC = child.WIC;
                // The new child is marked existing and unchanged whatever the source child's flags
                // were.
                newChild.IsNew = false;
                newChild.IsChanged = false;

                // Only the two dates go into each new absence, which is also marked existing and
                // unchanged, and it is added to the list the new child exposes through
                // ChildAbsences.
                foreach(ChildAbsence ca in child.ChildAbsences) {
                    ChildAbsence newAbsence = new ChildAbsence();
                    newAbsence.DateOut = ca.DateOut;
                    newAbsence.DateReturn = ca.DateReturn;
                    newAbsence.IsChanged = false;
                    newAbsence.IsNew = false;
                    newChild.ChildAbsences.Add(newAbsence);
                }

                newIntake.ChildIntakes.Add(newChild);
            }

            // Copies pairs into the copy's own dictionary; the keys come from a dictionary and the
            // target starts empty, so Add cannot meet a duplicate key.
            foreach(KeyValuePair<int, string> us in this.intakeStaff) {
                newIntake.IntakeStaff.Add(us.Key, us.Value);
            }

            // Each phase becomes a new object with the same ids, name and dates, flagged existing
            // and unchanged, so editing the copy's phases leaves the source's alone.
            foreach (IntakePhase ips in intakePhases) {
                IntakePhase p = new IntakePhase();
                p.PhaseID = ips.PhaseID;
                p.IntakeID = ips.IntakeID;
                p.PhaseName = ips.PhaseName;
                p.ProjectedEnd = ips.ProjectedEnd;
                p.ProjectedLength = ips.ProjectedLength;
                p.BeginDate = ips.BeginDate;
                p.CompletedDate = ips.CompletedDate;
                p.IsNew = false;
                p.IsChanged = false;
                newIntake.IntakePhases.Add(p);
            }

            // Tasks are rebuilt the same way, keeping their ids, client type, task text and dates.
            foreach(IntakeTask ts in intakeTasks) {
                IntakeTask t = new IntakeTask();
                t.ClientType = ts.ClientType;
                t.CompletedDate = ts.CompletedDate;
                t.DueDate = ts.DueDate;
                t.Task = ts.Task;
                t.TaskID = ts.TaskID;
                t.IntakeID = ts.IntakeID;
                t.IsNew = false;
                t.IsChanged = false;
                newIntake.IntakeTasks.Add(t);
            }

            // Pets are rebuilt the same way, including the vaccination, abuse and retained-on-exit
            // flags.
            foreach(Pet pt in pets) {
                Pet newPet = new Pet();
                newPet.PetID = pt.PetID;
                newPet.PetTypeID = pt.PetTypeID;
                newPet.PetType = pt.PetType;
                newPet.Name = pt.Name;
                newPet.Breed = pt.Breed;
                newPet.IsVaccinated = pt.IsVaccinated;
                newPet.IsAbused = pt.IsAbused;
                newPet.RetainedOnExit = pt.RetainedOnExit;
                newPet.IsNew = false;
                newPet.IsChanged = false;
                newIntake.Pets.Add(newPet);
            }

            // Only the id, completed date and survey name go into each new questionnaire; any
            // other Questionnaire members keep their defaults in the copy.
            foreach (Questionnaire q in questionnaires) {
                Questionnaire newq = new Questionnaire();
                newq.QuestionnaireID = q.QuestionnaireID;
                newq.CompletedDate = q.CompletedDate;
                newq.SurveyName = q.SurveyName;
                newq.IsNew = false;
                newq.IsChanged = false;
                newIntake.Questionnaires.Add(newq);
            }


            // Scalar members follow, each assigned straight from the source's backing field
            // through the copy's setter.
            newIntake.Bed = this.bed;
            newIntake.Room = this.room;
            // Assigned as is, unlike the collections, which are rebuilt above.
            newIntake.IntakeCall = this.intakeCall;
            newIntake.OriginIntakeID = this.originIntakeID;
            newIntake.OriginShelter = this.originShelter;
            newIntake.OriginEntryDate = this.originEntryDate;
            newIntake.InterventionID = this.interventionID;
            newIntake.ParticipantID = this.participantID;
            newIntake.ShelterID = this.shelterID;
            newIntake.IntakeTypeID = this.intakeTypeID;
            // A new list is built from the source's ids, so adding or removing a victim type on
            // either intake leaves the other unaffected.
            newIntake.VictimTypeID = new List<int>(this.victimTypeID);

            newIntake.AbuserRelationshipID = this.abuserRelationshipID;

            newIntake.MaritalStatusID = this.maritalStatusID;
            newIntake.LanguageID = this.languageID;
            newIntake.CitizenshipID = this.citizenshipID;
            newIntake.ReligionID = this.religionID;
            newIntake.CountyID = this.countyID;
            newIntake.ReservationID = this.reservationID;
            newIntake.SubstanceAbuseID = this.substanceAbuseID;
            newIntake.SubstanceTreatmentID = this.substanceTreatmentID;
            newIntake.LocationID = this.locationID;
            newIntake.CourtOutcomeID = this.courtOutcomeID;
            newIntake.ExitDestinationID = this.exitDestinationID;
            newIntake.ExitReasonID = this.exitReasonID;
            newIntake.ExitHousingID = this.exitHousingID;
            newIntake.EmploymentID = this.employmentID;
            newIntake.EmploymentExitID = this.employmentExitID;
            newIntake.PriorResidenceID = this.priorResidenceID;
            newIntake.PriorIntakeID = this.priorIntakeID;
            newIntake.ReferralSourceID = this.referralSourceID;

            // Copied as stored, so a source whose entry date is null gives a copy with null rather
            // than today's date from the initializer.
            newIntake.EntryDate = this.entryDate;
            newIntake.ExitDate = this.exitDate;
            newIntake.PoliceReport = this.policeReport;
            newIntake.PreviousReport = this.previousReport;

            newIntake.DVArrestClient = this.dvArrestClient;
            newIntake.DVArrestBatterer = this.dvArrestBatterer;
            newIntake.PreviousArrestClient = this.previousArrestClient;
            newIntake.PreviousArrestBatterer = this.previousArrestBatterer;
            newIntake.CurrentProtectionOrder = this.currentProtectionOrder;
            newIntake.PreviousProtectionOrder = this.previousProtectionOrder;

            newIntake.EmergencyMedClient = this.emergencyMedClient;
            newIntake.EmergencyMedBatterer = this.emergencyMedBatterer;
            newIntake.StillInRelationship = this.stillInRelationship;
            newIntake.IsAbuserVeteran = this.isAbuserVeteran;
            newIntake.CourtCase = this.courtCase;
            newIntake.ProtectionOrder = this.protectionOrder;
            newIntake.LastAbuseDate = this.lastAbuseDate;
            newIntake.ExtensionWavier = this.extensionWavier;
            newIntake.PermanentSafeHousing = this.permanentSafeHousing;

            newIntake.IncomeEntry = this.incomeEntry;
            newIntake.TANF_Eligible = this.tanf_Eligible;
            newIntake.SSI = this.ssi;
            newIntake.SSDI = this.ssdi;
            newIntake.SS = this.ss;
            newIntake.GenPubAssistance = this.genPubAssistance;
            newIntake.TANF = this.tanf;
            newIntake.ChildSupport = this.childSupport;
            newIntake.VetBenefits = this.vetBenefits;
            newIntake.EmploymentIncome = this.employmentIncome;
            newIntake.UnemploymentBenefits = this.unemploymentBenefits;
            newIntake.Medicare = this.medicare;
            newIntake.Medicaid = this.medicaid;
            newIntake.FoodStamps = this.foodStamps;
            newIntake.NoFinancialResources = this.noFinancialResources;
            newIntake.WIC = this.wic;
            newIntake.LowIncomeHousing = this.lowIncomeHousing;
            newIntake.KidsCare = this.kidsCare;
            newIntake.AHCCCS = this.ahcccs;
            newIntake.CashAssistance = this.cashAssistance;
            newIntake.IncomeOther = this.incomeOther;
            newIntake.IncomeExit = this.incomeExit;
            newIntake.SSIexit = this.ssiExit;
            newIntake.SSDIexit = this.ssdiExit;
            newIntake.SSexit = this.ssExit;
            newIntake.GenPubAssistanceExit = this.genPubAssistanceExit;
            newIntake.TANFexit = this.tanfExit;
            newIntake.ChildSupportExit = this.childSupportExit;
            newIntake.VetBenefitsExit = this.vetBenefitsExit;
            newIntake.EmploymentIncomeExit = this.employmentIncomeExit;
            newIntake.UnemploymentBenefitsExit = this.unemploymentBenefitsExit;
            newIntake.MedicaidExit = this.medicaidExit;
            newIntake.MedicareExit = this.medicareExit;
            newIntake.FoodStampsExit = this.foodStampsExit;
            newIntake.NoFinancialResourcesExit = this.noFinancialResourcesExit;
            newIntake.WICexit = this.wicExit;
            newIntake.LowIncomeHousingExit = this.lowIncomeHousingExit;
            newIntake.KidsCareExit = this.kidsCareExit;
            newIntake.AHCCCSexit = this.ahcccsExit;
            newIntake.CashAssistanceExit = this.cashAssistanceExit;
            newIntake.IncomeOtherExit = this.incomeOtherExit;

            newIntake.HealthStatus = this.healthStatus;
            newIntake.HealthComments = this.healthComments;
            newIntake.Medication = this.medication;
            newIntake.MentalIllness = this.mentalIllness;
            newIntake.PhysDisability = this.physDisability;
            newIntake.DevDisability = this.devDisability;
            newIntake.HIVAIDS = this.hivAids;
            newIntake.Pregnant = this.pregnant;
            newIntake.PreviousMedDiscussion = this.previousMedDiscussion;
            newIntake.PregnantDuringDV = this.pregnantDuringDV;
            newIntake.MiscarriageDuringDV = this.miscarriageDuringDV;
            newIntake.Allergies = this.allergies;
            newIntake.ChronicHealthCondition = this.chronicHealthCondition;
            newIntake.Deaf = this.deaf;
            newIntake.IncomeIncreased = this.incomeIncreased;
            newIntake.EducationGoals = this.educationGoals;
            newIntake.EducationImproved = this.educationImproved;
            newIntake.HealthPlanGoals = this.healthPlanGoals;
            newIntake.HealthImproved = this.healthImproved;
            newIntake.HasSafetyPlan = this.hasSafetyPlan;
            newIntake.AccessResources = this.accessResources;
            newIntake.ServicesHelped = this.servicesHelped;
            newIntake.EmployedAfterExit = this.employedAfterExit;
            newIntake.SafeHousing = this.safeHousing;
            newIntake.ThreeMonthContact = this.threeMonthContact;
            newIntake.ThreeMonthSafelyHoused = this.threeMonthSafelyHoused;
            newIntake.AbusePhysical = this.abusePhysical;
            newIntake.AbuseSexual = this.abuseSexual;
            newIntake.AbuseVerbalPsychological = this.abuseVerbalPsychological;
            newIntake.AbuseEconomic = this.abuseEconomic;
            newIntake.AbuseAsChild = this.abuseAsChild;
            newIntake.AbuseWitness = this.abuseWitness;

            newIntake.Address = this.address;
            newIntake.City = this.city;
            newIntake.State = this.state;
            newIntake.Zip = this.zip;
            newIntake.Phone = this.phone;
            newIntake.YearsSchooling = this.yearsSchooling;
            newIntake.NumberChildren = this.numberChildren;
            newIntake.CreatedBy = this.createdBy;
            // The audit values come from the source and replace the new instance's
            // construction-time defaults, such as ModifiedDate set to today.
            newIntake.CreatedDate = this.createdDate;
            newIntake.ModifiedBy = this.modifiedBy;
            newIntake.ModifiedDate = this.modifiedDate;
            newIntake.DeletedBy = this.deletedBy;
            newIntake.DeletedDate = this.deletedDate;
            // Must stay last among the assignments: every setter above has raised the copy's
            // changed flag, and this resets it.
            newIntake.IsChanged = false;
            // The copy is always treated as an existing record, even when the source was still
            // new.
            newIntake.IsNew = false;

            return newIntake;
        }

        /// <summary>
        /// Evaluate this record to validate mandatory fields and data values when dependent on other fields.
        /// </summary>
        /// <returns></returns>
        public MethodResult ValidRecord()
        {
            // Messages are appended in check order, each ending in a line break; only the
            // builder's length decides the result, so any appended text fails validation.
            StringBuilder sb = new StringBuilder("");

            // Captured once so the later checks know the dates are present; lifted comparisons on
            // nullable dates are false whenever either side is null.
            bool hasEntryDate = this.entryDate != null;
            bool hasExitDate = this.exitDate != null;

            // Without an entry date the ordering checks in this block are skipped, so this block
            // adds only the one missing-date message.
            if(!hasEntryDate) {
                sb.Append("Entry date is required.\n");
            } else {
                // Compared with midnight today, so an entry date later today that carries a time
                // of day also counts as future.
                if(entryDate > DateTime.Today) {
                    sb.Append("Future date for entry is not permitted.\n");
                }
                // For example, an exit two days before entry adds this message, while an exit on
                // the same day as entry passes.
                if(hasExitDate && exitDate < entryDate) {
                    sb.Append("Exit date cannot be earlier than entry.\n");
                }
                // Checked independently of the previous test: an entry in the future with an exit
                // after today but before entry adds this message, the earlier-than-entry one and
                // the future-entry one, three in all.
                if(hasExitDate && exitDate > DateTime.Today) {
                    sb.Append("Future exit date is not permitted.\n");
                }
            }

            // Matches the -1 initializer of shelterID, so a record whose shelter was never set
            // fails here.
            if(this.shelterID == -1) {
                sb.Append("Select shelter providing intake.\n");
            }

            // Same sentinel test for the intake type, against the -1 initializer of intakeTypeID.
            if(this.intakeTypeID == -1) {
                sb.Append("Intake type is required.\n");
            }

            // The checks in this block run only once EntryDataComplete is set, so a partly entered
            // intake can pass without them.
            if(this.entryDataComplete) {

                // Intake types numbered below Homeless need an income value; a zero income counts
                // as entered, only null fails, and types numbered at or above Homeless are exempt.
                if(this.incomeEntry == null && this.intakeTypeID < (int)Enums.IntakeType.Homeless) {
                    sb.Append("Enter participant's income if 'Entry Data Complete.'\n");
                }

                // Runs for every child without breaking, so two children with no entry date add
                // the same message twice. A child entering on the parent's entry date passes; one
                // entering a day earlier fails.
                foreach(ChildIntake child in childIntakes) {
                    if(child.EntryDate == null) {
                        sb.Append("Entry date required for accompanying children.\n");
                    } else if(hasEntryDate && child.EntryDate < entryDate) {
                        sb.Append("Child entry date cannot precede parent's." + Environment.NewLine);
                    }

                    // The same TANF rule as the parent's, checked once per child, so each
                    // offending child adds its own message.
                    if(child.TANF && !child.TanfEligible) {
                        sb.Append("Child is marked as TANF recipient, but not TANF Eligible." + Environment.NewLine);
                    }
                }

                // A victim type is demanded only for these two intake types; every other type
                // passes with an empty list.
                if(this.intakeTypeID == (int)Enums.IntakeType.Crisis || this.intakeTypeID == (int)Enums.IntakeType.NonResident) {
                    if(this.victimTypeID.Count == 0) {
                        sb.Append("Must select victim type for Crisis/NonResident intakes." + Environment.NewLine);
                    }
                }
            }

            // Independent of the entry block: a record can have exit data marked complete while
            // entry data is not, and only these exit checks then run.
            if(this.exitDataComplete) {
                if(!hasExitDate) {
                    sb.Append("Exit date required if 'Exit Data Complete'." + Environment.NewLine);
                }

                // Only Crisis and Transitional have exit selections checked here; every other type
                // goes straight to the child checks.
                if(this.intakeTypeID == (int)Enums.IntakeType.Crisis) {
                    if(this.exitDestinationID == -1) {
                        sb.Append("Please select exit destination for 'Crisis' exit.\n");
                    }
                } else if(this.intakeTypeID == (int)Enums.IntakeType.Transitional) {
                    // For Transitional exits the two selections are checked separately, so each
                    // one left at -1 adds its own message.
                    if(this.exitHousingID == -1) {
                        sb.Append("Please select exit housing for 'Transitional' exit.\n");
                    }
                    if(this.exitReasonID == -1) {
                        sb.Append("Please select exit reason for 'Transitional' exit.\n");
                    }
                }

                // The loop stops at the first failing child, so at most one child exit message is
                // added whatever the number of children; with three children where the second has
                // no exit date, the third is never examined.
                if(this.childIntakes != null) {
                    foreach(ChildIntake child in this.childIntakes) {
                        if(child.ExitDate == null) {
                            sb.Append("Exit date required for accompanying children.\n");
                            break;
                        }
                        // Skipped when the parent has no exit date, which has already added its
                        // own message above.
                        if(this.exitDate != null) {
                            if(child.ExitDate > this.exitDate) {
                                sb.Append("Child exit date cannot be later than parent's." + Environment.NewLine);
                                break;
                            }
                        }
                    }
                }
            }


            // Outside both complete blocks, so it applies at every stage; for example an outcome
            // of 2 without CourtCase fails, while null, 0 or 1 pass.
            if(this.courtOutcomeID > 1 && !this.courtCase) {
                sb.Append("Should not have 'Court Outcome' if 'Court Case' not selected.\n");
            }

            // Also checked at every stage, independent of the entry and exit completion flags.
            if(this.tanf && !this.tanf_Eligible) {
                sb.Append("Can't receive TANF income if not TANF eligible.\n");
            }

            // Looks only at the entry-side income members; the exit-side sources are not part of
            // this check.
            if(this.noFinancialResources) {
                // Any one checked source, or an income above zero, adds a single message no matter
                // how many conflict; null income counts as 0, so an unset income alone does not
                // trigger it.
                if(this.ssi || this.ssdi || this.ss || this.genPubAssistance || this.tanf || this.childSupport || this.vetBenefits ||
                    this.employmentIncome || this.unemploymentBenefits || this.medicare || this.medicaid || this.foodStamps ||
                    this.wic || this.lowIncomeHousing || this.kidsCare || this.ahcccs || this.cashAssistance ||
                    (this.incomeEntry ?? 0) > 0) {
                    sb.Append("Income sources should not be checked/entered if 'No Financial Resources'.\n");
                }

                // Only these two values conflict, and the message is added independently of the
                // income message above, so both can appear.
                if(this.employmentID == 2 || this.employmentID == 3) { // employed
                    sb.Append("Employment status conflicts with 'No Financial Resources'.\n");
                }
            }

            // Success is true exactly when no message was appended, and the text passed along
            // holds every finding in the order checked.
            return new MethodResult(sb.Length == 0, sb.ToString());
        }
    }
}
