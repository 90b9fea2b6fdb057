using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class WsHeritageAccountStmt_Search
    {

        public WsHeritageAccountStmt_Search()
        {

        }

        #region "Fields"

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsHeritageAuthorizationTokenFK")]
        public int? WsHeritageAuthorizationTokenFK_1 { get; set; }
        [Display(Name = "BatchId")]
        [MaxLength(50)]
        public string BatchId_1 { get; set; }
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; }
        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_1 { get; set; }
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        public DateTime? EndDate_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "RequestDate")]
        public DateTime? RequestDate_1 { get; set; }
        [Display(Name = "ResponseCode")]
        [MaxLength(50)]
        public string ResponseCode_1 { get; set; }
        [Display(Name = "ResponseMsg")]
        [MaxLength(250)]
        public string ResponseMsg_1 { get; set; }
        [Display(Name = "ResponseDesc")]
        [MaxLength(250)]
        public string ResponseDesc_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsHeritageAuthorizationTokenFK")]
        [GenericCompare(CompareToPropertyName = "WsHeritageAuthorizationTokenFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsHeritageAuthorizationTokenFK_2 { get; set; }
        [Display(Name = "BatchId")]
        [MaxLength(50)]
        public string BatchId_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerBankAccountFK_2 { get; set; }
        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_2 { get; set; }
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "RequestDate")]
        [GenericCompare(CompareToPropertyName = "RequestDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        public DateTime? RequestDate_2 { get; set; }
        [Display(Name = "ResponseCode")]
        [MaxLength(50)]
        public string ResponseCode_2 { get; set; }
        [Display(Name = "ResponseMsg")]
        [MaxLength(250)]
        public string ResponseMsg_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ResponseDesc")]
        public string ResponseDesc_2 { get; set; }
        #endregion

        #if REPEAT // built in WsHeritageAccountStmt.cs
        public string SysDataSP { private get; set; } = "SYS_DATA_SP_NAME";
        #endif

        public string Search() { return ("EXEC " + SysDataSP) + " 0 ,"
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                    + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true)
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true)
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(WsHeritageAuthorizationTokenFK_1?.ToString(), true)
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(WsHeritageAuthorizationTokenFK_2?.ToString(), true)
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(BatchId_1, false)
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1?.ToString(), true)
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2?.ToString(), true)
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false)
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_1))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_2))
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1, false)
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(ResponseMsg_1, false)
                    + ", " + ErpWeb.Services.MyCode.Utils.valNull(ResponseDesc_1, false);
        }
    }
}
