using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///  Search fields
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public partial class TopupGloPrincipal_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PrincipalId")]
        [MaxLength(100)]
        public string PrincipalId_1 { get; set; }

        [Display(Name = "PrincipalType")]
        [MaxLength(100)]
        public string PrincipalType_1 { get; set; }

        [Display(Name = "PrinciplaUserId")]
        [MaxLength(100)]
        public string PrinciplaUserId_1 { get; set; }

        [Display(Name = "AccountType")]
        [MaxLength(100)]
        public string AccountType_1 { get; set; }

        [Display(Name = "TopupAccountId")]
        [MaxLength(100)]
        public string TopupAccountId_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PrincipalId")]
        [MaxLength(100)]
        public string PrincipalId_2 { get; set; }

        [Display(Name = "PrincipalType")]
        [MaxLength(100)]
        public string PrincipalType_2 { get; set; }

        [Display(Name = "PrinciplaUserId")]
        [MaxLength(100)]
        public string PrinciplaUserId_2 { get; set; }

        [Display(Name = "AccountType")]
        [MaxLength(100)]
        public string AccountType_2 { get; set; }

        [Display(Name = "TopupAccountId")]
        [MaxLength(100)]
        public string TopupAccountId_2 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get; set; }

        private string sysDataSP { get; set; } = "TopupGloPrincipalsSP";
        #if REPEAT // built in TopupGloPrincipal.cs
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endif


        #if REPEAT // built in TopupGloPrincipal.cs
        public string Search()
        {
            return "Exec " + SysDataSP
                    + " @qry=1, @pageNo=1, @pageSize=10000, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    +(EntryID_1 == null ? "" : ", @EntryID_1=" + EntryID_1.ToString().valNull(true))
                    +(EntryID_2 == null ? "" : ", @EntryID_2=" + EntryID_2.ToString().valNull(true))
                    +((PrincipalId_1 ?? null) == null ? "" : ", @PrincipalId_1=" + PrincipalId_1.valNull(false))
                    +((PrincipalType_1 ?? null) == null ? "" : ", @PrincipalType_1=" + PrincipalType_1.valNull(false))
                    +((PrinciplaUserId_1 ?? null) == null ? "" : ", @PrinciplaUserId_1=" + PrinciplaUserId_1.valNull(false))
                    +((AccountType_1 ?? null) == null ? "" : ", @AccountType_1=" + AccountType_1.valNull(false))
                    +((TopupAccountId_1 ?? null) == null ? "" : ", @TopupAccountId_1=" + TopupAccountId_1.valNull(false))
                    +(CustomerFK_1 == null ? "" : ", @CustomerFK_1=" + CustomerFK_1.ToString().valNull(true))
                    +(CustomerFK_2 == null ? "" : ", @CustomerFK_2=" + CustomerFK_2.ToString().valNull(true))
                    ;
        }
        #endif
    }
}
