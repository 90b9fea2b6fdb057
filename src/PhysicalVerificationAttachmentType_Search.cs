/*
 * Holds the filter values of a search form for attachment types and turns them into a command text
 * that executes a stored procedure with mode 'SEARCH' and the user entry ID and session ID taken
 * from the session, followed by one fragment for each filter that is set. The procedure name is
 * kept in a property that the MVC binder is told to skip, so posted form values do not set it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PhysicalVerificationAttachmentType_Search
    {
        #region Public Properties

        /// <summary>
        /// Default procedure name. Code can replace it through SysDataSP, but only this class can
        /// read it.
        /// </summary>
        private string _SysDataSP = "PhysicalVerificationAttachmentTypeGetData";

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "PhysicalVerificationAttachmentTypeName")]
        public String PhysicalVerificationAttachmentTypeName_1 { get; set; }
        [Display(Name = "IsRequired")]
        public Boolean? IsRequired_1 { get; set; }
        /// <summary>
        /// Validation compares this upper bound with EntryID_1 using greater-or-equal, so a range
        /// of 10 to 5 is rejected.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "PhysicalVerificationAttachmentTypeName")]
        public String PhysicalVerificationAttachmentTypeName_2 { get; set; }
        [Display(Name = "IsRequired")]
        public Boolean? IsRequired_2 { get; set; }
        #endregion

        #region Model Context
        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }
        #endregion

        #region Actions

        public string Search() {
            // A null filter adds an empty string. With only EntryID_1 = 5 set, the text ends in
            // the >= fragment built from valNull("5", true).
            return  "Exec " + SysDataSP + " 'SEARCH', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : "AND ([EntryID] >= " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : "AND ([EntryID] <= " + Utils.valNull(EntryID_2.ToString(), true)) + (PhysicalVerificationAttachmentTypeName_1 == null ? "" : "AND ([PhysicalVerificationAttachmentTypeName] = " + Utils.valNull(PhysicalVerificationAttachmentTypeName_1, false)) + (IsRequired_1 == null ? "" : "AND ([IsRequired] = " + Utils.valNull(IsRequired_1.ToString(), true));
        }
        #endregion
    }
}
