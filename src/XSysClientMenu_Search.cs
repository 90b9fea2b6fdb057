/*
 * Holds optional search criteria for client menu entries, bound from a request, and turns them
 * into one command string. Each numeric column has a pair of properties: the _1 property is used
 * as a lower bound (>=) and the _2 property as an upper bound (<=), while data annotations
 * describe the input checks for each. Search builds one condition fragment for each non-null
 * criterion. It then puts an EXEC of the procedure named by SysDataSP, with the current user and
 * session values, in front of those fragments. The string is only returned, so the caller decides
 * how it is run.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

//
// Validation Guide:
// http://msdn.microsoft.com/en-us/library/system.componentmodel.dataannotations(v=vs.110).aspx
//
namespace ErpWeb.Services.Models
{
    #region Class XSysClientMenu_Search

    /// <summary>
    /// Excluding SysDataSP from MVC model binding keeps a posted form field from replacing the
    /// procedure name, so only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class XSysClientMenu_Search
    {
        #region   Members

        // EntryID_1
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        // xSysClientFK_1
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "xSysClientFK")]
        public int? xSysClientFK_1 { get; set; }

        // ObjectMenuFK_1
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ObjectMenuFK")]
        public int? ObjectMenuFK_1 { get; set; }

        // CategoryFK_1
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CategoryFK")]
        public int? CategoryFK_1 { get; set; }

        // Notes_1
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        // ACLRoleFK_1
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ACLRoleFK")]
        public int? ACLRoleFK_1 { get; set; }

        // xSysCategoryMenuFK_1
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "xSysCategoryMenuFK")]
        public int? xSysCategoryMenuFK_1 { get; set; }

        // EntryID_2
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        // xSysClientFK_2
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "xSysClientFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "xSysClientFK")]
        public int? xSysClientFK_2 { get; set; }

        // ObjectMenuFK_2
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ObjectMenuFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ObjectMenuFK")]
        public int? ObjectMenuFK_2 { get; set; }

        // CategoryFK_2
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CategoryFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CategoryFK")]
        public int? CategoryFK_2 { get; set; }

        // Notes_2
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        // ACLRoleFK_2
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ACLRoleFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ACLRoleFK")]
        public int? ACLRoleFK_2 { get; set; }

        // xSysCategoryMenuFK_2
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "xSysCategoryMenuFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "xSysCategoryMenuFK")]
        public int? xSysCategoryMenuFK_2 { get; set; }

        /// <summary>
        /// Names the procedure placed after EXEC in Search. The getter is private, so outside code
        /// can assign the name but not read it back.
        /// </summary>
        public string SysDataSP { private get; set; } = "procXSysClientMenu_S";
        #endregion



        #region     Public Functions

        /// <summary>
        /// Reads the criteria properties and the current session, and returns the full command text
        /// without running it.
        /// </summary>
        public string Search()
        {
            // A criterion adds its fragment only when it is non-null, and every fragment starts
            // with " OR ". Fragments follow the fixed column order shown. Numeric values pass
            // through Utils.valNull with true, and Notes_1 passes with false inside a '%' LIKE
            // pattern. An empty Notes_1 is not null, so it still adds its LIKE fragment. For
            // example, with EntryID_1 = 5 and everything else null, sWhere is " OR E.EntryID>="
            // followed by whatever valNull returns for "5". If every criterion is null, sWhere is
            // empty.
            var sWhere =
                "" + (EntryID_1 == null ? "" : "" + " OR E.EntryID>=" + Utils.valNull(EntryID_1.ToString(), true)) + "" +
                "" + (EntryID_2 == null ? "" : "" + " OR E.EntryID<=" + Utils.valNull(EntryID_2.ToString(), true)) + "" +
                "" + (xSysClientFK_1 == null ? "" : "" + " OR E.xSysClientFK>=" + Utils.valNull(xSysClientFK_1.ToString(), true)) + "" +
                "" + (xSysClientFK_2 == null ? "" : "" + " OR E.xSysClientFK<=" + Utils.valNull(xSysClientFK_2.ToString(), true)) + "" +
                "" + (ObjectMenuFK_1 == null ? "" : "" + " OR E.ObjectMenuFK>=" + Utils.valNull(ObjectMenuFK_1.ToString(), true)) + "" +
                "" + (ObjectMenuFK_2 == null ? "" : "" + " OR E.ObjectMenuFK<=" + Utils.valNull(ObjectMenuFK_2.ToString(), true)) + "" +
                "" + (CategoryFK_1 == null ? "" : "" + " OR E.CategoryFK>=" + Utils.valNull(CategoryFK_1.ToString(), true)) + "" +
                "" + (CategoryFK_2 == null ? "" : "" + " OR E.CategoryFK<=" + Utils.valNull(CategoryFK_2.ToString(), true)) + "" +
                "" + (Notes_1 == null ? "" : "" + " OR E.Notes LIKE '%'+" + Utils.valNull(Notes_1, false) + "+'%'") + "" +
                "" + (ACLRoleFK_1 == null ? "" : "" + " OR E.ACLRoleFK>=" + Utils.valNull(ACLRoleFK_1.ToString(), true)) + "" +
                "" + (ACLRoleFK_2 == null ? "" : "" + " OR E.ACLRoleFK<=" + Utils.valNull(ACLRoleFK_2.ToString(), true)) + "" +
                "" + (xSysCategoryMenuFK_1 == null ? "" : "" + " OR E.xSysCategoryMenuFK>=" + Utils.valNull(xSysCategoryMenuFK_1.ToString(), true)) + "" +
                "" + (xSysCategoryMenuFK_2 == null ? "" : "" + " OR E.xSysCategoryMenuFK<=" + Utils.valNull(xSysCategoryMenuFK_2.ToString(), true));




            // Session values are read each time Search runs, so the same criteria give different
            // text for different users or sessions. SessionID goes through
            // Utils.SingleQuotesExceptNull, while UserEntryID is appended as GetSessionValue
            // returns it. The sWhere text is appended right after the SessionID argument, with
            // nothing between them but its own leading " OR ".
            return
               "EXEC " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

                sWhere;

        }
        #endregion



    }
    #endregion
}
