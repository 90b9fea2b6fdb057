/*
 * Holds range filters for searching insurance brokers and turns them into a SQL command text that
 * runs a stored procedure. Each filtered column has a start (_1) and end (_2) property, validated
 * through data annotations when MVC binds a request to the model. Search then reads those
 * properties together with session values and the SysDataSP prefix, and joins them into one EXEC
 * string for a caller to run.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Security.Principal;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so its value comes only from its initializer or from code
    /// that sets it, never from request fields.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public  class InsuranceBroker_Search
    {
        #region Constructors

        public InsuranceBroker_Search()
        {
        }

        #endregion

        #region EntryID

        private int? _EntryID_1;
        /// <summary>
        /// The value is checked as text, so the pattern accepts only digits: a negative number such
        /// as -3 fails with this message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return this._EntryID_1; }
            set { this._EntryID_1 = value; }
        }

        private int? _EntryID_2;
        /// <summary>
        /// Set up so that EntryID_2 is compared against EntryID_1 with greater-than-or-equal, with
        /// the message naming an end value below its start.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return this._EntryID_2; }
            set { this._EntryID_2 = value; }
        }

        #endregion

        #region InsuranceBrokerName

        private string _InsuranceBrokerName_1;
        [MaxLength(250)]
        [Display(Name = "InsuranceBrokerName")]
        public string InsuranceBrokerName_1
        {
            get { return this._InsuranceBrokerName_1; }
            set { this._InsuranceBrokerName_1 = value; }
        }

        private string _InsuranceBrokerName_2;
        [Display(Name = "InsuranceBrokerName")]
        [MaxLength(250)]
        public string InsuranceBrokerName_2
        {
            get { return this._InsuranceBrokerName_2; }
            set { this._InsuranceBrokerName_2 = value; }
        }

        #endregion

        #region DepartmentFK

        private int? _DepartmentFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DepartmentFK")]
        public int? DepartmentFK_1
        {
            get { return this._DepartmentFK_1; }
            set { this._DepartmentFK_1 = value; }
        }

        private int? _DepartmentFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DepartmentFK")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DepartmentFK_2
        {
            get { return this._DepartmentFK_2; }
            set { this._DepartmentFK_2 = value; }
        }

        #endregion

        #region Description

        private string _Description_1;
        [MaxLength(500)]
        [Display(Name = "Description")]
        public string Description_1
        {
            get { return this._Description_1; }
            set { this._Description_1 = value; }
        }

        private string _Description_2;
        [Display(Name = "Description")]
        [MaxLength(500)]
        public string Description_2
        {
            get { return this._Description_2; }
            set { this._Description_2 = value; }
        }

        #endregion

        /// <summary>
        /// Written first after EXEC, so the command runs this procedure with the search procedure's
        /// name as its first argument.
        /// </summary>
        private string _SysDataSP = "sp_Get_SysUser";
        public string SysDataSP
        {
            // The getter is private, so outside code can replace the value but cannot read it
            // back.
            private get { return this._SysDataSP; }
            set { this._SysDataSP = value; }
        }

        public string Search()
        {
            return "EXEC " + SysDataSP + " [dbo].[spInsuranceBroker_Search]" +
                 " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                 " , @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                 (EntryID_1.HasValue ? " , @pEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                 (EntryID_2.HasValue ? " , @pEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                 (this.InsuranceBrokerName_1 != null ? " , @pInsuranceBrokerName_1 = " + Utils.valNull(this.InsuranceBrokerName_1, false) : "") +
                 (DepartmentFK_1.HasValue ? " , @pDepartmentFK_1 = " + Utils.valNull(DepartmentFK_1.ToString(), true) : "") +
                 (DepartmentFK_2.HasValue ? " , @pDepartmentFK_2 = " + Utils.valNull(DepartmentFK_2.ToString(), true) : "") +
                 (this.Description_1 != null ? " , @pDescription_1 = " + Utils.valNull(this.Description_1, false) : "") +
                 "";

        }
    }
}
