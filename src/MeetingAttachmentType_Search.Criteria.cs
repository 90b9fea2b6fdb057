using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MeetingAttachmentType_Search
    {


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [MaxLength(150)]
        [Display(Name = "MeetingAttachmentTypeName")]
        public string MeetingAttachmentTypeName_1 { get; set; }


        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }


        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }


        [MaxLength(150)]
        [Display(Name = "MeetingAttachmentTypeName")]
        public string MeetingAttachmentTypeName_2 { get; set; }


        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }


        public string SysDataSP { private get; set; } = "pSys_MeetingAttachmentType_Search";


        #if REPEAT // built in MeetingAttachmentType_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + "" + (!EntryID_1.HasValue ? "" : ",@EntryID_1="+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)+"") + (!EntryID_2.HasValue ? "" : ",@EntryID_2="+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)+"") + (MeetingAttachmentTypeName_1 == null  ? "" : ",@MeetingAttachmentTypeName_1=N" + ErpWeb.Services.MyCode.Utils.valNull(MeetingAttachmentTypeName_1, false)+"") + (!IsRequired_1.HasValue ? "" : ",@IsRequired_1="+ ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)+"");
        }
        #endif
    }
}
