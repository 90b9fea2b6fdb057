/*
 * Creates, edits, deletes and reads ProbateRelatives records, with most SQL fragments and table
 * names coming from global::A.OTWB.B. Create and Edit validate through
 * BusinessLogic.ValidateBeforePost. Edit and Delete call GetCheckedRecord, which reloads the
 * record through the int overload of ProbateRelatives and enforces a single match, a matching
 * SysRowVersion and a rights check. The read helpers at the end pass SQL text to V and map the
 * reader with DTO.ProbateRelatives.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ProbateRelatives>> Create(ProbateRelatives model)
        {
            await BusinessLogic.ValidateBeforePost(model, CrudAction.Create);
            string fieldNames = "", fieldValues = "", fieldSet = "", prefix = "", condition = "";

            // ProbateFK and NoncorporateFK are the only columns added to condition, so that pair
            // forms the condition passed to I. Every column is also added to fieldNames,
            // fieldValues and fieldSet in one order, which keeps the three lists aligned.
            prefix = valNull(model.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + global::A.OTWB.B(2013221) + prefix;
            fieldNames = fieldNames + ", ProbateFK"; fieldValues = fieldValues + global::A.OTWB.B(2226) + prefix; fieldSet = fieldSet + global::A.OTWB.B(2013279) + prefix;
            
            prefix = valNull(model.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + global::A.OTWB.B(1538540) + prefix;
            fieldNames = fieldNames + ", NoncorporateFK"; fieldValues = fieldValues + global::A.OTWB.B(2226) + prefix; fieldSet = fieldSet + global::A.OTWB.B(1538618) + prefix;
            
            prefix = valNull(model.RelationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            fieldSet = fieldSet + global::A.OTWB.B(2401390) + prefix;
            fieldNames = fieldNames + ", RelationTypeFK"; fieldValues = fieldValues + global::A.OTWB.B(2226) + prefix;

            prefix = valNull(model.Notes);
            fieldSet = fieldSet + global::A.OTWB.B(1493964) + prefix;
            fieldNames = fieldNames + ", Notes"; fieldValues = fieldValues + global::A.OTWB.B(2226) + prefix;

            prefix = valNull(model.CreatedBy.ToString(), true);
            fieldSet = fieldSet + global::A.OTWB.B(1492308) + prefix;
            fieldNames = fieldNames + ", CreatedBy"; fieldValues = fieldValues + global::A.OTWB.B(2226) + prefix;

            prefix = valNull(ToDateString(model.CreatedOn));
            fieldSet = fieldSet + global::A.OTWB.B(1492360) + prefix;
            fieldNames = fieldNames + ", CreatedOn"; fieldValues = fieldValues + global::A.OTWB.B(2226) + prefix;

            // UpdatedBy, UpdatedOn and IsActive take fixed values from global::A.OTWB.B, so the
            // caller's values for them are not used on create. UpdatedBy and UpdatedOn get the
            // same value.
            prefix = global::A.OTWB.B(1525);
            fieldSet = fieldSet + global::A.OTWB.B(1492412) + prefix;
            fieldNames = fieldNames + global::A.OTWB.B(1492389); fieldValues = fieldValues + global::A.OTWB.B(2226) + prefix;

            prefix = global::A.OTWB.B(1525);
            fieldSet = fieldSet + global::A.OTWB.B(1492464) + prefix;
            fieldNames = fieldNames + global::A.OTWB.B(1492441); fieldValues = fieldValues + global::A.OTWB.B(2226) + prefix;

            prefix = global::A.OTWB.B(1534);
            fieldSet = fieldSet + global::A.OTWB.B(1492516) + prefix;
            fieldNames = fieldNames + global::A.OTWB.B(1492493); fieldValues = fieldValues + global::A.OTWB.B(2226) + prefix;

            // fieldNames always starts with ", ", so Substring(2) leaves a plain column list such
            // as "ProbateFK, NoncorporateFK, ...".
            return DTO.ProbateRelatives(await I(global::A.OTWB.B(2401429), fieldNames.Substring(2), fieldValues.Substring(2), fieldSet.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        
        public static async Task<List<ProbateRelatives>> Edit(ProbateRelatives model)
        {
            await BusinessLogic.ValidateBeforePost(model, CrudAction.Edit);

            string fieldSet = "", EntryID = "", prefix = "", value = "", valueDB = "";

            // GetCheckedRecord runs before any comparison, so modelDB is the current stored
            // record, and a missing record or stale SysRowVersion throws first.
            ProbateRelatives modelDB = await GetCheckedRecord(model);

            prefix = valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID is used only in the WHERE text passed to K and never in fieldSet, so an edit
            // cannot change the key.
            EntryID = EntryID + global::A.OTWB.B(1492638) + prefix;

            prefix = valNull(model.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            value = prefix;
            prefix = valNull(modelDB.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            valueDB = prefix;
            // Each field is turned into text the same way on both sides and added to fieldSet only
            // when the texts differ. For example, changing only RelationTypeFK produces a single
            // assignment.
            if (value != valueDB)
                fieldSet = fieldSet + global::A.OTWB.B(2013279) + value;

            prefix = valNull(model.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            value = prefix;
            prefix = valNull(modelDB.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            valueDB = prefix;
            if (value != valueDB)
                fieldSet = fieldSet + global::A.OTWB.B(1538618) + value;

            prefix = valNull(model.RelationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            value = prefix;
            prefix = valNull(modelDB.RelationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            valueDB = prefix;
            if (value != valueDB)
                fieldSet = fieldSet + global::A.OTWB.B(2401390) + value;

            prefix = valNull(model.Notes);
            value = prefix;
            prefix = valNull(modelDB.Notes);
            valueDB = prefix;
            if (value != valueDB)
                fieldSet = fieldSet + global::A.OTWB.B(1493964) + value;

            prefix = valNull(model.UpdatedBy.ToString(), true);
            value = prefix;
            prefix = valNull(modelDB.UpdatedBy.ToString(), true);
            valueDB = prefix;
            if (value != valueDB)
                fieldSet = fieldSet + global::A.OTWB.B(1492412) + value;

            prefix = valNull(ToDateString(model.UpdatedOn));
            value = prefix;
            prefix = valNull(ToDateString(modelDB.UpdatedOn));
            valueDB = prefix;
            if (value != valueDB)
                fieldSet = fieldSet + global::A.OTWB.B(1492464) + value;

            prefix = valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            value = prefix;
            prefix = valNull(modelDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valueDB = prefix;
            if (value != valueDB)
                fieldSet = fieldSet + global::A.OTWB.B(1492516) + value;

            // When no field changed, no SQL is sent and null is returned instead of a list.
            if (fieldSet == "") return null;

            return DTO.ProbateRelatives(await K(global::A.OTWB.B(2401429), fieldSet.Substring(2), EntryID.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        
        public static async Task<int> Delete(ProbateRelatives model)
        {
            await BusinessLogic.ValidateBeforePost(model, CrudAction.Delete);
            string EntryID = "", prefix = "";

            // The returned record is not kept; the call is made for its checks, whose exceptions
            // stop the delete.
            await GetCheckedRecord(model);

            prefix = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(prefix)) prefix = global::A.OTWB.B(1525);
            EntryID = EntryID + global::A.OTWB.B(1492638) + prefix;
            return await M(global::A.OTWB.B(2401429), EntryID.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns the stored record only when exactly one row matches EntryID and its
        /// SysRowVersion equals the caller's. When UpdatedBy is set and differs from the stored
        /// CreatedBy, a non-empty DTO.Config result lets the caller through. Otherwise, an active,
        /// undeleted user row triggers the aggregate query, whose result decides whether to throw.
        /// </summary>
        private static async Task<ProbateRelatives> GetCheckedRecord(ProbateRelatives model)
        {
            var res = await ProbateRelatives(model.EntryID);

            if (res == null || res.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            ProbateRelatives modelDB = res[0];
            if (!(modelDB.SysRowVersion == model.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));
            if (model.UpdatedBy.HasValue && modelDB.CreatedBy.HasValue && modelDB.CreatedBy.Value != model.UpdatedBy.Value)
            {
                var config = await DTO.Config(global::A.OTWB.B(14533) + model.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                {
                    return modelDB;
                }
                else
                {
                    var users = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + modelDB.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // userIsActive requires a non-null, non-empty list whose first row is active
                    // and not deleted.
                    bool userIsActive = users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted;
                    if (userIsActive)
                    {
                        DataTable dtaux = await GetDTAsync(global::A.OTWB.B(1492892) + model.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + modelDB.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // The throw fires on a null or empty table, or when the first cell equals
                        // the text from global::A.OTWB.B(1534), the same call that supplies
                        // IsActive in Create.
                        if (dtaux == null || dtaux.Rows.Count == 0 || dtaux.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return modelDB;
        }

        /// <summary>
        /// GetCheckedRecord uses this int overload to reload a record; the id is formatted with
        /// InvariantCulture before it is appended to the query text.
        /// </summary>
        public static async Task<List<ProbateRelatives>> ProbateRelatives(int id) { SqlDataReader dr = await V(global::A.OTWB.B(2401474) + id.ToString(CultureInfo.InvariantCulture)); return DTO.ProbateRelatives(dr); }
        /// <summary>
        /// Uses an empty search with the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<ProbateRelatives>> ProbateRelatives() { SqlDataReader dr = await V(ErpWeb.Services.Models.ProbateRelatives.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); return DTO.ProbateRelatives(dr); }
        /// <summary>
        /// Each bound must either equal, ignoring case, the text from global::A.OTWB.B(1525) or
        /// parse as an int; otherwise it throws before any SQL is built. For example, "20" passes
        /// through int.TryParse, while "2x" throws. The original strings, not the parsed numbers,
        /// go into the query.
        /// </summary>
        public static async Task<List<ProbateRelatives>> AddedModifiedBetweenDates(string start, string end) { int number; if (start.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(start, out number)) throw new Exception(global::A.OTWB.B(2013802)); if (end.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(end, out number)) throw new Exception(global::A.OTWB.B(1617408)); SqlDataReader dr = await V(global::A.OTWB.B(2401593) + start + global::A.OTWB.B(1538540) + end); return DTO.ProbateRelatives(dr); }
    }
}
