/*
 * Partial CRUD members for GarvaliaPhone reads and GarvaliaQuery writes. Each phone read builds
 * SELECT text, runs it through Utils.V and maps the reader with DTO.GarvaliaPhone. CREATE, EDIT
 * and REMOVE first await BusinessLogic.ValidateBeforePost with the matching CrudAction. They then
 * turn the posted GarvaliaQuery into SQL text fragments and pass them to Utils.I, Utils.K or
 * Utils.M. EDIT and REMOVE call GetMyTransitRow before writing, so a row that is missing,
 * duplicated or has a different SysRowVersion stops the write with an exception. EDIT sends only
 * the columns whose formatted value differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of GarvaliaQuery with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<GarvaliaQuery> GetMyTransitRow(GarvaliaQuery row)
        {
            // EntryID goes in as a SqlParameter here rather than being spliced into the text.
            List<GarvaliaQuery> rows = DTO.GarvaliaQuery(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [GarvaliaQuery] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            // Zero matches and more than one match both fail the same way, so callers can rely on
            // exactly one stored row.
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            // This is an optimistic concurrency check: a row written by someone else since the
            // client read it carries a different SysRowVersion, so the write is refused.
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        public async Task<List<GarvaliaPhone>> ReadPhone(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so only digits and an
            // optional minus sign reach the SQL text.
            var s = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [GarvaliaPhone] WHERE [EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.GarvaliaPhone(s);
        }

        public async Task<List<GarvaliaPhone>> ReadPhone(string queriedBy, string filter)
        {
            // queriedBy must be the word null in any letter case or something int.TryParse
            // accepts; anything else throws before a query runs.
            if ((queriedBy.ToLower() != "null") && (!int.TryParse(queriedBy, out int id))) throw new Exception("Invalid value.");

            // The filter is appended after a single space exactly as given; for example, queriedBy
            // "12" with filter "ORDER BY EntryID" gives "... WHERE [QueriedBy]=12 ORDER BY
            // EntryID".
            var s = await Utils.V("SELECT * FROM [GarvaliaPhone] WHERE [QueriedBy]=" + queriedBy + " " + filter);
            return DTO.GarvaliaPhone(s);
        }

        public async Task<List<GarvaliaPhone>> ReadPhone(string queryType, int iDisplayStart, int iDisplayLength)
        {
            // GarvaliaPhone.ALL supplies the whole paged SELECT text from the query type, start
            // index and page length.
            var s = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.GarvaliaPhone.ALL(queryType, iDisplayStart, iDisplayLength));

            return DTO.GarvaliaPhone(s);
        }

        public async Task<List<GarvaliaPhone>> ReadPhone(string queryType, string state, int localGovID, int iDisplayStart, int iDisplayLength)
        {
            // State is wrapped as a string literal with each single quote doubled, so O'Hara
            // becomes 'O''Hara'; both conditions are appended with a leading AND after the text
            // from ALL.
            var s = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.GarvaliaPhone.ALL(queryType, iDisplayStart, iDisplayLength) + " AND [State]='" + state.Replace("'", "''") + "' AND [LocalGovID]=" + localGovID.ToString(CultureInfo.InvariantCulture));

            return DTO.GarvaliaPhone(s);
        }

        public async Task<List<GarvaliaPhone>> ReadPhone(string queryType, int iDisplayStart, int iDisplayLength, string filter)
        {
            // IsFilterCondition must accept the filter, or this throws before anything runs; the
            // accepted text is then appended directly to ALL's output with no space added.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var s = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.GarvaliaPhone.ALL(queryType, iDisplayStart, iDisplayLength) + filter);

            return DTO.GarvaliaPhone(s);
        }

        public async Task<List<GarvaliaQuery>> CREATE(GarvaliaQuery Post)
        {
            // Validation runs before any SQL text is built, so a rejected post never reaches the
            // database.
            await BusinessLogic.ValidateBeforePost(Post, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // columns holds the column list, values the literal list, and valuesParam the "[col]=
            // value" assignments; columnsParam holds an " and"-joined condition on QueriedBy,
            // QueryFor and QueryTime. Each fragment starts with a separator that is cut off at the
            // call.
            string columns, columnsParam, valuesParam, values;
            columns = ""; columnsParam = ""; valuesParam = ""; values = "";
            string value;
            // The true flag is passed for numeric values; only the first three columns also go
            // into the columnsParam condition.
            value = Utils.valNull(Post.QueriedBy.ToString(CultureInfo.InvariantCulture), true); columnsParam = columnsParam + " and [QueriedBy]=" + value; values = values + ", " + value; columns += ", [QueriedBy]"; valuesParam = valuesParam + ", \r\n[QueriedBy]= " + value;
            value = Utils.valNull(Post.QueryFor.ToString(CultureInfo.InvariantCulture), true); columnsParam = columnsParam + " and [QueryFor]=" + value; values = values + ", " + value; columns += ",[QueryFor]"; valuesParam = valuesParam + ", \r\n[QueryFor]= " + value;
            value = Utils.valNull(Utils.ToDateString(Post.QueryTime)); columnsParam = columnsParam + " and [QueryTime]=" + value; values = values + ", " + value; columns += ",[QueryTime]"; valuesParam = valuesParam + ",\r\n[QueryTime]=" + value;
            value = Utils.valNull(Post.Lat.ToString(CultureInfo.InvariantCulture), true); values = values + ", " + value; columns += ",[Lat]"; valuesParam = valuesParam + ", \r\n[Lat]= " + value;
            value = Utils.valNull(Post.Lng.ToString(CultureInfo.InvariantCulture), true); values = values + ", " + value; columns += ",[Lng]"; valuesParam = valuesParam + ", \r\n[Lng]= " + value;
            value = Utils.valNull(Post.GoogleStreetName); values = values + ", " + value; columns += ",[GoogleStreetName]"; valuesParam = valuesParam + ", \r\n[GoogleStreetName]= " + value;
            value = Utils.valNull(Post.CreatedBy.ToString(), true); values = values + ", " + value; columns += ",[CreatedBy]"; valuesParam = valuesParam + ", \r\n[CreatedBy]= " + value;
            value = Utils.valNull(Utils.ToDateString(Post.CreatedOn)); values = values + ", " + value; columns += ",[CreatedOn]"; valuesParam = valuesParam + ",\r\n[CreatedOn]=" + value;
            // UpdatedBy, UpdatedOn and IsDeleted ignore the posted values; a new row always gets
            // null, null and 0.
            value = "null"; values = values + ", " + value; columns += ",[UpdatedBy]"; valuesParam = valuesParam + ", \r\n[UpdatedBy]= " + value;
            value = "null"; values = values + ", " + value; columns += ",[UpdatedOn]"; valuesParam = valuesParam + ",\r\n[UpdatedOn]=" + value;
            value = "0"; values = values + ", " + value; columns += ",[IsDeleted]"; valuesParam = valuesParam + ", \r\n[IsDeleted]= " + value;

            // Substring(2) drops the leading ", " from the lists, and Substring(5) drops " and ";
            // for example, " and [QueriedBy]=5 and [QueryFor]=8 ..." becomes "[QueriedBy]=5 and
            // [QueryFor]=8 ...".
            var s = await ErpWeb.Services.MyCode.Utils.I("[GarvaliaQuery]", columns.Substring(2), values.Substring(2), valuesParam.Substring(2), columnsParam.Substring(5).Replace(", \r\n", "\r\n"));
            return DTO.GarvaliaQuery(s);
        }

        public async Task<List<GarvaliaQuery>> EDIT(GarvaliaQuery Post)
        {
            await BusinessLogic.ValidateBeforePost(Post, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string columnUpd, columns, value1, value2;
            columnUpd = ""; columns = ""; string value;
            // The stored row is fetched only after validation; a missing row or a version mismatch
            // throws here, so no update text is sent.
            GarvaliaQuery MyTransitRow = await GetMyTransitRow(Post);
            GarvaliaQuery OldKeyValue = MyTransitRow; MyTransitRow = null;

            // columns becomes "and [EntryID]=n"; Substring(4) at the call strips "and ", leaving
            // "[EntryID]=n" as the row condition.
            value = Utils.valNull(Post.EntryID.ToString(CultureInfo.InvariantCulture), true); columns = columns + "and [EntryID]=" + value;
            // Old and new values are compared as their formatted SQL text, so a column goes into
            // the SET list only when that text differs.
            value1 = Utils.valNull(Post.QueriedBy.ToString(CultureInfo.InvariantCulture), true); value2 = Utils.valNull(OldKeyValue.QueriedBy.ToString(CultureInfo.InvariantCulture), true); if (value1 != value2) columnUpd = columnUpd + ", \r\n[QueriedBy]= " + value1;
            value1 = Utils.valNull(Post.QueryFor.ToString(CultureInfo.InvariantCulture), true); value2 = Utils.valNull(OldKeyValue.QueryFor.ToString(CultureInfo.InvariantCulture), true); if (value1 != value2) columnUpd = columnUpd + ", \r\n[QueryFor]= " + value1;
            value1 = Utils.valNull(Utils.ToDateString(Post.QueryTime)); value2 = Utils.valNull(Utils.ToDateString(OldKeyValue.QueryTime)); if (value1 != value2) columnUpd = columnUpd + ",\r\n[QueryTime]=" + value1;
            value1 = Utils.valNull(Post.Lat.ToString(CultureInfo.InvariantCulture), true); value2 = Utils.valNull(OldKeyValue.Lat.ToString(CultureInfo.InvariantCulture), true); if (value1 != value2) columnUpd = columnUpd + ", \r\n[Lat]= " + value1;
            value1 = Utils.valNull(Post.Lng.ToString(CultureInfo.InvariantCulture), true); value2 = Utils.valNull(OldKeyValue.Lng.ToString(CultureInfo.InvariantCulture), true); if (value1 != value2) columnUpd = columnUpd + ", \r\n[Lng]= " + value1;
            value1 = Utils.valNull(Post.GoogleStreetName); value2 = Utils.valNull(OldKeyValue.GoogleStreetName); if (value1 != value2) columnUpd = columnUpd + ", \r\n[GoogleStreetName]= " + value1;
            // CreatedBy and CreatedOn are not compared, so EDIT never changes who created the row
            // or when.
            value1 = Utils.valNull(Post.UpdatedBy.ToString(), true); value2 = Utils.valNull(OldKeyValue.UpdatedBy.ToString(), true); if (value1 != value2) columnUpd = columnUpd + ", \r\n[UpdatedBy]= " + value1;
            value1 = Utils.valNull(Utils.ToDateString(Post.UpdatedOn)); value2 = Utils.valNull(Utils.ToDateString(OldKeyValue.UpdatedOn)); if (value1 != value2) columnUpd = columnUpd + ",\r\n[UpdatedOn]=" + value1;
            value1 = Utils.valNull(Post.IsDeleted.ToString(CultureInfo.InvariantCulture), true); value2 = Utils.valNull(OldKeyValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (value1 != value2) columnUpd = columnUpd + ", \r\n[IsDeleted]= " + value1;
            // When nothing differs, no statement runs and the method returns null instead of a
            // list, so callers must handle null.
            if (columnUpd == "") return null;

            // Substring(2) removes the first two characters of the leading separator, which is
            // either ", " or ",\r".
            var s = await Utils.K("[GarvaliaQuery]", columnUpd.Substring(2), columns.Substring(4).Replace(", \r\n", "\r\n"));

            return DTO.GarvaliaQuery(s);
        }

        public async Task<int> REMOVE(GarvaliaQuery Post)
        {
            await BusinessLogic.ValidateBeforePost(Post, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string columns = ""; string EntryID;
            // This call is made for its checks: it throws if the row is not stored exactly once or
            // its SysRowVersion has changed.
            GarvaliaQuery MyTransitRow = await GetMyTransitRow(Post);
            var OldKeyValue = MyTransitRow; MyTransitRow = null;

            // The int is written with invariant digits, so the condition becomes something like
            // "[EntryID]=42".
            EntryID = "" + Post.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(EntryID)) EntryID = "null";
            columns = columns + "and [EntryID]=" + EntryID;

            // Substring(4) strips "and " so Utils.M gets only "[EntryID]=n"; its int result is
            // returned unchanged.
            int s = await Utils.M("[GarvaliaQuery]", columns.Substring(4).Replace(", \r\n", "\r\n"));

            return s;
        }
    }
}
