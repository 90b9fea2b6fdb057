using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SqlChangeRequestDetails_Search
    {
        public SqlChangeRequestDetails_Search() { }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "SqlChangeRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SqlChangeRequestFK_1 { get; set; }

        [Display(Name = "SqlNotes")]
		[MaxLength(800)]
        public string SqlNotes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SqlCount")]
        public int? SqlCount_1 { get; set; }

        [Display(Name = "ChangeSql")]
		[MaxLength(4000)]
        public string ChangeSql_1 { get; set; }

        [Display(Name = "ArchiveSql")]
		[MaxLength(4000)]
        public string ArchiveSql_1 { get; set; }

        [Display(Name = "ExecutedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExecutedBy_1 { get; set; }

        [Display(Name = "ExecutionResult")]
		[MaxLength(4000)]
        public string ExecutionResult_1 { get; set; }

		[Display(Name = "EntryID")]
        [GenericCompare (CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

		[Display(Name = "SqlChangeRequestFK")]
        [GenericCompare (CompareToPropertyName = "SqlChangeRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SqlChangeRequestFK_2 { get; set; }

		[Display(Name = "SqlNotes")]
        [MaxLength(800)]
        public string SqlNotes_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SqlCount")]
        [GenericCompare (CompareToPropertyName = "SqlCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SqlCount_2 { get; set; }

		[Display(Name = "ChangeSql")]
        [MaxLength(4000)]
        public string ChangeSql_2 { get; set; }

		[Display(Name = "ArchiveSql")]
        [MaxLength(4000)]
        public string ArchiveSql_2 { get; set; }

        [Display(Name = "ExecutedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare (CompareToPropertyName = "ExecutedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExecutedBy_2 { get; set; }

		[Display(Name = "ExecutionResult")]
        [MaxLength(4000)]
        public string ExecutionResult_2 { get; set; }

        string _SysDataSP = "Apps2_SqlChangeRequestDetails_Search_Proc";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }


        #if REPEAT // built in SqlChangeRequestDetails.cs
        public string Search()
        {
            return SysDataSP + " @p0, @p1, @p16 = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
                   ", @p17 = " + Utils.GetSessionValue(Sessions.SessionID, "0") +
(!EntryID_1.HasValue ? "" : ", @p2 = " + Utils.valNull(EntryID_1.ToString(), true)) +
(!EntryID_2.HasValue ? "" : ", @p3 = " + Utils.valNull(EntryID_2.ToString(), true)) +
(!SqlChangeRequestFK_1.HasValue ? "" : ", @p4 = " + Utils.valNull(SqlChangeRequestFK_1.ToString(), true)) +
(!SqlChangeRequestFK_2.HasValue ? "" : ", @p5 = " + Utils.valNull(SqlChangeRequestFK_2.ToString(), true)) +
(SqlNotes_1 == null ? "" : ", @p6 = " + Utils.valNull(SqlNotes_1, false)) +
(!SqlCount_1.HasValue ? "" : ", @p7 = " + Utils.valNull(SqlCount_1.ToString(), true)) +
(!SqlCount_2.HasValue ? "" : ", @p8 = " + Utils.valNull(SqlCount_2.ToString(), true)) +
(!ExecutedBy_1.HasValue ? "" : ", @p12 = " + Utils.valNull(ExecutedBy_1.ToString(), true)) +
(!ExecutedBy_2.HasValue ? "" : ", @p13 = " + Utils.valNull(ExecutedBy_2.ToString(), true));

        }
        #endif
    }
}
