/*
 * Holds the filter values of a court filing fee search form and turns them into the text of one
 * SQL EXEC statement. Most filters come as a start/end pair, with the suffixes _1 and _2.
 * Validation attributes check that each end value is not below its start. Search then lists the
 * procedure name, the current user and session identifiers, and the filter values as positional
 * procedure arguments. The procedure name is kept in SysDataSP, which model binding is told to
 * skip.
 */
using System.Globalization;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourtFilingFee_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CourtFilingFK")]
        public Int32? CourtFilingFK_1 {get; set;}

        [DataType(DataType.Currency)]
        [Display(Name = "AmountDue")]
        public decimal? AmountDue_1 {get; set;}

        [Display(Name = "DueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DueDate_1 {get; set;}

        [Display(Name = "WebGUID")]
        [MaxLength(50)]
        public string WebGUID_1 {get; set;}

        [Display(Name = "IsFullyPaid")]
        public bool? IsFullyPaid_1 {get; set;}

        /// <summary>
        /// This is checked against the start field, so a start of 5 with an end of 3 fails
        /// validation with this message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_2 {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourtFilingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CourtFilingFK")]
        public Int32? CourtFilingFK_2 {get; set;}

        [Display(Name = "AmountDue")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "AmountDue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? AmountDue_2 {get; set;}

        [GenericCompare(CompareToPropertyName = "DueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DueDate_2 {get; set;}

        [Display(Name = "WebGUID")]
        [MaxLength(50)]
        public string WebGUID_2 {get; set;}

        [Display(Name = "IsFullyPaid")]
        public bool? IsFullyPaid_2 {get; set;}


        /// <summary>
        /// The setter is public but the getter is private, so outside code can point Search at
        /// another procedure, yet only Search can read the name back.
        /// </summary>
        public string SysDataSP { private get; set; } = "LegalCase_v5_1..spSysData 'CourtFilingFee'";

        public string Search()
        {
            // The arguments are positional, so their order here must match the procedure's
            // parameter list. Reordering these lines would silently swap filters.
            return "EXEC " + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) +
                ", " + Utils.valNull(EntryID_1.ToString(), true) +
                ", " + Utils.valNull(EntryID_2.ToString(), true) +
                ", " + Utils.valNull(CourtFilingFK_1.ToString(), true) +
                ", " + Utils.valNull(CourtFilingFK_2.ToString(), true) +
                ", " + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                ", " + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                ", " + Utils.valNull(Utils.ToDateString(DueDate_1)) +
                ", " + Utils.valNull(Utils.ToDateString(DueDate_2)) +
                ", " + Utils.valNull(WebGUID_1, false) +
                ", " + Utils.valNull(IsFullyPaid_1.ToString(), true);
        }
    }
}
