/*
 * Names the integer IDs that a call record stores; callers cast members to int, as when CrisisCall
 * is stored in CallTypeID.
 */
namespace RaltaZo.Shared
{
    public class Constants
    {
        #region Constants

        public enum CallType
        {
            CrisisCall = 1,
            InfoReferral = 2,
            Both = 3,
            OtherCommunication = 4
        }

        public enum RequestOutcome
        {
            Denied = 1
        }

        public enum ReferralSource
        {
            Other = 100
        }

        public enum ReasonDenied
        {
            NA = 1,
            /// <summary>
            /// Other is 100 here, as in ReferralSource, well apart from the low sequential values.
            /// </summary>
            Other = 100
        }
        #endregion
    }
}
