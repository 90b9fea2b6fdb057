/*
 * Updates, loads, searches, pages and deletes RestrictedIp rows through the Q, M and DoQhAsync
 * helpers, mapping results with DTO.RestrictedIp. Update and Delete both validate first and then
 * call Fetch. Fetch reloads the row by EntryID, rejects a SysRowVersion mismatch and, when the
 * requester is not the creator, may run config, session-user and stored-procedure checks that
 * refuse the write. Update compares each field's formatted new and stored values and sends only
 * the differing ones as w.Column=value pairs. The column-filter overload quotes the caller's
 * column name part by part with SqlCommandBuilder before using it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using IPAddress = System.Net.IPAddress;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region async
        public static async Task<List<RestrictedIp>> Update(RestrictedIp restrictedIp)
        {
            await BusinessLogic.ValidateBeforePost(restrictedIp, Utils.CrudAction.Edit); //throws exception if err
            var DBrules = "";
            var SqlText = "";
            var newValue = "";
            // Fetch throws on a missing row, a version conflict or a refused permission, so the
            // comparisons below use current stored values.
            var oldRestrictedIp = await Fetch(restrictedIp);
            var oldValue = "";
            newValue = Utils.valNull(restrictedIp.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // SqlText carries only the key, as ", w=" plus EntryID; its two-character separator is
            // trimmed before execution.
            SqlText = SqlText + ", w=" + newValue;

            newValue = Utils.valNull(restrictedIp.UserDataFK.ToString(), true);
            oldValue = Utils.valNull(oldRestrictedIp.UserDataFK.ToString(), true);
            // Each differing field appends ", w.Column=" and the new value as formatted by
            // valNull, so unchanged columns are never sent.
            if (newValue != oldValue) DBrules = DBrules + ", w.UserDataFK=" + newValue;

            newValue = Utils.valNull(restrictedIp.CustomerFK.ToString(), true);
            oldValue = Utils.valNull(oldRestrictedIp.CustomerFK.ToString(), true);
            if (newValue != oldValue) DBrules = DBrules + ", w.CustomerFK=" + newValue;

            newValue = Utils.valNull(restrictedIp.IpAddress);
            oldValue = Utils.valNull(oldRestrictedIp.IpAddress);
            if (newValue != oldValue) DBrules = DBrules + ", w.IpAddress=" + newValue;

            newValue = Utils.valNull(restrictedIp.Cidr.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldRestrictedIp.Cidr.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) DBrules = DBrules + ", w.Cidr=" + newValue;

            newValue = Utils.valNull(restrictedIp.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldRestrictedIp.UpdatedBy.ToString(), true);
            if (newValue != oldValue) DBrules = DBrules + ", w.UpdatedBy=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(restrictedIp.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldRestrictedIp.UpdatedOn));
            if (newValue != oldValue) DBrules = DBrules + ", w.UpdatedOn=" + newValue;

            newValue = Utils.valNull(restrictedIp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldRestrictedIp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) DBrules = DBrules + ", w.IsDeleted=" + newValue;

            newValue = Utils.valNull(restrictedIp.EntryCount.ToString(), true);
            oldValue = Utils.valNull(oldRestrictedIp.EntryCount.ToString(), true);
            if (newValue != oldValue) DBrules = DBrules + ", w.EntryCount=" + newValue;

            newValue = Utils.valNull(restrictedIp.NoncorporateFK.ToString(), true);
            oldValue = Utils.valNull(oldRestrictedIp.NoncorporateFK.ToString(), true);
            if (newValue != oldValue) DBrules = DBrules + ", w.NoncorporateFK=" + newValue;
            // With no differing field nothing is executed, and null is returned instead of a list.
            if (DBrules == "") return null;
            // Both strings lose their leading ", ". The Replace changes the key text only when it
            // contains that exact pattern.
            var table = await DoQhAsync("exec [RestrictedIp.U] ", DBrules.Substring(2), SqlText.Substring(2).Replace(" w=@entryID logEntryID", " w.EntryID=@entryID, logEntryID"));
            return DTO.RestrictedIp(table);
        }
        public static async Task<List<RestrictedIp>> RestrictedIp()
        {
            // Default page number and page size from Utils with an empty search text.
            var table = await Q(ErpWeb.Services.Models.RestrictedIp.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<RestrictedIp> retval = DTO.RestrictedIp(table);
            return retval;
        }


        public static async Task<List<RestrictedIp>> RestrictedIp(int restrictedIpEntryID)
        {
            // Fetch relies on this overload for its single-row lookup by EntryID.
            var table = await Q("exec [RestrictedIp.RW] w=@ow.EntryID=@EntryID logEntryID" + restrictedIpEntryID.ToString(CultureInfo.InvariantCulture));
            List<RestrictedIp> retval = DTO.RestrictedIp(table);
            return retval;
        }
        public static async Task<List<RestrictedIp>> RestrictedIp(string _id, string userDataFK, string customerFK, string ipAddressBytes)
        {
            int result;
            // Each argument may be the literal null, in any case, which yields IS NULL in the
            // condition; otherwise it must parse as an int or the call throws. Example: _id "5"
            // with the rest null gives "w.ID=5 and w.UserDataFK IS NULL and w.CustomerFK IS NULL
            // and w.IpAddress IS NULL".
            if (_id.ToLower() != "null" && !int.TryParse(_id, out result)) throw new Exception("You specified which ID?");
            if (userDataFK.ToLower() != "null" && !int.TryParse(userDataFK, out result)) throw new Exception("You specified which UserDataFK?");
            if (customerFK.ToLower() != "null" && !int.TryParse(customerFK, out result)) throw new Exception("You specified which CustomerFK?");
            // The IP argument must also be an integer string; dotted text fails this parse and
            // throws.
            if (ipAddressBytes.ToLower() != "null" && !int.TryParse(ipAddressBytes, out result)) throw new Exception("You specified which char(15)?");
            var table = await Q("w.ID" + (_id.ToLower() == "null" ? " IS NULL" : "=" + _id) + " and w.UserDataFK" + (userDataFK.ToLower() == "null" ? " IS NULL" : "=" + userDataFK) + " and w.CustomerFK" + (customerFK.ToLower() == "null" ? " IS NULL" : "=" + customerFK) + " and w.IpAddress" + (ipAddressBytes.ToLower() == "null" ? " IS NULL" : "=" + ipAddressBytes));
            List<RestrictedIp> retval = DTO.RestrictedIp(table);
            return retval;
        }
        public static async Task<List<RestrictedIp>> RestrictedIp(string S, int pg, int ps)
        { //RestrictedIp SELECT by search text
            var table = await Q(ErpWeb.Services.Models.RestrictedIp.ALL(S, pg, ps));
            List<RestrictedIp> retval = DTO.RestrictedIp(table);
            return retval;
        }
        public static async Task<List<RestrictedIp>> RestrictedIp(string S, string column, int value, int pg, int ps)
        {
            // The column name is quoted before use, and value is formatted invariantly.
            var table = await Q(ErpWeb.Services.Models.RestrictedIp.ALL(S, pg, ps) + " AND " + QuoteRestrictedIpColumn(column) + "=" + value.ToString(CultureInfo.InvariantCulture));
            List<RestrictedIp> retval = DTO.RestrictedIp(table);
            return retval;
        }
        private static string QuoteRestrictedIpColumn(string column)
        {
            // A null, empty or whitespace-only column name is rejected before quoting.
            if (string.IsNullOrWhiteSpace(column)) throw new Exception("You specified which column?");
            var builder = new SqlCommandBuilder();
            // Dotted names are split so each part is trimmed and quoted separately, e.g. "w.Cidr"
            // becomes "[w].[Cidr]".
            var parts = column.Split('.');
            for (int i = 0; i < parts.Length; i++) parts[i] = builder.QuoteIdentifier(parts[i].Trim());
            return string.Join(".", parts);
        }
        public static async Task<int> Delete(RestrictedIp restrictedIp)
        {
            await BusinessLogic.ValidateBeforePost(restrictedIp, Utils.CrudAction.Delete); //throws exception if err
            var SqlText = "";
            var s = "";
            // Fetch enforces existence, version and permission; the row it returns is not used
            // here.
            var oldRestrictedIp = await Fetch(restrictedIp);
            s = restrictedIp.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s)) s = "logEntryID";
            SqlText = SqlText + ", w=" + s;
            // The key text loses its leading ", " and gets the same pattern rewrite as Update
            // before the delete call.
            return await M("exec [RestrictedIp.D] ", SqlText.Substring(2).Replace(" w=@entryID logEntryID", " w.EntryID=@entryID, logEntryID"));
        }
        public static async Task<RestrictedIp> Fetch(RestrictedIp restrictedIp)
        {
            // Any count other than exactly one row throws, so duplicates are refused as well as
            // missing rows.
            var rowFromDb1 = await RestrictedIp(restrictedIp.EntryID);
            if (rowFromDb1 == null || rowFromDb1.Count != 1) throw new Exception("Sorry, this RestrictedIp could not be found.");
            RestrictedIp rowFromDb = rowFromDb1[0];
            if (rowFromDb.SysRowVersion != restrictedIp.SysRowVersion) throw new Exception("Edit Conflict. There have been changes made to this RestrictedIp recently. To see the latest values, refresh the screen, but then you would have to type in all your edits again so please copy any edits you wish to keep before refreshing."); //raise if I can't find the original record or there was a concurrency violation
            // Returns early unless the updater and the creator are both known and differ.
            if (!(restrictedIp.UpdatedBy.HasValue && rowFromDb.CreatedBy.HasValue && rowFromDb.CreatedBy.Value != restrictedIp.UpdatedBy.Value)) return rowFromDb;
            List<Config> configList = await DTO.Config("join [Document] d on d.EntryID=w.DocumentFK where d.UserDataFK_Creator=" + restrictedIp.UpdatedBy.Value.ToString() + " and d.UserDataFK_Creator is not null");
            // Any matching Config row lets the write proceed without the session check.
            if (configList != null && configList.Count > 0) return rowFromDb;
            List<UserData> currentUser = await DTO.UserData("where eu.UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and eu.SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + " and ud.EntryID=" + rowFromDb.CreatedBy.Value.ToString() + " and ud.IsActive=" + 1.ToString() + " and ud.IsDeleted=" + 0.ToString());
            // If no active, non-deleted user comes back for the creator with the session values,
            // the write proceeds.
            if (!(currentUser != null && currentUser.Count > 0 && currentUser[0].IsActive && !currentUser[0].IsDeleted)) return rowFromDb;
            DataTable dataTable = await GetDTAsync("exec [dbo].[spGiskardFirstCreated] @Entry_ID=" + restrictedIp.UpdatedBy.Value.ToString() + ", @Document_UserDataFK=" + rowFromDb.CreatedBy.Value.ToString() + "", false, "", "");
            // A null table, no rows, or a first column reading 1 refuses the write; any other
            // value returns the stored row.
            if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "1") throw new Exception("Sorry, RestrictedIp was created in an external document.");
            return rowFromDb;
        }
        #endregion
    }
}
