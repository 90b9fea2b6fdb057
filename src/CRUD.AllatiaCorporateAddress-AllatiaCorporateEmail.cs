/*
 * Lists AllatiaCorporateAddress rows through the model's paged ALL query. It also creates, updates
 * and deletes AllatiaCorporateEmail rows by building SQL fragments for Utils.I, Utils.K and
 * Utils.M. Create assembles a column list, a value list, name-value pairs and a key condition in
 * parallel. Update and Delete first load the stored row through the private AllatiaCorporateEmail
 * helper. That helper reads by EntryID with a SqlParameter, compares SysRowVersion, and checks
 * whether a different user may change the creator's row. The marker 'I217D' joins condition parts
 * and is replaced with ' and ' or ', ' just before each call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        public static async Task<List<AllatiaCorporateAddress>> AllatiaCorporateAddress(string where, int pageNo, int pageSize)
        {
            // where, pageNo and pageSize go straight to the model's ALL builder, and
            // DTO.AllatiaCorporateAddress maps the reader.
            SqlDataReader DR = await Utils.V(Models.AllatiaCorporateAddress.ALL(where, pageNo, pageSize));
            List<AllatiaCorporateAddress> list = DTO.AllatiaCorporateAddress(DR);
            return list;
        }

        public static async Task<List<AllatiaCorporateAddress>> AllatiaCorporateAddress(string where, string key, int value, int pageNo, int pageSize)
        {
            // key and value are appended with nothing between them, so key must carry its own
            // spacing and operator. For example, key ' And Id = ' with value 7 appends ' And Id =
            // 7'.
            SqlDataReader DR = await Utils.V(Models.AllatiaCorporateAddress.ALL(where, pageNo, pageSize) + "" + key + "" + value.ToString(CultureInfo.InvariantCulture));
            List<AllatiaCorporateAddress> list = DTO.AllatiaCorporateAddress(DR);
            return list;
        }

        public static async Task<List<AllatiaCorporateAddress>> AllatiaCorporateAddress(string where, int pageNo, int pageSize, string orderBy)
        {
            // orderBy is appended verbatim, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(Models.AllatiaCorporateAddress.ALL(where, pageNo, pageSize) + orderBy);
            List<AllatiaCorporateAddress> list = DTO.AllatiaCorporateAddress(DR);
            return list;
        }

        // -----------------------------------------------
        // Table: AllatiaCorporateEmail
        // -----------------------------------------------

        public static async Task<List<AllatiaCorporateEmail>> Create(AllatiaCorporateEmail oldRow)
        {
            // Despite its name, oldRow is the row being inserted. Validation runs before any SQL
            // text is built.
            await BusinessLogic.ValidateBeforePost(oldRow, Utils.CrudAction.Create);

            // sql collects column names, valueUserTracker the matching values,
            // valueDateTimeTracker 'column = value' pairs, and valueSql the key condition. All
            // four follow the same column order.
            string sql = "";
            string valueSql = "";
            string valueUserTracker = "";
            string valueDateTimeTracker = "";
            string val;
            val = Utils.valNull(oldRow.Id.ToString(CultureInfo.InvariantCulture), true);
            valueUserTracker += ", " + val;
            sql += ", Id";
            valueDateTimeTracker += ", Id = " + val;
            val = Utils.valNull(oldRow.AllatiaAccountCorporateId.ToString(CultureInfo.InvariantCulture), true);
            valueUserTracker += ", " + val;
            sql += ", AllatiaAccountCorporateId";
            valueDateTimeTracker += ", AllatiaAccountCorporateId = " + val;
            val = Utils.valNull(oldRow.AllatiaAccountCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // Only AllatiaAccountCorporateFK and CorporateEmail enter valueSql, each prefixed by
            // the 'I217D' marker.
            valueSql += "I217DAllatiaAccountCorporateFK = " + val;
            valueUserTracker += ", " + val;
            sql += ", AllatiaAccountCorporateFK";
            valueDateTimeTracker += ", AllatiaAccountCorporateFK = " + val;
            val = Utils.valNull(oldRow.CorporateEmail);
            valueSql += "I217DCorporateEmail = " + val;
            valueUserTracker += ", " + val;
            sql += ", CorporateEmail";
            valueDateTimeTracker += ", CorporateEmail = " + val;
            val = Utils.valNull(oldRow.CreatedBy.ToString(), true);
            valueUserTracker += ", " + val;
            sql += ", CreatedBy";
            valueDateTimeTracker += ", CreatedBy = " + val;
            val = Utils.valNull(Utils.ToDateString(oldRow.CreatedOn));
            valueUserTracker += ", " + val;
            sql += ", CreatedOn";
            valueDateTimeTracker += ", CreatedOn = " + val;
            // UpdatedBy and UpdatedOn are inserted as NULL and IsDeleted as 0, whatever the object
            // holds.
            val = "NULL";
            valueUserTracker += ", " + val;
            sql += ", UpdatedBy";
            valueDateTimeTracker += ", UpdatedBy = " + val;
            val = "NULL";
            valueUserTracker += ", " + val;
            sql += ", UpdatedOn";
            valueDateTimeTracker += ", UpdatedOn = " + val;
            val = "0";
            valueUserTracker += ", " + val;
            sql += ", IsDeleted";
            valueDateTimeTracker += ", IsDeleted = " + val;
            // Substring(2) drops the leading ', ' of the three lists. valueSql.Substring(5) drops
            // the first 'I217D', and the remaining marker becomes ' and '. So FK 3 gives
            // 'AllatiaAccountCorporateFK = 3 and CorporateEmail = ' followed by the formatted
            // email.
            SqlDataReader DR = await Utils.I("AllatiaCorporateEmail", sql.Substring(2), valueUserTracker.Substring(2), valueDateTimeTracker.Substring(2), valueSql.Substring(5).Replace("I217D", " and "));

            List<AllatiaCorporateEmail> rows = DTO.AllatiaCorporateEmail(DR);

            return rows;
        }

        public static async Task<List<AllatiaCorporateEmail>> Update(AllatiaCorporateEmail newRow)
        {
            // Validation runs before the stored row is loaded, so a row it rejects never triggers
            // the lookup.
            await BusinessLogic.ValidateBeforePost(newRow, Utils.CrudAction.Edit);

            string sql = "";
            string valueSql = "";

            // The helper throws for a missing row, a version mismatch or a denied user, so
            // comparisons only run against a verified stored row.
            AllatiaCorporateEmail oldRow = await AllatiaCorporateEmail(newRow);

            // Here old holds the incoming value from newRow and now holds the stored value from
            // oldRow. A column is added to sql only when their text differs, and the incoming
            // value is the one written.
            string old; string now;
            old = Utils.valNull(newRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only builds the key condition text; it is never compared.
            valueSql += "I217DEntryID = " + old;
            old = Utils.valNull(newRow.Id.ToString(CultureInfo.InvariantCulture), true);
            now = Utils.valNull(oldRow.Id.ToString(CultureInfo.InvariantCulture), true);
            if (old != now) sql += ", Id = " + old;
            old = Utils.valNull(newRow.AllatiaAccountCorporateId.ToString(CultureInfo.InvariantCulture), true);
            now = Utils.valNull(oldRow.AllatiaAccountCorporateId.ToString(CultureInfo.InvariantCulture), true);
            if (old != now) sql += ", AllatiaAccountCorporateId = " + old;
            old = Utils.valNull(newRow.AllatiaAccountCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            now = Utils.valNull(oldRow.AllatiaAccountCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (old != now) sql += ", AllatiaAccountCorporateFK = " + old;
            old = Utils.valNull(newRow.CorporateEmail);
            now = Utils.valNull(oldRow.CorporateEmail);
            if (old != now) sql += ", CorporateEmail = " + old;
            old = Utils.valNull(newRow.UpdatedBy.ToString(), true);
            now = Utils.valNull(oldRow.UpdatedBy.ToString(), true);
            if (old != now) sql += ", UpdatedBy = " + old;
            old = Utils.valNull(Utils.ToDateString(newRow.UpdatedOn));
            now = Utils.valNull(Utils.ToDateString(oldRow.UpdatedOn));
            if (old != now) sql += ", UpdatedOn = " + old;
            old = Utils.valNull(newRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            now = Utils.valNull(oldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (old != now) sql += ", IsDeleted = " + old;

            // No changed column means no SQL and a null result.
            if (sql == "") return null;

            // Substring(0) keeps valueSql whole, and each 'I217D' marker is replaced with ', '.
            SqlDataReader DR = await Utils.K("AllatiaCorporateEmail", sql.Substring(2), valueSql.Substring(0).Replace("I217D", ", "));

            List<AllatiaCorporateEmail> rows = DTO.AllatiaCorporateEmail(DR);

            return rows;
        }

        public static async Task<int> Delete(AllatiaCorporateEmail oldRow)
        {
            await BusinessLogic.ValidateBeforePost(oldRow, Utils.CrudAction.Delete);

            string sql = "";

            // The lookup is awaited for its checks, which throw before the delete on a missing,
            // changed or denied row.
            AllatiaCorporateEmail newRow = await AllatiaCorporateEmail(oldRow);

            string EntryID = oldRow.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";
            sql += "I217DEntryID = " + EntryID;

            // The condition sent to Utils.M is the EntryID text with its marker replaced by ', '.
            int affectedRows = await Utils.M("AllatiaCorporateEmail", sql.Substring(0).Replace("I217D", ", "));

            return affectedRows;
        }

        /// <summary>
        /// Private gate shared by Update and Delete, overloading the public int lookup. It returns
        /// the stored row or throws.
        /// </summary>
        private static async Task<AllatiaCorporateEmail> AllatiaCorporateEmail(AllatiaCorporateEmail newRow)
        {
            List<AllatiaCorporateEmail> list = await AllatiaCorporateEmail(newRow.EntryID);
            // Zero matches and several matches are both reported as not existing.
            if (list == null || list.Count != 1) throw new Exception("Corporate Email does not exists");
            AllatiaCorporateEmail oldRow = list[0];

            // SysRowVersion must match, so a row changed since the caller loaded it is refused.
            if(oldRow.SysRowVersion != newRow.SysRowVersion) throw new Exception("Information has been changed, please refresh the information.");
            // The access checks apply only when the editor differs from a known creator.
            if (newRow.UpdatedBy.HasValue && oldRow.CreatedBy.HasValue && oldRow.CreatedBy.Value != newRow.UpdatedBy.Value)
            {
                // A Config row in group 'DTM' whose Value1 equals the editor's id skips the
                // remaining checks.
                List<Config> DTM = await DTO.Config("Where GroupName = 'DTM' and Value1 = " + newRow.UpdatedBy.Value.ToString() + " ");
                if (DTM == null || DTM.Count == 0)
                {
                    // UserData is filtered by the session's UserEntryID and SessionID, with 'NULL'
                    // text when a session value is missing, and by the row's creator.
                    List<UserData> users = await DTO.UserData("" +
                        " a.EntryID in (" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ") " +
                        " and a.SessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + " " +
                        " and b.EntryID = " + oldRow.CreatedBy.Value.ToString() +
                        " and a.EntryID <> " + 1.ToString() +
                        " and b.EntryID <> " + 1.ToString());

                    if (users != null && users.Count > 0 && users[0].IsActive == true && users[0].IsDeleted == false)
                    {
                        DataTable dt = await Utils.GetDTAsync(""
                        + "select " + newRow.UpdatedBy.Value.ToString() + ", " + oldRow.CreatedBy.Value.ToString()
                        + " "
                        , false, "", "");
                        // The query selects the editor's id and then the creator's id, so the
                        // first cell holds the UpdatedBy value. With UpdatedBy 42 it reads '42'
                        // and no exception follows, while no table or no rows throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") {
                            throw new Exception("You do not have access to this information.");
                        }
                    }
                }
            }

            return oldRow;
        }

        public static async Task<List<AllatiaCorporateEmail>> AllatiaCorporateEmail(int EntryID)
        {
            // EntryID is passed as a SqlParameter rather than concatenated, and the row is read
            // from [dbo].[tbAllatiaCorporateEmail].
            return DTO.AllatiaCorporateEmail(await Utils.V("SELECT * FROM [dbo].[tbAllatiaCorporateEmail] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
