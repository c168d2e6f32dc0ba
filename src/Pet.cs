/*
 * Models a pet recorded for a client, with its type, name, breed, vaccination and abuse flags and
 * whether it was kept at exit. Most setters mark the object changed; PetID and PetType do not, so
 * the type text can be filled in without flagging an edit. Deserialization clears the flag, and
 * ValidRecord checks only the type ID.
 */
using System.ServiceModel;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.Serialization;


namespace RaltaZo.Shared
{
    [DataContract]
    public class Pet
    {
        [DataMember]
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }
        [DataMember]
        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }
        [DataMember]
        public int PetID { get { return petID; } set { petID = value; } }
        [DataMember]
        public int PetTypeID { get { return petTypeID; } set { petTypeID = value; isChanged = true; } }
        /// <summary>
        /// Separate from PetTypeID and not tied to it by any code here, so the two can disagree;
        /// only the ID is validated.
        /// </summary>
        [DataMember]
        public string PetType { get { return petType; } set { petType = value; } }
        [DataMember]
        public string Name { get { return name; } set { name = value; isChanged = true; } }
        [DataMember]
        public string Breed { get { return breed; } set { breed = value; isChanged = true; } }
        [DataMember]
        public bool IsVaccinated { get { return isVaccinated; } set { isVaccinated = value; isChanged = true; } }
        [DataMember]
        public bool IsAbused { get { return isAbused; } set { isAbused = value; isChanged = true; } }
        /// <summary>
        /// Nullable, so it holds three states: true, false, or not yet recorded (null).
        /// </summary>
        [DataMember]
        public bool? RetainedOnExit { get { return retainedOnExit; } set { retainedOnExit = value; isChanged = true; } }

        //////////////////////////////////////////////////////////////
        #region MEMBERS

        bool isNew = true;
        bool isChanged = false;
        int petID;
        /// <summary>
        /// Defaults to -1, so a new pet fails validation until a positive type ID is set.
        /// </summary>
        int petTypeID = -1;
        string petType = "";
        string name="";
        string breed="";
        bool isVaccinated;
        bool isAbused;
        bool? retainedOnExit;

        #endregion

        //////////////////////////////////////////////////////////////
        #region CONSTRUCTORS

        public Pet() { }
        
        #endregion

        //////////////////////////////////////////////////////////////
        #region SERIALIZING NOTIFICATIONS

        [OnDeserialized]
        void OnDeserialized(StreamingContext c) { IsChanged = false; }

        #endregion

        //////////////////////////////////////////////////////////////
        #region VALIDATION
        public MethodResult ValidRecord()
        {
            // Returns at the first rule, which is the only rule: any type ID of zero or below
            // fails, and name and breed may stay empty.
            if (petTypeID <= 0)
                return new MethodResult(false, "Must specify pet type.");

            return new MethodResult(true);
        }

        #endregion
    }
}
