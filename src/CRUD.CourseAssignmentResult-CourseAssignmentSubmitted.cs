/*
 * Reads CourseAssignmentResult rows and creates CourseAssignmentSubmitted rows, using SQL
 * fragments from KonstantSQL and Localize and messages from KonstantError. ValidateBeforeUpdate
 * refetches a result by EntryID and applies the row-version and cross-user rules, returning the
 * stored row. The readers join a KonstantSQL prefix or Models.CourseAssignmentResult.ALL text with
 * their arguments, pass it to Utils.V and map the reader with DTO.CourseAssignmentResult.
 * SaveAndRead validates first, then builds four parallel fragment lists for Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Course Assignment Result
        /// <summary>
        /// Returns the stored row. It throws errRecordNotFound for a missing or non-unique row,
        /// errRecordChanged for a SysRowVersion mismatch, and errNoPermission when the cross-user
        /// permission check fails.
        /// </summary>
        public static async Task<CourseAssignmentResult> ValidateBeforeUpdate(CourseAssignmentResult Update_Object)
        {
            List<CourseAssignmentResult> Existing = await CourseAssignmentResult(Update_Object.EntryID);
            if (Existing == null || Existing.Count != 1)
            { throw new Exception(KonstantError.errRecordNotFound); }

            CourseAssignmentResult Current = Existing[0];
            if (Current.SysRowVersion != Update_Object.SysRowVersion)
            { throw new Exception(KonstantError.errRecordChanged); }

            // Only an updater who differs from a set creator goes through the checks below.
            if (Update_Object.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Update_Object.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(
                     KonstantSQL.Config_ByUser + Update_Object.UpdatedBy.Value.ToString() + KonstantSQL.Config_ByUser_End
                     );
                // A non-empty config list ends validation with success before any user lookup.
                if (Configs != null && Configs.Count > 0)
                { return Current; }

                List<UserData> Users = await DTO.UserData(
                     KonstantSQL.UserData_Session + Utils.GetSessionValue(Sessions.UserEntryID, Localize.Some100)
                     + KonstantSQL.UserData_SessionID + Utils.GetSessionValue(Sessions.SessionID, Localize.Some100)
                     + KonstantSQL.UserData_EntryID + Current.CreatedBy.Value.ToString()
                     + KonstantSQL.UserData_PageIndex + 1.ToString()
                     + KonstantSQL.UserData_PageSize + 1.ToString()
                     );
                // The permission query runs only for an active, non-deleted creator; otherwise the
                // stored row is returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Permission = await Utils.GetDTAsync(
                         KonstantSQL.Permission_Check + Update_Object.UpdatedBy.Value.ToString() + KonstantSQL.comma + Current.CreatedBy.Value.ToString() + KonstantSQL.Permission_Check_End,
                         false, "", ""
                         );
                    // A null table, an empty table, or a first cell equal to Localize.SampleText
                    // counts as a denial.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == Localize.SampleText)
                    { throw new Exception(KonstantError.errNoPermission); }
                }
            }
            return Current;
        }

        public static async Task<List<CourseAssignmentResult>> CourseAssignmentResult()
        {
            SqlDataReader dbRead = await Utils.V(
                 Models.CourseAssignmentResult.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
                 );
            return DTO.CourseAssignmentResult(dbRead);
        }

        /// <summary>
        /// Read_EntryID is appended to the by-EntryID prefix using the invariant culture.
        /// ValidateBeforeUpdate expects exactly one row back.
        /// </summary>
        public static async Task<List<CourseAssignmentResult>> CourseAssignmentResult(int Read_EntryID)
        {
            SqlDataReader dbRead = await Utils.V(
                 KonstantSQL.Read_CourseAssignmentResult_ByEntryID + Read_EntryID.ToString(CultureInfo.InvariantCulture)
                 );
            return DTO.CourseAssignmentResult(dbRead);
        }

        public static async Task<List<CourseAssignmentResult>> CourseAssignmentResult(string WhereClause, int PageIndex, int PageSize)
        {
            SqlDataReader dbRead = await Utils.V(
                 Models.CourseAssignmentResult.ALL(WhereClause, PageIndex, PageSize)
                 );
            return DTO.CourseAssignmentResult(dbRead);
        }

        /// <summary>
        /// Places FilterField and FilterValue between KonstantSQL.Clause_s17 and Clause_s18 after
        /// the paged ALL text. FilterValue is formatted with the invariant culture.
        /// </summary>
        public static async Task<List<CourseAssignmentResult>> CourseAssignmentResult(string WhereClause, string FilterField, int FilterValue, int PageIndex, int PageSize)
        {
            SqlDataReader dbRead = await Utils.V(
                 Models.CourseAssignmentResult.ALL(WhereClause, PageIndex, PageSize)
                 + KonstantSQL.Clause_s17 + FilterField + KonstantSQL.Clause_s18 + FilterValue.ToString(CultureInfo.InvariantCulture)
                 );
            return DTO.CourseAssignmentResult(dbRead);
        }

        /// <summary>
        /// ExtraClause is appended unchanged, so the caller owns its syntax.
        /// </summary>
        public static async Task<List<CourseAssignmentResult>> CourseAssignmentResult(string WhereClause, int PageIndex, int PageSize, string ExtraClause)
        {
            SqlDataReader dbRead = await Utils.V(
                 Models.CourseAssignmentResult.ALL(WhereClause, PageIndex, PageSize) + ExtraClause
                 );
            return DTO.CourseAssignmentResult(dbRead);
        }



        public static async Task<List<CourseAssignmentResult>> CourseAssignmentResult(string PageIndex, string PageSize)
        {

            // Each argument must either equal Localize.Some100 after ToLower or parse as an int.
            // The parsed values are discarded, and the original strings go into the query.
            if (PageIndex.ToLower() != Localize.Some100 && !int.TryParse(PageIndex, out int Result))
            { throw new Exception(KonstantError.errQueryString); }

            if (PageSize.ToLower() != Localize.Some100 && !int.TryParse(PageSize, out int Result2))
            { throw new Exception(KonstantError.errQueryStringPageSize); }

            // PageIndex and PageSize are joined by KonstantSQL.Clause_s11 after the paged-read
            // prefix.
            SqlDataReader dbRead = await Utils.V(
                 KonstantSQL.Read_CourseAssignmentResult_Paged + PageIndex + KonstantSQL.Clause_s11 + PageSize
                 );
            return DTO.CourseAssignmentResult(dbRead);
        }
        #endregion
        #region Course Assignment Submitted
        /// <summary>
        /// Validates the object as a create, then returns what DTO.CourseAssignmentSubmitted builds
        /// from the Utils.I result.
        /// </summary>
        public static async Task<List<CourseAssignmentSubmitted>> SaveAndRead(CourseAssignmentSubmitted Create_Object)
        {
            await Models.BusinessLogic.ValidateBeforePost(Create_Object, Utils.CrudAction.Create);
            string ParsSql = "", ParsVal = "", ParsValOther = "", ParsValForOther = "";
            string s;
            // Each field appends its value to ParsValForOther, a name fragment to ParsVal, and a
            // name-plus-value fragment to ParsValOther, keeping the three lists in the same order.
            // The two foreign keys also go into ParsSql as the key condition.
            s = ErpWeb.Services.MyCode.Utils.valNull(Create_Object.CourseAssignmentDetailsFK.ToString(CultureInfo.InvariantCulture), true); ParsSql = ParsSql + Localize.CourseAssignmentDetailsFK + s; ParsValForOther = ParsValForOther + KonstantSQL.comma + s;
            ParsVal = ParsVal + Localize.keya16_CourseAssignmentDetailsFK;
            ParsValOther = ParsValOther + Localize.keyu_CourseAssignmentDetailsFK + s;

            s = ErpWeb.Services.MyCode.Utils.valNull(Create_Object.StudentFK.ToString(CultureInfo.InvariantCulture), true); ParsSql = ParsSql + KonstantSQL.Clause_s11 + s; ParsValForOther = ParsValForOther + KonstantSQL.comma + s;
            ParsVal = ParsVal + Localize.keya16_StudentFK;
            ParsValOther = ParsValOther + Localize.keyu_StudentFK + s;

            // CreatedBy is formatted with valNull's true flag, like the foreign keys, while
            // CreatedOn goes through ToDateString first.
            s = ErpWeb.Services.MyCode.Utils.valNull(Create_Object.CreatedBy.ToString(), true); ParsValForOther = ParsValForOther + KonstantSQL.comma + s;
            ParsVal = ParsVal + Localize.keyv_CreatedBy;
            ParsValOther = ParsValOther + Localize.CreatedBy + s;

            s = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Create_Object.CreatedOn)); ParsValForOther = ParsValForOther + KonstantSQL.comma + s;
            ParsVal = ParsVal + Localize.keyv_CreatedOn;
            ParsValOther = ParsValOther + Localize.CreatedOn + s;

            // SortNumber, SortOrder and StatusCode ignore Create_Object and always take fixed
            // Localize values.
            s = Localize.Some100; ParsValForOther = ParsValForOther + KonstantSQL.comma + s;
            ParsVal = ParsVal + Localize.keyv_SortNumber;
            ParsValOther = ParsValOther + Localize.SortNumber + s;

            s = Localize.Some100; ParsValForOther = ParsValForOther + KonstantSQL.comma + s;
            ParsVal = ParsVal + Localize.keyv_SortOrder;
            ParsValOther = ParsValOther + Localize.SortOrder + s;

            s = Localize.SampleText; ParsValForOther = ParsValForOther + KonstantSQL.comma + s;
            ParsVal = ParsVal + Localize.keyv_StatusCode;
            ParsValOther = ParsValOther + Localize.StatusCode + s;

            s = ErpWeb.Services.MyCode.Utils.valNull(Create_Object.QuestionBankOptionFK.ToString(), true); ParsValForOther = ParsValForOther + KonstantSQL.comma + s;
            ParsVal = ParsVal + Localize.keyv_QuestionBankOptionFK;
            ParsValOther = ParsValOther + Localize.QuestionBankOptionFK + s;

            // IsPending is the last field, so it closes all three parallel lists.
            s = ErpWeb.Services.MyCode.Utils.valNull(Create_Object.IsPending.ToString(CultureInfo.InvariantCulture), true); ParsValForOther = ParsValForOther + KonstantSQL.comma + s;
            ParsVal = ParsVal + Localize.keyv_IsPending;
            ParsValOther = ParsValOther + Localize.IsPending + s;

            // Substring(2) removes the first two characters of each list and Substring(5) the
            // first five of the key. Clause_s15 occurrences in the key are then replaced by
            // Clause_s16.
            SqlDataReader dbRead = await Utils.I(
                 KonstantSQL.Create_CourseAssignmentSubmitted,
                 ParsVal.Substring(2), ParsValForOther.Substring(2), ParsValOther.Substring(2), ParsSql.Substring(5).Replace(KonstantSQL.Clause_s15, KonstantSQL.Clause_s16)
                 );
            return DTO.CourseAssignmentSubmitted(dbRead);
        }
        #endregion

    }
}
