/*
 * Holds edit, delete and read operations for Vendor, plus the Summary check that both write paths
 * run first. Edit renders each editable field of the incoming and stored records as SQL text,
 * appends only the differing ones, and sends them through K with a condition on EntryID. Delete
 * builds the same condition and sends it through M. The text pieces come from global::A.OTWB.B by
 * number, and the same numbers recur across Edit, Delete and Summary. Summary follows the same
 * steps as ReferentialIntegrity, except that a found Config row returns early.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs first. Summary then loads the stored record, throwing on a missing row,
        /// a stale SysRowVersion or a denied permission.
        /// </summary>
        public static async Task<List<Vendor>> Edit(Vendor myRec)
        {
            // *RULE: VALIDATE

            await BusinessLogic.ValidateBeforePost(myRec, Utils.CrudAction.Edit);

            var fieldUpdate = "";
            var valOld = "";
            var valNew = "";
            var mySQL = "";

            var myOldRec = await Summary(myRec);

            // ******************************
            // SQL
            // *****************************

            valNew = myRec.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);

            // mySQL holds the EntryID condition and is trimmed later with Substring(5) and a
            // Replace, the same steps Delete uses.
            mySQL = mySQL + global::A.OTWB.B(1492638) + valNew;

            valNew = myRec.CustomerFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            valOld = myOldRec.CustomerFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Each field is compared as rendered text, and only differing fields are appended to
            // fieldUpdate.
            if (valNew != valOld) fieldUpdate = fieldUpdate + global::A.OTWB.B(1498208) + valNew;

            valNew = myRec.DateApproved.ToDateString().valNull();

            valOld = myOldRec.DateApproved.ToDateString().valNull();
            if (valNew != valOld) fieldUpdate = fieldUpdate + global::A.OTWB.B(1993490) + valNew;

            valNew = myRec.DateSuspended.ToDateString().valNull();

            valOld = myOldRec.DateSuspended.ToDateString().valNull();
            if (valNew != valOld) fieldUpdate = fieldUpdate + global::A.OTWB.B(2658247) + valNew;

            // CreatedBy and CreatedOn are never compared, so Edit cannot change them.
            valNew = myRec.UpdatedBy.ToString().valNull(true);
            valOld = myOldRec.UpdatedBy.ToString().valNull(true);
            if (valNew != valOld) fieldUpdate = fieldUpdate + global::A.OTWB.B(1492412) + valNew;

            valNew = myRec.UpdatedOn.ToDateString().valNull();

            valOld = myOldRec.UpdatedOn.ToDateString().valNull();
            if (valNew != valOld) fieldUpdate = fieldUpdate + global::A.OTWB.B(1492464) + valNew;

            valNew = myRec.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            valOld = myOldRec.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (valNew != valOld) fieldUpdate = fieldUpdate + global::A.OTWB.B(1492516) + valNew;

            // Returns null, and sends nothing, when no field differs.
            if (fieldUpdate == "") return null;

            // Substring(2) removes the first two characters of the first piece appended to
            // fieldUpdate. The condition is trimmed the same way as in Delete.
            var myReader = await K(global::A.OTWB.B(2936071), fieldUpdate.Substring(2), mySQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.Vendor(myReader);
        }

        /// <summary>
        /// Summary runs before M so that its checks can throw before anything is deleted. The int
        /// returned is whatever M returns.
        /// </summary>
        public static async Task<int> Delete(Vendor myRec)
        {
            // *RULE: VALIDATE

            await BusinessLogic.ValidateBeforePost(myRec, CrudAction.Delete);

            var myParams = "";
            var entryId = "";
            Vendor mySummary = await Summary(myRec); // before delete

            // *RULE: Params

            entryId = myRec.EntryID.ToString(NumberFormatInfo.InvariantInfo);
            if (string.IsNullOrEmpty(entryId)) entryId = global::A.OTWB.B(1525);
            myParams = myParams + global::A.OTWB.B(1492638) + entryId;

            // delete

            return await M(global::A.OTWB.B(2936071), myParams.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Reloads the record by EntryID and rejects it when the match count is not exactly one or
        /// SysRowVersion differs. It then runs the permission lookups only when UpdatedBy and the
        /// stored CreatedBy are both set and differ.
        /// </summary>
        private static async Task<Vendor> Summary(Vendor myRec)
        {
            var recs = await Vendor(myRec.EntryID);
            if (recs == null || recs.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            var myOldRec = recs[0];
            if (myOldRec.SysRowVersion != myRec.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // ----------------------SECURITY-------------------------------------

            if (myRec.UpdatedBy.HasValue && myOldRec.CreatedBy.HasValue &&
                myOldRec.CreatedBy.Value != myRec.UpdatedBy.Value)
            {
                // Any Config row found for the UpdatedBy value returns the stored record at once,
                // skipping the session checks.
                var lookupCreatedBy = await DTO.Config(global::A.OTWB.B(14533) +
                    myRec.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (lookupCreatedBy != null && lookupCreatedBy.Count > 0)
                {
                    return myOldRec;
                }

                // Built from the session user ID, the session ID, the record's creator and two
                // values of 1.
                var lookupUser = await DTO.UserData(global::A.OTWB.B(393123) +
                    GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) +
                    GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) +
                    myOldRec.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() +
                    global::A.OTWB.B(16477) + 1.ToString());
                // Only an active, non-deleted first row leads to the final lookup. Otherwise, the
                // stored record is returned.
                if (lookupUser != null && lookupUser.Count > 0 && lookupUser[0].IsActive && !lookupUser[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync(global::A.OTWB.B(1492892) +
        myRec.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + myOldRec.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // Throws when no table or no row comes back, or when the first cell equals the
                    // text from B(1534).
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    dt = null;
                }

                lookupCreatedBy = null;
                lookupUser = null;
            }

            // ---------------------------------------------------------------------------

            return myOldRec;
        }

        public static async Task<List<Vendor>> Vendor()
        {
            // Reads ALL with no arguments.
            return DTO.Vendor(await V(Models.Vendor.ALL()));
        }

        public static async Task<List<Vendor>> Vendor(int entryID)
        {
            // entryID is appended as an int formatted with the invariant culture.
            return DTO.Vendor(await V(global::A.OTWB.B(2936096) + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<Vendor>> Vendor(string entryID, string campus)
        {
            // **********************************
            // *********
            // ********* Validation
            // *********
            // **********************************


            if (entryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(entryID, out _)) throw new System.Exception(global::A.OTWB.B(1562533));

            // Both strings are validated before being concatenated. entryID must parse as an int
            // and campus as a DateTime, unless either equals the B(1525) text when lowercased.
            if (campus.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(campus, out _)) throw new System.Exception(global::A.OTWB.B(2936195));

            return DTO.Vendor(await V(global::A.OTWB.B(2936284) + entryID + global::A.OTWB.B(2936030) + campus));
        }

        public static async Task<List<Vendor>> Vendor(string sqlFilter, int pageNo = 1, int nRecPerPage = 25)
        {
            // pageNo and nRecPerPage default to 1 and 25 and are passed unchanged to ALL.
            return DTO.Vendor(await V(Models.Vendor.ALL(sqlFilter, pageNo, nRecPerPage)));
        }

        public static async Task<List<Vendor>> Vendor(string sqlFilter, string field, int value, int pageNo, int nRecPerPage)
        {
            // field is pasted in as a column name, so it must pass IsColumnName. Otherwise an
            // ArgumentException naming the parameter is thrown.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            return DTO.Vendor(await V(Models.Vendor.ALL(sqlFilter, pageNo, nRecPerPage) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<Vendor>> Vendor(string sqlFilter, int pageNo, int nRecPerPage, string sqlSuffix)
        {
            // sqlSuffix is appended raw after ALL's text, so it must pass IsFilterCondition and
            // supply its own leading space.
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            return DTO.Vendor(await V(Models.Vendor.ALL(sqlFilter, pageNo, nRecPerPage) + sqlSuffix));
        }
    }
}
