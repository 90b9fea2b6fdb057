using System;
using System.Web;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
    public partial class ChatNotes_Search 
    {

		#region Hide properties in package browser

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _ChatFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateNoted_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _NotedBy_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _ChatFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateNoted_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _NotedBy_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_2;

		string _SysDataSP = "usp_ChatNotes_Search";

	#endregion

        public ChatNotes_Search()
        {

        }

        #region Text Box Attributes

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ChatFK")]
        public int? ChatFK_1 { get => _ChatFK_1; set => _ChatFK_1 = value; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateNoted")]
        public DateTime? DateNoted_1 { get => _DateNoted_1; set => _DateNoted_1 = value; }

        [Display(Name = "NotedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NotedBy_1 { get => _NotedBy_1; set => _NotedBy_1 = value; }

        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_1 { get => _Notes_1; set => _Notes_1 = value; }


        #endregion


        #region Search Criterias

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ChatFK")]
        [GenericCompare(CompareToPropertyName = "ChatFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ChatFK_2 { get => _ChatFK_2; set => _ChatFK_2 = value; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateNoted")]
        [GenericCompare(CompareToPropertyName = "DateNoted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateNoted_2 { get => _DateNoted_2; set => _DateNoted_2 = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NotedBy")]
        [GenericCompare(CompareToPropertyName = "NotedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NotedBy_2 { get => _NotedBy_2; set => _NotedBy_2 = value; }

        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_2 { get => _Notes_2; set => _Notes_2 = value; }


        #endregion


        #if REPEAT // built in ChatNotes_Search.cs
        public string SysDataSP { private get => _SysDataSP;  set => _SysDataSP = value; }
        #endif

        public string Search() {
            string select_clause = "exec [" + (SysDataSP ?? "").Replace("]", "]]") + "] " + "@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"));
			string utilParam = EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true);
			utilParam += EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true);
			utilParam += ChatFK_1 == null ? "" : ",@ChatFK_1=" + MyCode.Utils.valNull(ChatFK_1.ToString(), true);
			utilParam += ChatFK_2 == null ? "" : ",@ChatFK_2=" + MyCode.Utils.valNull(ChatFK_2.ToString(), true);
			utilParam += DateNoted_1 == null ? "" : ",@DateNoted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateNoted_1));
			utilParam += DateNoted_2 == null ? "" : ",@DateNoted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateNoted_2));
			utilParam += NotedBy_1 == null ? "" : ",@NotedBy_1=" + MyCode.Utils.valNull(NotedBy_1.ToString(), true);
			utilParam += NotedBy_2 == null ? "" : ",@NotedBy_2=" + MyCode.Utils.valNull(NotedBy_2.ToString(), true);

            return select_clause + utilParam ;
        }
    }
}
