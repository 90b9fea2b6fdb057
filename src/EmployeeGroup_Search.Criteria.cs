/*
 * Holds start (_1) and end (_2) search criteria for employee groups and turns the filled ones into
 * the text of one EXEC statement. Data annotations check each value when the model is validated.
 * The range attributes on the numeric _2 fields tie each end value back to its start. Search then
 * reads the bound values, together with the current user and session IDs from Utils, and appends
 * them after the procedure name held in SysDataSP. That name can be replaced from code but is
 * excluded from model binding.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeGroup_Search
    {
        /// <summary>
        /// The _1 suffix marks the lower bound of a range. RegularExpression tests the value's text
        /// form, so a negative ID such as -3 fails because '-' is not a digit.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }

        /// <summary>
        /// Text criteria carry only a length cap, so a 251-character name fails MaxLength(250).
        /// </summary>
        [Display(Name = "EmployeeGroupName")][MaxLength(250)]
        public string EmployeeGroupName_1 { get; set; }

        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1 { get; set; }

        [Display(Name = "MemberSql")][MaxLength(2000)]
        public string MemberSql_1 { get; set; }

        [Display(Name = "Notes")][MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "Email")][MaxLength(150)]
        public string Email_1 { get; set; }

        [Display(Name = "UserdataFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserdataFK_1 { get; set; }


        /// <summary>
        /// End of the EntryID range. With EntryID_1 = 10 and EntryID_2 = 4, the GreaterThanOrEqual
        /// compare against EntryID_1 fails with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get; set; }

        [Display(Name = "EmployeeGroupName")][MaxLength(250)]
        public string EmployeeGroupName_2 { get; set; }

        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DepartmentFK_2 { get; set; }

        [Display(Name = "MemberSql")][MaxLength(2000)]
        public string MemberSql_2 { get; set; }

        [Display(Name = "Notes")][MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = "Email")][MaxLength(150)]
        public string Email_2 { get; set; }

        [Display(Name = "UserdataFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UserdataFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UserdataFK_2 { get; set; }

        /// <summary>
        /// Procedure name that Search uses until code assigns SysDataSP.
        /// </summary>
        string sysDataSP = "dbo.spGetEmployeeGroupsDynamic";
        /// <summary>
        /// The class-level Bind(Exclude) keeps request data from setting this, and the private
        /// getter leaves Search as its only reader.
        /// </summary>
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public string Search()
        {
            // The user and session IDs come first, each wrapped in single quotes, followed by one
            // piece per criterion that has a value. No parameter names are written here, so the
            // order of these pieces is significant. A criterion left null adds nothing, which
            // moves every later piece forward. Integers go through valNull with true and text goes
            // through valNull with false.
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1.HasValue ? Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? Utils.valNull(EntryID_2.ToString(), true) : "")
                + (ParentFK_1.HasValue ? Utils.valNull(ParentFK_1.ToString(), true) : "")
                + (ParentFK_2.HasValue ? Utils.valNull(ParentFK_2.ToString(), true) : "")
                + (EmployeeGroupName_1 == null ? "" : Utils.valNull(EmployeeGroupName_1, false))
                + (DepartmentFK_1.HasValue ? Utils.valNull(DepartmentFK_1.ToString(), true) : "")
                + (DepartmentFK_2.HasValue ? Utils.valNull(DepartmentFK_2.ToString(), true) : "")
                + (Notes_1 == null ? "" : Utils.valNull(Notes_1, false))
                + (Email_1 == null ? "" : Utils.valNull(Email_1, false))
                + (UserdataFK_1.HasValue ? Utils.valNull(UserdataFK_1.ToString(), true) : "")
                + (UserdataFK_2.HasValue ? Utils.valNull(UserdataFK_2.ToString(), true) : "");
        }
    }
}
