/*
 * Holds the filter values for a search over occupation records and turns them into the text of a
 * stored-procedure call. Each searchable column has a start (_1) and an end (_2) property, and
 * their data annotations are checked after MVC model binding. Search reads only the filled
 * properties and writes them as named parameters after two positional session values. The
 * procedure it calls is held in SysDataSP, which the Bind attribute keeps out of model binding.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporateOccupation_Search
    {
        // ----------------------------------------------------------------------------------------
        // Model Does not have tbi_Register
        // ----------------------------------------------------------------------------------------
        #region Model Does not have tbi_Register
        #endregion

        // ----------------------------------------------------------------------------------------
        // Fields
        // ----------------------------------------------------------------------------------------
        #region Fields
        #region EntryID

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> EntryID_1 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> NoncorporateFK_1 { get; set; }

        [Display(Name = "OccupationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> OccupationFK_1 { get; set; }

        /// <summary>
        /// Dates show and edit as day, abbreviated month name and four-digit year joined by
        /// hyphens. The end-of-range date uses the same format.
        /// </summary>
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        public Nullable<DateTime> DateStarted_1 { get; set; }
        

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public Nullable<DateTime> DateStopped_1 { get; set; }
        

        /// <summary>
        /// Income is a decimal shown with two places, so 1234.5 displays as 1234.50. Unlike the
        /// whole-number fields, it has no digits-only pattern, which would reject the decimal
        /// point.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "AnnualIncome")]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        public Nullable<decimal> AnnualIncome_1 { get; set; }

        /// <summary>
        /// Database Field is Nullable, so It is Optional
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public String Notes_1 { get; set; }
        #endregion
        #region EntryID

        /// <summary>
        /// Each end value carries GenericCompare against its start value, so a range such as
        /// EntryID 10 to 4 reports the end-value message. Notes_2 has no such check.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<Int32> EntryID_2 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<Int32> NoncorporateFK_2 { get; set; }

        [Display(Name = "OccupationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "OccupationFK_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<Int32> OccupationFK_2 { get; set; }

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        public Nullable<DateTime> DateStarted_2 { get; set; }
        

        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "DateStopped")]
        public Nullable<DateTime> DateStopped_2 { get; set; }
        

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName = "AnnualIncome_1",ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Models.Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AnnualIncome")]
        public Nullable<decimal> AnnualIncome_2 { get; set; }

        /// <summary>
        /// Database Field is Nullable, so It is Optional
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public String Notes_2 { get; set; }
        #endregion
        #endregion

        // ----------------------------------------------------------------------------------------
        // Functions
        // ----------------------------------------------------------------------------------------
        #region Functions
        string _SysDataSP = $"{Common.SchemaName}.SysData";
        /// <summary>
        /// This is the procedure name placed after exec. It defaults to SysData in the schema given
        /// by Common.SchemaName, and the private getter lets only code in this class, such as
        /// Search, read it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // The verbatim interpolated string keeps its line breaks and leading spaces, so the
            // statement spans several lines, and an unset value just leaves a blank line. With
            // EntryID_1 = 3 and AnnualIncome_2 = 1234.5 set, the text is exec, the procedure name,
            // and the quoted user and session values. It then adds ,@EntryID_1= with valNull("3",
            // true) and ,@AnnualIncome_2= with valNull("1234.5", true). InvariantCulture keeps the
            // decimal point, since a culture writing 1234,5 could put a comma inside the
            // comma-separated argument list. Dates pass through ToDateString before valNull.
            return $@"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID, "")}','{Utils.GetSessionValue(Sessions.SessionID, "")}' 
 {(EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")}
 {(EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")}
 {(NoncorporateFK_1.HasValue ? ",@NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true) : "")}
 {(NoncorporateFK_2.HasValue ? ",@NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true) : "")}
 {(OccupationFK_1.HasValue ? ",@OccupationFK_1=" + Utils.valNull(OccupationFK_1.ToString(), true) : "")}
 {(OccupationFK_2.HasValue ? ",@OccupationFK_2=" + Utils.valNull(OccupationFK_2.ToString(), true) : "")}
 {(DateStarted_1.HasValue ? ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "")}
 {(DateStarted_2.HasValue ? ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "")}
 {(DateStopped_1.HasValue ? ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "")}
 {(DateStopped_2.HasValue ? ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "")}
 {(AnnualIncome_1.HasValue ? ",@AnnualIncome_1=" + Utils.valNull(AnnualIncome_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}
 {(AnnualIncome_2.HasValue ? ",@AnnualIncome_2=" + Utils.valNull(AnnualIncome_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}
 {(Notes_1 != null ? ",@Notes_1=" + Utils.valNull(Notes_1) : "")}";
        }
        #endregion
    }
}
