/*
 * Data access for the BankGroupMembers link table between banks and bank groups: reads by foreign
 * keys, paged reads, insert (Post), edit (Put) and delete. Post, Put and Delete each await
 * ValidateBeforePost first. Put and Delete then call GetExactCheck, which reloads the row by
 * EntryID, compares SysRowVersion and, for a change by someone other than the creator, runs user
 * and rights lookups that can throw. Each statement is built as text, with comma- or AND-prefixed
 * pieces trimmed before being handed to the Utils helpers.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BankGroupMembers>> BankGroupMembers ()
        {
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.BankGroupMembers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BankGroupMembers(r);
        }

        /// <summary>
        /// Each argument is either the text "null", in any case, giving "IS NULL", or an int placed
        /// after "=". For example, ("3", "null") filters BankFK=3 AND BankGroupFK IS NULL. No
        /// IsDeleted filter is added.
        /// </summary>
        public static async Task<List<BankGroupMembers>> GetByFK(string BankFK, string BankGroupFK)
        {
            int parsed;
            if (BankFK.ToLower() != "null" && !int.TryParse(BankFK, out parsed)) throw new Exception("BankFK must be an integer");
            if (BankGroupFK.ToLower() != "null" && !int.TryParse(BankGroupFK, out parsed)) throw new Exception("BankGroupFK must be an integer");

            SqlDataReader r = await Utils.V("SELECT * FROM BankGroupMembers WHERE BankFK" + (BankFK.ToLower() == "null" ? " IS NULL" : "=" + BankFK) + " AND BankGroupFK" + (BankGroupFK.ToLower() == "null" ? " IS NULL" : "=" + BankGroupFK));
            return DTO.BankGroupMembers(r);
        }

        public static async Task<List<BankGroupMembers>> GetWherePagingSP(string wherecondition, int pageIndex, int pageSize)
        {
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.BankGroupMembers.ALL(wherecondition, pageIndex, pageSize));
            return DTO.BankGroupMembers(r);
        }

        /// <summary>
        /// v holds column names, u values and c assignments, all in one shared order. typ gathers "
        /// AND Column=value" pairs for BankFK and BankGroupFK only. New rows start with UpdatedBy
        /// and UpdatedOn null and IsDeleted 0.
        /// </summary>
        public static async Task<List<BankGroupMembers>> Post(BankGroupMembers r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Create);

            string v = "", f = "", c = "", u = "", typ = "";

            string _BankFK = r.BankFK.ToString(CultureInfo.InvariantCulture);
            f = Utils.valNull(_BankFK, true);

            u += ", " + f;
            c += ", BankFK=" + f;
            v += ", BankFK";
            typ += " AND BankFK=" + f;

            string _BankGroupFK = r.BankGroupFK.ToString(CultureInfo.InvariantCulture);
            f = Utils.valNull(_BankGroupFK, true);

            u += ", " + f;
            c += ", BankGroupFK=" + f;
            v += ", BankGroupFK";
            typ += " AND BankGroupFK=" + f;

            f = Utils.valNull(r.CreatedBy.ToString(), true);
            u += ", " + f;
            c += ", CreatedBy=" + f;
            v += ", CreatedBy";

            f = Utils.valNull(Utils.ToDateString(r.CreatedOn));
            u += ", " + f;
            c += ", CreatedOn=" + f;
            v += ", CreatedOn";

            f = "null";
            u += ", " + f;
            c += ", UpdatedBy=" + f;
            v += ", UpdatedBy";

            f = "null";
            u += ", " + f;
            c += ", UpdatedOn=" + f;
            v += ", UpdatedOn";

            f = "0";
            u += ", " + f;
            c += ", IsDeleted=" + f;
            v += ", IsDeleted";

            // Substring(2) strips the leading ", " from v, u and c, and Substring(5) the leading "
            // AND " from typ. The Replace then turns any ", integer" in typ into ",int".
            SqlDataReader r2 = await Utils.I("BankGroupMembers", v.Substring(2), u.Substring(2), c.Substring(2), typ.Substring(5).Replace(", integer", ",int"));
            return DTO.BankGroupMembers(r2);
        }

        /// <summary>
        /// Edit: GetExactCheck supplies the stored row and first throws on a missing row, a version
        /// mismatch or a refused cross-user change. Each field is compared as valNull text, and
        /// BankFK and BankGroupFK can both change here. If nothing differs, null is returned and
        /// Utils.K is not called.
        /// </summary>
        public static async Task<List<BankGroupMembers>> Put(BankGroupMembers r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Edit);

            string v = "", cond = "", f = "";

            BankGroupMembers rOlder = await GetExactCheck(r);

            string _EntryID = r.EntryID.ToString(CultureInfo.InvariantCulture);
            f = Utils.valNull(_EntryID, true);
            cond += " AND EntryID=" + f;

            f = Utils.valNull(r.BankFK.ToString(CultureInfo.InvariantCulture), true);
            string olderBankFK = Utils.valNull(rOlder.BankFK.ToString(CultureInfo.InvariantCulture), true);

            if (f != olderBankFK) v += ", BankFK=" + f;
            f = Utils.valNull(r.BankGroupFK.ToString(CultureInfo.InvariantCulture), true);
            string olderBankGroupFK = Utils.valNull(rOlder.BankGroupFK.ToString(CultureInfo.InvariantCulture), true);

            if (f != olderBankGroupFK) v += ", BankGroupFK=" + f;
            f = Utils.valNull(r.UpdatedBy.ToString(), true);
            string olderUpdatedBy = Utils.valNull(rOlder.UpdatedBy.ToString(), true);

            if (f != olderUpdatedBy) v += ", UpdatedBy=" + f;
            f = Utils.valNull(Utils.ToDateString(r.UpdatedOn));
            string olderUpdatedOn = Utils.valNull(Utils.ToDateString(rOlder.UpdatedOn));

            if (f != olderUpdatedOn) v += ", UpdatedOn=" + f;
            f = Utils.valNull(r.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string olderIsDeleted = Utils.valNull(rOlder.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (f != olderIsDeleted) v += ", IsDeleted=" + f;

            if (v == "") return null;

            SqlDataReader r2 = await Utils.K("BankGroupMembers", v.Substring(2), cond.Substring(5).Replace(", integer", ",int"));
            return DTO.BankGroupMembers(r2);
        }

        /// <summary>
        /// Delete by EntryID after GetExactCheck. The row it returns is not used; only its checks
        /// matter.
        /// </summary>
        public static async Task<int> Delete(BankGroupMembers r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Delete);

            string c = "", f_Id;

            BankGroupMembers rOlder = await GetExactCheck(r);

            f_Id = r.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(f_Id)) f_Id = "NULL";
            c = c + " AND EntryID=" + f_Id;

            return await Utils.M("BankGroupMembers", c.Substring(5).Replace(", integer", ",int"));
        }

        /// <summary>
        /// Shared guard for Put and Delete. Exactly one row must match EntryID, and SysRowVersion
        /// must equal the caller's. The extra checks run only when UpdatedBy and the stored
        /// CreatedBy are both set and differ. Every path that does not throw returns the stored
        /// row.
        /// </summary>
        public static async Task<BankGroupMembers> GetExactCheck(BankGroupMembers r)
        {
            var results = await BankGroupMembers(r.EntryID);

            if (results == null || results.Count != 1) throw new Exception("BankGroupMembers not found");

            var exact = results[0];

            if (exact.SysRowVersion != r.SysRowVersion) throw new Exception("BankGroupMembers has been changed by another user");

            if (r.UpdatedBy.HasValue && exact.CreatedBy.HasValue && exact.CreatedBy.Value != r.UpdatedBy.Value)
            {
                // Any row here means the updater is a non-deleted admin, and the rest is skipped.
                var op = await DTO.Config("SELECT UserName FROM Users WHERE EntryID=" + r.UpdatedBy.Value.ToString() + " AND IsDeleted=0 AND IsAdmin=1");

                if (op == null || op.Count == 0)
                {
                    // This query is built from the session's user ID and session ID (empty text
                    // when missing) and the stored creator. The final check runs only when the
                    // first row is active and not deleted.
                    var rms = await DTO.UserData("SELECT RightCode FROM UsersRights WHERE UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND CreatedBy=" + exact.CreatedBy.Value.ToString() + " AND CanView=" + 1.ToString() + " AND CanEdit=" + 1.ToString());

                    if (rms != null && rms.Count > 0 && rms[0].IsActive && !rms[0].IsDeleted)
                    {
                        var op2 = await Utils.GetDTAsync("SELECT UserName FROM Users WHERE EntryID IN (" + r.UpdatedBy.Value.ToString() + ", " + exact.CreatedBy.Value.ToString() + ")", false, "", "");

                        // Throws when the name query finds nothing or its first cell reads
                        // "not_assigned". Any other value allows the change.
                        if (op2 == null || op2.Rows.Count == 0 || op2.Rows[0][0].ToString() == "not_assigned") throw new Exception("This record has been modified by another user. Please check the handling ID! for details !");
                        op2 = null;
                    }

                    rms = null;
                }
            }

            return exact;
        }

        public static async Task<List<BankGroupMembers>> BankGroupMembers(int EntryID)
        {
            // There is no IsDeleted filter, so GetExactCheck still finds rows already marked
            // deleted.
            SqlDataReader r = await Utils.V("SELECT * FROM BankGroupMembers WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BankGroupMembers(r);
        }
    }
}
