using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class Paypoint_Search
    {
        #if REPEAT // built in Paypoint.cs
        private System.Int32? _EntryID_1;
        private string _PaypointName_1; private string _Location_1; private string _Notes_1;
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        [MaxLength(150)]
        [Display(Name = "PaypointName")]
        public string PaypointName_1 { get => _PaypointName_1; set => _PaypointName_1 = value; }

        [MaxLength(150)]
        [Display(Name = "Location")]
        public string Location_1 { get => _Location_1; set => _Location_1 = value; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get => _Notes_1; set => _Notes_1 = value; }


        #if REPEAT // built in Paypoint.cs
        private System.Int32? _EntryID_2;
        private string _PaypointName_2; private string _Location_2; private string _Notes_2;
        #endif
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage =
            "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        [MaxLength(150)]
        [Display(Name = "PaypointName")]
        public string PaypointName_2 { get => _PaypointName_2; set => _PaypointName_2 = value; }

        [MaxLength(150)]
        [Display(Name = "Location")]
        public string Location_2 { get => _Location_2; set => _Location_2 = value; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get => _Notes_2; set => _Notes_2 = value; }


        private string _SysDataSP = "[spPaypointSelectAll]";
        #if REPEAT // built in Paypoint.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in Paypoint.cs
        public string Search()
        {
            return "exec " +
                SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                (EntryID_1 == null ? "" : " and tbPaypoint.EntryID>=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " and tbPaypoint.EntryID<=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (PaypointName_1 == null ? "" : " and tbPaypoint.PaypointName >=" + ErpWeb.Services.MyCode.Utils.valNull(PaypointName_1, false)) +
                (Location_1 == null ? "" : " and tbPaypoint.Location >=" + ErpWeb.Services.MyCode.Utils.valNull(Location_1, false)) +
                (Notes_1 == null ? "" : " and tbPaypoint.Notes >=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false));
        }
        #endif
    }
}
