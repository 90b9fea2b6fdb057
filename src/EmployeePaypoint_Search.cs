using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class EmployeePaypoint_Search
    {
        #if REPEAT // built in EmployeePaypoint.cs
        private System.Int32? _EntryID_1;
        private System.Int32? _EmployeeFK_1;
        private System.Int32? _PaypointFK_1;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public System.Int32? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public System.Int32? EmployeeFK_1 { get => _EmployeeFK_1; set => _EmployeeFK_1 = value; }

        [Display(Name = "PaypointFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? PaypointFK_1 { get => _PaypointFK_1; set => _PaypointFK_1 = value; }


        #if REPEAT // built in EmployeePaypoint.cs
        private System.Int32? _EntryID_2;
        private System.Int32? _EmployeeFK_2;
        private System.Int32? _PaypointFK_2;
        #endif
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage =
            "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public System.Int32? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage =
            "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Int32? EmployeeFK_2 { get => _EmployeeFK_2; set => _EmployeeFK_2 = value; }

        [GenericCompare(CompareToPropertyName = "PaypointFK_1", ErrorMessage =
            "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaypointFK")]
        public System.Int32? PaypointFK_2 { get => _PaypointFK_2; set => _PaypointFK_2 = value; }


        private string _SysDataSP = "[spEmployeePaypointSelectAll]";
        #if REPEAT // built in EmployeePaypoint.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in EmployeePaypoint.cs
        public string Search()
        {
            return "exec " +
                SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", '" + (
                (EntryID_1 == null ? "" : " and tbEmployeePaypoint.EntryID>=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " and tbEmployeePaypoint.EntryID<=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (EmployeeFK_1 == null ? "" : " and tbEmployeePaypoint.EmployeeFK>=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)) +
                (EmployeeFK_2 == null ? "" : " and tbEmployeePaypoint.EmployeeFK<=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)) +
                (PaypointFK_1 == null ? "" : " and tbEmployeePaypoint.PaypointFK>=" + ErpWeb.Services.MyCode.Utils.valNull(PaypointFK_1.ToString(), true)) +
                (PaypointFK_2 == null ? "" : " and tbEmployeePaypoint.PaypointFK<=" + ErpWeb.Services.MyCode.Utils.valNull(PaypointFK_2.ToString(), true))).Replace("'", "''") + "'";
        }
        #endif
    }
}
