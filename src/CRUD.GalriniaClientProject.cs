/*
 * Provides create, edit, delete and lookup operations for rows of tbl_GalriniaClientProject. It
 * builds SQL text from a model, hands it to Utils helpers, and turns the returned reader into
 * models through DTO.GalriniaClientProject. Edit and delete first go through
 * GalriniaClientProject_Get, which reloads the stored row, rejects it when its SysRowVersion no
 * longer matches the caller's copy, and checks whether the updating user may change a row someone
 * else created. Edit then writes only the columns whose formatted value differs from the stored
 * one. Create always writes every column, with fixed starting values for the update and delete
 * fields.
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
        /// <summary>
        /// Reloads the stored row for model.EntryID and returns it as the baseline that edit
        /// compares against; every failure is reported by throwing, so callers never receive null
        /// from here.
        /// </summary>
        private static async Task<GalriniaClientProject> GalriniaClientProject_Get(GalriniaClientProject model)
        {
            List<GalriniaClientProject> models = await GalriniaClientProject(model.EntryID);

            // Zero rows and more than one row for the id both count as not found.
            if (models == null || models.Count != 1) throw new Exception("Invalid ID, not found in database");

            GalriniaClientProject dbModel = models[0];
            // The caller must send back the SysRowVersion it read; any later write to the row
            // makes the two differ and the request is rejected.
            if (dbModel.SysRowVersion != model.SysRowVersion) throw new Exception("Data has changed since you retrieved this information, please copy the information, search again, and reenter the information afresh.");

            // ------------CHECK IF LOGGED IN USER HAVE REIGHT TO EDIT OF DELETE
            if (model.UpdatedBy != null && dbModel.CreatedBy != null &&
                dbModel.CreatedBy.Value != model.UpdatedBy.Value)
            {
                // This block runs only when both user ids are present and differ, so editing one's
                // own row never gets here. A Config row for the updating user with
                // HasEditPermission = 1 grants the edit outright and skips the group check below.
                List<Config> Config = await DTO.Config("EntryID = "
                    + model.UpdatedBy.Value.ToString() + " AND HasEditPermission = 1");

                if (Config != null && Config.Count > 0) return dbModel;

                // Looks up an active, undeleted UserData row that ties the current session's user
                // and session id to the record's creator; missing session values fall back to the
                // text null.
                List<UserData> ud = await DTO.UserData("MainID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND sessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND MainUserSubFK = " + dbModel.CreatedBy.Value.ToString() + " AND IsActive = " + (1).ToString() + " AND IsDeleted = " + (0).ToString());

                // The group-permission function decides only when such a row exists; with no row
                // the method falls through and returns the stored record.
                if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                {
                    // dbo.fn_UserGroupEditPermission is called with the updater first and the
                    // creator second, and the count of its rows is read from the first cell.
                    DataTable dt = await Utils.GetDTAsync("SELECT count(1) FROM dbo.fn_UserGroupEditPermission(" + model.UpdatedBy.Value.ToString() + ", " + dbModel.CreatedBy.Value.ToString() + ")", false, "", "");

                    // A missing table, no rows, or a count of 0 all mean the updater has no group
                    // right over the creator's records.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You have no right to edit this others record");
                    }
                    dt = null;
                }

                Config = null;
                ud = null;
            }
            return dbModel;

        }

        /// <summary>
        /// Writes only changed columns. Each field of the incoming model and of the stored row is
        /// formatted with Utils.valNull, the two strings are compared, and a differing pair adds a
        /// ", Column = value" piece. Returns null when nothing differs; otherwise returns the rows
        /// mapped from the reader that Utils.K returns.
        /// </summary>
        public static async Task<List<GalriniaClientProject>> GalriniaClientProject_Edit(GalriniaClientProject model)
        {
            // Validation runs before any database read, so invalid input fails without touching
            // the row.
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            string GalriniaClientProject_Val = "";
            string primaryKeys_IDs = "";

            string model_val = "";
            string dbRec_val = "";

            GalriniaClientProject dbModel;
            // Throws on a missing, stale or not-permitted row; the returned stored row supplies
            // the old values for every comparison below.
            GalriniaClientProject modelS1 = await GalriniaClientProject_Get(model);
            dbModel = modelS1;
            modelS1 = null;

            model_val = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key filter is built with a leading " AND " so that Substring(5) below strips it,
            // leaving for example "EntryID = 42".
            primaryKeys_IDs = primaryKeys_IDs + " AND EntryID = " + model_val;

            model_val = Utils.valNull(model.GalriniaClientFK.ToString(CultureInfo.InvariantCulture), true);
            dbRec_val = Utils.valNull(dbModel.GalriniaClientFK.ToString(CultureInfo.InvariantCulture), true);
            // Example: a stored GalriniaClientFK of 3 and an incoming 5 give ", GalriniaClientFK =
            // " followed by the formatted 5; equal values add nothing.
            if (model_val != dbRec_val) GalriniaClientProject_Val = GalriniaClientProject_Val + ", GalriniaClientFK = " + model_val;

            model_val = Utils.valNull(model.ProjName);
            dbRec_val = Utils.valNull(dbModel.ProjName);
            if (model_val != dbRec_val) GalriniaClientProject_Val = GalriniaClientProject_Val + ", ProjName = " + model_val;

            model_val = Utils.valNull(model.ProjUrl);
            dbRec_val = Utils.valNull(dbModel.ProjUrl);
            if (model_val != dbRec_val) GalriniaClientProject_Val = GalriniaClientProject_Val + ", ProjUrl = " + model_val;

            model_val = Utils.valNull(model.DbName);
            dbRec_val = Utils.valNull(dbModel.DbName);
            if (model_val != dbRec_val) GalriniaClientProject_Val = GalriniaClientProject_Val + ", DbName = " + model_val;

            // UpdatedBy and UpdatedOn are compared like any other field, so they are written only
            // when the caller supplies values that differ from the stored ones.
            model_val = Utils.valNull(model.UpdatedBy.ToString(), true);
            dbRec_val = Utils.valNull(dbModel.UpdatedBy.ToString(), true);
            if (model_val != dbRec_val) GalriniaClientProject_Val = GalriniaClientProject_Val + ", UpdatedBy = " + model_val;

            model_val = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            dbRec_val = Utils.valNull(Utils.ToDateString(dbModel.UpdatedOn));
            if (model_val != dbRec_val) GalriniaClientProject_Val = GalriniaClientProject_Val + ", UpdatedOn = " + model_val;

            model_val = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            dbRec_val = Utils.valNull(dbModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (model_val != dbRec_val) GalriniaClientProject_Val = GalriniaClientProject_Val + ", IsDeleted = " + model_val;

            // No differences means no update call, and the caller gets null rather than an empty
            // list.
            if (GalriniaClientProject_Val == "") return null;

            // Substring(2) drops the leading ", " of the first SET piece; with only ProjName
            // changed, the text becomes "ProjName = " plus its formatted value. The key filter has
            // its single quotes doubled before it is passed on.
            SqlDataReader dt = await Utils.K("tbl_GalriniaClientProject",
                GalriniaClientProject_Val.Substring(2),
                primaryKeys_IDs.Substring(5).Replace("\'", "\'\'"));

            var list = DTO.GalriniaClientProject(dt);

            return list;

        }



        /// <summary>
        /// Builds four parallel strings from the model: a column list, a value list, a "Column =
        /// value" list, and a filter over GalriniaClientFK and ProjName. All of them have their
        /// leading separators trimmed before Utils.I receives them.
        /// </summary>
        public static async Task<List<GalriniaClientProject>> GalriniaClientProject_Create(GalriniaClientProject model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

            string GalriniaClientProject_Column = "";
            string uniqueKeys_IDs = "";
            string model_val = "";
            string GalriniaClientProject_Val = "";
            string GalriniaClientProject_Set = "";

            model_val = Utils.valNull(model.GalriniaClientFK.ToString(CultureInfo.InvariantCulture), true);
            // Only GalriniaClientFK and ProjName go into the unique-key filter; the other columns
            // take no part in it.
            uniqueKeys_IDs = uniqueKeys_IDs + " AND GalriniaClientFK = " + model_val;
            GalriniaClientProject_Column = GalriniaClientProject_Column + ", GalriniaClientFK"; GalriniaClientProject_Val = GalriniaClientProject_Val + ", " + model_val;
            GalriniaClientProject_Set = GalriniaClientProject_Set + ", GalriniaClientFK = " + model_val;

            model_val = Utils.valNull(model.ProjName);
            uniqueKeys_IDs = uniqueKeys_IDs + " AND ProjName = " + model_val;
            GalriniaClientProject_Column = GalriniaClientProject_Column + ", ProjName"; GalriniaClientProject_Val = GalriniaClientProject_Val + ", " + model_val;
            GalriniaClientProject_Set = GalriniaClientProject_Set + ", ProjName = " + model_val;

            model_val = Utils.valNull(model.ProjUrl);
            GalriniaClientProject_Column = GalriniaClientProject_Column + ", ProjUrl"; GalriniaClientProject_Val = GalriniaClientProject_Val + ", " + model_val;
            GalriniaClientProject_Set = GalriniaClientProject_Set + ", ProjUrl = " + model_val;

            model_val = Utils.valNull(model.DbName);
            GalriniaClientProject_Column = GalriniaClientProject_Column + ", DbName"; GalriniaClientProject_Val = GalriniaClientProject_Val + ", " + model_val;
            GalriniaClientProject_Set = GalriniaClientProject_Set + ", DbName = " + model_val;

            model_val = Utils.valNull(model.CreatedBy.ToString(), true);
            GalriniaClientProject_Column = GalriniaClientProject_Column + ", CreatedBy"; GalriniaClientProject_Val = GalriniaClientProject_Val + ", " + model_val;
            GalriniaClientProject_Set = GalriniaClientProject_Set + ", CreatedBy = " + model_val;

            model_val = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            GalriniaClientProject_Column = GalriniaClientProject_Column + ", CreatedOn"; GalriniaClientProject_Val = GalriniaClientProject_Val + ", " + model_val;
            GalriniaClientProject_Set = GalriniaClientProject_Set + ", CreatedOn = " + model_val;

            // A new row always starts with UpdatedBy and UpdatedOn as SQL null and IsDeleted as 0,
            // whatever the model carries.
            model_val = "null";
            GalriniaClientProject_Column = GalriniaClientProject_Column + ", UpdatedBy"; GalriniaClientProject_Val = GalriniaClientProject_Val + ", " + model_val;
            GalriniaClientProject_Set = GalriniaClientProject_Set + ", UpdatedBy = " + model_val;

            model_val = "null";
            GalriniaClientProject_Column = GalriniaClientProject_Column + ", UpdatedOn"; GalriniaClientProject_Val = GalriniaClientProject_Val + ", " + model_val;
            GalriniaClientProject_Set = GalriniaClientProject_Set + ", UpdatedOn = " + model_val;

            model_val = "0";
            GalriniaClientProject_Column = GalriniaClientProject_Column + ", IsDeleted"; GalriniaClientProject_Val = GalriniaClientProject_Val + ", " + model_val;
            GalriniaClientProject_Set = GalriniaClientProject_Set + ", IsDeleted = " + model_val;

            // The arguments go in the order table, columns, values, SET list and key filter;
            // Substring(2) and Substring(5) remove the leading ", " and " AND " added with the
            // first piece of each.
            SqlDataReader dt = await Utils.I("tbl_GalriniaClientProject",
                GalriniaClientProject_Column.Substring(2),
                GalriniaClientProject_Val.Substring(2),
                GalriniaClientProject_Set.Substring(2),
                uniqueKeys_IDs.Substring(5));

            var list = DTO.GalriniaClientProject(dt);

            return list;
        }

        /// <summary>
        /// Returns the integer that Utils.M yields for the key filter built from EntryID.
        /// </summary>
        public static async Task<int> GalriniaClientProject_Delete(GalriniaClientProject model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            string primaryKeys_IDs = "";

            string model_val = "";

            GalriniaClientProject dbModel;
            // Called only for its checks: it throws for a missing or stale row or for an updater
            // without rights, so the delete never runs in those cases.
            GalriniaClientProject modelS1 = await GalriniaClientProject_Get(model);
            dbModel = modelS1;
            modelS1 = null;

            model_val = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(model_val)) model_val = "null";
            primaryKeys_IDs = primaryKeys_IDs + " AND EntryID = " + model_val;

            // After Substring(5) removes the leading " AND ", the filter reads "EntryID = n";
            // single quotes are doubled before it is passed.
            return await Utils.M("tbl_GalriniaClientProject",
                primaryKeys_IDs.Substring(5).Replace("\'", "\'\'"));
        }

        /// <summary>
        /// Returns every row with the given EntryID; the invariant-culture integer keeps the id as
        /// plain digits with an optional minus sign.
        /// </summary>
        public static async Task<List<GalriniaClientProject>> GalriniaClientProject(int EntryID)
        {
            List<GalriniaClientProject> models;
            string qry = "SELECT * FROM " + "tbl_GalriniaClientProject" + " WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture);

            models = DTO.GalriniaClientProject(await Utils.V(qry));
            return models;
        }

        public static async Task<List<GalriniaClientProject>> GalriniaClientProject_ALL()
        {
            List<GalriniaClientProject> models;
            // The query text comes from the model's ALL with an empty filter and the default page
            // number and size, so only that page is read.
            string qry = ErpWeb.Services.Models.GalriniaClientProject.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);

            models = DTO.GalriniaClientProject(await Utils.V(qry));
            return models;
        }

        /// <summary>
        /// Filters by client and project name; the text null, in any letter case, stands for SQL IS
        /// NULL instead of a value.
        /// </summary>
        public static async Task<List<GalriniaClientProject>> GalriniaClientProject_WithGalriniaClientFKAndProjName(string GalriniaClientFK, string ProjName)
        {
            int clientId;
            // A client value other than null must parse as an int, which limits it to digits
            // before it is spliced into the query.
            if (GalriniaClientFK.ToLower() != "null" && !int.TryParse(GalriniaClientFK, out clientId))
            {
                throw new Exception("Invalid GalriniaClientFK Filter");
            }

            // A name other than null is capped at 50 characters, and text within the cap passes
            // through Utils.SingleQuotesExceptNull before being spliced in.
            if (ProjName.ToLower() != "null" && ProjName.Length > 50)
            {
                throw new Exception("Invalid ProjName Filter");
            }

            List<GalriniaClientProject> models;
            // Example: ("7", "NULL") gives "SELECT * FROM tbl_GalriniaClientProject WHERE
            // GalriniaClientFK = 7 AND ProjName IS NULL".
            string qry = "SELECT * FROM " + "tbl_GalriniaClientProject" + " WHERE GalriniaClientFK" + (GalriniaClientFK.ToLower() == "null" ? " IS NULL" : " = " + GalriniaClientFK) + " AND ProjName" + (ProjName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(ProjName));

            models = DTO.GalriniaClientProject(await Utils.V(qry));
            return models;
        }

    }
}
