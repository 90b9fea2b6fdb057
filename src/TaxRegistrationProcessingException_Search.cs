/*
 * Holds optional start and end bounds for searching tax registration processing exceptions and
 * turns them into an argument string for a stored procedure call. Model binding fills the
 * properties from a request, but the Bind attribute excludes SysDataSP. Validation attributes
 * check digits-only input, note lengths, and that each end bound is not below its start. Search
 * writes the procedure name and two session values, then one named parameter for each filter that
 * is not null. The procedure name starts with a fixed default and can be replaced through the
 * SysDataSP setter before Search is called.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Web;
using ErpWeb.Services.MyCode;

using System.Data.Common;
using System.Web.Mvc;

using ErpWeb.Services.Models;

using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxRegistrationProcessingException_Search
    {
        #region Properties
        /// <summary>
        /// Each _1 property holds a single value or the lower bound of a filter, and the matching
        /// _2 property holds the upper bound.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerTaxAuthorityFK")]
        public int? CustomerTaxAuthorityFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { get; set; }

        /// <summary>
        /// Dates display as day, abbreviated month name and four-digit year, in edit mode as well
        /// as display mode.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateRaised_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        public DateTime? DateResolved_1 { get; set; }

        /// <summary>
        /// Note filters are capped at 800 characters by validation, and none of them gets a
        /// start-to-end comparison.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public String ExceptionNotes_1 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public String ResolutionNotes_1 { get; set; }


        /// <summary>
        /// GenericCompare ties this end bound to EntryID_1, so a start of 10 with an end of 5 fails
        /// with the given message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerTaxAuthorityFK")]
        [GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerTaxAuthorityFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExceptionTypeFK_2 { get; set; }

        /// <summary>
        /// The same start-to-end rule applies to dates, so the raised-date end cannot fall before
        /// the raised-date start.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRaised_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateResolved_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public String ExceptionNotes_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public String ResolutionNotes_2 { get; set; }


        #endregion
        /// <summary>
        /// This is the default procedure name, and the class-level Bind exclusion keeps posted form
        /// data from overwriting it.
        /// </summary>
        string _sysDataSP = "INVTax_RegistrationProcessingException_Search";
        public string SysDataSP
        {
            #region Get
            // The getter is private, so only Search reads the name, while outside code can assign
            // it but not read it back.
            private get { return _sysDataSP; }
            #endregion

            #region Set
            set { _sysDataSP = value; }
            #endregion
        }

        public string Search()
        {
            string search = "";
            // The result begins with a space, then the quoted procedure name, user entry ID and
            // session ID, then ", @Name=value" pairs in the order written here. For example, if
            // only EntryID_1 = 7 and DateRaised_2 are set, just those two pairs are appended, with
            // the number passed as "7" and the date passed through ToDateString. The second
            // argument false sent to valNull applies only to the note fields.
            search = search
             + " '" + SysDataSP + "', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
(EntryID_1.HasValue ? (", " + "@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString())) : "") +
(EntryID_2.HasValue ? (", " + "@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString())) : "") +
(CustomerTaxAuthorityFK_1.HasValue ? (", " + "@CustomerTaxAuthorityFK_1=" + MyCode.Utils.valNull(CustomerTaxAuthorityFK_1.ToString())) : "") +
(CustomerTaxAuthorityFK_2.HasValue ? (", " + "@CustomerTaxAuthorityFK_2=" + MyCode.Utils.valNull(CustomerTaxAuthorityFK_2.ToString())) : "") +
(ExceptionTypeFK_1.HasValue ? (", " + "@ExceptionTypeFK_1=" + MyCode.Utils.valNull(ExceptionTypeFK_1.ToString())) : "") +
(ExceptionTypeFK_2.HasValue ? (", " + "@ExceptionTypeFK_2=" + MyCode.Utils.valNull(ExceptionTypeFK_2.ToString())) : "") +
(DateRaised_1.HasValue ? (", " + "@DateRaised_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_1))) : "") +
(DateRaised_2.HasValue ? (", " + "@DateRaised_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRaised_2))) : "") +
(DateResolved_1.HasValue ? (", " + "@DateResolved_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_1))) : "") +
(DateResolved_2.HasValue ? (", " + "@DateResolved_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_2))) : "") +
(ExceptionNotes_1 != null ? (", " + "@ExceptionNotes_1=" + MyCode.Utils.valNull(ExceptionNotes_1, false)) : "") +
(ResolutionNotes_1 != null ? (", " + "@ResolutionNotes_1=" + MyCode.Utils.valNull(ResolutionNotes_1, false)) : "")
             ;

            // The caller receives only the argument list and has to place it after whatever
            // command runs the procedure.
            return search;
        }

    }
}
