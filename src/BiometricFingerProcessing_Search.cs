/*
 * Collects search filters for biometric finger processing records and turns them into one text
 * command that calls a stored procedure. Each filter comes as a pair: the _1 property is a single
 * value or the start of a range, and the _2 property is its end. Attribute validation checks that
 * an end is not below its start. Search reads the command prefix, the current user entry id and
 * the session id from session state, then appends a named parameter for every filter that has a
 * value. The properties are set before Search is called, whether by model binding or by other
 * code.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Keeps SysDataSP out of model binding, so a posted form cannot replace the procedure prefix
    /// that Search puts at the front of the command.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricFingerProcessing_Search
    {

        public BiometricFingerProcessing_Search()
        {

        }

        // Search Fields

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Follows the same pattern as EntryID_1: when the value is null, the filter is left out of
        /// the command entirely.
        /// </summary>
        [Display(Name = "BiometricFingerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? BiometricFingerFK_1 { get; set; }
        [Display(Name = "BiometricFingerProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? BiometricFingerProcessingActionFK_1 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? ActionBy_1 { get; set; }
        /// <summary>
        /// Dates bind and display as day, short month name and year, also in edit mode.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }
        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        // Search_Range

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// The end of a range maps to the procedure parameter with an _1 suffix, and GenericCompare
        /// is set up to reject it when it is lower than BiometricFingerFK_1.
        /// </summary>
        [Display(Name = "BiometricFingerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BiometricFingerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? BiometricFingerFK_2 { get; set; }
        [Display(Name = "BiometricFingerProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BiometricFingerProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? BiometricFingerProcessingActionFK_2 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get; set; }
        /// <summary>
        /// The same comparison applies to dates, so DateStarted_2 must not fall before
        /// DateStarted_1.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }
        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        /// <summary>
        /// The trailing space here, together with the space Search adds, separates the procedure
        /// name from its first positional argument.
        /// </summary>
        private string _sysDataSP = "Exec Common.S_BiometricFingerProcessing ";
        public string SysDataSP
        {
            // The getter is private, so only Search reads the prefix, while the public setter lets
            // other code point the same search at another prefix.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            // The user entry id and the session id are the two positional arguments and fall back
            // to "-1" when they are missing from the session. Every filter after them is passed by
            // name, so their order in the string does not affect which parameter receives which
            // value.
            string strSearchData = SysDataSP
                + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
                                + (EntryID_1.HasValue ? " , @EntryID = " + EntryID_1.ToString().valNull(true) : "")
                + (EntryID_2.HasValue ? " , @EntryID_1 = " + EntryID_2.ToString().valNull(true) : "")
                + (BiometricFingerFK_1.HasValue ? " , @BiometricFingerFK = " + BiometricFingerFK_1.ToString().valNull(true) : "")
                + (BiometricFingerFK_2.HasValue ? " , @BiometricFingerFK_1 = " + BiometricFingerFK_2.ToString().valNull(true) : "")
                + (BiometricFingerProcessingActionFK_1.HasValue ? " , @BiometricFingerProcessingActionFK = " + BiometricFingerProcessingActionFK_1.ToString().valNull(true) : "")
                + (BiometricFingerProcessingActionFK_2.HasValue ? " , @BiometricFingerProcessingActionFK_1 = " + BiometricFingerProcessingActionFK_2.ToString().valNull(true) : "")
                + (ActionBy_1.HasValue ? " , @ActionBy = " + ActionBy_1.ToString().valNull(true) : "")
                + (ActionBy_2.HasValue ? " , @ActionBy_1 = " + ActionBy_2.ToString().valNull(true) : "")
                + (DateStarted_1.HasValue ? " , @DateStarted = " + Utils.ToDateString(DateStarted_1).valNull() : "")
                + (DateStarted_2.HasValue ? " , @DateStarted_1 = " + Utils.ToDateString(DateStarted_2).valNull() : "")
                + (DateCompleted_1.HasValue ? " , @DateCompleted = " + Utils.ToDateString(DateCompleted_1).valNull() : "")
                + (DateCompleted_2.HasValue ? " , @DateCompleted_1 = " + Utils.ToDateString(DateCompleted_2).valNull() : "")
                + (Notes_1 != null ? " , @Notes = " + Notes_1.valNull(false) : "");
            // No database call happens here; the caller receives only the text.
            return strSearchData;
        }

    }
}
