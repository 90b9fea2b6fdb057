/*
 * Holds the filter values for a chatbot-question search and turns them into a text call to a
 * stored procedure. Most criteria come in pairs: the _1 value is an exact value or the start of a
 * range, and the _2 value is the end of the range, checked against its _1 partner by validation
 * attributes. Once the properties are bound and validated, Search reads them and builds the call
 * text. SysDataSP decides which procedure name starts that text.
 */
using Newtonsoft.Json;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class ChatBotq_Search
    {
        /// <summary>
        /// Every criterion starts out null, so Search on a new instance emits only the user and
        /// session parameters.
        /// </summary>
        public ChatBotq_Search()
        {
        }

        /// <summary>
        /// Start of the EntryID range. The digits-only pattern is checked against the value's
        /// string form, so -3 is rejected because of its minus sign, while null passes and is left
        /// out of the search.
        /// </summary>
        private int? _EntryID_1; [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][System.ComponentModel.DataAnnotations.Display(Name = "EntryID")] public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        /// <summary>
        /// A text criterion of at most 50 characters. Search passes it to valNull with false, where
        /// numeric and boolean values pass true.
        /// </summary>
        private string _ChatRequest_1; [System.ComponentModel.DataAnnotations.Display(Name = "ChatRequest")][System.ComponentModel.DataAnnotations.MaxLength(50)] public string ChatRequest_1 { get { return _ChatRequest_1; } set { _ChatRequest_1 = value; } }
        /// <summary>
        /// MaxLength(1) limits this to a single character, such as "A".
        /// </summary>
        private string _ChoiceLetter_1; [System.ComponentModel.DataAnnotations.Display(Name = "ChoiceLetter")][System.ComponentModel.DataAnnotations.MaxLength(1)] public string ChoiceLetter_1 { get { return _ChoiceLetter_1; } set { _ChoiceLetter_1 = value; } }
        private int? _ParentFK_1; [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")][System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? ParentFK_1 { get { return _ParentFK_1; } set { _ParentFK_1 = value; } }
        /// <summary>
        /// A three-state filter: null leaves the column unfiltered, while true or false is emitted
        /// through ToString as "True" or "False".
        /// </summary>
        private bool? _NotesRequired_1; [System.ComponentModel.DataAnnotations.Display(Name = "NotesRequired")] public bool? NotesRequired_1 { get { return _NotesRequired_1; } set { _NotesRequired_1 = value; } }
        private bool? _DeleteNotesAfterValidation_1; [System.ComponentModel.DataAnnotations.Display(Name = "DeleteNotesAfterValidation")] public bool? DeleteNotesAfterValidation_1 { get { return _DeleteNotesAfterValidation_1; } set { _DeleteNotesAfterValidation_1 = value; } }
        /// <summary>
        /// Start of the ObjectsFK range, with the same digits-only rule as the other keys.
        /// </summary>
        private int? _ObjectsFK_1; [System.ComponentModel.DataAnnotations.Display(Name = "ObjectsFK")][System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? ObjectsFK_1 { get { return _ObjectsFK_1; } set { _ObjectsFK_1 = value; } }
        /// <summary>
        /// Column-name criterion of at most 150 characters, passed as text.
        /// </summary>
        private string _ColName_1; [System.ComponentModel.DataAnnotations.Display(Name = "ColName")][System.ComponentModel.DataAnnotations.MaxLength(150)] public string ColName_1 { get { return _ColName_1; } set { _ColName_1 = value; } }
        private int? _ChatBotClientFK_1; [System.ComponentModel.DataAnnotations.Display(Name = "ChatBotClientFK")][System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? ChatBotClientFK_1 { get { return _ChatBotClientFK_1; } set { _ChatBotClientFK_1 = value; } }
        private int? _ChatBotIntroFK_1; [System.ComponentModel.DataAnnotations.Display(Name = "ChatBotIntroFK")][System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? ChatBotIntroFK_1 { get { return _ChatBotIntroFK_1; } set { _ChatBotIntroFK_1 = value; } }
        private string _SortOrder_1; [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")][System.ComponentModel.DataAnnotations.MaxLength(10)] public string SortOrder_1 { get { return _SortOrder_1; } set { _SortOrder_1 = value; } }
        /// <summary>
        /// Failure-message criterion of at most 100 characters.
        /// </summary>
        private string _FailureMessage_1; [System.ComponentModel.DataAnnotations.Display(Name = "FailureMessage")][System.ComponentModel.DataAnnotations.MaxLength(100)] public string FailureMessage_1 { get { return _FailureMessage_1; } set { _FailureMessage_1 = value; } }
        /// <summary>
        /// Start of the FailureStep range; its end bound is FailureStep_2.
        /// </summary>
        private int? _FailureStep_1; [System.ComponentModel.DataAnnotations.Display(Name = "FailureStep")][System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? FailureStep_1 { get { return _FailureStep_1; } set { _FailureStep_1 = value; } }

        private int? _EntryID_2; [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")][System.ComponentModel.DataAnnotations.Display(Name = "EntryID")] public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        private string _ChatRequest_2; [System.ComponentModel.DataAnnotations.Display(Name = "ChatRequest")][System.ComponentModel.DataAnnotations.MaxLength(50)] public string ChatRequest_2 { get { return _ChatRequest_2; } set { _ChatRequest_2 = value; } }
        private string _ChoiceLetter_2; [System.ComponentModel.DataAnnotations.Display(Name = "ChoiceLetter")][System.ComponentModel.DataAnnotations.MaxLength(1)] public string ChoiceLetter_2 { get { return _ChoiceLetter_2; } set { _ChoiceLetter_2 = value; } }
        private int? _ParentFK_2; [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")][System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? ParentFK_2 { get { return _ParentFK_2; } set { _ParentFK_2 = value; } }
        private bool? _NotesRequired_2; [System.ComponentModel.DataAnnotations.Display(Name = "NotesRequired")] public bool? NotesRequired_2 { get { return _NotesRequired_2; } set { _NotesRequired_2 = value; } }
        private bool? _DeleteNotesAfterValidation_2; [System.ComponentModel.DataAnnotations.Display(Name = "DeleteNotesAfterValidation")] public bool? DeleteNotesAfterValidation_2 { get { return _DeleteNotesAfterValidation_2; } set { _DeleteNotesAfterValidation_2 = value; } }
        private int? _ObjectsFK_2; [System.ComponentModel.DataAnnotations.Display(Name = "ObjectsFK")][System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? ObjectsFK_2 { get { return _ObjectsFK_2; } set { _ObjectsFK_2 = value; } }
        private string _ColName_2; [System.ComponentModel.DataAnnotations.Display(Name = "ColName")][System.ComponentModel.DataAnnotations.MaxLength(150)] public string ColName_2 { get { return _ColName_2; } set { _ColName_2 = value; } }
        /// <summary>
        /// Upper bound for ChatBotClientFK, checked the same way against ChatBotClientFK_1.
        /// </summary>
        private int? _ChatBotClientFK_2; [System.ComponentModel.DataAnnotations.Display(Name = "ChatBotClientFK")][System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "ChatBotClientFK_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? ChatBotClientFK_2 { get { return _ChatBotClientFK_2; } set { _ChatBotClientFK_2 = value; } }
        private int? _ChatBotIntroFK_2; [System.ComponentModel.DataAnnotations.Display(Name = "ChatBotIntroFK")][System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "ChatBotIntroFK_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? ChatBotIntroFK_2 { get { return _ChatBotIntroFK_2; } set { _ChatBotIntroFK_2 = value; } }
        private string _SortOrder_2; [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")][System.ComponentModel.DataAnnotations.MaxLength(10)] public string SortOrder_2 { get { return _SortOrder_2; } set { _SortOrder_2 = value; } }
        private string _FailureMessage_2; [System.ComponentModel.DataAnnotations.Display(Name = "FailureMessage")][System.ComponentModel.DataAnnotations.MaxLength(100)] public string FailureMessage_2 { get { return _FailureMessage_2; } set { _FailureMessage_2 = value; } }
        /// <summary>
        /// Upper bound for FailureStep. It must be greater than or equal to FailureStep_1 and is
        /// the last parameter Search appends.
        /// </summary>
        private int? _FailureStep_2; [System.ComponentModel.DataAnnotations.Display(Name = "FailureStep")][System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "FailureStep_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? FailureStep_2 { get { return _FailureStep_2; } set { _FailureStep_2 = value; } }

        /// <summary>
        /// Procedure name that starts the text built by Search, "ChatBotq_List" by default. The
        /// getter is private, so only this class reads it. A caller can assign a different name,
        /// and the parameter list after it stays the same.
        /// </summary>
        private string _SysDataSP = "ChatBotq_List"; public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Returns the procedure name followed by named parameters. It reads the session, so it
        /// relies on a current session holding the user and session identifiers.
        /// </summary>
        public string Search()
        {
            // The user and session parameters always come first. Every later criterion is added
            // only when it is not null, and each one starts with ", " so the separators stay
            // correct whichever subset is set. For example, with EntryID_1 = 5 and everything else
            // null, the text is the procedure name, " @UserEntryID=", the session user value, ",
            // @SessionID=", the quoted session id, and ", @EntryID=" followed by valNull applied
            // to "5".
            return SysDataSP +
                " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                (EntryID_1 == null ? "" : ", @EntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (ChatRequest_1 == null ? "" : ", @ChatRequest=" + MyCode.Utils.valNull(ChatRequest_1, false)) +
                (ChoiceLetter_1 == null ? "" : ", @ChoiceLetter=" + MyCode.Utils.valNull(ChoiceLetter_1, false)) +
                (ParentFK_1 == null ? "" : ", @ParentFK=" + MyCode.Utils.valNull(ParentFK_1.ToString(), true)) +
                (ParentFK_2 == null ? "" : ", @ParentFK2=" + MyCode.Utils.valNull(ParentFK_2.ToString(), true)) +
                (NotesRequired_1 == null ? "" : ", @NotesRequired=" + MyCode.Utils.valNull(NotesRequired_1.ToString(), true)) +
                (DeleteNotesAfterValidation_1 == null ? "" : ", @DeleteNotesAfterValidation=" + MyCode.Utils.valNull(DeleteNotesAfterValidation_1.ToString(), true)) +
                (ObjectsFK_1 == null ? "" : ", @ObjectsFK=" + MyCode.Utils.valNull(ObjectsFK_1.ToString(), true)) +
                (ObjectsFK_2 == null ? "" : ", @ObjectsFK2=" + MyCode.Utils.valNull(ObjectsFK_2.ToString(), true)) +
                (ColName_1 == null ? "" : ", @ColName=" + MyCode.Utils.valNull(ColName_1, false)) +
                (ChatBotClientFK_1 == null ? "" : ", @ChatBotClientFK=" + MyCode.Utils.valNull(ChatBotClientFK_1.ToString(), true)) +
                (ChatBotClientFK_2 == null ? "" : ", @ChatBotClientFK2=" + MyCode.Utils.valNull(ChatBotClientFK_2.ToString(), true)) +
                (ChatBotIntroFK_1 == null ? "" : ", @ChatBotIntroFK=" + MyCode.Utils.valNull(ChatBotIntroFK_1.ToString(), true)) +
                (ChatBotIntroFK_2 == null ? "" : ", @ChatBotIntroFK2=" + MyCode.Utils.valNull(ChatBotIntroFK_2.ToString(), true)) +
                (SortOrder_1 == null ? "" : ", @SortOrder=" + MyCode.Utils.valNull(SortOrder_1, false)) +
                (FailureMessage_1 == null ? "" : ", @FailureMessage=" + MyCode.Utils.valNull(FailureMessage_1, false)) +
                (FailureStep_1 == null ? "" : ", @FailureStep=" + MyCode.Utils.valNull(FailureStep_1.ToString(), true)) +
                (FailureStep_2 == null ? "" : ", @FailureStep2=" + MyCode.Utils.valNull(FailureStep_2.ToString(), true));
        }
    }
}
