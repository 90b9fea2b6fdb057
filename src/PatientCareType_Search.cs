/*
 * Collects search filters for patient care types and turns them into a T-SQL EXEC statement for a
 * stored procedure. The statement always passes the current session's user and session IDs, then
 * appends only the filters that are set.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.Models;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding keeps request data from setting the procedure name,
    /// so it stays at its default.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PatientCareType_Search
    {
        public PatientCareType_Search() // this is default constructor
        {

        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]

        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "CareTypeName")]

        public string CareTypeName_1 { get; set; }


        /// <summary>
        /// Requires EntryID_2 to be at least EntryID_1, making the pair a start/end range.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        [Display(Name = "EntryID")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "CareTypeName")]

        public string CareTypeName_2 { get; set; }

        /// <summary>
        /// The private getter leaves Search as the only reader.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_SPPATR060_BL";

        public string Search()
        {
            // A null filter adds no parameter at all, so the procedure falls back to its own
            // default for it. For example, EntryID_1 = 5 with the others null appends only ",
            // @EntryID1=" followed by Utils.valNull's result for "5".
            string strSearch = @"exec [dbo].[" + SysDataSP + "] @user_id='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @session_id='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1 == null ? "" : ", @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true)) + (CareTypeName_1 == null ? "" : ", @CareTypeName1=" + Utils.valNull(CareTypeName_1));
            return strSearch;
        }


    }
}
