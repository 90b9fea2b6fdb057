/*
 * Lists, filters, creates, edits and deletes BoreHoleUsage rows, mapping each returned
 * SqlDataReader through DTO.BoreHoleUsage. Create, Edit and Delete each await
 * BusinessLogic.ValidateBeforePost with their CrudAction first. Edit and Delete then call
 * ReadBeforeUpdate, which loads the stored row by EntryID, requires a matching SysRowVersion and
 * applies the cross-user permission checks before any write. The SQL text is assembled by
 * concatenating strings from numbered global::A.OTWB.B calls with the entity's values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //	LIST

        public static async Task<List<BoreHoleUsage>> BoreHoleUsage()
        {
            System.Data.SqlClient.SqlDataReader oRd = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BoreHoleUsage.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.BoreHoleUsage(oRd);
        }

        //		BY BOREHOLE AND USAGE TYPE

        public static async Task<List<BoreHoleUsage>> BoreHoleUsage(string boreholefk, string boreholeusagetypefk)
        {
            int iParsed;

            // Each filter argument must either equal, after lowercasing, the string from B(1525)
            // or parse as an int; each argument throws its own exception otherwise, and iParsed
            // only receives the discarded parse result.
            if (boreholefk.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(boreholefk, out iParsed)) throw new Exception(global::A.OTWB.B(1567524));
            if (boreholeusagetypefk.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(boreholeusagetypefk, out iParsed)) throw new Exception(global::A.OTWB.B(1570654));

            // Both checked arguments are concatenated straight into the query text between
            // numbered fragments.
            System.Data.SqlClient.SqlDataReader oRd = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1570753) + boreholefk + global::A.OTWB.B(1570355) + boreholeusagetypefk);

            return DTO.BoreHoleUsage(oRd);
        }

        //		C

        public static async Task<List<BoreHoleUsage>> Create(BoreHoleUsage oBoreHoleUsage)
        {
            await BusinessLogic.ValidateBeforePost(oBoreHoleUsage, MyCode.Utils.CrudAction.Create);

            // sColumns collects parameter names, sValue_Pure the value list, sValue_Nullified name
            // and value pairs, and sColumns_Pure the key condition, which receives only BoreHoleFK
            // and BoreHoleUsageTypeFK.
            string sColumns = "";
            string sColumns_Pure = "";
            string sValue = "";
            string sValue_Pure = "";
            string sValue_Nullified = "";

            sValue = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsage.BoreHoleFK.ToString(CultureInfo.InvariantCulture), true);
            sColumns_Pure = sColumns_Pure + global::A.OTWB.B(1567259) + sValue;
            sValue_Pure = sValue_Pure + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1567296);
            sValue_Nullified = sValue_Nullified + global::A.OTWB.B(1567321) + sValue;
            sValue = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsage.BoreHoleUsageTypeFK.ToString(CultureInfo.InvariantCulture), true);
            sColumns_Pure = sColumns_Pure + global::A.OTWB.B(1570355) + sValue;
            sValue_Pure = sValue_Pure + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1570410);
            sValue_Nullified = sValue_Nullified + global::A.OTWB.B(1570453) + sValue;
            sValue = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsage.Notes);
            sValue_Pure = sValue_Pure + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1493949);
            sValue_Nullified = sValue_Nullified + global::A.OTWB.B(1493964) + sValue;
            sValue = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsage.CreatedBy.ToString(), true);
            sValue_Pure = sValue_Pure + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1492285);
            sValue_Nullified = sValue_Nullified + global::A.OTWB.B(1492308) + sValue;
            sValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oBoreHoleUsage.CreatedOn));
            sValue_Pure = sValue_Pure + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1492337);
            sValue_Nullified = sValue_Nullified + global::A.OTWB.B(1492360) + sValue;
            // The last three values are fixed rather than read from the object: the B(1525) string
            // twice, then the B(1534) string.
            sValue = global::A.OTWB.B(1525);
            sValue_Pure = sValue_Pure + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1492389);
            sValue_Nullified = sValue_Nullified + global::A.OTWB.B(1492412) + sValue;
            sValue = global::A.OTWB.B(1525);
            sValue_Pure = sValue_Pure + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1492441);
            sValue_Nullified = sValue_Nullified + global::A.OTWB.B(1492464) + sValue;
            sValue = global::A.OTWB.B(1534);
            sValue_Pure = sValue_Pure + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1492493);
            sValue_Nullified = sValue_Nullified + global::A.OTWB.B(1492516) + sValue;

            // All eight fields are appended unconditionally, so every accumulator is non-empty:
            // Substring(2) drops the first two characters of each list and Substring(5) the first
            // five of the key condition, then one numbered fragment is replaced by another.
            System.Data.SqlClient.SqlDataReader oRd = await MyCode.Utils.I(global::A.OTWB.B(1570502), sColumns.Substring(2), sValue_Pure.Substring(2), sValue_Nullified.Substring(2), sColumns_Pure.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.BoreHoleUsage(oRd);
        }

        //		U

        public static async Task<List<BoreHoleUsage>> Edit(BoreHoleUsage oBoreHoleUsage)
        {
            // ReadBeforeUpdate must succeed before any SET text is built; the row it returns is
            // what every field is compared against.
            await BusinessLogic.ValidateBeforePost(oBoreHoleUsage, MyCode.Utils.CrudAction.Edit);

            string sSet = "";
            string sWhere = "";
            string sValue = "";
            string sValueDB = "";

            //	READ BEFORE UPDATE

            BoreHoleUsage oBoreHoleUsageOld = await CRUD.ReadBeforeUpdate(oBoreHoleUsage);

            //	CRUD UPDATE

            sValue = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsage.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The WHERE condition holds only EntryID.
            sWhere = sWhere + global::A.OTWB.B(1492638) + sValue;

            //	DB CHECK

            sValue = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsage.BoreHoleFK.ToString(CultureInfo.InvariantCulture), true);
            sValueDB = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsageOld.BoreHoleFK.ToString(CultureInfo.InvariantCulture), true);
            // The incoming and stored values both pass through Utils.valNull and are compared as
            // text; only differing fields join sSet, so unchanged fields are never rewritten.
            // CreatedBy and CreatedOn are not compared at all.
            if (sValue != sValueDB) sSet = sSet + global::A.OTWB.B(1567321) + sValue;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsage.BoreHoleUsageTypeFK.ToString(CultureInfo.InvariantCulture), true);
            sValueDB = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsageOld.BoreHoleUsageTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != sValueDB) sSet = sSet + global::A.OTWB.B(1570453) + sValue;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsage.Notes);
            sValueDB = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsageOld.Notes);
            if (sValue != sValueDB) sSet = sSet + global::A.OTWB.B(1493964) + sValue;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsage.UpdatedBy.ToString(), true);
            sValueDB = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsageOld.UpdatedBy.ToString(), true);
            if (sValue != sValueDB) sSet = sSet + global::A.OTWB.B(1492412) + sValue;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oBoreHoleUsage.UpdatedOn));
            sValueDB = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oBoreHoleUsageOld.UpdatedOn));
            if (sValue != sValueDB) sSet = sSet + global::A.OTWB.B(1492464) + sValue;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsage.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sValueDB = ErpWeb.Services.MyCode.Utils.valNull(oBoreHoleUsageOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != sValueDB) sSet = sSet + global::A.OTWB.B(1492516) + sValue;

            // No differences means no statement and a null result rather than an empty list; this
            // also keeps sSet.Substring(2) from running on an empty string.
            if (sSet == "") return null;

            System.Data.SqlClient.SqlDataReader oRd = await MyCode.Utils.K(global::A.OTWB.B(1570502), sSet.Substring(2), sWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.BoreHoleUsage(oRd);
        }

        //		D

        public static async Task<int> Delete(BoreHoleUsage oBoreHoleUsage)
        {
            // Delete still runs ReadBeforeUpdate, so a stale SysRowVersion or a refused permission
            // throws before the delete call is made.
            await BusinessLogic.ValidateBeforePost(oBoreHoleUsage, MyCode.Utils.CrudAction.Delete);

            string sWhere = "";
            string sID = "";
            BoreHoleUsage oBoreHoleUsageOld = await CRUD.ReadBeforeUpdate(oBoreHoleUsage);

            sID = oBoreHoleUsage.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(sID)) sID = global::A.OTWB.B(1525);
            sWhere = sWhere + global::A.OTWB.B(1492638) + sID;

            return await MyCode.Utils.M(global::A.OTWB.B(1570502), sWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        //		BY ENTRYID

        public static async Task<List<BoreHoleUsage>> BoreHoleUsage(int id)
        {
            // The id is appended in invariant format to a fixed fragment; ReadBeforeUpdate relies
            // on this returning exactly one row for an existing EntryID.
            System.Data.SqlClient.SqlDataReader oRd = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1570541) + id.ToString(CultureInfo.InvariantCulture));

            return DTO.BoreHoleUsage(oRd);
        }

        //		READ BEFORE UPDATE

        private static async Task<BoreHoleUsage> ReadBeforeUpdate(BoreHoleUsage oBoreHoleUsage)
        {
            // Zero rows and several rows both raise the B(1492669) exception.
            List<BoreHoleUsage> lstBoreHoleUsage = await CRUD.BoreHoleUsage(oBoreHoleUsage.EntryID);

            if (lstBoreHoleUsage == null || lstBoreHoleUsage.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            BoreHoleUsage oBoreHoleUsageOld = lstBoreHoleUsage[0];

            // The caller's SysRowVersion must equal the stored one, otherwise the edit is refused.
            if (oBoreHoleUsageOld.SysRowVersion != oBoreHoleUsage.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // Cross-user checks apply only when both the updater and the creator are known and
            // differ; otherwise the stored row is returned at once.
            if (oBoreHoleUsage.UpdatedBy.HasValue && oBoreHoleUsageOld.CreatedBy.HasValue && oBoreHoleUsageOld.CreatedBy.Value != oBoreHoleUsage.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config(global::A.OTWB.B(14533) + oBoreHoleUsage.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                // Any config row for the updater grants access immediately, skipping the creator
                // lookup.
                if (lstConfig != null && lstConfig.Count > 0) return oBoreHoleUsageOld;

                // Session values fall back to the B(1525) string when absent and are concatenated
                // with the creator's id and two literal 1 values.
                List<UserData> lstUserData = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oBoreHoleUsageOld.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                // Only an active, undeleted first row for the creator leads to the final query; if
                // none is found, the update is allowed.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    System.Data.DataTable oDT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + oBoreHoleUsage.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oBoreHoleUsageOld.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // The final query takes the updater and creator ids; no rows, or a first cell
                    // equal to the B(1534) string, throws B(1492988).
                    if (oDT == null || oDT.Rows.Count == 0 || oDT.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return oBoreHoleUsageOld;
        }
    }
}
