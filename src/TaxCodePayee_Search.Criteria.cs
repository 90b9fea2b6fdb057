using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This is a range search. Each field has a start bound (_1) and an end bound (_2), and either
    /// may be left null.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxCodePayee_Search
    {
         [Display(Name="EntryID")]
         [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; }
         [Display(Name="TaxCodePayerFK")]
         [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        public int? TaxCodePayerFK_1 { get; set; }
         [Display(Name="PayeeFK")]
         [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        public int? PayeeFK_1 { get; set; }
         /// <summary>
         /// The end bound must be greater than or equal to the start bound. For example,
         /// EntryID_1=5 with EntryID_2=3 fails validation.
         /// </summary>
         [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         [Display(Name="EntryID")]
         [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        public int? EntryID_2 { get; set; }
         [GenericCompare(CompareToPropertyName = "TaxCodePayerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         [Display(Name="TaxCodePayerFK")]
         [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        public int? TaxCodePayerFK_2 { get; set; }
         [GenericCompare(CompareToPropertyName = "PayeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         [Display(Name="PayeeFK")]
         [RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        public int? PayeeFK_2 { get; set; }

        /// <summary>
        /// This is per instance, unlike the static one on TaxCodePayee, so one search can target
        /// another procedure without affecting other requests.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.bspTaxCodePayee_SysData";

        /// <summary>
        /// Null bounds are left out of the string entirely, so an open-ended range sends only the
        /// side that was set. For example, EntryID_1=10 alone adds just "&amp;EntryID_1=10" after
        /// the session keys.
        /// </summary>
        #if REPEAT // built in TaxCodePayee_Search.cs
        public string Search()
        {
            return "?SysDataSP=" + SysDataSP
                                        + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                                        + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")
                                        + (EntryID_1== null?"": ("&" + "EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true)))
                                        + (EntryID_2== null?"": ("&" + "EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true)))
                                        + (TaxCodePayerFK_1== null?"": ("&" + "TaxCodePayerFK_1=" + Utils.valNull(TaxCodePayerFK_1.ToString(),true)))
                                        + (TaxCodePayerFK_2== null?"": ("&" + "TaxCodePayerFK_2=" + Utils.valNull(TaxCodePayerFK_2.ToString(),true)))
                                        + (PayeeFK_1== null?"": ("&" + "PayeeFK_1=" + Utils.valNull(PayeeFK_1.ToString(),true)))
                                        + (PayeeFK_2== null?"": ("&" + "PayeeFK_2=" + Utils.valNull(PayeeFK_2.ToString(),true)));
        }
        #endif

    }
}
