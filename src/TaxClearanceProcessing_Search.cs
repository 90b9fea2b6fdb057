/*
 * Builds the SQL text for a search over tax clearance processing entries. Each filter field comes
 * in a _1 and _2 pair that bounds a range, and validation attributes check each pair. Search turns
 * the filled fields into a SELECT from a table-valued source whose name is in SysDataSP. It passes
 * the current user and session values first, then one argument per filter, with NULL for any field
 * left empty. The method only returns the query string; running it is left to the caller.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding leaves SysDataSP alone, so request data can never set the name placed after
    /// FROM; only code that assigns the property can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxClearanceProcessing_Search
    {
      
        /// <summary>
        /// Lower bound of the EntryID range; the digits-only pattern means a sign or a minus fails
        /// validation, and leaving it null sends NULL for this position.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        #region Declarations
        public int? EntryID_1 { get; set; }
        #endregion Declarations
        [Display(Name = "TaxClearanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        #region Declarations
        public int? TaxClearanceFK_1 { get; set; }
        #endregion Declarations
        [Display(Name = "TaxClearanceProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        #region Declarations
        public int? TaxClearanceProcessingActionFK_1 { get; set; }
        #endregion Declarations
        /// <summary>
        /// Lower bound of the ActionBy range, under the same digits-only rule as the other numeric
        /// filters.
        /// </summary>
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        #region Declarations
        public int? ActionBy_1 { get; set; }
        #endregion Declarations
        /// <summary>
        /// Start of the DateStarted range, shown and edited as two-digit day, abbreviated month and
        /// four-digit year.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        #region Declarations
        public DateTime? DateStarted_1 { get; set; }
        #endregion Declarations
        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        #region Declarations
        public DateTime? DateCompleted_1 { get; set; }
        #endregion Declarations
        /// <summary>
        /// Notes_1 is capped at 150 characters and is the only free-text value that Search writes
        /// into the query.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        #region Declarations
        public string Notes_1 { get; set; }
        #endregion Declarations
        /// <summary>
        /// Upper bound of the EntryID range; GenericCompare rejects it when it is below EntryID_1,
        /// so 3 then 10 passes while 10 then 3 fails.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        #region Declarations
        public int? EntryID_2 { get; set; }
        #endregion Declarations
        [Display(Name = "TaxClearanceFK")]
        [GenericCompare(CompareToPropertyName = "TaxClearanceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        #region Declarations
        public int? TaxClearanceFK_2 { get; set; }
        #endregion Declarations
        /// <summary>
        /// Every _2 numeric bound carries the same greater-or-equal check against its _1 partner.
        /// </summary>
        [Display(Name = "TaxClearanceProcessingActionFK")]
        [GenericCompare(CompareToPropertyName = "TaxClearanceProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        #region Declarations
        public int? TaxClearanceProcessingActionFK_2 { get; set; }
        #endregion Declarations
        [Display(Name = "ActionBy")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        #region Declarations
        public int? ActionBy_2 { get; set; }
        #endregion Declarations
        /// <summary>
        /// End of the DateStarted range; it must not fall before DateStarted_1.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        #region Declarations
        public DateTime? DateStarted_2 { get; set; }
        #endregion Declarations
        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        #region Declarations
        public DateTime? DateCompleted_2 { get; set; }
        #endregion Declarations
        /// <summary>
        /// Notes_2 has the same 150-character cap as Notes_1, and because it is text no ordering
        /// check is tied to it.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        #region Declarations
        public string Notes_2 { get; set; }
        #endregion Declarations
		#region Declarations

		/// <summary>
		/// Default function name used in the FROM clause when nothing assigns SysDataSP.
		/// </summary>
		private string _SysDataSP = "SYS_DataSP";
        /// <summary>
        /// Outside code may replace the name, but the getter is private, so only Search reads it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #endregion Declarations
        /// <summary>
        /// Returns SQL text without running it; the result depends only on the current property
        /// values and the two session values.
        /// </summary>
        public string Search()
        {
            #region Search Query
            
                string Sq;

                // Arguments are placed by position: user entry ID and session ID in quotes, then
                // each field's _1 and _2 in turn, Notes_1 last, 15 in all. If only EntryID_1 is 5,
                // the text becomes SYS_DataSP('user','session', followed by the valNull form of
                // "5" and twelve NULLs, then a closing parenthesis. Adding or moving a term shifts
                // every argument after it. Numbers go through valNull with true and Notes_1 with
                // false; dates pass through ToDateString first.
                Sq = "SELECT * FROM " + SysDataSP + "('" +
                    Utils.GetSessionValue(Sessions.UserEntryID) + "','" +  //Session["UserEntryID"]
                    Utils.GetSessionValue(Sessions.SessionID) + "'" +  //Session["SessionID"]
                    ((EntryID_1 != null)? ", " + Utils.valNull(EntryID_1.ToString(), true): ", NULL") +  //EntryID_1
                    ((EntryID_2 != null)? ", " + Utils.valNull(EntryID_2.ToString(), true): ", NULL") +  //EntryID_2
                    ((TaxClearanceFK_1 != null)? ", " + Utils.valNull(TaxClearanceFK_1.ToString(), true): ", NULL") +  //TaxClearanceFK_1
                    ((TaxClearanceFK_2 != null)? ", " + Utils.valNull(TaxClearanceFK_2.ToString(), true): ", NULL") +  //TaxClearanceFK_2
                    ((TaxClearanceProcessingActionFK_1 != null)? ", " + Utils.valNull(TaxClearanceProcessingActionFK_1.ToString(), true): ", NULL") +  //TaxClearanceProcessingActionFK_1
                    ((TaxClearanceProcessingActionFK_2 != null)? ", " + Utils.valNull(TaxClearanceProcessingActionFK_2.ToString(), true): ", NULL") +  //TaxClearanceProcessingActionFK_2
                    ((ActionBy_1 != null)? ", " + Utils.valNull(ActionBy_1.ToString(), true): ", NULL") +  //ActionBy_1
                    ((ActionBy_2 != null)? ", " + Utils.valNull(ActionBy_2.ToString(), true): ", NULL") +  //ActionBy_2
                    ((DateStarted_1 != null)? ", " + Utils.valNull(Utils.ToDateString(DateStarted_1)): ", NULL") +  //DateStarted_1
                    ((DateStarted_2 != null)? ", " + Utils.valNull(Utils.ToDateString(DateStarted_2)): ", NULL") +  //DateStarted_2
                    ((DateCompleted_1 != null)? ", " + Utils.valNull(Utils.ToDateString(DateCompleted_1)): ", NULL") +  //DateCompleted_1
                    ((DateCompleted_2 != null)? ", " + Utils.valNull(Utils.ToDateString(DateCompleted_2)): ", NULL") +  //DateCompleted_2
                    ((Notes_1 != null)? ", " + Utils.valNull(Notes_1, false): ", NULL") + ")"; //Notes_1

            #endregion Search Query

            // Returned to the caller as it stands, with a NULL in place of each empty field.
            return Sq;
        }


    }
}
