/*
 * Turns a search form for enumeration customer entries into the text of an EXEC call on a stored
 * procedure. MVC binds the posted form onto the paired "from" (_1) and "to" (_2) properties, and
 * the attributes check each value and that each end is not below its start. Search() then writes
 * the user and session values taken from the session, followed by only the filters that were
 * filled in.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form cannot change which procedure Search()
    /// calls; only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class EnumerationCustomer_Search
    {
        #region Form Search Fields
        #region "From Field"
        /// <summary>
        /// The "from" values are nullable and start as null. Search() leaves out any filter that is
        /// still null, so an empty field means no lower bound.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } = null;

        [Display(Name = "EnumerationAreaFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EnumerationAreaFK_1 { get; set; } = null;

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; } = null;

        /// <summary>
        /// Dates are shown and edited as day, short month name and four-digit year. Search() passes
        /// them through Utils.ToDateString rather than ToString.
        /// </summary>
        [Display(Name = "DateEnumerated")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateEnumerated_1 { get; set; }

        /// <summary>
        /// Search() tests Notes_1 only against null, so a value that is empty but not null is still
        /// appended as a parameter.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
        #endregion

        #region "To Field"
        /// <summary>
        /// Each "to" value is checked by GenericCompare against its matching "from" property with
        /// GreaterThanOrEqual, so EntryID_1 = 10 with EntryID_2 = 5 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; } = null;

        [Display(Name = "EnumerationAreaFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EnumerationAreaFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EnumerationAreaFK_2 { get; set; } = null;

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerFK_2 { get; set; } = null;

        [Display(Name = "DateEnumerated")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateEnumerated_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateEnumerated_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }
        #endregion
        #endregion
        
        #region "Other Properties"
        /// <summary>
        /// The getter is private, so the procedure name is read only inside Search(); callers can
        /// still replace it through the public setter.
        /// </summary>
        public string SysDataSP { private get; set; } = "xdbo.zsysspEnumerationCustomer_X";
        #endregion

        #region "Search()"
        public string Search()
        {
            // The space before @xUserEntryID and the comma before every later parameter name keep
            // the list well formed whichever optional filters are skipped.
            return "EXEC " + SysDataSP 
                + " @xUserEntryID=" + MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID)
                + ",@xSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Models.Sessions.SessionID))

                + (!EntryID_1.HasValue ? "" : ",@xEntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(),true))
                + (!EntryID_2.HasValue ? "" : ",@xEntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(),true))
                + (!EnumerationAreaFK_1.HasValue ? "" : ",@xEnumerationAreaFK_1=" + MyCode.Utils.valNull(EnumerationAreaFK_1.ToString(),true))
                + (!EnumerationAreaFK_2.HasValue ? "" : ",@xEnumerationAreaFK_2=" + MyCode.Utils.valNull(EnumerationAreaFK_2.ToString(),true))
                + (!CustomerFK_1.HasValue ? "" : ",@xCustomerFK_1=" + MyCode.Utils.valNull(CustomerFK_1.ToString(),true))
                + (!CustomerFK_2.HasValue ? "" : ",@xCustomerFK_2=" + MyCode.Utils.valNull(CustomerFK_2.ToString(),true))
                + (!DateEnumerated_1.HasValue ? "" : ",@xDateEnumerated_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateEnumerated_1)))
                + (!DateEnumerated_2.HasValue ? "" : ",@xDateEnumerated_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateEnumerated_2)))
                + (Notes_1 == null ? "" : ",@xNotes_1=" + MyCode.Utils.valNull(Notes_1, false))
                + "";
        }
        #endregion
    }
}
