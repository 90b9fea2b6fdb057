using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Web;


using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BilledPropertyClass_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BilledPropertyClassName")]
        public string BilledPropertyClassName_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.0000}")]
        [Display(Name = "PropertyClassRate")]
        public decimal? PropertyClassRate_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BilledPropertyClassName")]
        public string BilledPropertyClassName_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "PropertyClassRate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.0000}")]
        [Display(Name = "PropertyClassRate")]
        public decimal? PropertyClassRate_2 { get; set; }

        private string _SysDataSP = "[dbo].[tbBilledPropertyClass_SysData]";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in BilledPropertyClass-BilledPropertyCustomer_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue ? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (BilledPropertyClassName_1 == null ? "" : ", @BilledPropertyClassName_1=" + MyCode.Utils.valNull(BilledPropertyClassName_1, false)) + (!PropertyClassRate_1.HasValue ? "" : ", @PropertyClassRate_1=" + MyCode.Utils.valNull(PropertyClassRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!PropertyClassRate_2.HasValue ? "" : ", @PropertyClassRate_2=" + MyCode.Utils.valNull(PropertyClassRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif
    }
}
