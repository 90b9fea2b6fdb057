/*
 * Reads, creates, updates and deletes rows of the b00101_AdvertCategory table by building SQL text
 * and handing it to the Utils helpers, with each reader turned into a list by DTO.AdvertCategory.
 * One overload also builds a WsAccessAuthorizationToken query from its model's ALL text plus a
 * clause supplied by the caller. Update and delete first run BusinessLogic.ValidateBeforePost and
 * then ValidateRecordInDatabase. That method reloads the row by EntryID, rejects a stale
 * SysRowVersion and, when the editor is not the creator, checks a config entry, the creator's
 * branch and an ancestor function before allowing the change. Create only validates and then
 * inserts. Change detection compares the valNull forms of the posted and stored values, so only
 * columns that differ go into the text passed to Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// WhereClause is appended directly after the text returned by ALL with no separator, so it
        /// must supply its own leading space and connector to fit whatever that text ends with.
        /// </summary>
        public static async Task<List<WsAccessAuthorizationToken>> WsAccessAuthorizationToken(string UserName, int UserEntryID, int SessionEntryID, string WhereClause)
        {
            string cmdText = Models.WsAccessAuthorizationToken.ALL(UserName, UserEntryID, SessionEntryID) + WhereClause;
            SqlDataReader dr = await MyCode.Utils.V(cmdText);
            return DTO.WsAccessAuthorizationToken(dr);
        }

        /// <summary>
        /// Fetches the first default page with no filter, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<AdvertCategory>> AdvertCategory()
        {
            SqlDataReader dr = await MyCode.Utils.V(Models.AdvertCategory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AdvertCategory(dr);
        }

        /// <summary>
        /// A C# null argument throws at ToLower. Callers pass the literal text "null" in any case
        /// to ask for rows whose name IS NULL instead of an equality match.
        /// </summary>
        public static async Task<List<AdvertCategory>> AdvertCategory(string AdvertCategoryName)
        {
            // The "null" keyword skips the length check; any other name over 150 characters throws
            // before a query is built.
            if (AdvertCategoryName.ToLower() != "null" && AdvertCategoryName.Length > 150)
            {
                throw new Exception("AdvertCategoryName must not be longer than 150 characters.");
            }
            string cmdText =
              "SELECT " +
              "AdvertCategory.EntryID, " +
              "AdvertCategory.AdvertCategoryName, " +
              "AdvertCategory.CreatedBy, " +
              "AdvertCategory.CreatedOn, " +
              "AdvertCategory.UpdatedBy, " +
              "AdvertCategory.UpdatedOn, " +
              "AdvertCategory.IsActive, " +
              "AdvertCategory.IsDeleted, " +
              "AdvertCategory.SortCode, " +
              "AdvertCategory.SysRowVersion " +
              "FROM " +
              "b00101_AdvertCategory AdvertCategory " +
              "WHERE AdvertCategory.AdvertCategoryName" + (AdvertCategoryName.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(AdvertCategoryName));
            SqlDataReader dr = await MyCode.Utils.V(cmdText);
            return DTO.AdvertCategory(dr);
        }

        /// <summary>
        /// Every row is numbered by UpdatedOn descending, and the outer query keeps one page. For
        /// pPageNo 3 and pPageSize 10 the bounds are (3-1)*10+1 = 21 and ((3-1)*10+1)+10-1 = 30.
        /// pWhereClause is appended after the BETWEEN test and filters the derived table t after
        /// numbering, so a filter removes rows from the page rather than moving later matches onto
        /// it.
        /// </summary>
        public static async Task<List<AdvertCategory>> AdvertCategory(string pWhereClause, int pPageNo, int pPageSize)
        {
            string cmdText =
              "SELECT  " +
              "* FROM  " +
              "( " +
              "SELECT  " +
              "ROW_NUMBER() OVER(ORDER BY AdvertCategory.UpdatedOn DESC) AS RowNumber, " +
              "AdvertCategory.EntryID, " +
              "AdvertCategory.AdvertCategoryName, " +
              "AdvertCategory.CreatedBy, " +
              "AdvertCategory.CreatedOn, " +
              "AdvertCategory.UpdatedBy, " +
              "AdvertCategory.UpdatedOn, " +
              "AdvertCategory.IsActive, " +
              "AdvertCategory.IsDeleted, " +
              "AdvertCategory.SortCode, " +
              "AdvertCategory.SysRowVersion " +
              "FROM  " +
              "b00101_AdvertCategory AdvertCategory " +
              ") AS t  " +
              "WHERE t.RowNumber BETWEEN (" + pPageNo + " - 1) * " + pPageSize + " + 1 AND (((" + pPageNo + " - 1) * " + pPageSize + " + 1) + " + pPageSize + ") - 1  " +
              "" + pWhereClause + "";
            SqlDataReader dr = await MyCode.Utils.V(cmdText);
            return DTO.AdvertCategory(dr);
        }

        /// <summary>
        /// Builds three parallel lists (column names, values and a "name = value" log), each led by
        /// ", ", plus an audit list led by " AND ". The first separator is stripped from each
        /// before the call to Utils.I.
        /// </summary>
        public static async Task<List<AdvertCategory>> CreateAsync(AdvertCategory Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Create);
            string InclFields = "";
            string AuditValues = "";
            string TempValues = "";
            string InclValues = "";
            string LogInfo = "";

            // Only AdvertCategoryName goes into the audit text, so it is the single condition
            // passed as the last argument.
            TempValues = Utils.valNull(Record.AdvertCategoryName);
            AuditValues += " AND AdvertCategoryName=" + TempValues;
            InclValues += ", " + TempValues + "";
            InclFields += ", AdvertCategoryName";
            LogInfo += ", AdvertCategoryName = " + TempValues + "";

            TempValues = Utils.valNull(Record.CreatedBy.ToString(), true);
            InclValues += ", " + TempValues + "";
            InclFields += ", CreatedBy";
            LogInfo += ", CreatedBy = " + TempValues + "";

            TempValues = Utils.valNull(Utils.ToDateString(Record.CreatedOn));
            InclValues += ", " + TempValues + "";
            InclFields += ", CreatedOn";
            LogInfo += ", CreatedOn = " + TempValues + "";

            // On create, UpdatedBy and UpdatedOn are always written as SQL null and IsDeleted as
            // 0, whatever the record holds.
            TempValues = "null";
            InclValues += ", " + TempValues + "";
            InclFields += ", UpdatedBy";
            LogInfo += ", UpdatedBy = " + TempValues + "";

            TempValues = "null";
            InclValues += ", " + TempValues + "";
            InclFields += ", UpdatedOn";
            LogInfo += ", UpdatedOn = " + TempValues + "";

            TempValues = "0";
            InclValues += ", " + TempValues + "";
            InclFields += ", IsDeleted";
            LogInfo += ", IsDeleted = " + TempValues + "";

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND "; for
            // example " AND AdvertCategoryName='X'" becomes "AdvertCategoryName='X'".
            SqlDataReader dr = await Utils.I("b00101_AdvertCategory", InclFields.Substring(2), InclValues.Substring(2), LogInfo.Substring(2), AuditValues.Substring(5));
            List<AdvertCategory> L = DTO.AdvertCategory(dr);

            return L;
        }

        /// <summary>
        /// The order is fixed: validation first, then the database check, which throws on a missing
        /// row, a stale SysRowVersion or denied access. The stored row R it returns is the baseline
        /// for change detection.
        /// </summary>
        public static async Task<List<AdvertCategory>> UpdateAsync(AdvertCategory Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Edit);
            string LogInfo = "";
            string AuditValues = "";
            string TempValues = "";
            AdvertCategory R = await ValidateRecordInDatabase(Record);
            // EntryID is the only condition in the audit text passed to Utils.K.
            TempValues = Utils.valNull(Record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            AuditValues += " AND EntryID=" + TempValues;

            // Only AdvertCategoryName, UpdatedBy, UpdatedOn and IsDeleted are compared. A column
            // counts as changed only when its valNull literal differs from the stored one.
            TempValues = Utils.valNull(Record.AdvertCategoryName);
            if (TempValues != Utils.valNull(R.AdvertCategoryName))
            {
                LogInfo += ", AdvertCategoryName = " + TempValues + "";
            }

            TempValues = Utils.valNull(Record.UpdatedBy.ToString(), true);
            if (TempValues != Utils.valNull(R.UpdatedBy.ToString(), true))
            {
                LogInfo += ", UpdatedBy = " + TempValues + "";
            }

            TempValues = Utils.valNull(Utils.ToDateString(Record.UpdatedOn));
            if (TempValues != Utils.valNull(Utils.ToDateString(R.UpdatedOn)))
            {
                LogInfo += ", UpdatedOn = " + TempValues + "";
            }

            TempValues = Utils.valNull(Record.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (TempValues != Utils.valNull(R.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true))
            {
                LogInfo += ", IsDeleted = " + TempValues + "";
            }

            // Returns null rather than an empty list when nothing differs, so callers must handle
            // null.
            if (LogInfo == "") { return null; }

            // Single quotes in the condition text are doubled before it is passed on.
            SqlDataReader dr = await Utils.K("b00101_AdvertCategory", LogInfo.Substring(2), AuditValues.Substring(5).Replace("'", "''"));
            List<AdvertCategory> L = DTO.AdvertCategory(dr);

            return L;
        }

        /// <summary>
        /// Returns the int from Utils.M after validation and the row check; the row is identified
        /// only by EntryID.
        /// </summary>
        public static async Task<int> DeleteAsync(AdvertCategory Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Delete);
            string AuditValues = "";
            string TempValues = "";
            AdvertCategory R = await ValidateRecordInDatabase(Record);
            TempValues = Record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(TempValues)) { TempValues = "null"; }
            AuditValues += " AND EntryID=" + TempValues;

            return await Utils.M("b00101_AdvertCategory", AuditValues.Substring(5).Replace("'", "''"));
        }

        /// <summary>
        /// TOP 1 keeps the list to at most one row, so the Count != 1 check in
        /// ValidateRecordInDatabase fails only when no row exists.
        /// </summary>
        public static async Task<List<AdvertCategory>> AdvertCategory(int EntryID)
        {
            string cmdText =
              "SELECT  " +
              "TOP 1 " +
              "AdvertCategory.EntryID, " +
              "AdvertCategory.AdvertCategoryName, " +
              "AdvertCategory.CreatedBy, " +
              "AdvertCategory.CreatedOn, " +
              "AdvertCategory.UpdatedBy, " +
              "AdvertCategory.UpdatedOn, " +
              "AdvertCategory.IsActive, " +
              "AdvertCategory.IsDeleted, " +
              "AdvertCategory.SortCode, " +
              "AdvertCategory.SysRowVersion " +
              "FROM  " +
              "b00101_AdvertCategory AdvertCategory " +
              "WHERE AdvertCategory.EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            SqlDataReader dr = await MyCode.Utils.V(cmdText);
            return DTO.AdvertCategory(dr);
        }

        /// <summary>
        /// Returns the stored row so that callers can compare against it.
        /// </summary>
        private static async Task<AdvertCategory> ValidateRecordInDatabase(AdvertCategory Record)
        {
            List<AdvertCategory> L = await AdvertCategory(Record.EntryID);
            if (L == null || L.Count != 1) { throw new Exception("Record was not found in the database."); }
            AdvertCategory Temp = L[0];
            // Optimistic concurrency: the posted SysRowVersion must equal the stored one, or the
            // call throws and the caller must reload.
            if (Temp.SysRowVersion != Record.SysRowVersion) { throw new Exception("AdvertCategory has been modified since you last fetched the record, please reload and try again."); }

            // Access checks run only when UpdatedBy on the posted record and CreatedBy on the
            // stored row are both set and differ. A creator editing their own row, or a row with
            // either value null, passes straight through.
            if (Record.UpdatedBy.HasValue && Temp.CreatedBy.HasValue && Temp.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // A matching "AdvertCategory Access Level" config row for the editor grants access
                // and skips all further checks.
                List<Config> AccessLevel = await DTO.Config(" And Config.Name = 'AdvertCategory Access Level' And Config.ObjectID = " + Record.UpdatedBy.Value.ToString() + "");
                if (AccessLevel == null || AccessLevel.Count == 0)
                {
                    // Finds the creator only if they share the session user's branch, with a null
                    // branch treated as 0 on both sides. The constant 1 = 1 terms do not change
                    // the result.
                    List<UserData> CreatedBy = await DTO.UserData(" " +
                      "And IsNull(UserData.BranchEntryID, 0) = IsNull((SELECT TOP 1 _Teamwork.BranchEntryID FROM b00351_UserData _Teamwork WHERE _Teamwork.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " And _Teamwork.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + "), 0) " +
                      "And UserData.EntryID = " + Temp.CreatedBy.Value.ToString() + " " +
                      "And " + 1 + " = 1 " +
                      "And 1 = " + 1);
                    // If the creator is not found, or is inactive or deleted, no further check
                    // runs and access is allowed.
                    if (CreatedBy != null && CreatedBy.Count > 0 && CreatedBy[0].IsActive && !CreatedBy[0].IsDeleted)
                    {

                        // dbo.fn_RecordAncestors is queried with the editor and the creator over
                        // b00351_UserData, and NULLIF turns a -1 result into NULL.
                        System.Data.DataTable _Supervisors = await Utils.GetDTAsync("SELECT NULLIF(dbo.fn_RecordAncestors(" + Record.UpdatedBy.Value.ToString() + ",  " + Temp.CreatedBy.Value.ToString() + ", 'b00351_UserData'), -1)");
                        // Access is denied when no row comes back or the value reads "0". A NULL
                        // cell converts to empty text, so the -1 case passes.
                        if (_Supervisors == null || _Supervisors.Rows.Count == 0 || _Supervisors.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Access denied, please contact your supervisor");
                        }
                        else
                        {
                            _Supervisors = null;
                        }
                    }
                    CreatedBy = null;
                }
            }
            return Temp;
        }
    }
}
