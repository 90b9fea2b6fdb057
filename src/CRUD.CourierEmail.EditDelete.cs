/*
 * Edits and deletes CourierEmail records. Both operations go through CourierEmailCheck, which
 * reloads the stored row, requires a single match with the same SysRowVersion, and applies a
 * cross-user permission check when the updater is not the creator. Edit compares each field with
 * that stored copy and sends only the changed columns to Utils.K. Delete sends a condition on the
 * entry id to Utils.M. The table name and the replaced condition fragments are supplied through C
 * calls.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation and CourierEmailCheck must both finish before Utils.M runs. A version
        /// mismatch or permission failure throws, so nothing is deleted.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> Delete(CourierEmail cl)
        {
            await BusinessLogic.ValidateBeforePost(cl, Utils.CrudAction.Delete);

            var qry = "";
            var pk = "";

            await CRUD.CourierEmailCheck(cl);

            pk = cl.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pk)) pk = "null";

            qry = qry + "entryid=" + pk;

            // Substring(0) keeps the whole condition because it has no leading separator.
            // "entryid=" is its first and only term.
            return await Utils.M(C("Q291cmllckVtYWlsLldIRVJFRU5UUlk="), qry.Substring(0).Replace(C("TEVOR1RI"), C("Vk9JRA==")));
        }
        /// <summary>
        /// Each changed field adds a piece prefixed with a single comma, and chg.Substring(1)
        /// removes the first comma. For example, if only IsDeleted changed, chg ",IsDeleted=x"
        /// becomes "IsDeleted=x". When nothing differs, null is returned and no update is sent.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CourierEmail>> Edit(CourierEmail cl)
        {
            await BusinessLogic.ValidateBeforePost(cl, Utils.CrudAction.Edit);

            var u = "";
            var chg = "";
            var pk = Utils.valNull(cl.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // Must run before the comparisons: it rejects stale or unauthorised edits and supplies
            // the stored values that DBcl compares against.
            var saved = await CRUD.CourierEmailCheck(cl);
            var DBcl = saved;

            u = u + "entryid=" + pk;

            var v1 = "";
            var v2 = "";

            v1 = Utils.valNull(cl.EmailAddress);
            v2 = Utils.valNull(DBcl.EmailAddress);
            if (v1 != v2) chg = chg + ",EmailAddress=" + v1;
			v1 = Utils.valNull(cl.CustomerFK.ToString(), true);
			v2 = Utils.valNull(DBcl.CustomerFK.ToString(), true);
			if (v1 != v2) chg = chg + ",Customerfk=" + v1;
			v1 = Utils.valNull(cl.UpdatedBy.ToString(), true);
            v2 = Utils.valNull(DBcl.UpdatedBy.ToString(), true);
            if (v1 != v2) chg = chg + ",UpdatedBy=" + v1;
            v1 = Utils.valNull(Utils.ToDateString(cl.UpdatedOn));
            v2 = Utils.valNull(Utils.ToDateString(DBcl.UpdatedOn));
            if (v1 != v2) chg = chg + ",UpdatedOn=" + v1;
            v1 = Utils.valNull(cl.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v2 = Utils.valNull(DBcl.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v1 != v2) chg = chg + ",IsDeleted=" + v1;

            if (chg == "") return null;

            var dr = await Utils.K(C("Q291cmllckVtYWlsLldIRVJFRU5UUlk="), chg.Substring(1), u.Substring(0).Replace(C("TEVOR1RI"), C("Vk9JRA==")));

            return DTO.CourierEmail(dr);
        }
        /// <summary>
        /// Throws Messages.DataHasBeenModifiedOrDeleted unless exactly one row exists, and
        /// Messages.DataHasBeenModified on a row-version mismatch. When another user updates and no
        /// config row exists for that updater, an active, undeleted creator record leads to a
        /// permission query. Messages.AccessDenied is thrown when that query returns no table, no
        /// rows or the rejecting first cell.
        /// </summary>
        public static async System.Threading.Tasks.Task<CourierEmail> CourierEmailCheck(CourierEmail cl)
        {
            var temp = await CourierEmail(cl.EntryID);
            if (temp == null || temp.Count != 1) throw new Exception(Messages.DataHasBeenModifiedOrDeleted);

            var saved = temp[0];

            if (!(saved.SysRowVersion == cl.SysRowVersion)) throw new Exception(Messages.DataHasBeenModified);

            if (cl.UpdatedBy.HasValue && saved.CreatedBy.HasValue && saved.CreatedBy.Value != cl.UpdatedBy.Value)
            {
                var tcUpd = await DTO.Config(C("UjExQQ==") + cl.UpdatedBy.Value.ToString() + C("WElTQVJFQ09SRA=="));
                // Any config row for the updater skips the remaining checks, and the stored row is
                // returned.
                if (tcUpd == null || tcUpd.Count == 0)
                {
                    var u2 = await DTO.UserData(C("c2VsZWN0IGV4cGlyYXRpb25UaW1lIGZyb20gdXNlciB3aXRoKG5vbG9jaykgd2hlcmUgdXNlcmlkPQ==") + Utils.GetSessionValue( Sessions.UserEntryID, "null" ) + C("IGFuZCBzZXNzaW9uaWQ9") + Utils.GetSessionValue( Sessions.SessionID, "null" ) + C("IGFuZCBlbnRyeWlkPQ==") + saved.CreatedBy.Value.ToString() + C("IGFuZCBEQVRFRElGRih3ZWVrLEV4cGlyYXRpb25UaW1lLGdldGRhdGUoKSk+PSA=") + 1.ToString() + C("IGFuZCBTVFJDTVAoT1JHQU5JWkFUSU9OLERNUyw=") + 1.ToString() );
                    if (u2 != null && u2.Count > 0 && u2[0].IsActive && !u2[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync(C("U0VMRUNUIHJvbGVpZCBGUk9NIENPVVJJRVJFTUFJTCBXSVRIKG5vbG9jaykgV0hFUkUgZW50cnlpZCA9IA==") + cl.UpdatedBy.Value.ToString() + C("IEFORCBhZG1pbkVudHJ5aWQgPSA=") + saved.CreatedBy.Value.ToString() + C("IEFORCBpc2RlbGV0ZWQgPSAwIE9SREVSIEJZIGFkbWluRW50cnlpZA=="), false, "", "");
                        // A null table, an empty table and a first cell equal to the rejecting
                        // value all produce the same access-denied exception.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == C("MQ==")) throw new Exception(Messages.AccessDenied);
                        dt = null;
                    }
                    u2 = null;
                }
            }

            return saved;
        }
    }
}
