/*
 * Reads, filters and pages BiometricIrisAttachment rows and writes BiometricIrisAttachmentType
 * rows. It builds SQL text and hands it to the V extension or to Utils.I and Utils.K, and the
 * matching DTO method turns each result set into an entity list. Writes first pass
 * BusinessLogic.ValidateBeforePost. Before a change, the stored row is reloaded and rejected when
 * it is missing or its SysRowVersion differs from the caller's copy, with an extra ownership check
 * when the updater is not the creator. Updates send only the columns whose formatted value
 * changed.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not E, so callers work against what is in the database. It
        /// throws when the id does not yield exactly one row or when the row versions differ. When
        /// E.UpdatedBy and the stored CreatedBy are both set and differ, a non-empty Config result
        /// ends the check early; otherwise the creator's user data and a rights query decide
        /// whether to throw.
        /// </summary>
        public static async Task<BiometricIrisAttachment> CheckBeforeUpdate(BiometricIrisAttachment E)
        {
            List<BiometricIrisAttachment> current = await CRUD.DTByID(E.EntryID);

            // Zero rows means the record is gone, and more than one means the id did not pick out
            // a single record; both are refused.
            if (current == null || current.Count != 1) { throw new Exception(global::A.OTWB.B(1492669)); }

            BiometricIrisAttachment E1 = current[0];

            // Optimistic concurrency: if another save changed the row after E was read, the
            // versions differ and the caller must reload before saving.
            if (E1.SysRowVersion != E.SysRowVersion) { throw new Exception(global::A.OTWB.B(1492740)); }

            // The ownership checks apply only when someone other than the creator is saving; if
            // either id is unset, the stored row is returned unchecked.
            if (E.UpdatedBy.HasValue && E1.CreatedBy.HasValue && E1.CreatedBy.Value != E.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + E.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any row from this lookup skips the remaining checks for this updater.
                if (config != null && config.Count > 0) { return E1; }

                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + E1.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                // The rights query runs only when the creator's user record is found, active and
                // not deleted; otherwise nothing is thrown and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable rights = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + E.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + E1.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // An empty result, or a first cell equal to the fixed text, refuses the save.
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return E1;
        }

        public static async Task<List<BiometricIrisAttachment>> DTPerRow() {
            SqlDataReader DrVersion = await ErpWeb.Services.Models.BiometricIrisAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault).V();

            return DTO.BiometricIrisAttachment(DrVersion);
        }

        /// <summary>
        /// Normally yields zero or one row, and CheckBeforeUpdate depends on that count.
        /// </summary>
        public static async Task<List<BiometricIrisAttachment>> DTByID(int id)
        {
            SqlDataReader D = await (global::A.OTWB.B(1624651) + id.ToString(CultureInfo.InvariantCulture)).V();

            return DTO.BiometricIrisAttachment(D);
        }

        /// <summary>
        /// Each argument must either equal one fixed token (compared lower-cased) or pass a shape
        /// check. Filter must parse as an int, so "12" passes while "12 or 1" throws, and sorter
        /// must be at most 250 characters. The sorter is quoted through SingleQuotesExceptNull
        /// before it joins the query.
        /// </summary>
        public static async Task<List<BiometricIrisAttachment>> CTGetFilter(string filter, string sorter)
        {
            if (filter.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(filter, out _))
                throw new Exception(global::A.OTWB.B(1624785));
            if (sorter.ToLower() != global::A.OTWB.B(1525) && sorter.Length > 250)
                throw new Exception(global::A.OTWB.B(1510688));

            SqlDataReader D = await (global::A.OTWB.B(1624876) + filter + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(sorter)).V();

            return DTO.BiometricIrisAttachment(D);
        }

        public static async Task<List<BiometricIrisAttachment>> CTGetPage(string filter, int top, int mRows)
        {
            SqlDataReader D = await ErpWeb.Services.Models.BiometricIrisAttachment.ALL(filter, top, mRows).V();

            return DTO.BiometricIrisAttachment(D);
        }

        /// <summary>
        /// sorter must pass IsFilterCondition; it and the invariant-formatted entryID are then
        /// appended after the paged text from ALL.
        /// </summary>
        public static async Task<List<BiometricIrisAttachment>> CTGetFilteredPage(string filter, string sorter, int entryID, int top, int mRows)
        {
            if (!IsFilterCondition(sorter)) throw new Exception("Invalid filter");
            SqlDataReader D = await (ErpWeb.Services.Models.BiometricIrisAttachment.ALL(filter, top, mRows) + global::A.OTWB.B(1493668) + sorter + global::A.OTWB.B(1493675) + entryID.ToString(CultureInfo.InvariantCulture)).V();

            return DTO.BiometricIrisAttachment(D);
        }

        /// <summary>
        /// Appends sorter directly to the ALL text with nothing between them, once
        /// IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<BiometricIrisAttachment>> CTGetFilteredPage(string filter, int top, int mRows, string sorter)
        {
            if (!IsFilterCondition(sorter)) throw new Exception("Invalid filter");
            SqlDataReader D = await (ErpWeb.Services.Models.BiometricIrisAttachment.ALL(filter, top, mRows) + sorter).V();

            return DTO.BiometricIrisAttachment(D);
        }

        /// <summary>
        /// Builds one write from four strings grown in step: a column list, a value list, an
        /// assignment list, and a match condition that only the type name feeds. Utils.I receives
        /// the table name and all four.
        /// </summary>
        public static async Task<List<BiometricIrisAttachmentType>> CTAddRecord(BiometricIrisAttachmentType E)
        {
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Create);

            string sdFields = "";
            string sdMatch = "";
            string sdValue = "";
            string sdValues = "";
            string sdPairs = "";

            sdValue = Utils.valNull(E.BiometricIrisAttachmentTypeName);
            sdMatch = sdMatch + global::A.OTWB.B(1625026) + sdValue;
            sdValues = sdValues + global::A.OTWB.B(2226) + sdValue;
            sdFields += global::A.OTWB.B(1625105);
            sdPairs = sdPairs + global::A.OTWB.B(1625172) + sdValue;

            sdValue = Utils.valNull(E.IsRequired.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            sdValues = sdValues + global::A.OTWB.B(2226) + sdValue;
            sdFields += global::A.OTWB.B(1511118);
            sdPairs = sdPairs + global::A.OTWB.B(1511143) + sdValue;

            sdValue = Utils.valNull(E.CreatedBy.ToString(), isNumeric: true);
            sdValues = sdValues + global::A.OTWB.B(2226) + sdValue;
            sdFields += global::A.OTWB.B(1492285);
            sdPairs = sdPairs + global::A.OTWB.B(1492308) + sdValue;

            sdValue = Utils.valNull(Utils.ToDateString(E.CreatedOn));
            sdValues = sdValues + global::A.OTWB.B(2226) + sdValue;
            sdFields += global::A.OTWB.B(1492337);
            sdPairs = sdPairs + global::A.OTWB.B(1492360) + sdValue;

            // The last three columns get fixed values rather than anything from E, so every new
            // row starts with the same values in them.
            sdValue = global::A.OTWB.B(1525);
            sdValues = sdValues + global::A.OTWB.B(2226) + sdValue;
            sdFields += global::A.OTWB.B(1492389);
            sdPairs = sdPairs + global::A.OTWB.B(1492412) + sdValue;

            sdValue = global::A.OTWB.B(1525);
            sdValues = sdValues + global::A.OTWB.B(2226) + sdValue;
            sdFields += global::A.OTWB.B(1492441);
            sdPairs = sdPairs + global::A.OTWB.B(1492464) + sdValue;

            sdValue = global::A.OTWB.B(1534);
            sdValues = sdValues + global::A.OTWB.B(2226) + sdValue;
            sdFields += global::A.OTWB.B(1492493);
            sdPairs = sdPairs + global::A.OTWB.B(1492516) + sdValue;

            // Substring(2) and Substring(5) cut the first two and five characters off the built
            // strings; none is empty, because every column above adds to them.
            SqlDataReader DrVersion = await Utils.I(global::A.OTWB.B(1625245), sdFields.Substring(2), sdValues.Substring(2), sdPairs.Substring(2), sdMatch.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.BiometricIrisAttachmentType(DrVersion);
        }

        /// <summary>
        /// Sends only changed columns. The stored row comes from the private
        /// BiometricIrisAttachmentType(E), which throws on a missing row, a version mismatch or
        /// refused rights before anything is compared.
        /// </summary>
        public static async Task<List<BiometricIrisAttachmentType>> CTUpdRecord(BiometricIrisAttachmentType E)
        {
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Edit);

            string sdMatch = "";
            string sdLocalFields = "";

            var E1 = await CRUD.BiometricIrisAttachmentType(E);

            string EntryID = Utils.valNull(E.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            sdMatch = sdMatch + global::A.OTWB.B(1492638) + EntryID;

            string BiometricIrisAttachmentType = Utils.valNull(E.BiometricIrisAttachmentTypeName);

            string BiometricIrisAttachmentType1 = Utils.valNull(E1.BiometricIrisAttachmentTypeName);
            // Both sides are compared after valNull formatting, so only a difference that survives
            // formatting counts as a change.
            if (BiometricIrisAttachmentType != BiometricIrisAttachmentType1) { sdLocalFields += global::A.OTWB.B(1625172) + BiometricIrisAttachmentType; }

            string IsRequired = Utils.valNull(E.IsRequired.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            string IsRequired1 = Utils.valNull(E1.IsRequired.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (IsRequired != IsRequired1) { sdLocalFields += global::A.OTWB.B(1511143) + IsRequired; }

            string UpdatedBy = Utils.valNull(E.UpdatedBy.ToString(), isNumeric: true);
            string UpdatedBy1 = Utils.valNull(E1.UpdatedBy.ToString(), isNumeric: true);
            if (UpdatedBy != UpdatedBy1) { sdLocalFields += global::A.OTWB.B(1492412) + UpdatedBy; }

            string UpdatedOn = Utils.valNull(Utils.ToDateString(E.UpdatedOn));
            string UpdatedOn1 = Utils.valNull(Utils.ToDateString(E1.UpdatedOn));
            if (UpdatedOn != UpdatedOn1) { sdLocalFields += global::A.OTWB.B(1492464) + UpdatedOn; }

            string IsDeleted = Utils.valNull(E.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            string IsDeleted1 = Utils.valNull(E1.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (IsDeleted != IsDeleted1) { sdLocalFields += global::A.OTWB.B(1492516) + IsDeleted; }

            // Nothing changed: returns null without any database write, so callers must handle a
            // null list.
            if (sdLocalFields == "") { return null; }

            // Example: if only IsRequired changed, sdLocalFields holds one assignment, and Utils.K
            // gets the table, that trimmed assignment and the EntryID match.
            SqlDataReader DrVersion = await Utils.K(global::A.OTWB.B(1625245), sdLocalFields.Substring(2), sdMatch.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.BiometricIrisAttachmentType(DrVersion);
        }
    }
}
