/*
 * Holds a physical-verification search form as pairs of optional start and end filters, and turns
 * the filled ones into the text of a T-SQL exec statement. MVC binds posted values onto the
 * properties, and data annotations check each value and check each end bound against its start.
 * Search then reads the properties to build the command text. The stored procedure name lives in a
 * private field that form binding is kept from setting, and Search only returns the text without
 * running it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Keeps MVC model binding from filling SysDataSP from request values, so the procedure name
    /// comes only from the field default or from code that sets the property directly.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PhysicalVerification_Search
    {
        /// <summary>
        /// Default procedure that Search calls; code can replace it through the SysDataSP setter.
        /// </summary>
        private string _systemDataSp = "spSearchPhysicalVerifications";
        /// <summary>
        /// Each property ending in _1 is the lower bound of a range, and its _2 twin is the upper
        /// bound; a null on either side leaves that side out of the statement Search builds.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "GoodsReceivedNotesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GoodsReceivedNotesFK_1 { get; set; }
        /// <summary>
        /// Renders the date as day, three-letter month and four-digit year, and because
        /// ApplyFormatInEditMode is true the same format is used inside edit fields.
        /// </summary>
        [Display(Name = "VerificationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? VerificationDate_1 { get; set; }
        [Display(Name = "ExpectedQuantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedQuantity_1 { get; set; }
        [Display(Name = "ActualQuantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActualQuantity_1 { get; set; }
        [Display(Name = "VerifiedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerifiedBy_1 { get; set; }
        [Display(Name = "ConfirmedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_1 { get; set; }
        [Display(Name = "PostingChartDifferenceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartDifferenceFK_1 { get; set; }
        /// <summary>
        /// MaxLength caps the note text at 150 characters during validation.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare looks up EntryID_1 by the name passed through nameof and requires this
        /// end value to be greater than or equal to it; nameof keeps that link compile-checked if
        /// the property is renamed. The same pattern repeats for every _2 property below except
        /// Notes_2.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "GoodsReceivedNotesFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(GoodsReceivedNotesFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GoodsReceivedNotesFK_2 { get; set; }
        [Display(Name = "VerificationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(VerificationDate_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? VerificationDate_2 { get; set; }
        [Display(Name = "ExpectedQuantity")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(ExpectedQuantity_1), ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedQuantity_2 { get; set; }
        [Display(Name = "ActualQuantity")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(ActualQuantity_1), ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActualQuantity_2 { get; set; }
        [Display(Name = "VerifiedBy")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(VerifiedBy_1), ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerifiedBy_2 { get; set; }
        [Display(Name = "ConfirmedBy")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(ConfirmedBy_1), ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_2 { get; set; }
        [Display(Name = "PostingChartDifferenceFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(PostingChartDifferenceFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartDifferenceFK_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// The getter is private, so outside code can set the procedure name, but only this class,
        /// through Search, reads it.
        /// </summary>
        public string SysDataSP { private get => _systemDataSp; set => _systemDataSp = value; }

        /// <summary>
        /// Returns the exec text only; nothing in this method touches the database.
        /// </summary>
        public string Search()
        {
            // The three leading arguments are positional and must come first, because T-SQL
            // rejects positional arguments placed after named ones. Each filter is then appended
            // as a named @parameter only when its property is non-null, so the procedure's own
            // defaults apply to every omitted one. Example: with the default procedure and only
            // EntryID_1 set to 5, the text is exec spSearchPhysicalVerifications 0, then the user
            // entry and session values, then , @EntryID_1 = followed by whatever Utils.valNull
            // returns for "5".
            string _sql = "exec " + SysDataSP + " " +
                "0, " + // Function
                Utils.GetSessionValue(Sessions.UserEntryID, DefaultValues.Int) + ", " + // UserEntry
                Utils.GetSessionValue(Sessions.SessionID, DefaultValues.Int) + // SessionID
                (this.EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
                (this.EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
                (this.GoodsReceivedNotesFK_1 == null ? "" : ", @GoodsReceivedNotesFK_1 = " + Utils.valNull(this.GoodsReceivedNotesFK_1.ToString(), true)) +
                (this.GoodsReceivedNotesFK_2 == null ? "" : ", @GoodsReceivedNotesFK_2 = " + Utils.valNull(this.GoodsReceivedNotesFK_2.ToString(), true)) +
                (this.VerificationDate_1 == null ? "" : ", @VerificationDate_1 = " + Utils.valNull(Utils.ToDateString(this.VerificationDate_1))) +
                (this.VerificationDate_2 == null ? "" : ", @VerificationDate_2 = " + Utils.valNull(Utils.ToDateString(this.VerificationDate_2))) +
                (this.ExpectedQuantity_1 == null ? "" : ", @ExpectedQuantity_1 = " + Utils.valNull(this.ExpectedQuantity_1.ToString(), true)) +
                (this.ExpectedQuantity_2 == null ? "" : ", @ExpectedQuantity_2 = " + Utils.valNull(this.ExpectedQuantity_2.ToString(), true)) +
                (this.ActualQuantity_1 == null ? "" : ", @ActualQuantity_1 = " + Utils.valNull(this.ActualQuantity_1.ToString(), true)) +
                (this.ActualQuantity_2 == null ? "" : ", @ActualQuantity_2 = " + Utils.valNull(this.ActualQuantity_2.ToString(), true)) +
                (this.VerifiedBy_1 == null ? "" : ", @VerifiedBy_1 = " + Utils.valNull(this.VerifiedBy_1.ToString(), true)) +
                (this.VerifiedBy_2 == null ? "" : ", @VerifiedBy_2 = " + Utils.valNull(this.VerifiedBy_2.ToString(), true)) +
                (this.ConfirmedBy_1 == null ? "" : ", @ConfirmedBy_1 = " + Utils.valNull(this.ConfirmedBy_1.ToString(), true)) +
                (this.ConfirmedBy_2 == null ? "" : ", @ConfirmedBy_2 = " + Utils.valNull(this.ConfirmedBy_2.ToString(), true)) +
                (this.PostingChartDifferenceFK_1 == null ? "" : ", @PostingChartDifferenceFK_1 = " + Utils.valNull(this.PostingChartDifferenceFK_1.ToString(), true)) +
                (this.PostingChartDifferenceFK_2 == null ? "" : ", @PostingChartDifferenceFK_2 = " + Utils.valNull(this.PostingChartDifferenceFK_2.ToString(), true)) +
                (this.Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(this.Notes_1, false));

            // With every filter null, the text still forms a complete call that carries just the
            // three positional arguments.
            return _sql;
        }
    }
}
