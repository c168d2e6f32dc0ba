/*
 * Carries a user's login name, password and database role, and keeps the role given at
 * construction in OldRole. The name, password and role setters set IsChanged, and OnDeserialized
 * clears it after incoming values are set. ValidRecord requires a password only for new users.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace RaltaZo.Shared
{
    /// <summary>
    /// Holds values for ddl_role or new user login id/password
    /// </summary>
    [DataContract]
    public class User
    {
        #region fields
        // properties
        private bool passwordChanged = false;

        [DataMember]
        public bool IsNew { get; set; } = true;
        [DataMember]
        public bool IsChanged { get; set; }
        [DataMember]
        public string UserName { get { return userName; } set { userName = value; IsChanged = true; } }
        [DataMember]
        public string Password { get { return password; } 
                                 set { password = value;
                                       IsChanged = true;
                                       // For a user that is not new, a non-blank password sets the
                                       // flag and a blank one resets it, so the last assignment
                                       // decides. For new users the flag is left as it was. The
                                       // value must not be null, because Trim is called on it.
                                       if (!IsNew) passwordChanged = password.Trim().Length > 0; } }
        [DataMember]
        public bool PasswordChanged { get { return passwordChanged; } protected set {} }
        [DataMember]
        public string DbRole { get { return dbRole; } set { dbRole = value; IsChanged = true; } }
        [DataMember]
        public bool IsOrphan { get; set; }
        [DataMember]
        public string OldRole { get; set; } = "";

        #endregion
        #region helper functions
        [OnDeserialized()]
        private void OnDeserialized(StreamingContext c)
        {
            this.IsChanged = false;
        }


        // private
        private string userName = "";
        private string password = "";
        private string dbRole = "";
        #endregion
        #region constructor
        public User() { }
        /// <summary>
        /// Fills the backing fields directly, so the record starts unchanged, and it copies the
        /// role into both dbRole and OldRole.
        /// </summary>
        public User(string userName, string role)
        {
            this.userName = userName;
            this.dbRole = role;
            this.OldRole = role;
            this.IsNew = false;  // not new
        }
        #endregion
        /// <summary>
        /// returns false if there isn't a valid record.
        /// </summary>
        public MethodResult ValidRecord() // checks
        {
            StringBuilder sb = new StringBuilder();
            // Since IsNew must also be true for this to fail, an existing user may keep a blank
            // password.
            if ((password.Trim().Length == 0) && IsNew) sb.Append("User password required.");  // need a password
            if (userName.Trim().Length == 0) sb.Append("User login name required." + Environment.NewLine);  // need a user name
            if (dbRole.Trim().Length == 0) sb.Append("User security role required." + Environment.NewLine); // need a database role in ddlRole
            return new MethodResult(sb.Length==0, sb.ToString());
        }
    }
}
