/*
 * Reads, validates and writes OnlineJobItem rows and inserts OnlineJobReport rows by building SQL
 * text and handing it to MyCode.Utils helpers, whose readers DTO maps to lists. Every write first
 * runs BusinessLogic.ValidateBeforePost. The item write then calls OnlineJobItemForUpdate, which
 * reloads the row by EntryID, compares SysRowVersion and, when another user is acting, asks the
 * database whether they may. The query overloads differ only in how they build the SELECT: from a
 * bare id, from an id range, or from OnlineJobItem.ALL plus extra conditions. The report insert
 * builds four lists in step and trims each one's leading separator before passing them to Utils.I.
 */
using Newtonsoft.Json;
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
        /// <summary>
        /// Validates the item for a delete, reloads and checks it, then sends a clause built from
        /// EntryID to Utils.M against MyCode.DB.OnlineJobItem and returns M's integer result.
        /// </summary>
        public static async Task<int> OnlineJobItem(OnlineJobItem COLL)
        {
            await BusinessLogic.ValidateBeforePost(COLL, MyCode.Utils.CrudAction.Delete);
            string SQL = "", SQLParam = "";
            // Called for its checks. It throws when the row is gone, duplicated, changed since it
            // was read, or not editable by the current user, so nothing reaches Utils.M in those
            // cases.
            OnlineJobItem db = await OnlineJobItemForUpdate(COLL); //returned
            SQLParam = COLL.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SQLParam)) SQLParam = "NA";
            SQL += ", " + "UpdatedByName = " + "'" + SQLParam;
            // Substring(2) drops the leading ", " added above, so ", UpdatedByName = '5" becomes
            // "UpdatedByName = '5". The Replace turns any "=," left by an empty value into
            // "=NULL,".
            return await MyCode.Utils.M(MyCode.DB.OnlineJobItem, SQL.Substring(2).Replace("=,", "=NULL,"));

        }
        /// <summary>
        /// Returns the stored row after an optimistic concurrency test and an assignment check.
        /// Every failure is an exception, so callers get either a checked row or no result at all.
        /// </summary>
        private static async Task<OnlineJobItem> OnlineJobItemForUpdate(OnlineJobItem COLL)
        {

            List<OnlineJobItem> olijobitem = await OnlineJobItem(COLL.EntryID);
            // Zero rows and more than one row for the id are both treated as not found.
            if (olijobitem == null || olijobitem.Count != 1) throw new Exception("OnlineJobItem Could not find the record in the database");
            OnlineJobItem db = olijobitem[0];//returned
            // Equal SysRowVersion values mean nobody has saved the row since the caller read it. A
            // stale version stops the write and asks for a reload.
            if (db.SysRowVersion != COLL.SysRowVersion) throw new Exception("OnlineJobItem was saved after you grabbed the row, please refresh and retry.");
            // The permission path runs only when both ids are present and differ. The creator
            // acting on their own row, or a missing id on either side, skips it.
            if (COLL.UpdatedBy.HasValue && db.CreatedBy.HasValue && db.CreatedBy.Value != COLL.UpdatedBy.Value)//CreatedBy means assign by
            {
                // Any Config row keyed to the acting user exempts them. The check goes on only
                // when none is found.
                List<Config> configFK = await DTO.Config("Select * from Config where UserDataFK = " + COLL.UpdatedBy.Value.ToString() + " order by EntryID desc");
                if (configFK == null || configFK.Count == 0)
                {
                    // Looks for an active, undeleted UserData row tied to the session's user and
                    // session ids and to the row's creator. Session values default to an empty
                    // string when absent.
                    List<UserData> userFK = await DTO.UserData(@"SELECT * FROM UserData WHERE EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND ConfigID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @" AND EntryID=" + db.CreatedBy.Value.ToString() + @" AND IsActive=" + 1.ToString() + @" AND IsDeleted=" + 0.ToString());
                    // If no such user row comes back, the stored procedure is not consulted and
                    // the row is returned without it.
                    if (userFK != null && userFK.Count > 0 && userFK[0].IsActive && !userFK[0].IsDeleted)
                    {
                        // The procedure receives the acting user, the creator, the entity name and
                        // an empty string. Only the first cell of its first row is read.
                        DataTable dt = await MyCode.Utils.GetDTAsync("Exec s1_OnlineJobItemAssignments " + COLL.UpdatedBy.Value.ToString() + ", " + db.CreatedBy.Value.ToString() + @" ,'OnlineJobItem', ''");
                        // A null table, no rows, or a first cell of "0" all mean denied. Any other
                        // value lets the update through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You're not assigned to this item/shop or not an administrator!");
                        }
                        dt = null;
                    }
                    userFK = null;
                }
                configFK = null;
            }
            return db;
        }
        /// <summary>
        /// Formats the id with the invariant culture so the number is never localized. Callers such
        /// as OnlineJobItemForUpdate check the list's count themselves.
        /// </summary>
        public static async Task<List<OnlineJobItem>> OnlineJobItem(int id)
        {
            return DTO.OnlineJobItem(await MyCode.Utils.V("SELECT * FROM OnlineJobItem WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Each bound must be empty or parse as an int, otherwise this throws before any SQL is
        /// sent. For example, "10" and "20" give EntryID BETWEEN 10 AND 20, which includes both
        /// ends. A null bound throws at ToLower.
        /// </summary>
        public static async Task<List<OnlineJobItem>> OnlineJobItem(string fromId, string toId)
        {
            int number;
            if (fromId.ToLower() != "" && !int.TryParse(fromId, out number)) throw new Exception("OnlineJobItem first value is not a number");
            if (toId.ToLower() != "" && !int.TryParse(toId, out number)) throw new Exception("OnlineJobItem second value is not a number");
            return DTO.OnlineJobItem(await MyCode.Utils.V("SELECT * FROM OnlineJobItem WHERE EntryID BETWEEN " + fromId + " AND " + toId));
        }
        /// <summary>
        /// Fetches the first page at the default page size with no keyword.
        /// </summary>
        public static async Task<List<OnlineJobItem>> OnlineJobItemBit()
        {
            return DTO.OnlineJobItem(await MyCode.Utils.V(Models.OnlineJobItem.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
        public static async Task<List<OnlineJobItem>> OnlineJobItem(string keyword, int role, int page)
        {
            return DTO.OnlineJobItem(await MyCode.Utils.V(Models.OnlineJobItem.ALL(keyword, role, page)));
        }
        public static async Task<List<OnlineJobItem>> OnlineJobItem(string keyword, string status, int site, int role, int page)
        {
            // Doubling single quotes keeps a status such as on'hold inside its literal as
            // on''hold, and a null status becomes an empty string. The AND conditions are appended
            // straight after the text ALL returns.
            return DTO.OnlineJobItem(await MyCode.Utils.V(Models.OnlineJobItem.ALL(keyword, role, page) + " AND Status = '" + (status ?? "").Replace("'", "''") + "' AND SiteID = " + site.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<OnlineJobItem>> OnlineJobItem(string keyword, int role, int page, string filter)
        {
            // The filter is appended verbatim after ALL's text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.OnlineJobItem(await MyCode.Utils.V(Models.OnlineJobItem.ALL(keyword, role, page) + filter));
        }
        /// <summary>
        /// Inserts a report. Each field adds its value to SQL, its column to SQLParam and a column
        /// = value pair to SQLSet. Key fields also add an AND condition to SQLKie, and all four
        /// lists keep the same column order.
        /// </summary>
        public static async Task<List<OnlineJobReport>> OnlineJobReport(OnlineJobReport COLL)
        {
            await BusinessLogic.ValidateBeforePost(COLL, MyCode.Utils.CrudAction.Create); //returned
            string SQL, SQLKie, SQLParam, SQLSet, partFK; SQL = SQLKie = SQLParam = SQLSet = partFK = "";
            // valNull gets true for every numeric field here and is called without it for text and
            // date fields.
            partFK = MyCode.Utils.valNull(COLL.OnlineJobItemFK.ToString(CultureInfo.InvariantCulture), true);
            // Only OnlineJobItemFK and ReportDate enter SQLKie, so those two columns make up the
            // key list Utils.I receives.
            SQLKie = SQLKie + " AND [OnlineJobItemFK] = " + partFK;
            SQL = SQL + ", " + partFK;
            SQLParam += ", [OnlineJobItemFK]";
            SQLSet = SQLSet + ", [OnlineJobItemFK] = " + partFK;
            partFK = MyCode.Utils.valNull(COLL.ReportNotes);
            SQL = SQL + ", " + partFK;
            SQLParam += ", [ReportNotes]";
            SQLSet = SQLSet + ", [ReportNotes] = " + partFK;
            partFK = MyCode.Utils.valNull(MyCode.Utils.ToDateString(COLL.ReportDate));
            SQLKie = SQLKie + " AND [ReportDate] = " + partFK;
            SQL = SQL + ", " + partFK;
            SQLParam += ", [ReportDate]";
            SQLSet = SQLSet + ", [ReportDate] = " + partFK;
            partFK = MyCode.Utils.valNull(COLL.HoursCompleted.ToString(), true);
            SQL = SQL + ", " + partFK;
            SQLParam += ", [HoursCompleted]";
            SQLSet = SQLSet + ", [HoursCompleted] = " + partFK;
            // SalaryDue is nullable, and a null value becomes an empty string before valNull sees
            // it.
            partFK = MyCode.Utils.valNull(COLL.SalaryDue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            SQL = SQL + ", " + partFK;
            SQLParam += ", [SalaryDue]";
            SQLSet = SQLSet + ", [SalaryDue] = " + partFK;
            partFK = MyCode.Utils.valNull(COLL.IcePaymentFK.ToString(), true);
            SQL = SQL + ", " + partFK;
            SQLParam += ", [IcePaymentFK]";
            SQLSet = SQLSet + ", [IcePaymentFK] = " + partFK;
            partFK = MyCode.Utils.valNull(COLL.CreatedBy.ToString(), true);
            SQL = SQL + ", " + partFK;
            SQLParam += ", [CreatedBy]";
            SQLSet = SQLSet + ", [CreatedBy] = " + partFK;
            partFK = MyCode.Utils.valNull(MyCode.Utils.ToDateString(COLL.CreatedOn));
            SQL = SQL + ", " + partFK;
            SQLParam += ", [CreatedOn]";
            SQLSet = SQLSet + ", [CreatedOn] = " + partFK;
            // New reports are written with IsActive 0, IsDeleted 0 and SysRowVersion 1 whatever
            // COLL holds. These literals bypass valNull.
            partFK = @"0";
            SQL = SQL + ", " + partFK;
            SQLParam += ", [IsActive]";
            SQLSet = SQLSet + ", [IsActive] = " + partFK;
            partFK = @"0";
            SQL = SQL + ", " + partFK;
            SQLParam += ", [IsDeleted]";
            SQLSet = SQLSet + ", [IsDeleted] = " + partFK;
            partFK = @"1";
            SQL = SQL + ", " + partFK;
            SQLParam += ", [SysRowVersion]";
            SQLSet = SQLSet + ", [SysRowVersion] = " + partFK;
            // Substring(2) strips the first ", " and Substring(5) the first " AND ". For an FK
            // text of 7, " AND [OnlineJobItemFK] = 7 AND [ReportDate] = ..." becomes
            // "[OnlineJobItemFK] = 7 AND [ReportDate] = ...". The Replace applies only to the key
            // list.
            return DTO.OnlineJobReport(await MyCode.Utils.I(MyCode.DB.OnlineJobReport, SQLParam.Substring(2), SQL.Substring(2), SQLSet.Substring(2), SQLKie.Substring(5).Replace("=,", "=NULL,")));
        }
    }
}
