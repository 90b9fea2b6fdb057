/*
 * Holds the delete and edit operations for WsRmtReqLinkAccountHdr, together with private and
 * public readers for that table. Both writes call ValidateBeforePost, then VerifyAtHost, which
 * reloads the row by EntryID, checks SysRowVersion and may run Config, session-user and row-access
 * lookups. Post compares each client value with the stored one and passes only the differing
 * columns to Utils.K; Delete passes a key condition to Utils.M. The readers either run the
 * generated ALL query or build key-based SQL from A.OTWB.B fragments.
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
        /// <summary>
        /// Validates with the Delete action, then relies on VerifyAtHost to throw before the delete
        /// runs if the row changed or access is denied.
        /// </summary>
        public static async Task<int> Delete(WsRmtReqLinkAccountHdr fromClient)
        {
            await BusinessLogic.ValidateBeforePost(fromClient, Utils.CrudAction.Delete);

            string fields = "", values = "";

            WsRmtReqLinkAccountHdr atHost = await VerifyAtHost(fromClient);

            values = fromClient.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(values)) values = "NULL";
            // The key fragment 1492638 is the same one used for the key condition in Post and in
            // the WsRmtReqLinkAccountIn writes.
            fields = fields + global::A.OTWB.B(1492638) + values;

            // Substring(5) drops the five-character lead of the key fragment, and every '' pair is
            // replaced with NULL before Utils.M runs.
            return await Utils.M("WsRmtReqLinkAccountHdr",
                fields.Substring(5).Replace("''", "NULL"));
        }

        /// <summary>
        /// Post is the edit path: it validates with the Edit action and writes only columns whose
        /// formatted values differ from the stored row.
        /// </summary>
        public static async Task<List<WsRmtReqLinkAccountHdr>> Post(WsRmtReqLinkAccountHdr fromClient)
        {
            await BusinessLogic.ValidateBeforePost(fromClient, Utils.CrudAction.Edit);

            string hostValues = "", messageValue = "", fields = "", values = "";

            WsRmtReqLinkAccountHdr atHost = await VerifyAtHost(fromClient);

            // messageValue carries the EntryID key condition used to target the update.
            values = ErpWeb.Services.MyCode.Utils.valNull(fromClient.EntryID.ToString(CultureInfo.InvariantCulture), true);
            messageValue = messageValue + global::A.OTWB.B(1492638) + values;

            // Both sides are formatted identically before comparison, so a column is written only
            // when its formatted text changes; a matching FK adds nothing.
            values = ErpWeb.Services.MyCode.Utils.valNull(fromClient.WsRmtGatewayFunctionsFK
                .ToString(CultureInfo.InvariantCulture), true);
            hostValues = ErpWeb.Services.MyCode.Utils.valNull(atHost.WsRmtGatewayFunctionsFK
                .ToString(CultureInfo.InvariantCulture), true);
            if (values != hostValues) fields = fields + global::A.OTWB.B(1917652) + values;

            values = ErpWeb.Services.MyCode.Utils.valNull(fromClient.REQUEST_ID);
            hostValues = ErpWeb.Services.MyCode.Utils.valNull(atHost.REQUEST_ID);
            if (values != hostValues) fields = fields + global::A.OTWB.B(1917771) + values;

            values = ErpWeb.Services.MyCode.Utils.valNull(fromClient.MERCHANT_ID);
            hostValues = ErpWeb.Services.MyCode.Utils.valNull(atHost.MERCHANT_ID);
            if (values != hostValues) fields = fields + global::A.OTWB.B(1917829) + values;

            values = ErpWeb.Services.MyCode.Utils.valNull(fromClient.REQUEST_TS);
            hostValues = ErpWeb.Services.MyCode.Utils.valNull(atHost.REQUEST_TS);
            if (values != hostValues) fields = fields + global::A.OTWB.B(1917887) + values;

            values = ErpWeb.Services.MyCode.Utils.valNull(fromClient.REQUEST_HASH);
            hostValues = ErpWeb.Services.MyCode.Utils.valNull(atHost.REQUEST_HASH);
            if (values != hostValues) fields = fields + global::A.OTWB.B(1917947) + values;

            values = ErpWeb.Services.MyCode.Utils.valNull(fromClient.SenderName);
            hostValues = ErpWeb.Services.MyCode.Utils.valNull(atHost.SenderName);
            if (values != hostValues) fields = fields + global::A.OTWB.B(1918007) + values;

            values = ErpWeb.Services.MyCode.Utils.valNull(fromClient.SenderId);
            hostValues = ErpWeb.Services.MyCode.Utils.valNull(atHost.SenderId);
            if (values != hostValues) fields = fields + global::A.OTWB.B(1918059) + values;

            values = ErpWeb.Services.MyCode.Utils.valNull(fromClient.SenderFK
                .ToString(CultureInfo.InvariantCulture), true);
            hostValues = ErpWeb.Services.MyCode.Utils.valNull(atHost.SenderFK
                .ToString(CultureInfo.InvariantCulture), true);
            if (values != hostValues) fields = fields + global::A.OTWB.B(1506375) + values;

            // UpdatedBy and UpdatedOn take part in the comparison, so a changed update stamp alone
            // produces a write.
            values = ErpWeb.Services.MyCode.Utils.valNull(fromClient.UpdatedBy.ToString(), true);
            hostValues = ErpWeb.Services.MyCode.Utils.valNull(atHost.UpdatedBy.ToString(), true);
            if (values != hostValues) fields = fields + global::A.OTWB.B(1492412) + values;

            values = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(fromClient.UpdatedOn));
            hostValues = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(atHost.UpdatedOn));
            if (values != hostValues) fields = fields + global::A.OTWB.B(1492464) + values;

            // IsDeleted is compared and written like any other column.
            values = ErpWeb.Services.MyCode.Utils.valNull(fromClient.IsDeleted
                .ToString(CultureInfo.InvariantCulture), true);
            hostValues = ErpWeb.Services.MyCode.Utils.valNull(atHost.IsDeleted
                .ToString(CultureInfo.InvariantCulture), true);
            if (values != hostValues) fields = fields + global::A.OTWB.B(1492516) + values;

            // With no differing columns, null is returned and no SQL runs, so callers must expect
            // null as well as a list.
            if (fields == "") return null;

            // Substring(2) strips the leading two-character separator from the change list, and ''
            // pairs in the key condition become NULL.
            var dataReader = await Utils.K("WsRmtReqLinkAccountHdr",
                fields.Substring(2),
                messageValue.Substring(5).Replace("''", "NULL"));

            return DTO.WsRmtReqLinkAccountHdr(dataReader);
        }

        /// <summary>
        /// Returns the stored row, or throws "Concurrency" when there is not exactly one row,
        /// "ProcessEndedTryAgain" on a version mismatch, and "TheRecordIsLocked" when the access
        /// check fails.
        /// </summary>
        private static async Task<WsRmtReqLinkAccountHdr> VerifyAtHost(WsRmtReqLinkAccountHdr fromClient)
        {
            // fromClient.EntryID is an int, so this call resolves to the private int overload
            // below, the key lookup.
            var records = await WsRmtReqLinkAccountHdr(fromClient.EntryID);

            if (records == null || records.Count != 1)
                throw new Exception("Concurrency");

            var master = records[0];

            if (master.SysRowVersion != fromClient.SysRowVersion)
                throw new Exception("ProcessEndedTryAgain");

            // The inner block runs only when the updater differs from a known creator and the
            // Config lookup for the updater returns null or no rows.
            if (fromClient.UpdatedBy.HasValue && master.CreatedBy.HasValue &&
                master.CreatedBy.Value != fromClient.UpdatedBy.Value)
                if (((await DTO.Config(global::A.OTWB.B(14533) + fromClient.UpdatedBy.Value.ToString() +
                    global::A.OTWB.B(14705)))?.Count ?? 0) == 0)
                {
                    var userData = await DTO.UserData(
                        global::A.OTWB.B(393123) +
                        Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) +
                        Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) +
                        master.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() +
                        global::A.OTWB.B(16477) + 1.ToString());

                    // An inactive, deleted or missing user record skips the row-access check, and
                    // the stored row is returned.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive &&
                        !userData[0].IsDeleted)
                    {
                        var weOwn = await Utils.GetDTAsync(
                            global::A.OTWB.B(1492892) +
                            fromClient.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) +
                            master.CreatedBy.Value.ToString() +
                            global::A.OTWB.B(1492969), false, "", "");

                        // Here a first cell of "0", a missing table, or no rows locks the record.
                        if (weOwn == null || weOwn.Rows.Count == 0 ||
                            weOwn.Rows[0][0].ToString() == "0")
                            throw new Exception("TheRecordIsLocked");
                    }
                }

            return master;
        }

        /// <summary>
        /// Returns the first page with default paging and no extra condition.
        /// </summary>
        private static async Task<List<WsRmtReqLinkAccountHdr>> WsRmtReqLinkAccountHdr()
        {
            var dataReader = await Utils.V(ErpWeb.Services.Models.WsRmtReqLinkAccountHdr.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.WsRmtReqLinkAccountHdr(dataReader);
        }

        /// <summary>
        /// Despite its parameter name, this overload receives EntryID from VerifyAtHost and appends
        /// it to fragment 1934192.
        /// </summary>
        private static async Task<List<WsRmtReqLinkAccountHdr>> WsRmtReqLinkAccountHdr(int WsRmtReqLinkAccountHdrFK)
        {
            var dataReader = await Utils.V(global::A.OTWB.B(1934192) +
                WsRmtReqLinkAccountHdrFK.ToString(CultureInfo.InvariantCulture));

            return DTO.WsRmtReqLinkAccountHdr(dataReader);
        }

        private static async Task<List<WsRmtReqLinkAccountHdr>> WsRmtReqLinkAccountHdr(string EntryID,
            string UIFilter)
        {
            int entryIdValue;

            // Comparing against "null" in lower case accepts NULL in any letter case; otherwise
            // EntryID must parse as an int, so "12" passes and "1x" throws "EntryID".
            if (EntryID.ToLower() != "NULL".ToLower() && !int.TryParse(EntryID, out entryIdValue))
            {
                throw new Exception("EntryID");
            }

            // UIFilter over 500 characters throws "Middleware2" unless it is null text in any
            // case. A null string reference throws at ToLower first.
            if (UIFilter.ToLower() != "NULL".ToLower() && UIFilter.Length > 500)
            {
                throw new Exception("Middleware2");
            }

            // EntryID goes into the SQL as given, which the check above limits to an int or NULL,
            // and UIFilter goes through Utils.SingleQuotesExceptNull.
            var dataReader = await Utils.V(global::A.OTWB.B(1934324) + EntryID + global::A.OTWB.B(1917709) +
                Utils.SingleQuotesExceptNull(UIFilter));

            return DTO.WsRmtReqLinkAccountHdr(dataReader);
        }

        public static async Task<List<WsRmtReqLinkAccountHdr>> WsRmtReqLinkAccountHdr(string UIFilter,
            int firstFilterFK, int firstFilterFK2)
        {
            // firstFilterFK and firstFilterFK2 fill the page-number and page-size positions of
            // ALL, as CurrentPage and ItemsPerPage do in the dataset reader.
            var dataReader = await Utils.V(ErpWeb.Services.Models.WsRmtReqLinkAccountHdr.ALL(UIFilter,
                firstFilterFK, firstFilterFK2));

            return DTO.WsRmtReqLinkAccountHdr(dataReader);
        }

        public static async Task<List<WsRmtReqLinkAccountHdr>> WsRmtReqLinkAccountHdr(string UIFilter, string sort,
            int firstOption, int firstFilterFK, int firstFilterFK2)
        {
            // sort must pass IsFilterCondition and is placed between two fragments, followed by
            // firstOption in invariant format.
            if (!IsFilterCondition(sort)) throw new Exception("Invalid filter");
            var dataReader = await Utils.V(ErpWeb.Services.Models.WsRmtReqLinkAccountHdr.ALL(UIFilter,
                firstFilterFK, firstFilterFK2) + global::A.OTWB.B(1493668) + sort + global::A.OTWB.B(1493675) +
                firstOption.ToString(CultureInfo.InvariantCulture));

            return DTO.WsRmtReqLinkAccountHdr(dataReader);
        }
    }
}
