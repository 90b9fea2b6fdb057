/*
 * Reads, updates and deletes TitleDocValidationAppnProcessing rows. The reads build SQL from the
 * model's ALL text or from Queries constants, and each reader is mapped with
 * DTO.TitleDocValidationAppnProcessing. Update and Delete both call ReadForChange first, which
 * reloads the row by EntryID and throws if it is gone, if its SysRowVersion differs, or if another
 * user's row may not be changed. Update then sends only the changed columns to Utils.K, and Delete
 * removes the row by EntryID through Utils.M.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<TitleDocValidationAppnProcessing>> TitleDocValidationAppnProcessing()
        {
            // Uses an empty filter with the default page number and size.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TitleDocValidationAppnProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TitleDocValidationAppnProcessing(dr);
        }
        public async static Task<List<TitleDocValidationAppnProcessing>> TitleDocValidationAppnProcessing(string where, int page, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TitleDocValidationAppnProcessing.ALL(where, page, pageSize));
            return DTO.TitleDocValidationAppnProcessing(dr);
        }
        /// <summary>
        /// The field must be a plain identifier starting with a letter or underscore, with no dots
        /// or brackets; an empty field skips the check. The value is formatted with the invariant
        /// culture.
        /// </summary>
        public async static Task<List<TitleDocValidationAppnProcessing>> ReadBy(string where, string field, int value, int page, int pageSize)
        {
            if (!string.IsNullOrEmpty(field) && !Regex.IsMatch(field, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                throw new ArgumentException("Invalid field name.");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TitleDocValidationAppnProcessing.ALL(where, page, pageSize) + " AND " + field + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.TitleDocValidationAppnProcessing(dr);
        }
        /// <summary>
        /// Each argument must be the word null in any letter case, or must parse as an int, or for
        /// DS as a DateTime. The four strings are then joined with Queries.and exactly as given.
        /// For "7", "NULL", "3", "null" all checks pass and those four texts go into the query.
        /// </summary>
        public async static Task<List<TitleDocValidationAppnProcessing>> ReadWhere(string tdvaID, string tdvapaID, string ab, string DS)
        {
            int n;
            DateTime d;
            if (tdvaID.ToLower() != "null" && !int.TryParse(tdvaID, out n))
                throw new Exception("TitleDocValidationAppnFK must be a number or null.");
            if (tdvapaID.ToLower() != "null" && !int.TryParse(tdvapaID, out n))
                throw new Exception("TitleDocValidationAppnProcessingActionFK must be a number or null.");
            if (ab.ToLower() != "null" && !int.TryParse(ab, out n))
                throw new Exception("ActionBy must be a number or null.");
            if (DS.ToLower() != "null" && !DateTime.TryParse(DS, out d))
                throw new Exception("DateStarted must be a date or null.");
            SqlDataReader dr = await Utils.V(Queries.TitleDocValidationAppnProcessingReadWhere + tdvaID + Queries.and + tdvapaID + Queries.and + ab + Queries.and + DS);
            return DTO.TitleDocValidationAppnProcessing(dr);
        }
        /// <summary>
        /// ReadForChange relies on this overload to reload a single row by its EntryID.
        /// </summary>
        public async static Task<List<TitleDocValidationAppnProcessing>> TitleDocValidationAppnProcessing(int EntryID)
        {
            SqlDataReader dr = await Utils.V(Queries.TitleDocValidationAppnProcessingByTDVAEntryID + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TitleDocValidationAppnProcessing(dr);
        }
        /// <summary>
        /// The row must come back exactly once, and zero or several rows throw. A SysRowVersion
        /// mismatch also throws, so a change made from a stale copy is refused.
        /// </summary>
        private async static Task<TitleDocValidationAppnProcessing> ReadForChange(TitleDocValidationAppnProcessing i)
        {
            TitleDocValidationAppnProcessing a = new TitleDocValidationAppnProcessing();
            List<TitleDocValidationAppnProcessing> lT = await TitleDocValidationAppnProcessing(i.EntryID);
            if (lT != null && lT.Count == 1)
                a = lT[0];
            else
                throw new Exception("This object does not exist anymore on the database.");
            if (a.SysRowVersion != i.SysRowVersion)
                throw new Exception("This object has changed since it was last retrieved by the client.");

            // Ownership is checked only when the updater and the creator are both set and differ.
            // A Config row for the updater with ReferenceTable Stop ends the checks and accepts
            // the change.
            if (i.UpdatedBy.HasValue && a.CreatedBy.HasValue && a.CreatedBy.Value != i.UpdatedBy.Value)
            {
                List<Config> lStop = await DTO.Config("SELECT Config_PK FROM Config WHERE Config_PK=" + i.UpdatedBy.Value.ToString() + " AND ReferenceTable='Stop';");
                if (lStop != null && lStop.Count > 0)
                {
                    return a;
                }
                else
                {
                    List<UserData> lcb = await DTO.UserData("SELECT * FROM UserData WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND UserDataFK=" + a.CreatedBy.Value.ToString() + " AND ApplicationEntryID=" + 1.ToString() + " AND UserProfileEntryID=" + 1.ToString());
                    // The role query runs only when the session user is found, active and not
                    // deleted, and the change then needs 22 in the first cell. If the user is not
                    // found, the change is accepted without a role check.
                    if (lcb != null && lcb.Count > 0 && lcb[0].IsActive && !lcb[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(@"SELECT SecurityRole_PK FROM SecurityRole WHERE SecurityRole_PK IN (SELECT SecurityRoleFK FROM UserData WHERE UserFK=" + i.UpdatedBy.Value.ToString() + " AND CreatedBy=" + a.CreatedBy.Value.ToString() + " AND SecurityRoleFK=22 AND EntityFK=2)", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "22")
                            throw new Exception(@"This Object belongs to another user and you are not allowed to update it.");
                        else
                            dt = null;
                    }
                    lcb = null;
                }
            }
            return a;
        }
        /// <summary>
        /// Edit validation runs before ReadForChange, so a rejected item never reaches the
        /// database. Each field's new and stored values are formatted the same way and compared,
        /// and only differing ones are appended as ", column=value".
        /// </summary>
        public async static Task<List<TitleDocValidationAppnProcessing>> Update(TitleDocValidationAppnProcessing i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Edit);
            string sql = "", sqlWhere = "", newValue = "", oldValue = "";
            TitleDocValidationAppnProcessing iOld = await ReadForChange(i);

            // EntryID forms the WHERE text and is never part of the SET list.
            newValue = Utils.valNull(i.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere = sqlWhere + Queries.and + "EntryID=" + newValue;

            newValue = Utils.valNull(i.TitleDocValidationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(iOld.TitleDocValidationAppnFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sql = sql + ", TitleDocValidationAppnFK=" + newValue;

            newValue = Utils.valNull(i.TitleDocValidationAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(iOld.TitleDocValidationAppnProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sql = sql + ", TitleDocValidationAppnProcessingActionFK=" + newValue;

            newValue = Utils.valNull(i.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(iOld.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sql = sql + ", ActionBy=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(i.DateStarted));
            oldValue = Utils.valNull(Utils.ToDateString(iOld.DateStarted));
            if (newValue != oldValue) sql = sql + ", DateStarted=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(i.DateCompleted));
            oldValue = Utils.valNull(Utils.ToDateString(iOld.DateCompleted));
            if (newValue != oldValue) sql = sql + ", DateCompleted=" + newValue;

            newValue = Utils.valNull(i.Notes);
            oldValue = Utils.valNull(iOld.Notes);
            if (newValue != oldValue) sql = sql + ", Notes=" + newValue;

            newValue = Utils.valNull(i.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(iOld.UpdatedBy.ToString(), true);
            if (newValue != oldValue) sql = sql + ", UpdatedBy=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(i.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(iOld.UpdatedOn));
            if (newValue != oldValue) sql = sql + ", UpdatedOn=" + newValue;

            newValue = Utils.valNull(i.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(iOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sql = sql + ", IsDeleted=" + newValue;

            // Returns null without any write when no column changed.
            if (sql == "")
                return null;

            // Substring(2) removes the leading ", " of the SET list, and Substring(5) removes the
            // leading separator from the WHERE text; this holds only while Queries.and is five
            // characters long. If only Notes changed, the SET list is Notes= followed by the
            // valNull output.
            SqlDataReader dr = await Utils.K(Queries.DeleteTitleDocValidationAppnProcessing, sql.Substring(2), sqlWhere.Substring(5).Replace(Queries.where, Queries.where2));
            return DTO.TitleDocValidationAppnProcessing(dr);
        }
        /// <summary>
        /// ReadForChange runs here only for its checks: a missing row, a version mismatch or a
        /// refused owner throws before anything is deleted. The int result comes straight from
        /// Utils.M.
        /// </summary>
        public async static Task<int> Delete(TitleDocValidationAppnProcessing i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Delete);
            string sql = "";
            string EntryID = "";
            TitleDocValidationAppnProcessing iOld = await ReadForChange(i);

            EntryID = i.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // An empty key string becomes NULL, so the WHERE text never ends at EntryID=.
            if (string.IsNullOrEmpty(EntryID)) { EntryID = "NULL"; }
            sql = sql + Queries.and + "EntryID=" + EntryID;

            return await Utils.M(Queries.DeleteTitleDocValidationAppnProcessing, sql.Substring(5).Replace(Queries.where, Queries.where2));
        }
    }
}
