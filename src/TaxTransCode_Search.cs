using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    public partial class TaxTransCode_Search
    {
        #if REPEAT // built in TaxTransCode.cs
        string _SysDataSP = "[splDatasetTaxTransCodes]";
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PayerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayerFK_1 { get; set; }

        [Display(Name = "PayeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayeeFK_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "TaxCode")]
        public string TaxCode_1 { get; set; }

        
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "PayerFK")]
        [GenericCompare(CompareToPropertyName = "PayerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayerFK_2 { get; set; }

        [Display(Name = "PayeeFK")]
        [GenericCompare(CompareToPropertyName = "PayeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayeeFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "TaxCode")]
        public string TaxCode_2 { get; set; }
        #if REPEAT // built in TaxTransCode.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            {
                return $"exec {SysDataSP} '<search>" +
                $"<UserID>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}</UserID>" +
                $"<UserKey>{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}</UserKey>" +
                $"{(EntryID_1.HasValue ? $"<EntryID>{ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}</EntryID>" : "")}" +
                $"{(EntryID_2.HasValue ? $"<EntryID2>{ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}</EntryID2>" : "")}" +
                $"{(PayerFK_1.HasValue ? $"<PayerFK>{ErpWeb.Services.MyCode.Utils.valNull(PayerFK_1.ToString(), true)}</PayerFK>" : "")}" +
                $"{(PayerFK_2.HasValue ? $"<PayerFK2>{ErpWeb.Services.MyCode.Utils.valNull(PayerFK_2.ToString(), true)}</PayerFK2>" : "")}" +
                $"{(PayeeFK_1.HasValue ? $"<PayeeFK>{ErpWeb.Services.MyCode.Utils.valNull(PayeeFK_1.ToString(), true)}</PayeeFK>" : "")}" +
                $"{(PayeeFK_2.HasValue ? $"<PayeeFK2>{ErpWeb.Services.MyCode.Utils.valNull(PayeeFK_2.ToString(), true)}</PayeeFK2>" : "")}" +
                $"{(TaxCode_1 != null ? $"<TaxCode>{ErpWeb.Services.MyCode.Utils.valNull(TaxCode_1,false)}</TaxCode>" : "")}" +
                $"</search>'";
            }
        }
    }
}
