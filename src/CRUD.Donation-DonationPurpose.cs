/*
 * Creates, updates, deletes and reads DonationPurpose rows, and offers one filtered Donation
 * listing. Every write first calls BusinessLogic.ValidateBeforePost with the matching CrudAction.
 * Update and delete then call DonationPurposeCheck, which reloads the row by EntryID, rejects a
 * changed SysRowVersion and decides whether the updater may edit another user's record. Create
 * sends every field, with UpdatedBy and UpdatedOn null and IsDeleted 0, while update sends only
 * fields whose formatted value differs from the stored row. Reads use stored-procedure calls or
 * paged text from DonationPurpose.ALL.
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
        ///     Manage - Donation
        /// </summary>
        public static async Task<List<Donation>> Donation(string criteria, int pageIndex, int rowsPerPage, string sqlSuffix)
        {
            // sqlSuffix must pass IsFilterCondition and is appended straight after the paged query
            // text.
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.Donation.ALL(criteria, pageIndex, rowsPerPage) + sqlSuffix);
            return DTO.Donation(dr);
        }

        /// <summary>
        ///     Create - DonationPurpose
        /// </summary>
        public static async Task<List<DonationPurpose>> DonationPurpose__(DonationPurpose _this)
        {
            // Business validation runs before any text is built, so a rejected create never
            // reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(_this, Utils.CrudAction.Create);

            string fieldlist = "", savenewvalues = "", act = "", valuelist = "", newvalues = "";

            // Each statement formats one field and appends it to the column, value and
            // 'column=value' lists. Only DonationPurposeName and ParentFK also go into the key
            // list savenewvalues.
            act = Utils.valNull(_this.DonationPurposeName); savenewvalues = savenewvalues + "  AND DonationPurposeName=" + act; valuelist = valuelist + ", " + act; fieldlist = fieldlist + ", DonationPurposeName"; newvalues = newvalues + ", DonationPurposeName=" + act;
            act = Utils.valNull(_this.CreatedBy.ToString(), true); valuelist = valuelist + ", " + act; fieldlist = fieldlist + ", CreatedBy"; newvalues = newvalues + ", CreatedBy=" + act;
            act = Utils.valNull(Utils.ToDateString(_this.CreatedOn)); valuelist = valuelist + ", " + act; fieldlist = fieldlist + ", CreatedOn"; newvalues = newvalues + ", CreatedOn=" + act;
            act = "null"; valuelist = valuelist + ", " + act; fieldlist = fieldlist + ", UpdatedBy"; newvalues = newvalues + ", UpdatedBy=" + act;
            act = "null"; valuelist = valuelist + ", " + act; fieldlist = fieldlist + ", UpdatedOn"; newvalues = newvalues + ", UpdatedOn=" + act;
            // New rows always start with IsDeleted 0 and no updater, whatever the incoming object
            // holds.
            act = "0"; valuelist = valuelist + ", " + act; fieldlist = fieldlist + ", IsDeleted"; newvalues = newvalues + ", IsDeleted=" + act;
            act = Utils.valNull(_this.ParentFK.ToString(), true); savenewvalues = savenewvalues + "  AND ParentFK=" + act; valuelist = valuelist + ", " + act; fieldlist = fieldlist + ", ParentFK"; newvalues = newvalues + ", ParentFK=" + act;

            // Substring(2) drops each leading ', '. Substring(5) on the key list removes the first
            // five characters, two spaces and AND, so '  AND DonationPurposeName=x' becomes '
            // DonationPurposeName=x'.
            SqlDataReader dr = await Utils.I("DonationPurpose", fieldlist.Substring(2), valuelist.Substring(2), newvalues.Substring(2), savenewvalues.Substring(5).Replace(", ", ";  "));
            List<DonationPurpose> t = DTO.DonationPurpose(dr);
            return t;
        }

        /// <summary>
        ///     Update - DonationPurpose
        /// </summary>
        public static async Task<List<DonationPurpose>> DonationPurpose_(DonationPurpose _this)
        {
            await BusinessLogic.ValidateBeforePost(_this, Utils.CrudAction.Edit);

            string updates = "", keys = "", fresh = "", stale = "";
            // Must run before the comparisons: it throws on a missing, changed or forbidden row,
            // and the row it returns is the stored baseline.
            DonationPurpose old = await DonationPurposeCheck(_this);

            // EntryID only identifies the row; it goes into keys, never into updates.
            fresh = Utils.valNull(_this.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + "  AND EntryID=" + fresh;

            fresh = Utils.valNull(_this.DonationPurposeName);
            stale = Utils.valNull(old.DonationPurposeName);
            // A column is added only when its formatted value differs from the stored one. For
            // example, an unchanged name adds nothing, and a changed name adds ',
            // DonationPurposeName=<new>'.
            if (fresh != stale) updates = updates + ", DonationPurposeName=" + fresh;

            fresh = Utils.valNull(_this.UpdatedBy.ToString(), true);
            stale = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (fresh != stale) updates = updates + ", UpdatedBy=" + fresh;

            fresh = Utils.valNull(Utils.ToDateString(_this.UpdatedOn));
            stale = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (fresh != stale) updates = updates + ", UpdatedOn=" + fresh;

            fresh = Utils.valNull(_this.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            stale = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fresh != stale) updates = updates + ", IsDeleted=" + fresh;

            fresh = Utils.valNull(_this.ParentFK.ToString(), true);
            stale = Utils.valNull(old.ParentFK.ToString(), true);
            if (fresh != stale) updates = updates + ", ParentFK=" + fresh;

            // Null here means no field differed, not that the update failed.
            if (updates == "") return null; // ... nothing for updation

            // Substring(2) trims the first ', ' of updates and Substring(5) trims '  AND' from
            // keys, as in the create path.
            SqlDataReader dr = await Utils.K("DonationPurpose", updates.Substring(2), keys.Substring(5).Replace(", ", ";  "));
            List<DonationPurpose> t = DTO.DonationPurpose(dr);
            return t;
        }

        /// <summary>
        ///     Delete - DonationPurpose
        /// </summary>
        public static async Task<int> DonationPurpose(DonationPurpose _this)
        {
            await BusinessLogic.ValidateBeforePost(_this, Utils.CrudAction.Delete);
            string keys = "";
            string key = "";
            int val = 0;

            // The returned row is not used later; the call is made so that a stale or forbidden
            // record throws before anything is passed to Utils.M.
            DonationPurpose row = await DonationPurposeCheck(_this);
            key = _this.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(key)) key = "null";
            keys = keys + "  AND EntryID=" + key;

            val = await Utils.M("DonationPurpose", keys.Substring(5).Replace(", ", ";  "));
            return val;
        }

        /// <summary>
        ///     Details - checks that the record is unchanged and may be edited by the current user
        /// </summary>
        public static async Task<DonationPurpose> DonationPurposeCheck(DonationPurpose _this)
        {
            // Any count other than exactly one row for this EntryID is treated as not found.
            List<DonationPurpose> rows = await DonationPurpose(_this.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("Error: Record not found.");

            DonationPurpose row = rows[0];
            if (!(row.SysRowVersion == _this.SysRowVersion)) throw new Exception("Error: Record has been changed by another user.");

            // The permission steps apply only when UpdatedBy and the stored CreatedBy are both set
            // and differ; otherwise the stored row is returned at once.
            bool otherOwner = _this.UpdatedBy.HasValue && row.CreatedBy.HasValue && row.CreatedBy.Value != _this.UpdatedBy.Value;
            if (!otherOwner) return row;

            // Any row returned for the EditOthersRecords key lets the updater edit another user's
            // record with no further check.
            List<Config> config = await DTO.Config("EXEC SelectConfig @UserFK=" + _this.UpdatedBy.Value.ToString() + ", @ConfigKey=N'EditOthersRecords'");
            if (config != null && config.Count > 0) return row;

            // The creator lookup asks for one row, page 1 of size 1, using the session user and
            // session id.
            List<UserData> users = await DTO.UserData("EXEC SelectUserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + row.CreatedBy.Value.ToString() + ", @PageIndex=1, @RowsPerPage=1");
            // CanEditRecordOf is consulted only when the creator's record is active and not
            // deleted.
            if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
            {
                DataTable dt = await Utils.GetDTAsync("EXEC CanEditRecordOf " + _this.UpdatedBy.Value.ToString() + ", " + row.CreatedBy.Value.ToString() + ";", false, "", "");
                // No table, no rows, or a first value of '0' refuses the change.
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    throw new Exception("Error: You are not allowed to change this record.");
            }

            return row;
        }

        /// <summary>
        ///     Manage
        /// </summary>
        public static async Task<List<DonationPurpose>> DonationPurpose()
        {
            SqlDataReader dr = await Utils.V(Models.DonationPurpose.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DonationPurpose(dr);
        }

        /// <summary>
        ///     Manage
        /// </summary>
        public static async Task<List<DonationPurpose>> DonationPurpose(string criteria, int pageIndex, int rowsPerPage)
        {
            SqlDataReader dr = await Utils.V(Models.DonationPurpose.ALL(criteria, pageIndex, rowsPerPage));
            return DTO.DonationPurpose(dr);
        }

        /// <summary>
        ///     Manage
        /// </summary>
        public static async Task<List<DonationPurpose>> DonationPurpose(string criteria, string pageIndex)
        {
            // The literal 'null' in any letter case skips both checks. Otherwise the criteria may
            // be at most 150 characters, and pageIndex must parse as an integer. A null criteria
            // throws from ToLower before any check runs.
            if (criteria.ToLower() != "null" && criteria.Length > 150) throw new Exception("Error: Criteria value is too long.");
            if (pageIndex.ToLower() != "null" && !int.TryParse(pageIndex, out int num)) throw new Exception("Error: Invalid Page Index specified.");

            // criteria is passed through SingleQuotesExceptNull, while pageIndex goes in as
            // written, which the TryParse check above limits to an integer or 'null'.
            SqlDataReader dr = await Utils.V("EXEC SelectDonationPurpose @Criteria=" + Utils.SingleQuotesExceptNull(criteria) + ", @PageIndex=" + pageIndex + ";");
            return DTO.DonationPurpose(dr);
        }

        /// <summary>
        ///     Manage
        /// </summary>
        public static async Task<List<DonationPurpose>> DonationPurpose(int EntryID)
        {
            // Single-row lookup through SelectDonationPurpose_. DonationPurposeCheck relies on it
            // returning exactly one row for an existing EntryID.
            SqlDataReader dr = await Utils.V("EXEC SelectDonationPurpose_ @EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DonationPurpose(dr);
        }
    }
}
