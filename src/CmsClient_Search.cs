using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CmsClient_Search
    {
        private string sysDataSP = "spCmsClient_sys";
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "ClientName")]
        [MaxLength(250)]
        public string ClientName_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "ClientName")]
        public string ClientName_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get; set; }

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in CmsClient.cs
        public string Search()
        {
            return "exec dbo." + SysDataSP + " 'SEARCH', " + Utils.GetSessionValue(Models.Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Models.Sessions.SessionID, "0"))
             + (EntryID_1.HasValue ? ", " + Utils.valNull(EntryID_1.ToString(), true) : "")
             + (EntryID_2.HasValue ? ", " + Utils.valNull(EntryID_2.ToString(), true) : "")
             + (ClientName_1 != null ? ", " + Utils.valNull(ClientName_1, false) : "")
             + (CustomerFK_1.HasValue ? ", " + Utils.valNull(CustomerFK_1.ToString(), true) : "")
             + (CustomerFK_2.HasValue ? ", " + Utils.valNull(CustomerFK_2.ToString(), true) : "")
             ;
        }
        #endif

    }
}
