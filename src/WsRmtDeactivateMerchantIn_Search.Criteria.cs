/*
 * Keeps a lower (_1) and upper (_2) bound per column under data-annotation rules and builds a
 * search command string from the bounds that are set. Search concatenates the results of A.OTWB.B
 * calls, SysDataSP and the session user and session values. It then adds one fragment per set
 * criterion in a fixed order and returns the string for the caller to run. SysDataSP is excluded
 * from binding and can only be read inside the class.
 */
using System;

namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
    using static Common;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtDeactivateMerchantIn_Search
    {
        #region Usual Properties
        /// <summary>
        /// The digits-only pattern is checked on the value's text form, so 7 passes and -7 fails.
        /// Every int bound here uses it.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? EntryID_1 { get; set; }
        [Display(Name = "WsRmtDeactivateMerchantHdrFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? WsRmtDeactivateMerchantHdrFK_1 { get; set; }
        [Display(Name = "merchantId"), MaxLength(500)] public string merchantId_1 { get; set; }
        /// <summary>
        /// Shown as day, abbreviated month and four-digit year, and in edit mode too.
        /// </summary>
        [DataType(DataType.Date), Display(Name = "DatePosted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]public DateTime? DatePosted_1 { get; set; }
        [Display(Name = "TransactionId"), MaxLength(50)] public string TransactionId_1 { get; set; }
		[Display(Name = "MerchantFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? MerchantFK_1 { get; set; }
		/// <summary>
		/// Declared GreaterThanOrEqual against EntryID_1, so an end of 3 with a start of 8 is
		/// reported. The header key, date and MerchantFK upper bounds carry the same rule against
		/// their _1 partners.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)] public int? EntryID_2 { get; set; }
		[Display(Name = "WsRmtDeactivateMerchantHdrFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
		, GenericCompare(CompareToPropertyName = "WsRmtDeactivateMerchantHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)] public int? WsRmtDeactivateMerchantHdrFK_2 { get; set; }
		/// <summary>
		/// Text upper bounds keep the length caps of their _1 partners but have no comparison rule.
		/// </summary>
		[Display(Name = "merchantId"), MaxLength(500)] public string merchantId_2 { get; set; }
		[DataType(DataType.Date), Display(Name = "DatePosted"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)
		, GenericCompare(CompareToPropertyName = "DatePosted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)] public DateTime? DatePosted_2 { get; set; }
		[Display(Name = "TransactionId"), MaxLength(50)] public string TransactionId_2 { get; set; }
		[Display(Name = "MerchantFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "MerchantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)] public int? MerchantFK_2 { get; set; }
        #endregion

        #region Custom Scripting

        #region Search Action
        /// <summary>
        /// The default comes from an A.OTWB.B call. Server code may replace it before Search, since
        /// binding cannot.
        /// </summary>
        public string SysDataSP { private get; set; } = A.OTWB.B(992157);
        public string Search()
        {
            // Both session lookups use the result of A.OTWB.B(1525) as their fallback. Each
            // criterion is tested for null and left out when unset. Ints go to valNull with true,
            // and dates go through ToDateString and then valNull. merchantId_1 and TransactionId_1
            // are passed with false, and they are the only text bounds appended. With nothing set,
            // the result holds only the leading fragments and the user and session values.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + (EntryID_1 == null ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) 
                + (EntryID_2 == null ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) 
                + (WsRmtDeactivateMerchantHdrFK_1 == null ? "" : A.OTWB.B(992220) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtDeactivateMerchantHdrFK_1.ToString(), true)) 
                + (WsRmtDeactivateMerchantHdrFK_2 == null ? "" : A.OTWB.B(992293) + ErpWeb.Services.MyCode.Utils.valNull(WsRmtDeactivateMerchantHdrFK_2.ToString(), true)) 
                + (merchantId_1 == null ? "" : A.OTWB.B(982099) + ErpWeb.Services.MyCode.Utils.valNull(merchantId_1, false)) 
                + (DatePosted_1 == null ? "" : A.OTWB.B(591996) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DatePosted_1))) 
                + (DatePosted_2 == null ? "" : A.OTWB.B(592033) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DatePosted_2))) 
                + (TransactionId_1 == null ? "" : A.OTWB.B(980315) + ErpWeb.Services.MyCode.Utils.valNull(TransactionId_1, false)) 
                + (MerchantFK_1 == null ? "" : A.OTWB.B(982216) + ErpWeb.Services.MyCode.Utils.valNull(MerchantFK_1.ToString(), true)) 
                + (MerchantFK_2 == null ? "" : A.OTWB.B(982253) + ErpWeb.Services.MyCode.Utils.valNull(MerchantFK_2.ToString(), true));
        }
        #endregion

        #endregion
    }
}
