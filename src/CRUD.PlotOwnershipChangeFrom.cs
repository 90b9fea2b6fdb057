/*
 * Inserts, updates, deletes and reads PlotOwnershipChangeFrom records by concatenating text
 * fragments per field and passing them to Utils helpers, then converting the returned reader with
 * DTO.PlotOwnershipChangeFrom. Create, Edit and Delete each run BusinessLogic.ValidateBeforePost
 * first. Edit and Delete then call GetCurrentRecord, which reloads the stored row by EntryID and
 * throws before anything is written if the row is missing, its SysRowVersion differs, or the
 * updater-versus-creator checks fail. Edit sends only the fields whose text differs from the
 * stored row.
 */
using A;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each field appends to up to four parallel strings, each fragment starting with an OTWB.B
        /// prefix: a column fragment, a value list, a name=value list and, for
        /// PlotOwnershipChangeFK and OwnerFK only, paramWhere. The call below cuts the first two
        /// characters of three of these strings and the first five of paramWhere, so the first
        /// prefix in each must have exactly that length.
        /// </summary>
        public static async Task<List<PlotOwnershipChangeFrom>> Create(PlotOwnershipChangeFrom newRecord)
        {
            await BusinessLogic.ValidateBeforePost(newRecord, Utils.CrudAction.Create);

            string sqlTextInsert = "";
            string paramList, paramObject, paramValues, paramWhere;

            paramList = paramObject = paramValues = paramWhere = "";

            { paramObject = Utils.valNull(newRecord.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true); paramWhere += OTWB.B(2010463) + paramObject; paramValues += OTWB.B(2226) + paramObject; sqlTextInsert += OTWB.B(2010522); paramList += OTWB.B(2010569) + paramObject; }
            { paramObject = Utils.valNull(newRecord.OwnerFK.ToString(CultureInfo.InvariantCulture), true); paramWhere += OTWB.B(2010622) + paramObject; paramValues += OTWB.B(2226) + paramObject; sqlTextInsert += OTWB.B(2010653); paramList += OTWB.B(2010672) + paramObject; }
            { paramObject = Utils.valNull(newRecord.OwnershipInterestPercent.ToString(CultureInfo.InvariantCulture), true); paramValues += OTWB.B(2226) + paramObject; sqlTextInsert += OTWB.B(2007562); paramList += OTWB.B(2007615) + paramObject; }
            // CreatedBy is converted with ToString() and no culture, unlike the three fields
            // above.
            paramObject = Utils.valNull(newRecord.CreatedBy.ToString(), true); paramValues += OTWB.B(2226) + paramObject; sqlTextInsert += OTWB.B(1492285); paramList += OTWB.B(1492308) + paramObject;
            paramObject = Utils.valNull(Utils.ToDateString(newRecord.CreatedOn)); paramValues += OTWB.B(2226) + paramObject; sqlTextInsert += OTWB.B(1492337); paramList += OTWB.B(1492360) + paramObject;
            // The next three fields get fixed OTWB.B constants rather than record values, so
            // UpdatedBy, UpdatedOn and IsDeleted on newRecord are ignored on create; 1525 is the
            // same constant used as a fallback in Delete and in the relField checks.
            paramObject = OTWB.B(1525); paramValues += OTWB.B(2226) + paramObject; sqlTextInsert += OTWB.B(1492389); paramList += OTWB.B(1492412) + paramObject;
            paramObject = OTWB.B(1525); paramValues += OTWB.B(2226) + paramObject; sqlTextInsert += OTWB.B(1492441); paramList += OTWB.B(1492464) + paramObject;
            paramObject = OTWB.B(1534); paramValues += OTWB.B(2226) + paramObject; sqlTextInsert += OTWB.B(1492493); paramList += OTWB.B(1492516) + paramObject;
            paramObject = Utils.valNull(newRecord.WitnessFK.ToString(), true); paramValues += OTWB.B(2226) + paramObject; sqlTextInsert += OTWB.B(1750460); paramList += OTWB.B(1750483) + paramObject;

            // paramWhere always holds two fragments, so Substring(5) has text to cut; the Replace
            // swaps one looked-up substring for another, as Edit and Delete also do with the same
            // pair.
            SqlDataReader dr = await Utils.I(OTWB.B(2010697), sqlTextInsert.Substring(2), paramValues.Substring(2), paramList.Substring(2), paramWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.PlotOwnershipChangeFrom(dr);

        }

        /// <summary>
        /// Stored and new values are turned into text the same way and compared as strings; a field
        /// is appended only when the two differ. CreatedBy and CreatedOn are never compared, so
        /// Edit never changes them.
        /// </summary>
        public static async Task<List<PlotOwnershipChangeFrom>> Edit(PlotOwnershipChangeFrom newRecord)
        {

            await BusinessLogic.ValidateBeforePost(newRecord, Utils.CrudAction.Edit);

            string sqlTextUpdate = "";
            string paramWhere = "";
            string paramFK, paramOldFK;

            paramFK = paramOldFK = "";

            PlotOwnershipChangeFrom oldRecord = await CRUD.GetCurrentRecord(newRecord);

            { paramFK = Utils.valNull(newRecord.EntryID.ToString(CultureInfo.InvariantCulture), true); paramWhere += OTWB.B(1492638) + paramFK; }
            { paramFK = Utils.valNull(newRecord.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true); paramOldFK = Utils.valNull(oldRecord.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true); if (paramFK != paramOldFK) sqlTextUpdate += OTWB.B(2010569) + paramFK; }
            { paramFK = Utils.valNull(newRecord.OwnerFK.ToString(CultureInfo.InvariantCulture), true); paramOldFK = Utils.valNull(oldRecord.OwnerFK.ToString(CultureInfo.InvariantCulture), true); if (paramFK != paramOldFK) sqlTextUpdate += OTWB.B(2010672) + paramFK; }
            { paramFK = Utils.valNull(newRecord.OwnershipInterestPercent.ToString(CultureInfo.InvariantCulture), true); paramOldFK = Utils.valNull(oldRecord.OwnershipInterestPercent.ToString(CultureInfo.InvariantCulture), true); if (paramFK != paramOldFK) sqlTextUpdate += OTWB.B(2007615) + paramFK; }
            paramFK = Utils.valNull(newRecord.UpdatedBy.ToString(), true); paramOldFK = Utils.valNull(oldRecord.UpdatedBy.ToString(), true); if (paramFK != paramOldFK) sqlTextUpdate += OTWB.B(1492412) + paramFK;
            paramFK = Utils.valNull(Utils.ToDateString(newRecord.UpdatedOn)); paramOldFK = Utils.valNull(Utils.ToDateString(oldRecord.UpdatedOn)); if (paramFK != paramOldFK) sqlTextUpdate += OTWB.B(1492464) + paramFK;
            paramFK = Utils.valNull(newRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true); paramOldFK = Utils.valNull(oldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (paramFK != paramOldFK) sqlTextUpdate += OTWB.B(1492516) + paramFK;
            paramFK = Utils.valNull(newRecord.WitnessFK.ToString(), true); paramOldFK = Utils.valNull(oldRecord.WitnessFK.ToString(), true); if (paramFK != paramOldFK) sqlTextUpdate += OTWB.B(1750483) + paramFK;

            // With no changed field, null is returned instead of an empty list, so callers must
            // check for null. If only OwnerFK changes, say from 5 to 7, sqlTextUpdate holds a
            // single fragment ending in 7.
            if (sqlTextUpdate == "") { return null; }

            SqlDataReader dr = await Utils.K(OTWB.B(2010697), sqlTextUpdate.Substring(2), paramWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.PlotOwnershipChangeFrom(dr);
        }



        /// <summary>
        /// The where text is built from EntryID alone. The result is whatever int Utils.M returns.
        /// </summary>
        public static async Task<int> Delete(PlotOwnershipChangeFrom newRecord)
        {

            await BusinessLogic.ValidateBeforePost(newRecord, Utils.CrudAction.Delete);

            string sqlTextDelete = "";

            string pk = "";

            // Awaited for its checks: a missing row, a row version mismatch or a refused updater
            // makes it throw, and the delete never runs.
            PlotOwnershipChangeFrom oldRecord = await CRUD.GetCurrentRecord(newRecord);

            { pk = newRecord.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(pk)) { pk = OTWB.B(1525); } sqlTextDelete += OTWB.B(1492638) + pk; }

            return await Utils.M(OTWB.B(2010697), sqlTextDelete.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

        }

        /// <summary>
        /// Requires exactly one stored row for the EntryID; zero or several rows throw.
        /// </summary>
        private static async Task<PlotOwnershipChangeFrom> GetCurrentRecord(PlotOwnershipChangeFrom newRecord)
        {
            List<PlotOwnershipChangeFrom> records = await CRUD.PlotOwnershipChangeFrom(newRecord.EntryID);

            if (records == null || records.Count != 1) { throw new Exception(OTWB.B(1492669)); }

            PlotOwnershipChangeFrom oldRecord = records[0];

            // The row version sent by the caller must equal the stored one, so an edit based on an
            // older read is rejected.
            if (!(oldRecord.SysRowVersion == newRecord.SysRowVersion)) { throw new Exception(OTWB.B(1492740)); }

            // The extra checks run only when UpdatedBy and CreatedBy both have values and differ;
            // an edit by the creator skips them.
            if (newRecord.UpdatedBy.HasValue && oldRecord.CreatedBy.HasValue && oldRecord.CreatedBy.Value != newRecord.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(OTWB.B(14533) + newRecord.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // A non-empty result allows the change.
                if (config != null && config.Count > 0) { return oldRecord; }

                // Looks up the record's creator, using the current session's user and session ids;
                // 1.ToString() inserts "1" twice.
                List<UserData> users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + oldRecord.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());

                // If the creator is not found, is inactive or is deleted, no further check runs
                // and the record is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + newRecord.UpdatedBy.Value.ToString() + OTWB.B(2226) + oldRecord.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // Otherwise the query built from the updater and creator ids must return a row
                    // whose first cell differs from the OTWB.B(1534) text, the same constant
                    // Create writes as a fixed value.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534)) { throw new Exception(OTWB.B(1492988)); }
                }
            }

            return oldRecord;
        }

        public static async Task<List<PlotOwnershipChangeFrom>> PlotOwnershipChangeFrom()
        {

            // Uses an empty filter with the default page number and size, so at most one default
            // page is returned.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PlotOwnershipChangeFrom.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.PlotOwnershipChangeFrom(dr);
        }

        public static async Task<List<PlotOwnershipChangeFrom>> PlotOwnershipChangeFrom(int EntryID)
        {


            // GetCurrentRecord relies on this returning exactly one record for an existing
            // EntryID.
            SqlDataReader dr = await Utils.V(OTWB.B(2010756) + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.PlotOwnershipChangeFrom(dr);
        }

        public static async Task<List<PlotOwnershipChangeFrom>> PlotOwnershipChangeFrom(string relField1, string relField2)
        {
            int p1;
            // Each argument must either equal the 1525 constant after ToLower, or parse as an int:
            // "42" passes, "abc" throws. A null argument fails on ToLower. The parsed value in p1
            // is not used.
            if (relField1.ToLower() != OTWB.B(1525) && !int.TryParse(relField1, out p1)) { throw new Exception(OTWB.B(2010890)); }
            if (relField2.ToLower() != OTWB.B(1525) && !int.TryParse(relField2, out p1)) { throw new Exception(OTWB.B(2010993)); }

            // relField2 follows the same OTWB.B(2010622) fragment that Create places before
            // OwnerFK in its where text.
            SqlDataReader dr = await Utils.V(OTWB.B(2011068) + relField1 + OTWB.B(2010622) + relField2);

            return DTO.PlotOwnershipChangeFrom(dr);
        }

    }
}
