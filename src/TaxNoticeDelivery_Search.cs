using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search filters for tax notice deliveries, each given as a start and end pair.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxNoticeDelivery_Search
    {
        /// <summary>
        /// The pattern checks the number's text form, so a negative value such as -5 fails while an
        /// empty field passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// The end of each range must be greater than or equal to its start, for example 10 to 10
        /// passes and 10 to 9 fails.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxNoticeFK")]
        public int? TaxNoticeFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxNoticeFK")]
        [GenericCompare(CompareToPropertyName = "TaxNoticeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TaxNoticeFK_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateDelivered")]
        public DateTime? DateDelivered_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "DateDelivered_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateDelivered")]
        [DataType(DataType.Date)]
        public DateTime? DateDelivered_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DeliveredBy")]
        public int? DeliveredBy_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DeliveredBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DeliveredBy")]
        public int? DeliveredBy_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReceivedBy")]
        public int? ReceivedBy_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "ReceivedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReceivedBy")]
        public int? ReceivedBy_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_2 { get; set; }
        #if REPEAT // built in TaxNoticeDelivery.cs
        string _SysDataSP = "TaxNoticeDelivery_SelectView";
        #endif
        /// <summary>
        /// Callers may point the search at another procedure, but the name is checked only when
        /// Search runs.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Only letters, digits and _ @ # $ pass, with at most three dots, so names in brackets or
        /// containing spaces, quotes or semicolons are rejected before they reach the SQL text.
        /// </summary>
        private static readonly Regex ProcedureNamePattern = new Regex(@"^[A-Za-z_#][A-Za-z0-9_@#$]*(\.[A-Za-z_][A-Za-z0-9_@#$]*){0,3}$");
        private static string ProcedureName(string name)
        {
            // A null or non-matching name throws instead of producing a statement.
            if (name == null || !ProcedureNamePattern.IsMatch(name))
                throw new InvalidOperationException("Invalid stored procedure name.");
            return name;
        }
        /// <summary>
        /// Builds one exec statement as text. A filter is added only when it has a value, so an
        /// unset filter is left out and the procedure's own default applies.
        /// </summary>
        public string Search()
        {
            // The session parameters always come first, which lets every later filter begin with "
            // ,". A missing session value is written as the literal null.
            return "exec "
                + ProcedureName(SysDataSP)
                + " @LoggedInEntryFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + " ,@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + ((EntryID_1.HasValue) ? " ,@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + ((EntryID_2.HasValue) ? " ,@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + ((TaxNoticeFK_1.HasValue) ? " ,@TaxNoticeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TaxNoticeFK_1.ToString(), true) : "")
                + ((TaxNoticeFK_2.HasValue) ? " ,@TaxNoticeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TaxNoticeFK_2.ToString(), true) : "")
                + ((DateDelivered_1.HasValue) ? " ,@DateDelivered_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateDelivered_1)) : "")
                + ((DateDelivered_2.HasValue) ? " ,@DateDelivered_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateDelivered_2)) : "")
                + ((DeliveredBy_1.HasValue) ? " ,@DeliveredBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(DeliveredBy_1.ToString(), true) : "")
                + ((DeliveredBy_2.HasValue) ? " ,@DeliveredBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(DeliveredBy_2.ToString(), true) : "")
                + ((ReceivedBy_1.HasValue) ? " ,@ReceivedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(ReceivedBy_1.ToString(), true) : "")
                + ((ReceivedBy_2.HasValue) ? " ,@ReceivedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(ReceivedBy_2.ToString(), true) : "")
                ;
        }
    }
}
