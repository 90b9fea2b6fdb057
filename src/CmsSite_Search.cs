using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CmsSite_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsClientFK")]
        public int? CmsClientFK_1 { get; set; }
        [Display(Name = "SiteName")]
        [MaxLength(250)]
        public string SiteName_1 { get; set; }
        [Display(Name = "RootUrl")]
        [MaxLength(250)]
        public string RootUrl_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsClientFK")]
        [GenericCompare(CompareToPropertyName = "CmsClientFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CmsClientFK_2 { get; set; }
        [Display(Name = "SiteName")]
        [MaxLength(250)]
        public string SiteName_2 { get; set; }
        [Display(Name = "RootUrl")]
        [MaxLength(250)]
        public string RootUrl_2 { get; set; }
        #if REPEAT // built in CmsSite.cs
        public string Search()
        {
            return Utils.SqlExec + TorveNiaSP + Utils.UserEntryIDParam + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Utils.SessionIDParam + MyCode.Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 != null ? Utils.EntryIDFromParam + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null ? Utils.EntryIDToParam + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (CmsClientFK_1 != null ? Utils.CmsClientFKFromParam + MyCode.Utils.valNull(CmsClientFK_1.ToString(), true) : "") + (CmsClientFK_2 != null ? Utils.CmsClientFKToParam + MyCode.Utils.valNull(CmsClientFK_2.ToString(), true) : "") + (SiteName_1 != null ? Utils.SiteNameParam + MyCode.Utils.valNull(SiteName_1) : "") + (RootUrl_1 != null ? Utils.RootUrlParam + MyCode.Utils.valNull(RootUrl_1) : "");
        }
        #endif
        public string TorveNiaSP { private get; set; } = Sessions.DefaultSysDataSP;
    }
}
