/*
 * Shared enumerations and small serializable value types that carry method results and save
 * parameters. The enums are nested inside the Enums class, so callers name them as Enums.CallType
 * and so on. Every enum except UserRole gives each member an explicit integer, so those numbers
 * stay fixed when members are reordered. The three structs are marked both Serializable and
 * DataContract, with every field a DataMember, and each has constructors that set all of its
 * fields.
 */
using System;
using System.Data.SqlClient;
using System.ServiceModel.Channels;
using System.Runtime.Serialization;

namespace RaltaZo.Shared
{
    public class Enums
    {
        #region Enums

        /// <summary>
        /// Numbering starts at 1, so a default or uninitialized CallType holds 0, which matches no
        /// member; the same holds for the other enums that start at 1.
        /// </summary>
        public enum CallType
        {
            Crisis = 1,
            Info = 2,
            Both = 3,
            Other = 4
        }

        public enum ClientType
        {
            Participant = 1,
            Child = 2,
            Abuser = 3,
            Community = 4
        }

        public enum Currency        //filter
        {
            Pending = 0,
            Current = 1,
            Expired = 2,
            All = 3
        }

        public enum GrantTarget
        {
            Shelter = 1,
            Program = 2,
            Service = 3,
            Staff = 4
        }

        public enum HousingType
        {
            Shelter = 1,
            Motel = 2,
            PrivateResidence = 3
        }

        public enum IntakeType
        {
            Crisis = 1,
            Transitional = 2,
            Homeless = 3,
            NonResident = 4,
            OtherResident = 5,
            OtherNonResident = 6
        }

        /// <summary>
        /// Values run without gaps from 0 to 44, one per member, 45 in all; because each is written
        /// out, changing a number changes the meaning of any value already saved or sent under the
        /// old one.
        /// </summary>
        public enum RecordType
        {
            Abuser = 0,        
            AbuserAlert = 1,   
            AbuserIntake = 2, 
            Alias = 3,        
            Call = 4,          
            Child = 5,         
            ChildAlias = 6,    
            ChildIntake = 7,   
            ClientSession = 8, 
            Credential = 9,    
            EmerContact = 10,  
            Grant = 11,        
            Grantor = 12,      
            Intake = 13,       
            ParticipantFile = 14,
            Note = 15,         
            Participant = 16,  
            Presentation = 17, 
            Questionnaire = 18,
            Referral = 19,     
            ReportNarrative = 20,
            ServiceSession = 21,
            StaffMember = 22,  
            Task = 23,         
            Survey = 24,       
            TrainingSession = 25,
            VolunteerActivity = 26,
            Phase = 27,
            Room = 28,
            Bed = 29,
            RoomBedAssignment = 30,
            ReleaseType = 31,
            InfoEntity = 32,
            InfoRelease = 33,
            Question = 34,
            Intervention = 35,
            Campus = 36,
            Service = 37,
            ReleaseEntity = 38,
            Program = 39,
            Focus = 40,
            Shelter = 41,
            Assessment = 42,
            CommunityMember = 43,
            LawAgency = 44
        }

        public enum ShelterType
        {
            Crisis = 1,
            Transitional = 2,
            Other = 3
        }

        /// <summary>
        /// Unlike most enums here, Status starts at 0, so default(Status) is FullTime rather than
        /// an unnamed value.
        /// </summary>
        public enum Status
        {
            FullTime = 0,
            PartTime = 1,
            Volunteer = 2
        }

        /// <summary>
        /// Members have no written numbers, so they take 0 through 6 in declaration order, and
        /// inserting or reordering one shifts the value of every member after it; EnumMember on
        /// each lets the names cross a data-contract boundary.
        /// </summary>
        [Serializable]
        [DataContract]
        public enum UserRole
        {
            [EnumMember]
            ClientDataUser,
            [EnumMember]
            StaffDataUser,
            [EnumMember]
            HotlineUser,
            [EnumMember]
            ReadOnlyUser,
            [EnumMember]
            LimitedUser,
            [EnumMember]
            SysAdmin,
            [EnumMember]
            Unknown,
        }
        #endregion
    }

    #region Structs

    /// <summary>
    /// Pass or fail flag plus a message; default(MethodResult) leaves Message null, while both
    /// constructors set it.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct MethodResult
    {
        [DataMember]
        public bool OK;
        [DataMember]
        public string Message;

        /// <summary>
        /// Message becomes an empty string rather than null, so callers can read it without a null
        /// check.
        /// </summary>
        public MethodResult(bool success)
        {
            OK = success;
            Message = string.Empty;
        }

        public MethodResult(bool ok, string msg)
        {
            OK = ok;
            Message = msg;
        }
    }

    [Serializable]
    [DataContract]
    public struct SaveArg
    {
        [DataMember]
        public string ConnectString;
        [DataMember]
        public string UserName;

        /// <summary>
        /// Bundles a connection string and a user name into one serializable argument.
        /// </summary>
        public SaveArg(string connectString, string userName)
        {
            ConnectString = connectString;
            UserName = userName;

        }
    }

    [Serializable]
    [DataContract]
    public struct SaveResult
    {
        [DataMember]
        public bool OK;
        [DataMember]
        public string Message;
        [DataMember]
        public DateTime ModifiedDate;
        [DataMember]
        public int ID;

        /// <summary>
        /// ModifiedDate gets DateTime.Today, which is the current local date at midnight, not the
        /// current time, and ID is 0.
        /// </summary>
        public SaveResult(bool success)
        {
            OK = success;
            Message = string.Empty;
            ModifiedDate = DateTime.Today;
            ID = 0;
        }

        public SaveResult(bool ok, string msg, DateTime modifiedDate, int id)
        {
            OK = ok;
            Message = msg;
            ModifiedDate = modifiedDate;
            ID = id;
        }
    }
    #endregion
}
