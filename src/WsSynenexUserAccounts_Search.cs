namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class WsSynenexUserAccounts_Search
    {
        public WsSynenexUserAccounts_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WsNibssppApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsNibssppApiFK_1 { get; set; }

        [MaxLength(100)]
        [Display(Name = "RequestID")]
        public string RequestID_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Username")]
        public string Username_1 { get; set; }

        [MaxLength(100)]
        [Display(Name = "HashedPassword")]
        public string HashedPassword_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsSynenexChannelCodeFK")]
        public int? WsSynenexChannelCodeFK_1 { get; set; }

        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ResponseDate")]
        [DataType(DataType.Date)]
        public DateTime? ResponseDate_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NumberOfRecords")]
        public int? NumberOfRecords_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WsNibssppApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsNibssppApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsNibssppApiFK_2 { get; set; }

        [MaxLength(100)]
        [Display(Name = "RequestID")]
        public string RequestID_2 { get; set; }

        [Display(Name = "Username")]
        [MaxLength(250)]
        public string Username_2 { get; set; }

        [Display(Name = "HashedPassword")]
        [MaxLength(100)]
        public string HashedPassword_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsSynenexChannelCodeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "WsSynenexChannelCodeFK")]
        public int? WsSynenexChannelCodeFK_2 { get; set; }

        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_2 { get; set; }

        [Display(Name = "ResponseDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ResponseDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ResponseDate_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NumberOfRecords_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "NumberOfRecords")]
        public int? NumberOfRecords_2 { get; set; }
        #if REPEAT // built in WsSynenexUserAccounts.cs
        public string SysDataSP { private get; set; } = "web.sp_Searcher_WsSynenexUserAccounts";
        #endif

        public string Search()
        {
            return "Exec " + this.SysDataSP
                + " @LoginUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))

                + (EntryID_1.HasValue ? ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
               + (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
               + (WsNibssppApiFK_1 == null ? "" : ",@WsNibssppApiFK_1=" + MyCode.Utils.valNull(WsNibssppApiFK_1.ToString(), true))
               + (WsNibssppApiFK_2 == null ? "" : ",@WsNibssppApiFK_2=" + MyCode.Utils.valNull(WsNibssppApiFK_2.ToString(), true))
            + (RequestID_1 == null ? "" : ",@RequestID_1=" + MyCode.Utils.valNull(this.RequestID_1))
            + (Username_1 == null ? "" : ",@Username_1=" + MyCode.Utils.valNull(this.Username_1))
            + (HashedPassword_1 == null ? "" : ",@HashedPassword_1=" + MyCode.Utils.valNull(this.HashedPassword_1))
               + (WsSynenexChannelCodeFK_1 == null ? "" : ",@WsSynenexChannelCodeFK_1=" + MyCode.Utils.valNull(WsSynenexChannelCodeFK_1.ToString(), true))
               + (WsSynenexChannelCodeFK_2 == null ? "" : ",@WsSynenexChannelCodeFK_2=" + MyCode.Utils.valNull(WsSynenexChannelCodeFK_2.ToString(), true))
            + (ResponseCode_1 == null ? "" : ",@ResponseCode_1=" + MyCode.Utils.valNull(this.ResponseCode_1))
               + (ResponseDate_1 == null ? "" : ",@ResponseDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ResponseDate_1)))
               + (ResponseDate_2 == null ? "" : ",@ResponseDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ResponseDate_2)))
               + (NumberOfRecords_1 == null ? "" : ",@NumberOfRecords_1=" + MyCode.Utils.valNull(NumberOfRecords_1.ToString(), true))
               + (NumberOfRecords_2 == null ? "" : ",@NumberOfRecords_2=" + MyCode.Utils.valNull(NumberOfRecords_2.ToString(), true))
                    ;
        }
    }
}
