/*
 * Holds a survey definition for transfer under a data contract and checks it before saving. The
 * setters for the name, current and anonymous flags, question list, narratives and grant IDs set
 * IsChanged, while the ID, questionnaire count and audit fields do not. After deserialization
 * IsChanged is cleared, so only edits made after that count as changes. ValidRecord gathers every
 * failed rule into one message and reports success only when none fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace RaltaZo.Shared
{
    [DataContract]
    public class Survey
    {
        private bool isNew = true;
        private bool isChanged;
        private int surveyID;
        private string surveyName = "";
        private bool isCurrent = true;
        private bool isAnonymous = true;
        private int numberQuestionnaires;
        private List<Question> surveyQuestions = new List<Question>();
        /// <summary>
        /// Maps string keys to integers. ValidRecord counts only its entries, so one narrative is
        /// enough to pass even with no questions.
        /// </summary>
        private Dictionary<string, int> surveyNarratives = new Dictionary<string, int>();
        private List<int> grantID = new List<int>();
        private string createdBy = "";
        private DateTime createdDate;
        private string modifiedBy = "";
        /// <summary>
        /// Defaults to today's date at construction, while createdDate has no initializer and stays
        /// at DateTime.MinValue unless it is set.
        /// </summary>
        private DateTime modifiedDate = DateTime.Today;
        private string deletedBy = "";
        private DateTime? deletedDate;

        [DataMember]
        public bool IsNew { get { return isNew; } set { isNew = value; } }
        [DataMember]
        public bool IsChanged { get { return isChanged; } set { isChanged = value; } }
        [DataMember]
        public int SurveyID { get { return surveyID; } set { surveyID = value; } }
        [DataMember]
        public string SurveyName
        {
            get { return surveyName; }
            set
            {
                surveyName = value;
                isChanged = true;
            }
        }
        [DataMember]
        public bool IsCurrent
        {
            get { return isCurrent; }
            set
            {
                isCurrent = value;
                isChanged = true;
            }
        }
        [DataMember]
        public bool IsAnonymous
        {
            get { return isAnonymous; }
            set
            {
                isAnonymous = value;
                isChanged = true;
            }
        }
        [DataMember]
        public int NumberQuestionnaires { get { return numberQuestionnaires; } set { numberQuestionnaires = value; } }
        [DataMember]
        public List<Question> SurveyQuestions
        {
            get { return surveyQuestions; }
            // Replacing the whole list marks the survey changed, but adding to or removing from
            // the list returned by the getter does not set IsChanged.
            set
            {
                surveyQuestions = value;
                isChanged = true;
            }
        }
        [DataMember]
        public Dictionary<string, int> SurveyNarratives
        {
            get { return surveyNarratives; }
            set
            {
                surveyNarratives = value;
                isChanged = true;
            }
        }
        [DataMember]
        public List<int> GrantID
        {
            get { return grantID; }
            set
            {
                grantID = value;
                isChanged = true;
            }
        }
        [DataMember]
        public string CreatedBy { get { return createdBy; } set { createdBy = value; } }
        [DataMember]
        public DateTime CreatedDate { get { return createdDate; } set { createdDate = value; } }
        [DataMember]
        public string ModifiedBy { get { return modifiedBy; } set { modifiedBy = value; } }
        [DataMember]
        public DateTime ModifiedDate { get { return modifiedDate; } set { modifiedDate = value; } }
        [DataMember]
        public string DeletedBy { get { return deletedBy; } set { deletedBy = value; } }
        [DataMember]
        public DateTime? DeletedDate { get { return deletedDate; } set { deletedDate = value; } }

        /// <summary>
        /// The serializer assigns data members through their setters, several of which set
        /// isChanged. Resetting the flag here, after all members are filled, keeps a freshly
        /// received survey unchanged.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext c)
        {
            IsChanged = false;
        }

        public MethodResult ValidRecord()
        {
            StringBuilder sb = new StringBuilder();
            // The name is trimmed first, so a name of only spaces fails, and the name must not be
            // null when this runs.
            if (surveyName.Trim().Length == 0) sb.Append("Survey must have a name." + Environment.NewLine);
            // Fails only when both collections are empty; for example, zero questions and one
            // narrative passes.
            if (surveyQuestions.Count == 0 && surveyNarratives.Count == 0) sb.Append("Must have at least one question checked or one narrative.");
            // The flag is true exactly when no message was appended, and the text is the combined
            // messages, which is empty on success.
            return new MethodResult(sb.Length == 0, sb.ToString());
        }
    }
}
