/*
 * Reads, updates and deletes WsCalrariaGetStatement rows. Each method builds query text from fixed
 * fragments returned by global::A.OTWB.B plus caller values, passes it to Utils.V, Utils.K or
 * Utils.M, and maps any SqlDataReader through DTO.WsCalrariaGetStatement. The read overloads
 * differ only in how that text is built: by entry id, by paged where text from
 * WsCalrariaGetStatement.ALL, by validated search fields, or by paged text plus a checked sort
 * column. Update and delete first await BusinessLogic.ValidateBeforePost and then
 * CheckWsCalrariaGetStatementBeforeSave. That check reloads the row through the id overload and
 * throws on a missing row, a row-version mismatch or a failed cross-user check, so no write
 * proceeds from a stale copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD

        /// <summary>
        /// The id is appended in invariant culture, so 1234 becomes "1234" with no group separator
        /// on any server culture; CheckWsCalrariaGetStatementBeforeSave expects this overload to
        /// return exactly one row for an existing EntryID.
        /// </summary>
        public static async Task<List<WsCalrariaGetStatement>> WsCalrariaGetStatement(int entryId)
        {
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2109860) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.WsCalrariaGetStatement(dr);
        }

        /// <summary>
        /// Equivalent to the paged overload with an empty where text and Utils.PageNumberDefault
        /// and Utils.PageSizeDefault, so the result covers only that default page.
        /// </summary>
        public static async Task<List<WsCalrariaGetStatement>> WsCalrariaGetStatement()
        {
            SqlDataReader dr = await Utils.V(Models.WsCalrariaGetStatement.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsCalrariaGetStatement(dr);
        }

        public static async Task<List<WsCalrariaGetStatement>> WsCalrariaGetStatement(string whereConditions, int pageNo, int pageSize)
        {
            SqlDataReader dr = await Utils.V(Models.WsCalrariaGetStatement.ALL(whereConditions, pageNo, pageSize));
            return DTO.WsCalrariaGetStatement(dr);
        }

        /// <summary>
        /// Each argument may be the word null in any letter case, which skips its check and passes
        /// it on as is. Otherwise searchText must parse as an int, searchBy may hold at most 50
        /// characters, and both dates must pass DateTime.TryParse under the current culture.
        /// Because ToLower is called first, a null argument throws NullReferenceException before
        /// any check.
        /// </summary>
        public static async Task<List<WsCalrariaGetStatement>> WsCalrariaGetStatement(string searchText, string searchBy, string fromDate, string toDate)
        {
            int s = new int();
            // The parse only validates: the original text, e.g. "042", goes into the query
            // unchanged, not the parsed 42.
            if (!searchText.ToLower().Equals("null") && !int.TryParse(searchText, out s)) { throw new Exception("Invalid Value Type for searchText"); }

            if (!searchBy.ToLower().Equals("null") && searchBy.Length > 50) { throw new Exception("Search By cannot be allowed more than 50 Char's"); }

            DateTime d = new DateTime();
            if (!fromDate.ToLower().Equals("null") && !DateTime.TryParse(fromDate, out d)) { throw new Exception("Value is not a valid fromDate"); }

            if (!toDate.ToLower().Equals("null") && !DateTime.TryParse(toDate, out d)) { throw new Exception("Value is not a valid toDate"); }

            // Only searchBy goes through Utils.SingleQuotesExceptNull; searchText, fromDate and
            // toDate sit between the fragments exactly as received.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2110016) + searchText + global::A.OTWB.B(1858465) + Utils.SingleQuotesExceptNull(searchBy) + global::A.OTWB.B(1512789) + fromDate + global::A.OTWB.B(1512876) + toDate);
            return DTO.WsCalrariaGetStatement(dr);
        }

        /// <summary>
        /// orderBy must pass IsFilterCondition before it is spliced in after the paged ALL text.
        /// searchText serves as the where text for ALL, and orderDirection is appended as an
        /// invariant integer, e.g. -1 becomes "-1".
        /// </summary>
        public static async Task<List<WsCalrariaGetStatement>> WsCalrariaGetStatement(string searchText, string orderBy, int orderDirection, int pageNo, int pageSize)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.WsCalrariaGetStatement.ALL(searchText, pageNo, pageSize) + global::A.OTWB.B(1493668) + orderBy + global::A.OTWB.B(1493675) + orderDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.WsCalrariaGetStatement(dr);
        }

        /// <summary>
        /// Returns null without calling Utils.K when no compared column differs from the stored
        /// row, so callers must read null as no change rather than as a failure.
        /// </summary>
        public static async Task<List<WsCalrariaGetStatement>> UpdateWsCalrariaGetStatement(WsCalrariaGetStatement wSCalrariaGetStatement)
        {
            await BusinessLogic.ValidateBeforePost(wSCalrariaGetStatement, Utils.CrudAction.Edit);

            string ColNames = "";
            string ValuesBefore = "";
            string ValueNew = "";
            string ValueOld = "";
            // The returned row is the current database copy. Each field below is compared with it
            // after both sides pass through Utils.valNull, so only columns whose normalised text
            // differs reach ColNames.
            WsCalrariaGetStatement wSCalrariaGetStatementOld = await CRUD.CheckWsCalrariaGetStatementBeforeSave(wSCalrariaGetStatement);

            // EntryID goes only into the key condition in ValuesBefore and is never compared, so
            // an update cannot change the id.
            ValueNew = Utils.valNull(wSCalrariaGetStatement.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ValuesBefore += global::A.OTWB.B(1492638) + ValueNew;
            ValueNew = Utils.valNull(wSCalrariaGetStatement.WsCalrariaApiFK.ToString(CultureInfo.InvariantCulture), true);
            ValueOld = Utils.valNull(wSCalrariaGetStatementOld.WsCalrariaApiFK.ToString(CultureInfo.InvariantCulture), true);
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(2108988) + ValueNew;
            ValueNew = Utils.valNull(wSCalrariaGetStatement.AppId);
            ValueOld = Utils.valNull(wSCalrariaGetStatementOld.AppId);
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(2109036) + ValueNew;
            ValueNew = Utils.valNull(wSCalrariaGetStatement.AppKey);
            ValueOld = Utils.valNull(wSCalrariaGetStatementOld.AppKey);
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(2109074) + ValueNew;
            ValueNew = Utils.valNull(wSCalrariaGetStatement.AccountNumber);
            ValueOld = Utils.valNull(wSCalrariaGetStatementOld.AccountNumber);
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(1858539) + ValueNew;
            ValueNew = Utils.valNull(Utils.ToDateString(wSCalrariaGetStatement.StartDate));
            ValueOld = Utils.valNull(Utils.ToDateString(wSCalrariaGetStatementOld.StartDate));
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(1512847) + ValueNew;
            ValueNew = Utils.valNull(Utils.ToDateString(wSCalrariaGetStatement.EndDate));
            ValueOld = Utils.valNull(Utils.ToDateString(wSCalrariaGetStatementOld.EndDate));
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(1512926) + ValueNew;
            ValueNew = Utils.valNull(wSCalrariaGetStatement.StatusCode);
            ValueOld = Utils.valNull(wSCalrariaGetStatementOld.StatusCode);
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(1971965) + ValueNew;
            ValueNew = Utils.valNull(wSCalrariaGetStatement.StatusMessage);
            ValueOld = Utils.valNull(wSCalrariaGetStatementOld.StatusMessage);
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(2109227) + ValueNew;
            ValueNew = Utils.valNull(wSCalrariaGetStatement.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            ValueOld = Utils.valNull(wSCalrariaGetStatementOld.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(1494491) + ValueNew;
            // UpdatedBy is nullable, and a nullable without a value gives an empty string from
            // ToString before Utils.valNull sees it.
            ValueNew = Utils.valNull(wSCalrariaGetStatement.UpdatedBy.ToString(), true);
            ValueOld = Utils.valNull(wSCalrariaGetStatementOld.UpdatedBy.ToString(), true);
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(1492412) + ValueNew;
            ValueNew = Utils.valNull(Utils.ToDateString(wSCalrariaGetStatement.UpdatedOn));
            ValueOld = Utils.valNull(Utils.ToDateString(wSCalrariaGetStatementOld.UpdatedOn));
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(1492464) + ValueNew;
            ValueNew = Utils.valNull(wSCalrariaGetStatement.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ValueOld = Utils.valNull(wSCalrariaGetStatementOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ValueNew != ValueOld) ColNames += global::A.OTWB.B(1492516) + ValueNew;

            // CreatedBy and CreatedOn are not compared, so an update never sends them.
            if (ColNames == "")
            {
                return null;
            }
            else
            {
                // Substring(2) and Substring(5) drop fixed-length leads from the first fragment of
                // each list, and Replace swaps one fragment for another in the key condition, so
                // both depend on the exact fragment texts.
                SqlDataReader dr = await Utils.K(global::A.OTWB.B(2109811), ColNames.Substring(2), ValuesBefore.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.WsCalrariaGetStatement(dr);
            }
        }

        /// <summary>
        /// Returns Utils.M's integer unchanged. The pre-save check runs here only for its
        /// exceptions, so a stale SysRowVersion or a failed owner check stops the delete before
        /// Utils.M is reached.
        /// </summary>
        public static async Task<int> DeleteWsCalrariaGetStatement(WsCalrariaGetStatement wSCalrariaGetStatement)
        {
            await BusinessLogic.ValidateBeforePost(wSCalrariaGetStatement, Utils.CrudAction.Delete);

            string ValuesBefore = "";
            string temp = "";
            WsCalrariaGetStatement wSCalrariaGetStatementOld = await CRUD.CheckWsCalrariaGetStatementBeforeSave(wSCalrariaGetStatement);

            temp = wSCalrariaGetStatement.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(temp)) temp = global::A.OTWB.B(1525);
            ValuesBefore += global::A.OTWB.B(1492638) + temp;
            int Result = await Utils.M(global::A.OTWB.B(2109811), ValuesBefore.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return Result;
        }

        /// <summary>
        /// Throws unless exactly one stored row exists and its SysRowVersion matches the caller's
        /// copy. When UpdatedBy and the stored CreatedBy are both set and differ, any Config row
        /// for the editor returns at once. Otherwise an active, undeleted first UserData match
        /// triggers a GetDTAsync query, and an empty result or a first cell equal to the
        /// OTWB.B(1534) fragment throws. A missing or inactive match throws nothing.
        /// </summary>
        private static async Task<WsCalrariaGetStatement> CheckWsCalrariaGetStatementBeforeSave(WsCalrariaGetStatement wSCalrariaGetStatement)
        {
            List<WsCalrariaGetStatement> wSCalrariaGetStatementList = await CRUD.WsCalrariaGetStatement(wSCalrariaGetStatement.EntryID);
            if (wSCalrariaGetStatementList == null || wSCalrariaGetStatementList.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            WsCalrariaGetStatement wSCalrariaGetStatementCurrent = wSCalrariaGetStatementList[0];
            if (wSCalrariaGetStatementCurrent.SysRowVersion != wSCalrariaGetStatement.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // Example: UpdatedBy 7 with CreatedBy 7, or either without a value, skips this block;
            // UpdatedBy 7 with CreatedBy 3 enters it.
            if (wSCalrariaGetStatement.UpdatedBy.HasValue && wSCalrariaGetStatementCurrent.CreatedBy.HasValue && wSCalrariaGetStatementCurrent.CreatedBy.Value != wSCalrariaGetStatement.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + wSCalrariaGetStatement.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs != null && configs.Count > 0) return wSCalrariaGetStatementCurrent;

                // Session values fall back to the OTWB.B(1525) fragment when absent, and the last
                // two values are the literal 1.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + wSCalrariaGetStatementCurrent.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + wSCalrariaGetStatement.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + wSCalrariaGetStatementCurrent.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return wSCalrariaGetStatementCurrent;
        }

        #endregion CRUD
    }
}
