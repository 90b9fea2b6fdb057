/*
 * Edits, deletes, verifies and reads SqlChangeDeleteDetails rows. Edit and Delete validate first
 * and then call CheckRecord, which loads the row with a parameterized EntryID query, checks
 * SysRowVersion and may run config, user and group checks. Edit compares each field of the
 * caller's object with the stored row and sends only the differing fields to Utils.K; when nothing
 * differs, it writes nothing and returns null. The private Select helpers build query text for
 * Utils.V and map the reader through DTO.SqlChangeDeleteDetails.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<SqlChangeDeleteDetails>> Edit(SqlChangeDeleteDetails db)
        {
            await BusinessLogic.ValidateBeforePost(db, Utils.CrudAction.Edit);

            // valOrg holds the caller's value and valNew the stored value. sqlSET collects the
            // EntryID condition and sqlWhr the changed fields, each fragment prefixed with "AND ".
            string sqlWhr = "", sqlSET = "", valOrg = "", valNew = "";
            SqlChangeDeleteDetails dbOrg = null;
            dbOrg = await CheckRecord(db);

            valOrg = Utils.valNull(db.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlSET += "AND EntryID = " + valOrg;
            valOrg = Utils.valNull(db.SqlChangeDeleteFK.ToString(CultureInfo.InvariantCulture), true);
            valNew = Utils.valNull(dbOrg.SqlChangeDeleteFK.ToString(CultureInfo.InvariantCulture), true);
            // A field is added only when its text differs. For example, stored ExecutedBy 5 and
            // caller ExecutedBy 7 appends "AND ExecutedBy = 7", the caller's value.
            if (valOrg != valNew)
                sqlWhr += "AND SqlChangeDeleteFK = " + valOrg;
            valOrg = Utils.valNull(db.ObjectsFK.ToString(CultureInfo.InvariantCulture), true);
            valNew = Utils.valNull(dbOrg.ObjectsFK.ToString(CultureInfo.InvariantCulture), true);
            if (valOrg != valNew)
                sqlWhr += "AND ObjectsFK = " + valOrg;
            valOrg = Utils.valNull(db.Eid.ToString(CultureInfo.InvariantCulture), true);
            valNew = Utils.valNull(dbOrg.Eid.ToString(CultureInfo.InvariantCulture), true);
            if (valOrg != valNew)
                sqlWhr += "AND Eid = " + valOrg;
            valOrg = Utils.valNull(db.FromCentral.ToString(CultureInfo.InvariantCulture), true);
            valNew = Utils.valNull(dbOrg.FromCentral.ToString(CultureInfo.InvariantCulture), true);
            if (valOrg != valNew)
                sqlWhr += "AND FromCentral= " + valOrg;
            valOrg = Utils.valNull(db.ParentFK.ToString(), true);
            valNew = Utils.valNull(dbOrg.ParentFK.ToString(), true);
            if (valOrg != valNew)
                sqlWhr += "AND ParentFK = " + valOrg;
            valOrg = Utils.valNull(db.ExecutedBy.ToString(), true);
            valNew = Utils.valNull(dbOrg.ExecutedBy.ToString(), true);
            if (valOrg != valNew)
                sqlWhr += "AND ExecutedBy = " + valOrg;
            valOrg = Utils.valNull(db.ExecutionResult);
            valNew = Utils.valNull(dbOrg.ExecutionResult);
            if (valOrg != valNew)
                sqlWhr += "AND ExecutionResult = " + valOrg;
            valOrg = Utils.valNull(db.ArchiveSql);
            valNew = Utils.valNull(dbOrg.ArchiveSql);
            if (valOrg != valNew)
                sqlWhr += "AND ArchiveSql = " + valOrg;
            valOrg = Utils.valNull(db.UpdatedBy.ToString(), true);
            valNew = Utils.valNull(dbOrg.UpdatedBy.ToString(), true);
            if (valOrg != valNew)
                sqlWhr += "AND UpdatedBy = " + valOrg;
            valOrg = Utils.valNull(Utils.ToDateString(db.UpdatedOn));
            valNew = Utils.valNull(Utils.ToDateString(dbOrg.UpdatedOn));
            if (valOrg != valNew)
                sqlWhr += "AND UpdatedOn = " + valOrg;
            valOrg = Utils.valNull(db.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valNew = Utils.valNull(dbOrg.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valOrg != valNew)
                sqlWhr += "AND IsDeleted = " + valOrg;

            // No differing field means no write, and the caller gets null instead of a list.
            if (sqlWhr == "") return null;

            SqlDataReader r;

            // Substring(4) removes the leading "AND " from each string. Utils.K then receives the
            // table name, the changed-field text and the EntryID condition, in that order.
            r = await Utils.K("SqlChangeDeleteDetails", sqlWhr.Substring(4)
                , sqlSET.Substring(4).Replace(", =", "="));
            return DTO.SqlChangeDeleteDetails(r);
        }

        /// <summary>
        /// Validates for Delete, then lets CheckRecord reject a missing, changed or unauthorized
        /// row before Utils.M deletes by EntryID.
        /// </summary>
        public async static Task<int> Delete(SqlChangeDeleteDetails db)
        {
            await BusinessLogic.ValidateBeforePost(db, Utils.CrudAction.Delete);

            string sql = "", EntryID = ""; SqlChangeDeleteDetails dbExist = null;
            dbExist = await CheckRecord(db);
            EntryID = db.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            // For EntryID 42 the text becomes "AND EntryID = 42", and Substring(4) leaves "EntryID
            // = 42".
            sql += "AND EntryID = " + EntryID;

            return await Utils.M("SqlChangeDeleteDetails", sql.Substring(4).Replace(", =", "="));
        }

        /// <summary>The row of table SqlChangeDeleteDetails whose EntryID is given (CheckRecord).</summary>
        public async static Task<List<SqlChangeDeleteDetails>> SqlChangeDeleteDetails(int EntryID)
        {
            // EntryID is sent as the @EntryID SqlParameter instead of being concatenated into the
            // text.
            return DTO.SqlChangeDeleteDetails(await Utils.V("SELECT * FROM SqlChangeDeleteDetails WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }

        async static Task<SqlChangeDeleteDetails> CheckRecord(SqlChangeDeleteDetails db)
        {
            List<SqlChangeDeleteDetails> L = await SqlChangeDeleteDetails(db.EntryID);
            // Count != 1 rejects both a missing EntryID and duplicates.
            if (L == null || L.Count != 1) throw new Exception("entry ID not found");
            SqlChangeDeleteDetails dbExist = L[0];

            if (dbExist.SysRowVersion != db.SysRowVersion) throw new Exception("this database has changed");
            if (db.UpdatedBy.HasValue && dbExist.CreatedBy.HasValue && dbExist.CreatedBy.Value != db.UpdatedBy.Value)
            {

                // Any Config row whose Code equals the updater id lets the stored row through
                // without the user and group checks.
                List<Config> L_CheckCanDoRecord1 = await DTO.Config("WHERE Code = " + db.UpdatedBy.Value.ToString() + " ");
                if (L_CheckCanDoRecord1 == null || L_CheckCanDoRecord1.Count == 0)
                {

                    // Matches a non-deleted, active user row with status 1 for the session user
                    // and session id, with "null" for missing session values, and the stored
                    // creator.
                    List<UserData> L_CheckCanDoRecord2 = await DTO.UserData("WHERE IsDeleted = 0 AND EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND CreatedBy = " + dbExist.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND Status = " + 1.ToString());
                    if (L_CheckCanDoRecord2 != null && L_CheckCanDoRecord2.Count > 0 && L_CheckCanDoRecord2[0].IsActive && !L_CheckCanDoRecord2[0].IsDeleted)
                    {
                        // For each of the two users, finds the most recent active group (TOP 1 by
                        // RecordFromDate DESC) linked to module 822, then joins the two on
                        // GroupFK. A non-empty result means the two share that group.
                        DataTable dt_CheckCanDoRecord3 = await Utils.GetDTAsync("SELECT cgu2.GroupFK FROM (SELECT cgm2.GourpFK AS 'GroupFK' FROM ConfigGroupModules AS cgm2 WHERE cgm2.GroupFk = (SELECT TOP (1) cgu.GroupFK FROM ConfigGroupUsers AS cgu WHERE Status = 1 AND UserFK = " + db.UpdatedBy.Value.ToString() + " ORDER BY RecordFromDate DESC) AND cgm2.ModuleFK = 822) AS cgu2 INNER JOIN (SELECT cgm1.GourpFK AS 'GroupFK' FROM ConfigGroupModules AS cgm1 WHERE cgm1.GroupFk = (SELECT TOP (1) cgu.GroupFK FROM ConfigGroupUsers AS cgu WHERE Status = 1 AND UserFK = " + dbExist.CreatedBy.Value.ToString() + " ORDER BY RecordFromDate DESC) AND cgm1.ModuleFK = 822) AS cgu1 ON cgu2.GroupFK = cgu1.GroupFK", false, "", "");
                        // Throws when the users share no group for module 822, or the first cell
                        // is "0".
                        if (dt_CheckCanDoRecord3 == null || dt_CheckCanDoRecord3.Rows.Count == 0 || dt_CheckCanDoRecord3.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Unauthorized access");
                        }
                    }

                }
            }

            return dbExist;
        }

        async static Task<List<SqlChangeDeleteDetails>> SelectTop()
        {
            SqlDataReader r;
            r = await Utils.V(ErpWeb.Services.Models.SqlChangeDeleteDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SqlChangeDeleteDetails(r);
        }

        async static Task<List<SqlChangeDeleteDetails>> SelectByEntryID(int Value)
        {
            SqlDataReader r;
            r = await Utils.V("SqlChangeDeleteDetails WHERE EntryID = " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.SqlChangeDeleteDetails(r);
        }

        /// <summary>
        /// Each of the four strings must be "null", in any case, or parse as an integer. For
        /// example, Filter "3" passes and becomes "WHERE 3", while StartRow "abc" throws. ponit
        /// receives the parsed number, and only whether parsing succeeded is used.
        /// </summary>
        async static Task<List<SqlChangeDeleteDetails>> SelectPage(string Filter, string OrderBy, string StartRow, string RowsCount)
        {
            SqlDataReader r;
            int ponit;
            if (Filter.ToLower() != "null" && !(int.TryParse(Filter, out ponit)))
                throw new Exception("The Filter should be an integer value");
            if (OrderBy.ToLower() != "null" && !(int.TryParse(OrderBy, out ponit)))
                throw new Exception("The OrderBy should be an integer value");
            if (StartRow.ToLower() != "null" && !(int.TryParse(StartRow, out ponit)))
                throw new Exception("The StartRow should be an integer value");
            if (RowsCount.ToLower() != "null" && !(int.TryParse(RowsCount, out ponit)))
                throw new Exception("The RowsCount should be an integer value");
            // SQL Server requires ORDER BY before OFFSET ... FETCH NEXT, so OrderBy is always
            // placed first.
            r = await Utils.V("SqlChangeDeleteDetails WHERE " + Filter + " ORDER BY " + OrderBy + " OFFSET " + StartRow + " ROWS FETCH NEXT " + RowsCount + " ROWS ONLY");
            return DTO.SqlChangeDeleteDetails(r);
        }

        async static Task<List<SqlChangeDeleteDetails>> SelectAll(string Filter, int StartRow, int RowsCount)
        {
            SqlDataReader r;
            // StartRow and RowsCount are passed to ALL in the page number and page size positions.
            r = await Utils.V(ErpWeb.Services.Models.SqlChangeDeleteDetails.ALL(Filter, StartRow, RowsCount));
            return DTO.SqlChangeDeleteDetails(r);
        }

        async static Task<List<SqlChangeDeleteDetails>> SelectExcludingUser(string Filter, string Condition, int UserID, int StartRow, int RowsCount)
        {
            // Condition must pass IsFilterCondition. It is then appended after " WHERE " together
            // with a clause that excludes rows created by UserID.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader r;
            r = await Utils.V(ErpWeb.Services.Models.SqlChangeDeleteDetails.ALL(Filter, StartRow, RowsCount) + " WHERE " + Condition + " AND CreatedBy <> " + UserID.ToString(CultureInfo.InvariantCulture));
            return DTO.SqlChangeDeleteDetails(r);
        }

    }
}
