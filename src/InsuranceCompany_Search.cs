/*
 * Holds the start and end bounds of a search form for insurance company records and turns them
 * into the text of a stored-procedure call. Data annotations check the values during MVC model
 * binding: numeric fields must be digits only, text fields have length limits, and the EntryID and
 * DepartmentFK end bounds must be greater than or equal to their start bounds. Search then starts
 * the text with the procedure name, adds the session's user ID and session ID, and appends a named
 * parameter only for those bound properties it handles that are not null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    /* 
	/// Module Name		InsuranceCompany_Search
    /// Description		Parameters required to implement search for InsuranceCompany
    */
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InsuranceCompany_Search
    {

        #region Public Properties
        #region Range 1
        /// <summary>
        /// Range start Entry ID
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { set; get; }

        /// <summary>
        /// Range start Insurance Company Name
        /// </summary>
        [Display(Name = "InsuranceCompanyName")]
        [MaxLength(250)]

        public string InsuranceCompanyName_1 { set; get; }

        /// <summary>
        /// Range start Department FK
        /// </summary>
        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? DepartmentFK_1 { set; get; }

        /// <summary>
        /// Range start Description
        /// </summary>
        [Display(Name = "Description")]
        [MaxLength(500)]

        public string Description_1 { set; get; }
        #endregion


        #region Range 2
        /// <summary>
        /// Range end Entry ID
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? EntryID_2 { set; get; }

        /// <summary>
        /// Range end Insurance Company Name
        /// </summary>
        [Display(Name = "InsuranceCompanyName")]
        [MaxLength(250)]

        public string InsuranceCompanyName_2 { set; get; }

        /// <summary>
        /// Range end Department FK
        /// </summary>
        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? DepartmentFK_2 { set; get; }

        /// <summary>
        /// Range end Description
        /// </summary>
        [Display(Name = "Description")]
        [MaxLength(500)]

        public string Description_2 { set; get; }

        #endregion

        #endregion

        // SP to execute
        string _SysDataSP = "spDDT_InsuranceCompany";
        /// <summary>
        /// The Bind attribute on the class excludes this property, so MVC model binding never fills
        /// it from request data. It keeps the "spDDT_InsuranceCompany" default unless code assigns
        /// a new name.
        /// </summary>
        public string SysDataSP
        {
            // The public setter lets calling code point the search at a different procedure name.
            set { _SysDataSP = value; }
            // The getter is private, so Search is the only reader of the procedure name.
            private get { return _SysDataSP; }
        }

        #region Public Methods
        /// <summary>
        /// Search
        /// </summary>
        public string Search()
        {
            // Each null property adds an empty string, so no stray comma is left behind. For
            // example, with only EntryID_1 = 5 set, the text is the procedure name, the two quoted
            // session parameters, then ", @EntryID_1=" followed by Utils.valNull("5", true).
            string s = SysDataSP + 
                " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                "', @WinLogon='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (InsuranceCompanyName_1 != null ? ", @InsuranceCompanyName_1=" + Utils.valNull(InsuranceCompanyName_1.ToString(), false) : "")
                + (DepartmentFK_1 != null ? ", @DepartmentFK_1=" + Utils.valNull(DepartmentFK_1.ToString(), true) : "")
                + (DepartmentFK_2 != null ? ", @DepartmentFK_2=" + Utils.valNull(DepartmentFK_2.ToString(), true) : "")
                + (Description_1 != null ? ", @Description_1=" + Utils.valNull(Description_1.ToString(), false) : "");
            // Search only builds the command text; nothing in this class executes it.
            return s;
        }
        #endregion

    }
}
