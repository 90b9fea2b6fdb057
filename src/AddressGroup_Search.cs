/*
 * Holds address group search criteria bound from a form and turns them into one text command that
 * calls a stored procedure. Search starts with the procedure name from SysDataSP and adds the
 * current user and session from session state. It then appends a named parameter for each
 * criterion that has a value. Criteria left null add nothing, so an empty form yields only the
 * user and session parameters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot fill it, and it keeps its
    /// initializer unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AddressGroup_Search
    {
        #region Properties
        /// <summary>
        /// The pattern accepts digits only, so a negative number fails validation even though the
        /// type allows it.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public Nullable<int> ParentFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "AddressGroupName")]
        public string AddressGroupName_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DepartmentFK")]
        public Nullable<int> DepartmentFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UserdataFK")]
        public Nullable<int> UserdataFK_1 { get; set; }

        /// <summary>
        /// The _2 properties act as range ends, and GenericCompare checks each one against its _1
        /// partner with greater than or equal.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ParentFK")]
        public Nullable<int> ParentFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "AddressGroupName")]
        public string AddressGroupName_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DepartmentFK")]
        public Nullable<int> DepartmentFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UserdataFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "UserdataFK")]
        public Nullable<int> UserdataFK_2 { get; set; }

        /// <summary>
        /// The getter is private, so inside this class only Search reads it, and its value becomes
        /// the start of the command text.
        /// </summary>
        public string SysDataSP { private get; set; } = "spUtilSysDataRead";

        #endregion Properties

        #region Methods

        public string Search()
        {
            return SysDataSP + " @pSysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @pSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ? ", @pEntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @pEntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (ParentFK_1.HasValue ? ", @pParentFK=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "")
                + (ParentFK_2.HasValue ? ", @pParentFK=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "")
                + (AddressGroupName_1 != null ? ", @pAddressGroupName=" + ErpWeb.Services.MyCode.Utils.valNull(AddressGroupName_1, false) : "")
                + (DepartmentFK_1.HasValue ? ", @pDepartmentFK=" + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_1.ToString(), true) : "")
                + (DepartmentFK_2.HasValue ? ", @pDepartmentFK=" + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_2.ToString(), true) : "")
                + (UserdataFK_1.HasValue ? ", @pUserdataFK=" + ErpWeb.Services.MyCode.Utils.valNull(UserdataFK_1.ToString(), true) : "")
                + (UserdataFK_2.HasValue ? ", @pUserdataFK=" + ErpWeb.Services.MyCode.Utils.valNull(UserdataFK_2.ToString(), true) : "");
        }
        #endregion Methods
    }
}
