/*
 * Holds search criteria posted from a form, checks them with data annotations, and turns the
 * filled-in ones into one stored-procedure EXEC command string. The model binder fills the
 * criteria properties, validation runs on their attributes, and Search then reads them with two
 * session values to build the text it returns.
 */
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Web.ModelBinding;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Because SysDataSP is excluded from binding, a posted form field cannot change which
    /// procedure Search names.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class UserDataDesktop_Search {

        /// <summary>
        /// The private getter means only code inside this class, namely Search, can read the
        /// procedure name.
        /// </summary>
        public string SysDataSP {private get; set;} = "spSysData"; /* This could come from Web.Config instead for better security */

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 {get; set;}

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UserDataFK")]
        public int? UserDataFK_1 {get; set;}

        [Display(Name = "SystemID")]
        [MaxLength(250)]
        public string SystemID_1 {get; set;}

        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_1 {get; set;}

        /// <summary>
        /// This is checked against EntryID_1, so a range of 10 to 5 fails validation while 5 to 10
        /// passes.
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 {get; set;}

        [Display(Name = "UserDataFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "UserDataFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UserDataFK_2 {get; set;}

        [Display(Name = "SystemID")]
        [MaxLength(250)]
        public string SystemID_2 {get; set;}

        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_2 {get; set;}


        public string Search() {
            return "EXEC "
                + SysDataSP
                + " @Mode='Search',@ConnectionID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+",@UserID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + (!EntryID_1.HasValue ? "" : ",@CrtLE_EntryID="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ",@CrtGE_EntryID="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (!UserDataFK_1.HasValue ? "" : ",@CrtLE_UserDataFK="+ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_1.ToString(), true))
                + (!UserDataFK_2.HasValue ? "" : ",@CrtGE_UserDataFK="+ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_2.ToString(), true))
                + (SystemID_1 == null ? "" : ",@CrtMax_SystemID="+ErpWeb.Services.MyCode.Utils.valNull(SystemID_1, false))
            ;
        }


    }
}
