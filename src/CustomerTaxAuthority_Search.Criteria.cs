/*
 * Holds search criteria for customer tax authority records as pairs of optional values and turns
 * the filled ones into a text EXEC command for a stored procedure. Each _1 property is a start or
 * single value, and each _2 property is an end value checked against it. MVC model binding fills
 * the criteria from a form and the validation attributes check them. Search then reads them along
 * with the session user and session IDs. Unset criteria are left out of the command, so the
 * procedure receives only the parameters that were filled, and its name comes from SysDataSP,
 * which binding cannot set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerTaxAuthority_Search
    {
        /// <summary>
        /// Model binding creates the object through this parameterless constructor, and every
        /// criterion starts as null, which Search treats as not filled.
        /// </summary>
        public CustomerTaxAuthority_Search() { }


        #region Normal
        /// <summary>
        /// The regex runs on the number's text, so a negative value fails while an empty field
        /// passes. The same attributes repeat on each integer criterion.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxAuthorityFK")]
        public int? TaxAuthorityFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxTypeFK")]
        public int? TaxTypeFK_1 { get; set; }

        /// <summary>
        /// Date criteria are shown and edited as day, abbreviated month name and four-digit year,
        /// because ApplyFormatInEditMode carries the display format into input fields as well.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// MaxLength limits each text criterion to 50 characters during validation, or 250 for
        /// Notes.
        /// </summary>
        [Display(Name = "TaxID")]
        [MaxLength(50)]
        public string TaxID_1 { get; set; }

        [Display(Name = "TaxID2")]
        [MaxLength(50)]
        public string TaxID2_1 { get; set; }

        [Display(Name = "TaxID3")]
        [MaxLength(50)]
        public string TaxID3_1 { get; set; }

        [Display(Name = "TaxID4")]
        [MaxLength(50)]
        public string TaxID4_1 { get; set; }

        [Display(Name = "TaxID5")]
        [MaxLength(50)]
        public string TaxID5_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
        #endregion

        #region Date Time Between
        /// <summary>
        /// The compare attribute is given EntryID_1, GreaterThanOrEqual and the end-value message,
        /// so a start of 10 with an end of 4 is the case that message describes. The same pattern
        /// repeats for the other numeric and date ranges.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxAuthorityFK")]
        [GenericCompare(CompareToPropertyName = "TaxAuthorityFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxAuthorityFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxTypeFK")]
        [GenericCompare(CompareToPropertyName = "TaxTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxTypeFK_2 { get; set; }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2 { get; set; }

        /// <summary>
        /// The text criteria carry MaxLength but no compare attribute, so no ordering between
        /// TaxID_1 and TaxID_2 is checked.
        /// </summary>
        [Display(Name = "TaxID")]
        [MaxLength(50)]
        public string TaxID_2 { get; set; }

        [Display(Name = "TaxID2")]
        [MaxLength(50)]
        public string TaxID2_2 { get; set; }

        [Display(Name = "TaxID3")]
        [MaxLength(50)]
        public string TaxID3_2 { get; set; }

        [Display(Name = "TaxID4")]
        [MaxLength(50)]
        public string TaxID4_2 { get; set; }

        [Display(Name = "TaxID5")]
        [MaxLength(50)]
        public string TaxID5_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }


        #endregion

        /// <summary>
        /// This is the default procedure name. Because the class-level Bind attribute excludes
        /// SysDataSP, a posted form field of that name is ignored and only code can change it.
        /// </summary>
        private string _SysDataSP = "SelectCriteriaCustomerTaxAuthority";
        /// <summary>
        /// The getter is private, so outside code can set the procedure, but only Search reads it
        /// back.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            string SQL = "";
            // The command starts with the procedure name and the two session parameters, each
            // fetched with "0" as the fallback argument; the session ID passes through
            // SingleQuotesExceptNull, and the user ID is inserted as returned. Each optional part
            // opens with a comma, which works only because @SessionID always comes before it, so
            // keep it as the last fixed parameter. Because the parameters are named, the optional
            // ones may appear in any order. Example: with only EntryID_1 = 5 set, the string ends
            // with ",@EntryID_1=" followed by valNull("5"), and every other criterion adds
            // nothing.
            SQL = "EXEC " + SysDataSP + "         " +
                                        "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                                        ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" +

             (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString())) +
            (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString())) +
             (CustomerFK_1 == null ? "" : ",@CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString())) +
             (CustomerFK_2 == null ? "" : ",@CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString())) +
             (TaxAuthorityFK_1 == null ? "" : ",@TaxAuthorityFK_1=" + Utils.valNull(TaxAuthorityFK_1.ToString())) +
             (TaxAuthorityFK_2 == null ? "" : ",@TaxAuthorityFK_2=" + Utils.valNull(TaxAuthorityFK_2.ToString())) +
             (TaxTypeFK_1 == null ? "" : ",@TaxTypeFK_1=" + Utils.valNull(TaxTypeFK_1.ToString())) +
             (TaxTypeFK_2 == null ? "" : ",@TaxTypeFK_2=" + Utils.valNull(TaxTypeFK_2.ToString())) +
             (DateStarted_1 == null ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
             (DateStarted_2 == null ? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
             (DateStopped_1 == null ? "" : ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
             (DateStopped_2 == null ? "" : ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
             (TaxID_1 == null ? "" : ",@TaxID_1=" + Utils.valNull(TaxID_1, false)) +
             (TaxID2_1 == null ? "" : ",@TaxID2_1=" + Utils.valNull(TaxID2_1, false)) +
             (TaxID3_1 == null ? "" : ",@TaxID3_1=" + Utils.valNull(TaxID3_1, false)) +
             (TaxID4_1 == null ? "" : ",@TaxID4_1=" + Utils.valNull(TaxID4_1, false)) +
             (TaxID5_1 == null ? "" : ",@TaxID5_1=" + Utils.valNull(TaxID5_1, false)) +
             (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false));

            // The caller gets only the command text, because this method neither opens a
            // connection nor runs the command.
            return SQL;
        }



    }

}
