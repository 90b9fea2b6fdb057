using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class ChatBotq_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChatRequest_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChoiceLetter_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _NotesRequired_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _DeleteNotesAfterValidation_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ObjectsFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ColName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ChatBotClientFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ChatBotIntroFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SortOrder_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FailureMessage_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FailureStep_1;
		    
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChatRequest_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChoiceLetter_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _NotesRequired_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _DeleteNotesAfterValidation_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ObjectsFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ColName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ChatBotClientFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ChatBotIntroFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SortOrder_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FailureMessage_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FailureStep_2;
		    
		#if REPEAT // built in ChatBotq_Search.Criteria.cs
		private string _SysDataSP = "spSysSelectData";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif
        
		public string Search() {
		return 
		"EXEC " + SysDataSP +
		" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
		", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
		(EntryID_1.HasValue ? (", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "") +
		(EntryID_2.HasValue ? (", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "") +
		(ChatRequest_1 == null ? "" : ", @ChatRequest_1 = " + MyCode.Utils.valNull(ChatRequest_1, false)) +
		(ChoiceLetter_1 == null ? "" : ", @ChoiceLetter_1 = " + MyCode.Utils.valNull(ChoiceLetter_1, false)) +
		(ParentFK_1.HasValue ? (", @ParentFK_1 = " + MyCode.Utils.valNull(ParentFK_1.ToString(), true)) : "") +
		(ParentFK_2.HasValue ? (", @ParentFK_2 = " + MyCode.Utils.valNull(ParentFK_2.ToString(), true)) : "") +
		(NotesRequired_1.HasValue ? (", @NotesRequired_1 = " + MyCode.Utils.valNull(NotesRequired_1.ToString(), true)) : "") +
		(DeleteNotesAfterValidation_1.HasValue ? (", @DeleteNotesAfterValidation_1 = " + MyCode.Utils.valNull(DeleteNotesAfterValidation_1.ToString(), true)) : "") +
		(ObjectsFK_1.HasValue ? (", @ObjectsFK_1 = " + MyCode.Utils.valNull(ObjectsFK_1.ToString(), true)) : "") +
		(ObjectsFK_2.HasValue ? (", @ObjectsFK_2 = " + MyCode.Utils.valNull(ObjectsFK_2.ToString(), true)) : "") +
		(ColName_1 == null ? "" : ", @ColName_1 = " + MyCode.Utils.valNull(ColName_1, false)) +
		(ChatBotClientFK_1.HasValue ? (", @ChatBotClientFK_1 = " + MyCode.Utils.valNull(ChatBotClientFK_1.ToString(), true)) : "") +
		(ChatBotClientFK_2.HasValue ? (", @ChatBotClientFK_2 = " + MyCode.Utils.valNull(ChatBotClientFK_2.ToString(), true)) : "") +
		(ChatBotIntroFK_1.HasValue ? (", @ChatBotIntroFK_1 = " + MyCode.Utils.valNull(ChatBotIntroFK_1.ToString(), true)) : "") +
		(ChatBotIntroFK_2.HasValue ? (", @ChatBotIntroFK_2 = " + MyCode.Utils.valNull(ChatBotIntroFK_2.ToString(), true)) : "") +
		(SortOrder_1 == null ? "" : ", @SortOrder_1 = " + MyCode.Utils.valNull(SortOrder_1, false)) +
		(FailureMessage_1 == null ? "" : ", @FailureMessage_1 = " + MyCode.Utils.valNull(FailureMessage_1, false)) +
		(FailureStep_1.HasValue ? (", @FailureStep_1 = " + MyCode.Utils.valNull(FailureStep_1.ToString(), true)) : "") +
		(FailureStep_2.HasValue ? (", @FailureStep_2 = " + MyCode.Utils.valNull(FailureStep_2.ToString(), true)) : "")
		;
		}
    }
}
