/*
 * Collects the filter values of an AppearanceRole search form and turns them into a command text
 * that names a stored procedure and passes each set filter as a named parameter. The MVC binder
 * fills the paired _1/_2 properties from the request, but skips SysDataSP because of the Exclude
 * setting. Search then reads the filled properties together with two session values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AppearanceRole_Search
    {
        int? _AppearanceRoleEntryID_1;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return this._AppearanceRoleEntryID_1; }
            set { this._AppearanceRoleEntryID_1 = value; }
        }

        string _AppearanceRoleName_1;

        [MaxLength(250)]
        [Display(Name = "AppearanceRoleName")]
        public string AppearanceRoleName_1
        {
            get { return this._AppearanceRoleName_1; }
            set { this._AppearanceRoleName_1 = value; }
        }

        int? _AppearanceRoleEntryID_2;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return this._AppearanceRoleEntryID_2; }
            set { this._AppearanceRoleEntryID_2 = value; }
        }

        string _AppearanceRoleName_2;

        [MaxLength(250)]
        [Display(Name = "AppearanceRoleName")]
        public string AppearanceRoleName_2
        {
            get { return this._AppearanceRoleName_2; }
            set { this._AppearanceRoleName_2 = value; }
        }

        string _SysDataSP = "SysData_AppearanceRole ";

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // A null filter adds nothing, so an empty form gives only the procedure name,
            // @UserEntryID and @SessionID. If only EntryID_1 = 5 is set, the text ends with
            // ",@EntryID_1=" followed by the result of valNull("5", true).
            return ""
              + " " + SysDataSP
              + " @UserEntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID)
              + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID)
              + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
              + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
              + (AppearanceRoleName_1 == null ? "" : ",@AppearanceRoleName_1=" + Utils.valNull(AppearanceRoleName_1))
            ;
        }
       

    }
}
