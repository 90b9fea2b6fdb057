using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class WsSynenexUploadNewVendorsHdr_Search {

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsNibssppApiFK")]
        public int? WsNibssppApiFK_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "HashValue")]
        public string HashValue_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ScheduleId")]
        public string ScheduleId_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "ClientId")]
        public string ClientId_1 { get; set; }

        [Display(Name = "Status")]
        [MaxLength(3)]
        public string Status_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "SenderName")]
        public string SenderName_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SenderId")]
        public string SenderId_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        public int? SenderFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsNibssppApiFK")]
        [GenericCompare(CompareToPropertyName = "WsNibssppApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsNibssppApiFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "HashValue")]
        public string HashValue_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ScheduleId")]
        public string ScheduleId_2 { get; set; }

        [Display(Name = "ClientId")]
        [MaxLength(250)]
        public string ClientId_2 { get; set; }

        [MaxLength(3)]
        [Display(Name = "Status")]
        public string Status_2 { get; set; }

        [Display(Name = "SenderName")]
        [MaxLength(150)]
        public string SenderName_2 { get; set; }

        [Display(Name = "SenderId")]
        [MaxLength(50)]
        public string SenderId_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SenderFK")]
        public int? SenderFK_2 { get; set; }
        #if REPEAT // built in WsSynenexUploadNewVendorsHdr_Search.cs
        public string SysDataSP { private get; set; } = "exec sp_WsSynenexUploadNewVendorsHdr_LIST ";
        #endif
        public string Search() {
            return SysDataSP
                + "100" + ","
                + "1" + ","
                + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + "1" + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ((EntryID_1.HasValue) ? ("," + Utils.valNull(EntryID_1.ToString(), true)) : "")
                + ((EntryID_2.HasValue) ? ("," + Utils.valNull(EntryID_2.ToString(), true)) : "")
                + ((WsNibssppApiFK_1.HasValue) ? ("," + Utils.valNull(WsNibssppApiFK_1.ToString(), true)) : "")
                + ((WsNibssppApiFK_2.HasValue) ? ("," + Utils.valNull(WsNibssppApiFK_2.ToString(), true)) : "")
                + ((HashValue_1 != null) ? ("," + Utils.valNull(HashValue_1, false)) : "")
                + ((ScheduleId_1 != null) ? ("," + Utils.valNull(ScheduleId_1, false)) : "")
                + ((ClientId_1 != null) ? ("," + Utils.valNull(ClientId_1, false)) : "")
                + ((Status_1 != null) ? ("," + Utils.valNull(Status_1, false)) : "")
                + ((SenderName_1 != null) ? ("," + Utils.valNull(SenderName_1, false)) : "")
                + ((SenderId_1 != null) ? ("," + Utils.valNull(SenderId_1, false)) : "")
                + ((SenderFK_1.HasValue) ? ("," + Utils.valNull(SenderFK_1.ToString(), true)) : "")
                + ((SenderFK_2.HasValue) ? ("," + Utils.valNull(SenderFK_2.ToString(), true)) : "");
        }
    }
}
