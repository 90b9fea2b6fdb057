/*
 * Holds the criteria of a search form for affidavit fee records and turns them into one SQL text
 * that runs a stored procedure. Each field comes as a start value (suffix _1) and an end value
 * (suffix _2). Validation attributes check both values before Search is called. Search puts the
 * current session's user entry ID and session ID first, then the criteria, into an EXEC statement
 * and returns it as a string without running it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;



#pragma warning disable CS1591
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding leaves SysDataSP alone, so values posted from a request can never change which
    /// stored procedure Search names.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AffidavitFee_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "AffidavitFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AffidavitFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DueDate_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "WebGUID")]
        public string WebGUID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// The _2 fields are the end values of the ranges started by the matching _1 fields;
        /// GenericCompare carries an error for an end value below its start value.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "AffidavitFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "AffidavitFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AffidavitFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DueDate_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "WebGUID")]
        public string WebGUID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Default procedure name; the getter is private, so only Search reads it, while outside
        /// code may still assign a different name.
        /// </summary>
        private string _SysDataSP = "dbo.MapAffidavitFee_Search";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public string Search()
        {
            // Arguments are positional, so their order must match the procedure's parameter list.
            // A null int? gives an empty string from ToString; Amount uses the invariant culture
            // so 12.5 is written with a dot in any locale.
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(EntryID_1.ToString(), true)}, {Utils.valNull(EntryID_2.ToString(), true)}, {Utils.valNull(AffidavitFK_1.ToString(), true)}, {Utils.valNull(AffidavitFK_2.ToString(), true)}, {Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}, {Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}, {Utils.valNull(DueDate_1.ToDateString())}, {Utils.valNull(DueDate_2.ToDateString())}, {Utils.valNull(WebGUID_1, false)}, {Utils.valNull(Notes_1, false)}";
        }
    }
}
