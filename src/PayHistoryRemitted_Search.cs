/*
 * Holds the optional criteria for a search over remitted pay history and turns them into one
 * stored procedure call string. Each criterion is a pair: the _1 property is the lower bound and
 * the _2 property the upper bound, and each _2 property carries a GenericCompare attribute set
 * against its _1 partner. Search reads the current session's user and session values, then appends
 * one named parameter per non-null property. An empty form therefore produces a call with only the
 * session parameters. SysDataSP names the procedure and can be replaced before Search is called.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form field with that name does not set which
    /// procedure Search executes; only code can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PayHistoryRemitted_Search
    {
        #region Class Properties

        /// <summary>
        /// Start of the EntryID range. The digits-only pattern is matched against the value's text,
        /// so a negative number such as -3 fails validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PayHistoryUnremittedFK")]
        public int? PayHistoryUnremittedFK_1 { get; set; }

        /// <summary>
        /// Amount bounds display with two decimals, in edit mode as well, so 12.5 shows as 12.50.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "AmountRemitted")]
        public decimal? AmountRemitted_1 { get; set; }

        /// <summary>
        /// Date bounds display as day, abbreviated month name and four-digit year, in edit mode as
        /// well.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateRemitted")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? DateRemitted_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "RemittedProcessFK")]
        public int? RemittedProcessFK_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare is set to GreaterThanOrEqual against EntryID_1,
        /// so a start of 10 with an end of 5 is meant to report the message given. Every other _2
        /// property below has the same setting against its own _1 partner.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "PayHistoryUnremittedFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PayHistoryUnremittedFK")]
        public int? PayHistoryUnremittedFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "AmountRemitted")]
        [GenericCompare(CompareToPropertyName = "AmountRemitted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AmountRemitted_2 { get; set; }

        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateRemitted")]
        [GenericCompare(CompareToPropertyName = "DateRemitted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? DateRemitted_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "RemittedProcessFK")]
        [GenericCompare(CompareToPropertyName = "RemittedProcessFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RemittedProcessFK_2 { get; set; }

        /// <summary>
        /// Default procedure name for Search. The public setter replaces it for this instance only,
        /// and the private getter leaves it readable only inside this class.
        /// </summary>
        private string _sysDataSP = "tbPayHistoryRemitted_X_DataBrowse";

        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #endregion Class Properties

        #region Search

        public string Search()
        {
            // GetSessionValue gets "null" as its fallback for both session keys. Amounts are
            // formatted with the invariant culture, so the decimal separator is a period whatever
            // the server culture; 1234.5 stays 1234.5. Dates go through ToDateString instead.
            return "exec " + SysDataSP +
            " @Custom_EntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "null") +
            "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "null") +
            (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (PayHistoryUnremittedFK_1 == null ? "" : ", @PayHistoryUnremittedFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PayHistoryUnremittedFK_1.ToString(), true)) +
            (PayHistoryUnremittedFK_2 == null ? "" : ", @PayHistoryUnremittedFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PayHistoryUnremittedFK_2.ToString(), true)) +
            (AmountRemitted_1 == null ? "" : ", @AmountRemitted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AmountRemitted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (AmountRemitted_2 == null ? "" : ", @AmountRemitted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AmountRemitted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (DateRemitted_1 == null ? "" : ", @DateRemitted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRemitted_1))) +
            (DateRemitted_2 == null ? "" : ", @DateRemitted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRemitted_2))) +
            (RemittedProcessFK_1 == null ? "" : ", @RemittedProcessFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RemittedProcessFK_1.ToString(), true)) +
            (RemittedProcessFK_2 == null ? "" : ", @RemittedProcessFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(RemittedProcessFK_2.ToString(), true)) +
            "";
        }

        #endregion Search
    }
}
