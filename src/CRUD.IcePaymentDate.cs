/*
 * Reads, updates and deletes IcePaymentDate rows. Readers build a SELECT, run it through Utils.V
 * and map it with DTO.IcePaymentDate. The update overload validates and loads the stored row
 * through CheckIcePaymentDateVersion, then sends Utils.K a SET list holding only fields whose
 * formatted value differs from the stored one. The delete overload passes the same gate before
 * calling Utils.M with an EntryID condition. CheckIcePaymentDateVersion is the shared gate:
 * exactly one row must exist, its version must match, and an editor who is not the creator must
 * pass further lookups.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<IcePaymentDate>> IcePaymentDate(int ID)
        {
            // The invariant culture keeps the id as plain digits, so the text is a valid numeric
            // literal.
            SqlDataReader DR = await Utils.V("SELECT * FROM IcePaymentDate WHERE EntryID = " + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.IcePaymentDate(DR);
        }

        public static async Task<List<IcePaymentDate>> IcePaymentDate(string EntryID, string CreatedBy)
        {
            // An empty string passes this check; any other value must parse as an int.
            if (EntryID.ToLower() != "" && !int.TryParse(EntryID, out int intEntryID))
            {
                throw new Exception("Invalid EntryID sent: EntryID is not a number");
            }

            if (CreatedBy.ToLower() != "" && !int.TryParse(CreatedBy, out int intCreatedBy))
            {
                throw new Exception("Invalid UpdatedBy sent: UpdatedBy is not a number");
            }

            // Rows match by either id or creator, so the result can hold the record plus every
            // other row by that creator.
            SqlDataReader DR = await Utils.V("SELECT * FROM IcePaymentDate WHERE EntryID = " + EntryID + " OR CreatedBy = " + CreatedBy);
            return DTO.IcePaymentDate(DR);
        }

        public static async Task<List<IcePaymentDate>> IcePaymentDate()
        {
            SqlDataReader DR = await Utils.V(Models.IcePaymentDate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.IcePaymentDate(DR);
        }

        public static async Task<List<IcePaymentDate>> IcePaymentDate(string SearchPhrase, int StartRowIndex, int MaximumRows)
        {
            SqlDataReader DR = await Utils.V(Models.IcePaymentDate.ALL(SearchPhrase, StartRowIndex, MaximumRows));
            return DTO.IcePaymentDate(DR);
        }

        public static async Task<List<IcePaymentDate>> IcePaymentDate(string SearchPhrase, string OrderBy, int OrderByDirection, int StartRowIndex, int MaximumRows)
        {
            // Removes every character except word characters, square brackets, dots, commas and
            // spaces. For example, "[CreatedOn] DESC;" becomes "[CreatedOn] DESC".
            string safeOrderBy = Regex.Replace(OrderBy ?? "", @"[^\w\[\]\., ]", "");
            // The direction is appended as its integer text, e.g. OrderBy "Name" with 1 gives "
            // ORDER BY Name 1".
            SqlDataReader DR = await Utils.V(Models.IcePaymentDate.ALL(SearchPhrase, StartRowIndex, MaximumRows) + " ORDER BY " + safeOrderBy + " " + OrderByDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.IcePaymentDate(DR);
        }

        /// <summary>
        /// Returns null when no field changed; otherwise returns the rows mapped from Utils.K.
        /// </summary>
        public static async Task<List<IcePaymentDate>> IcePaymentDate(IcePaymentDate Update_IcePaymentDate)
        {
            await BusinessLogic.ValidateBeforePost(Update_IcePaymentDate, Utils.CrudAction.Edit);
            string sqlU = "";
            string sqlF = "";
            string VC = "";
            string VN = "";

            // Throws before any SQL is built if the row is missing, stale or not editable by this
            // user. old is the baseline for the comparisons below.
            IcePaymentDate old = await CheckIcePaymentDateVersion(Update_IcePaymentDate);
            // sqlU holds only the key condition; EntryID never enters the SET list.
            VC = Utils.valNull(Update_IcePaymentDate.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlU = sqlU + ", [EntryID]" + "=" + VC;

            // Both sides are formatted the same way, so the comparison is on text. For example, 5
            // against 5 adds nothing, while 5 against null adds ",[IcePaymentFK]=" plus the new
            // value.
            VC = Utils.valNull(Update_IcePaymentDate.IcePaymentFK?.ToString(CultureInfo.InvariantCulture), true);
            VN = Utils.valNull(old.IcePaymentFK?.ToString(CultureInfo.InvariantCulture), true);
            if (VC != VN) sqlF = sqlF + ",[IcePaymentFK]" + "=" + VC;
            VC = Utils.valNull(Utils.ToDateString(Update_IcePaymentDate.CurrentPaymentDate));
            VN = Utils.valNull(Utils.ToDateString(old.CurrentPaymentDate));
            if (VC != VN) sqlF = sqlF + ",[CurrentPaymentDate]" + "=" + VC;
            VC = Utils.valNull(Utils.ToDateString(Update_IcePaymentDate.NewPaymentDate));
            VN = Utils.valNull(Utils.ToDateString(old.NewPaymentDate));
            if (VC != VN) sqlF = sqlF + ",[NewPaymentDate]" + "=" + VC;
            // Notes, ReviewedBy, ApprovedBy and UpdatedBy are called with ToString() without ?.,
            // so they must not be null references on either object.
            VC = Utils.valNull(Update_IcePaymentDate.Notes.ToString(), true);
            VN = Utils.valNull(old.Notes.ToString(), true);
            if (VC != VN) sqlF = sqlF + ",[Notes]" + "=" + VC;
            VC = Utils.valNull(Update_IcePaymentDate.ReviewedBy.ToString(), true);
            VN = Utils.valNull(old.ReviewedBy.ToString(), true);
            if (VC != VN) sqlF = sqlF + ",[ReviewedBy]" + "=" + VC;
            VC = Utils.valNull(Utils.ToDateString(Update_IcePaymentDate.ReviewedOn));
            VN = Utils.valNull(Utils.ToDateString(old.ReviewedOn));
            if (VC != VN) sqlF = sqlF + ",[ReviewedOn]" + "=" + VC;
            VC = Utils.valNull(Update_IcePaymentDate.ApprovedBy.ToString(), true);
            VN = Utils.valNull(old.ApprovedBy.ToString(), true);
            if (VC != VN) sqlF = sqlF + ",[ApprovedBy]" + "=" + VC;
            VC = Utils.valNull(Utils.ToDateString(Update_IcePaymentDate.ApprovedOn));
            VN = Utils.valNull(Utils.ToDateString(old.ApprovedOn));
            if (VC != VN) sqlF = sqlF + ",[ApprovedOn]" + "=" + VC;
            VC = Utils.valNull(Update_IcePaymentDate.UpdatedBy.ToString(), true);
            VN = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (VC != VN) sqlF = sqlF + ",[UpdatedBy]" + "=" + VC;
            VC = Utils.valNull(Utils.ToDateString(Update_IcePaymentDate.UpdatedOn));
            VN = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (VC != VN) sqlF = sqlF + ",[UpdatedOn]" + "=" + VC;
            VC = Utils.valNull(Update_IcePaymentDate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            VN = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (VC != VN) sqlF = sqlF + ",[IsDeleted]" + "=" + VC;
            // With nothing changed, no statement is sent and the method returns null rather than
            // an empty list.
            if (sqlF == "") return null;

            // Substring(1) drops the SET list's leading comma and Substring(2) drops the key's
            // leading ", ", leaving "[EntryID]=" plus the id. With a single key, the " AND "
            // replacement has nothing to remove.
            SqlDataReader DR = await Utils.K("IcePaymentDate", sqlF.Substring(1), sqlU.Substring(2).Replace(" AND ", ""));
            return DTO.IcePaymentDate(DR);
        }

        /// <summary>
        /// The delete flag only selects this overload; its value is not read. Returns the int from
        /// Utils.M.
        /// </summary>
        public static async Task<int> IcePaymentDate(IcePaymentDate IcePaymentDate, bool delete)
        {
            await BusinessLogic.ValidateBeforePost(IcePaymentDate, Utils.CrudAction.Delete);
            string sqlU = "";
            string delID = "";
            // The returned row is not used; the call is made so that a missing, stale or forbidden
            // row throws before the delete.
            IcePaymentDate old = await CheckIcePaymentDateVersion(IcePaymentDate);
            delID = IcePaymentDate.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(delID)) delID = "EntryID";
            sqlU = sqlU + ", [EntryID]" + "=" + delID;

            return await Utils.M("IcePaymentDate", sqlU.Substring(2).Replace(" AND ", ""));
        }

        /// <summary>
        /// Returns the stored row when it exists exactly once, matches the caller's version, and
        /// the editor is the creator or passes the config and user checks.
        /// </summary>
        public static async Task<IcePaymentDate> CheckIcePaymentDateVersion(IcePaymentDate Item)
        {
            var items = await IcePaymentDate(Item.EntryID);
            if (items == null || items.Count != 1) throw new Exception("Record could not be found.");
            var dbVersion = items[0];

            // A differing SysRowVersion means another save happened after the caller loaded the
            // record.
            if (dbVersion.SysRowVersion != Item.SysRowVersion)
                throw new Exception("This record has been changed by another user." +
                                    " Click on refresh in order to start over from the modifications made by the other user.");

            // The ownership checks are skipped when either id is missing or the editor is the
            // creator.
            if (Item.UpdatedBy.HasValue && dbVersion.CreatedBy.HasValue && dbVersion.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                // An editor with a SysUsers config entry passes with no further checks.
                var sysUsers = await DTO.Config("SELECT Name FROM Config WHERE EntryID = " + Item.UpdatedBy.Value.ToString() + " AND Category = 'SysUsers'");
                if (sysUsers == null || sysUsers.Count == 0)
                {
                    List<UserData> sysUsers2 = await DTO.UserData("SELECT UserName AS Name " +
                        $"FROM dbo.aspnet_Users WHERE UserID = '{Utils.GetSessionValue(Sessions.UserEntryID, "")}' " +
                        $"AND LoweredUserName = " + Utils.GetSessionValue(Sessions.SessionID, "") + " " +
                        $"AND UserID IN ('{dbVersion.CreatedBy.Value}', " +
                        1.ToString() + ", " + 1.ToString());

                    // Only an active, non-deleted user record leads to the shared-name check;
                    // otherwise the edit is allowed.
                    if (sysUsers2 != null && sysUsers2.Count > 0 && sysUsers2[0].IsActive && !sysUsers2[0].IsDeleted)
                    {
                        // Looks for a SysUsers Name held by both the editor and the creator. No
                        // match, or a match of "Mobile", denies the edit.
                        DataTable sysUsers3 = await Utils.GetDTAsync("SELECT TOP 1 Name FROM Config WHERE EntryID = " + Item.UpdatedBy.Value.ToString() +
                            " AND Category = 'SysUsers'" + " AND Name IN (SELECT Name FROM Config WHERE EntryID = " + dbVersion.CreatedBy.Value.ToString() + " AND Category = 'SysUsers')", false, "", "");

                        if (sysUsers3 == null || sysUsers3.Rows.Count == 0 || sysUsers3.Rows[0][0].ToString() == "Mobile")
                        {
                            throw new Exception("This record was not created by you. You cannot edit/delete it.");
                        }
                    }
                }
            }

            return dbVersion;
        }
    }
}
