/*
 * Runs lookups and writes for ruling type and staff activity type rows by building SQL text,
 * passing it to Utils helpers and mapping the result through DTO. Each write first awaits
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call ValidateTimebeforePost, which
 * reloads the stored row by EntryID, rejects a changed SysRowVersion and checks whether a
 * different user may change the row. Edit compares against that reloaded row and sends only
 * columns whose formatted value differs. Every built string gets its pieces with a leading
 * separator, which Substring cuts from the first piece before the call.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The suffix is appended as raw text after the ALL query, so it must pass
        /// IsFilterCondition first; a failing suffix throws before any query runs.
        /// </summary>
        public async static Task<List<RulingType>> RulingTypeALL(string whereClause, int pageNo, int pageSize, string suffix)
        {
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            var dr = await Utils.V(ErpWeb.Services.Models.RulingType.ALL(whereClause, pageNo, pageSize) + suffix);

            return DTO.RulingType(dr);
        }
        public async static Task<List<StaffActivityType>> StaffActivityType()
        {
            var dr = await Utils.V($"{ErpWeb.Services.Models.StaffActivityType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)}");

            return DTO.StaffActivityType(dr);
        }
        public async static Task<List<StaffActivityType>> StaffActivityType(int ID)
        {
            // The ID is formatted with the invariant culture and placed after a space that follows
            // the model's ID() text.
            var dr = await Utils.V($"{ErpWeb.Services.Models.StaffActivityType.ID()} {ID.ToString(System.Globalization.CultureInfo.InvariantCulture)}");

            return DTO.StaffActivityType(dr);

        }
        public async static Task<List<StaffActivityType>> StaffActivityType(string whereClause, int pageNo, int pageSize)
        {
            var dr = await Utils.V($"{ErpWeb.Services.Models.StaffActivityType.ALL(whereClause, pageNo, pageSize)}");

            return DTO.StaffActivityType(dr);

        }
        /// <summary>
        /// The literal name "null", in any letter case, skips the 250-character limit and goes to
        /// SingleQuotesExceptNull as it is; any other name longer than 250 characters throws. A
        /// null string throws NullReferenceException at ToLower.
        /// </summary>
        public async static Task<List<StaffActivityType>> ByKey(string StaffActivityTypeName)
        {
            if (StaffActivityTypeName.ToLower() != "null" && StaffActivityTypeName.Length > 250)
            {
                throw new Exception("the Activity Type name provided is longer than the maximum allowed.");
            }
            var dr = await Utils.V($"{ErpWeb.Services.Models.StaffActivityType.IsExists()}{Utils.SingleQuotesExceptNull(StaffActivityTypeName)}");

            return DTO.StaffActivityType(dr);
        }
        public async static Task<List<StaffActivityType>> Add(StaffActivityType newEntry)
        {
            await BusinessLogic.ValidateBeforePost(newEntry, Utils.CrudAction.Create);

            string cols = "";
            string keys = "";
            string vals = "";
            string pc, pv;
            pc = "";
            pv = "";

            // cols, vals and pv grow side by side as names, values and name=value pairs. Only the
            // name also enters keys, so the condition given to Utils.I is on StaffActivityTypeName
            // alone.
            pc = Utils.valNull(newEntry.StaffActivityTypeName); keys += $" AND StaffActivityTypeName={pc}"; vals += $",{pc}"; cols += ",StaffActivityTypeName"; pv += $",StaffActivityTypeName={pc}";

            // CreatedBy is nullable, and Nullable.ToString yields an empty string when it has no
            // value; that empty text is what valNull receives.
            pc = Utils.valNull(newEntry.CreatedBy.ToString(), true); vals += $",{pc}"; cols += ",CreatedBy"; pv += $",CreatedBy={pc}";

            pc = Utils.valNull(Utils.ToDateString(newEntry.CreatedOn)); vals += $",{pc}"; cols += ",CreatedOn"; pv += $",CreatedOn={pc}";

            // UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0 for a new row,
            // whatever newEntry holds.
            pc = "null"; vals += $",{pc}"; cols += ",UpdatedBy"; pv += $",UpdatedBy={pc}";

            pc = "null"; vals += $",{pc}"; cols += ",UpdatedOn"; pv += $",UpdatedOn={pc}";

            pc = "0"; vals += $",{pc}"; cols += ",IsDeleted"; pv += $",IsDeleted={pc}";

            // Substring(1) drops the leading comma of each list and Substring(5) drops the leading
            // " AND " of keys, so " AND StaffActivityTypeName=X" becomes
            // "StaffActivityTypeName=X".
            var dr = await Utils.I("tbStaffActivityType", cols.Substring(1), vals.Substring(1), pv.Substring(1), keys.Substring(5).Replace(",SysRowVersion", ""));

            return DTO.StaffActivityType(dr);
        }
        public async static Task<List<StaffActivityType>> Edit(StaffActivityType editedEntry)
        {
            await BusinessLogic.ValidateBeforePost(editedEntry, Utils.CrudAction.Edit);

            string cols, diff, pc, pv, UndoPc;
            cols = "";
            diff = "";
            pc = "";
            pv = "";
            UndoPc = "";

            // oldEntry is both the guard and the baseline: every comparison below is made against
            // the stored row, so this call must come before them. CreatedBy and CreatedOn are
            // never compared or sent.
            var oldEntry = await ValidateTimebeforePost(editedEntry);

            pv = Utils.valNull(editedEntry.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); cols += $" AND EntryID={pv}";


            pc = Utils.valNull(editedEntry.StaffActivityTypeName);
            UndoPc = Utils.valNull(oldEntry.StaffActivityTypeName);
            // Values are compared as formatted text, so anything that formats the same counts as
            // unchanged.
            if (pc != UndoPc) diff += $",StaffActivityTypeName={pc}";


            pc = Utils.valNull(editedEntry.UpdatedBy.ToString(), true);
            UndoPc = Utils.valNull(oldEntry.UpdatedBy.ToString(), true);
            if (pc != UndoPc) diff += $",UpdatedBy={pc}";


            pc = Utils.valNull(Utils.ToDateString(editedEntry.UpdatedOn));
            UndoPc = Utils.valNull(Utils.ToDateString(oldEntry.UpdatedOn));
            if (pc != UndoPc) diff += $",UpdatedOn={pc}";


            pc = Utils.valNull(editedEntry.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            UndoPc = Utils.valNull(oldEntry.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (pc != UndoPc) diff += $",IsDeleted={pc}";


            // When no column changed, nothing is sent and null is returned, not an empty list.
            if (diff == "")
            {
                return null;
            }

            var dr = await Utils.K("tbStaffActivityType", diff.Substring(1), cols.Substring(5).Replace(",SysRowVersion", ""));

            return DTO.StaffActivityType(dr);

        }
        /// <summary>
        /// The reloaded row is discarded here; the call matters only for the exceptions it can
        /// throw. The count from Utils.M is returned as it is.
        /// </summary>
        public async static Task<int> Delete(StaffActivityType editedEntry)
        {
            await BusinessLogic.ValidateBeforePost(editedEntry, Utils.CrudAction.Delete);

            string cols, pv;
            cols = "";

            var oldEntry = await ValidateTimebeforePost(editedEntry);
            pv = editedEntry.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(pv))
                pv = "null";

            cols += $" AND EntryID={pv}";
            var dr = await Utils.M("tbStaffActivityType", cols.Substring(5).Replace(",SysRowVersion", ""));

            return dr;
        }

        /// <summary>
        /// Reloads the row by EntryID; anything but exactly one row throws the no-longer-exists
        /// error.
        /// </summary>
        private async static Task<StaffActivityType> ValidateTimebeforePost(StaffActivityType insertedEntry)
        {
            var oldEntry = await CRUD.StaffActivityType(insertedEntry.EntryID);

            if (oldEntry != null && oldEntry.Count == 1)
            {
                var editedEntry = oldEntry[0];

                // A different SysRowVersion means the stored row changed after the caller read it,
                // so the write is refused.
                if (editedEntry.SysRowVersion != insertedEntry.SysRowVersion)
                {
                    throw new Exception("Some one else had changed this entry, you can reload the form and undo your changes.");
                }
                else
                {
                    List<Config> config;
                    // Cross-user checks run only when UpdatedBy and the stored CreatedBy are both
                    // set and differ. The editor's own rows, and rows with either id missing, pass
                    // straight through.
                    if ((insertedEntry.UpdatedBy != null) && (editedEntry.CreatedBy != null) && (editedEntry.CreatedBy != insertedEntry.UpdatedBy))
                    {
                        // Any config row found for this key with the editor's id allows the edit
                        // at once and skips the role checks.
                        config = await DTO.Config($"AllowAccessRoleMaxApprovalLevelsWithinRoleGroup{insertedEntry.UpdatedBy.Value.ToString()}");
                        if (config != null && config.Count > 0)
                        {
                            return editedEntry;
                        }
                        // If no active, undeleted user row comes back, the role-group query is
                        // skipped and the stored row is returned.
                        var allOptions = await DTO.UserData($"WHERE AspNetUserID = {Utils.GetSessionValue(Sessions.UserEntryID, "null")} AND SessionID = {Utils.GetSessionValue(Sessions.SessionID, "null")} AND EntryID = {editedEntry.CreatedBy.Value.ToString()} AND RoleApprovalLevel <= {1.ToString()} AND RoleGroupApprovalLevel <= {1.ToString()}");
                        if (allOptions != null && allOptions.Count > 0 && (allOptions[0].IsActive && !allOptions[0].IsDeleted))
                        {
                            var result = await Utils.GetDTAsync($"SELECT RoleGroupApprovalLevel FROM SecUsers u, UserDerivedRoles ur, RoleGroupMemberRoles rgr, UserRoleGroupMaximumApprovalLevel uaxal WHERE u.EntryID = ur.SecUsersEntryID AND ur.SecRolesEntryId = rgr.SecRoleEntryId AND u.EntryID = uaxal.UserIdReff AND rgr.SecRoleGroupEntryId = uaxal.RoleGroupIdReff AND u.EntryID ={insertedEntry.UpdatedBy.Value.ToString()} AND rgr.SecRoleGroupEntryId IN ( SELECT rgr2.SecRoleGroupEntryId FROM SecUsers u2, UserDerivedRoles ur2, RoleGroupMemberRoles rgr2 WHERE u2.EntryID = ur2.SecUsersEntryID AND ur2.SecRolesEntryId = rgr2.SecRoleEntryId AND u2.EntryID = {editedEntry.CreatedBy.Value.ToString()});", false, "", "");
                            // The editor is refused when the query gives no table, no rows, or a
                            // first cell of "0". Any other first value lets the edit go on.
                            if (result == null || result.Rows.Count == 0 || (result.Rows[0][0].ToString() == "0"))
                            {
                                throw new Exception("You cant edit this entry because it is created by another user, Unless an admin is editing it.");
                            }
                            else
                            {
                                result = null;
                            }
                        }

                        config = null;
                        allOptions = null;
                    }

                    return editedEntry;
                }

            }
            else
            {
                throw new Exception("The entry no longer exsist in the database");
            }
        }


    }
}
