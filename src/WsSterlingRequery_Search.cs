using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #region Custom

    #region SearchClass

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSterlingRequery_Search
    {
        #region new properities

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsSterlingApiFK")]
        public int? WsSterlingApiFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "AppID")]
        public string AppID_1 { get; set; }
        [MaxLength(10)]
        [Display(Name = "ReferenceID")]
        public string ReferenceID_1 { get; set; }
        [Display(Name = "RequestType")]
        [MaxLength(10)]
        public string RequestType_1 { get; set; }
        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ResponseText")]
        public string ResponseText_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "WsSterlingApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsSterlingApiFK")]
        public int? WsSterlingApiFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "AppID")]
        public string AppID_2 { get; set; }
        [Display(Name = "ReferenceID")]
        [MaxLength(10)]
        public string ReferenceID_2 { get; set; }
        [Display(Name = "RequestType")]
        [MaxLength(10)]
        public string RequestType_2 { get; set; }
        [Display(Name = "ResponseCode")]
        [MaxLength(10)]
        public string ResponseCode_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ResponseText")]
        public string ResponseText_2 { get; set; }

        #endregion

        #region SearchFunction

        private string _SysDataSP = "[SearchWsSterlingRequery]";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in WsSterlingRequery.cs
        public string Search()
        {
            return SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                                  + (EntryID_1 != null ? ", " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null ? ", " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (WsSterlingApiFK_1 != null ? ", " + MyCode.Utils.valNull(WsSterlingApiFK_1.ToString(), true) : "") + (WsSterlingApiFK_2 != null ? ", " + MyCode.Utils.valNull(WsSterlingApiFK_2.ToString(), true) : "") + (CustomerBankAccountFK_1 != null ? ", " + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "") + (CustomerBankAccountFK_2 != null ? ", " + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "") + (AppID_1 != null ? ", " + MyCode.Utils.valNull(AppID_1, false) : "") + (ReferenceID_1 != null ? ", " + MyCode.Utils.valNull(ReferenceID_1, false) : "") + (RequestType_1 != null ? ", " + MyCode.Utils.valNull(RequestType_1, false) : "") + (ResponseCode_1 != null ? ", " + MyCode.Utils.valNull(ResponseCode_1, false) : "") + (ResponseText_1 != null ? ", " + MyCode.Utils.valNull(ResponseText_1, false) : "");
        }
        #endif

        #endregion

    }

    #endregion

    #endregion
}
