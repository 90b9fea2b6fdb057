/*
 * Edits, deletes and lists Religion records, and only fields that actually changed are sent to the
 * write. Edit and Delete first run BusinessLogic.ValidateBeforePost. Next, CurrentRecordAsync
 * reloads the stored row by EntryID, requires a matching SysRowVersion and, when the updater is
 * not the creator, runs a permission chain. Only after that does Edit pass the changed fields to
 * Utils.K, or Delete pass the key to Utils.M. The Religion overloads build a query text, read it
 * through ReadRecordFromDB and map the reader with DTO.Religion.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<Religion>> EditAsync(Religion p)
        {
            // Validation runs before the stored row is loaded, so a rejected record never reaches
            // the concurrency or permission checks.
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Edit);

            //of existing data
            var cur = await CurrentRecordAsync(p);

            string mylog_updte = "";
            string mylog_pkey = "";
            string newValue = ""; string oldValue = "";
            newValue = p.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            // The key text comes from the incoming EntryID and is never compared with the stored
            // row, because it identifies the row rather than a change.
            mylog_pkey += (" [EntryID: " + newValue);

            newValue = p.ReligionName.valNull();
            oldValue = cur.ReligionName.valNull();
            // Each field is compared after valNull normalization, and ' ; Name: value' is appended
            // only when the texts differ, so an unchanged field adds nothing.
            if (newValue != oldValue) mylog_updte += (" ; ReligionName: " + newValue);

            newValue = p.UpdatedBy.ToString().valNull(true);
            oldValue = cur.UpdatedBy.ToString().valNull(true);
            if (newValue != oldValue) mylog_updte += (" ; UpdatedBy: " + newValue);

            newValue = p.UpdatedOn.ToDateString().valNull();
            oldValue = cur.UpdatedOn.ToDateString().valNull();
            // Dates are compared as their ToDateString text, so two values that render to the same
            // text count as unchanged.
            if (newValue != oldValue) mylog_updte += (" ; UpdatedOn: " + newValue);

            newValue = p.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            oldValue = cur.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (newValue != oldValue) mylog_updte += (" ; IsDeleted: " + newValue);

            // When no field differs, nothing is written and the caller gets null instead of a
            // list.
            if (mylog_updte == "") return null;

            // Substring(2) drops the two-character ' ;' separator in front of the first change
            // entry before the change list and key go to Utils.K.
            var rdr = await ErpWeb.Services.MyCode.Utils.K("Religion", mylog_updte.Substring(2),
                mylog_pkey.Substring(5).Replace(", ", ","));

            return DTO.Religion(rdr);
        }
        public static async Task<int> DeleteAsync(Religion p)
        {
            // Delete also goes through CurrentRecordAsync and ignores its result, so a stale
            // SysRowVersion or a denied permission blocks the delete.
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);

            //of existing data
            var cur = await CurrentRecordAsync(p);

            string mylog_pkey = "";
            string newValue = "";

            newValue = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(newValue)) newValue = "";
            mylog_pkey += (" [EntryID: " + newValue);

            // Returns the integer result of Utils.M unchanged.
            var rdr = await ErpWeb.Services.MyCode.Utils.M("Religion",
                mylog_pkey.Substring(5).Replace(", ", ","));
            return rdr;
        }

        /// <summary>
        /// Loads the stored row and enforces the rules for changing it: exactly one row for
        /// EntryID, an equal SysRowVersion and, when UpdatedBy is set and differs from CreatedBy, a
        /// permission chain. A config hit for the updater returns at once. Otherwise the creator's
        /// user data is fetched using the current session values, and only an active, not deleted
        /// creator leads to a final query that can throw.
        /// </summary>
        private static async Task<Religion> CurrentRecordAsync(Religion p)
        {
            var list = await Religion(p.EntryID);
            // Zero rows and several rows both throw, so duplicate EntryIDs are handled the same
            // way as a missing record.
            if (list == null || list.Count != 1)
                throw new Exception("<unreadable>");

            var cur = list[0];
            // Optimistic concurrency: a row changed since the caller read it fails here.
            if (!(cur.SysRowVersion == p.SysRowVersion))
                throw new Exception("<unreadable>");

            // Both ids must have values and must differ; a record edited by its own creator, or
            // one with no UpdatedBy, skips the remaining checks.
            if (p.UpdatedBy.HasValue && cur.CreatedBy.HasValue && cur.CreatedBy.Value != p.UpdatedBy.Value)
            {
                var configs = await DTO.Config("<unreadable>" + p.UpdatedBy.Value.ToString() + "<unreadable>");
                // Any config row for the updater is enough to allow the change.
                if (configs != null && configs.Count > 0) return cur;

                var users = await DTO.UserData("<unreadable>" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                    + "<unreadable>" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
                    + "<unreadable>" + cur.CreatedBy.Value.ToString()
                    + "<unreadable>" + 1.ToString()
                    + "<unreadable>" + 1.ToString());

                // If the creator's user data is missing, inactive or deleted, no further check
                // runs and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("<unreadable>" + p.UpdatedBy.Value.ToString()
                        + "<unreadable>" + cur.CreatedBy.Value.ToString() + "<unreadable>", false, "", "");

                    // The first cell of the first row decides; an empty result throws just like a
                    // denying value does.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "<unreadable>")
                        throw new Exception("<unreadable>");
                }
            }

            return cur;
        }

        public static async Task<List<Religion>> Religion(int EntryID)
        {
            // EntryID is an int rendered with the invariant culture, so the filter holds only
            // digits and an optional minus sign.
            var rdr = await ("Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)).ReadRecordFromDB();

            return DTO.Religion(rdr);
        }  //List(1/View/CRUD for viewmodel)
        public static async Task<List<Religion>> Religion()
        {
            var rdr = await Models.Religion.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault).ReadRecordFromDB();

            return DTO.Religion(rdr);
        }  //List(1/View/CRUD for viewmodel with Paging)
        public static async Task<List<Religion>> Religion(string WhereCondition)
        {
            // Any non-empty condition over 150 characters throws before the database is touched.
            if (WhereCondition.ToLower() != "" && WhereCondition.Length > 150)
                throw new Exception("Stop Hacking please");
            // The condition goes through SingleQuotesExceptNull before it is appended after '
            // Where '.
            var rdr = await (" Where " + WhereCondition.SingleQuotesExceptNull()).ReadRecordFromDB();

            return DTO.Religion(rdr);
        }  //List(1/View/CRUD for viewmodel with Where Criteria)

        public static async Task<List<Religion>> Religion(string WhereCondition, int FromNo, int ToNo)
        {
            var rdr = await Models.Religion.ALL(WhereCondition, FromNo, ToNo).ReadRecordFromDB();

            return DTO.Religion(rdr);
        }  //List(1/View/CRUD for viewmodel with Where Criteria) 
        public static async Task<List<Religion>> Religion(string WhereCondition, int FromNo, int ToNo, string UserEntryIDWhereCondition)
        {
            // The appended filter must pass IsFilterCondition, otherwise 'Invalid filter' is
            // thrown before any query text is built.
            if (!IsFilterCondition(UserEntryIDWhereCondition)) throw new Exception("Invalid filter");
            var rdr = await (Models.Religion.ALL(WhereCondition, FromNo, ToNo) + UserEntryIDWhereCondition).ReadRecordFromDB();

            return DTO.Religion(rdr);
        }  //List(1/View/CRUD for viewmodel with Where Criteria)
        public static async Task<List<Religion>> Religion(string WhereCondition, string UserEntryIDColumn, int UserEntryID, int FromNo, int ToNo)
        {
            // The column name and the invariant-culture user id are appended to the paged query
            // between fixed text pieces.
            var rdr = await (Models.Religion.ALL(WhereCondition, FromNo, ToNo) + "<unreadable>" + UserEntryIDColumn
                + "<unreadable>" + UserEntryID.ToString(CultureInfo.InvariantCulture)).ReadRecordFromDB();

            return DTO.Religion(rdr);
        }  //List(1/View/CRUD for viewmodel with Where Criteria and UserEntryID)


    }
}
