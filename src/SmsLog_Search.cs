using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SmsLog_Search
    {
        // Start Number Range
        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "DestinationNumber")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? DestinationNumber_1 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "MsgCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MsgCount_1 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "SourceAdress")]
        [MaxLength(50)]
        public string SourceAdress_1 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "MsgContent")]
        [MaxLength(800)]
        public string MsgContent_1 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "SvcAccount")]
        [MaxLength(500)]
        public string SvcAccount_1 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "ResponseCode")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? ResponseCode_1 { get; set; }
        #endif

        // End Number Range
        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "DestinationNumber")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DestinationNumber_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DestinationNumber_2 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "MsgCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MsgCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? MsgCount_2 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "SourceAdress")]
        [MaxLength(50)]
        public string SourceAdress_2 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "MsgContent")]
        [MaxLength(800)]
        public string MsgContent_2 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "SvcAccount")]
        [MaxLength(500)]
        public string SvcAccount_2 { get; set; }
        #endif

        #if REPEAT // built in ServiceMenu-SmsLog.cs
        [Display(Name = "ResponseCode")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ResponseCode_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int16? ResponseCode_2 { get; set; }
        #endif

        private string _sysDataSP = "KMHR.sp_OA_SmsLog_Search";
        #if REPEAT // built in ServiceMenu-SmsLog.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        public string Search()
        {
            return SysDataSP
            + " @UserName=" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)
            + " ,@SessionID=" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)
            + (EntryID_1 == null ? "" : " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (DestinationNumber_1 == null ? "" : " ,@DestinationNumber_1=" + Utils.valNull(DestinationNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (DestinationNumber_2 == null ? "" : " ,@DestinationNumber_2=" + Utils.valNull(DestinationNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (MsgCount_1 == null ? "" : " ,@MsgCount_1=" + Utils.valNull(MsgCount_1.ToString(), true))
            + (MsgCount_2 == null ? "" : " ,@MsgCount_2=" + Utils.valNull(MsgCount_2.ToString(), true))
            + (SourceAdress_1 == null ? "" : " ,@SourceAdress_1=" + Utils.valNull(SourceAdress_1))
            + (MsgContent_1 == null ? "" : " ,@MsgContent_1=" + Utils.valNull(MsgContent_1))
            + (SvcAccount_1 == null ? "" : " ,@SvcAccount_1=" + Utils.valNull(SvcAccount_1))
            + (ResponseCode_1 == null ? "" : " ,@ResponseCode_1=" + Utils.valNull(ResponseCode_1.ToString(), true))
            + (ResponseCode_2 == null ? "" : " ,@ResponseCode_2=" + Utils.valNull(ResponseCode_2.ToString(), true))
            ;
        }
    }
}
