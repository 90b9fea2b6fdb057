/*
 * Updates and deletes LicenseApplicationProcessingAction rows, and reads them by id, by foreign
 * keys or by page. Update and Delete first validate through BusinessLogic and then call
 * CheckExisting. CheckExisting reloads the stored row and throws on a missing or duplicate row, a
 * different SysRowVersion, or a failed permission lookup. Update formats each field of the new and
 * stored copies the same way and collects only the differing "column=value" pairs, then sends them
 * to Utils.K with an EntryID key. Delete sends only that key to Utils.M. Every read builds query
 * text, runs it through Utils.V and maps the reader through DTO.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using BusinessLogic = ErpWeb.Services.Models.BusinessLogic;
using DTO = ErpWeb.Services.Models.DTO;
using CRUD = ErpWeb.Services.Models.CRUD;


/* -------------------------------------------------------------------------------
 * ================================= CRUD =======================================
 * ------------------------------------------------------------------------------*/

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null, without touching the database, when no field differs from the stored row;
        /// callers must handle null as well as a list.
        /// </summary>
        public static async Task<List<LicenseApplicationProcessingAction>> Update(LicenseApplicationProcessingAction oParam)
        {
            await BusinessLogic.ValidateBeforePost(oParam, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string SQLString = "";
            string Params = "";
            string sOldValue = "";
            string sNewValue = "";

            // Throws before any SQL text is built if the stored row fails the checks; its values
            // are the baseline for every comparison below.
            var oOld = await CheckExisting(oParam);

            sNewValue = oParam.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            // EntryID is used only in the key and is never compared or written.
            Params += global::A.OTWB.B(1492638) + sNewValue;

            // Both sides go through the same formatting, so equal values give equal text. The
            // invariant culture keeps number text independent of the thread culture.
            sNewValue = oParam.ProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            sOldValue = oOld.ProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (sNewValue != sOldValue) SQLString += ", ProcessingActionFK=" + sNewValue;

            // ParentFK uses plain ToString on both sides; the texts still compare consistently
            // because both are formatted alike.
            sNewValue = oParam.ParentFK.ToString().valNull(true);
            sOldValue = oOld.ParentFK.ToString().valNull(true);
            if (sNewValue != sOldValue) SQLString += ", ParentFK=" + sNewValue;

            sNewValue = oParam.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            sOldValue = oOld.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (sNewValue != sOldValue) SQLString += ", ActionBy=" + sNewValue;

            sNewValue = oParam.ActionRequired.valNull();
            sOldValue = oOld.ActionRequired.valNull();
            if (sNewValue != sOldValue) SQLString += ", ActionRequired=" + sNewValue;

            sNewValue = oParam.ExpectedDuration.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            sOldValue = oOld.ExpectedDuration.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (sNewValue != sOldValue) SQLString += ", ExpectedDuration=" + sNewValue;

            sNewValue = oParam.DurationUnit.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            sOldValue = oOld.DurationUnit.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (sNewValue != sOldValue) SQLString += ", DurationUnit=" + sNewValue;

            sNewValue = oParam.SortOrder.valNull();
            sOldValue = oOld.SortOrder.valNull();
            if (sNewValue != sOldValue) SQLString += ", SortOrder=" + sNewValue;

            sNewValue = oParam.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            sOldValue = oOld.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (sNewValue != sOldValue) SQLString += ", IsRequired=" + sNewValue;

            // UpdatedBy and UpdatedOn are compared like any other field, so they are written only
            // when they differ from the stored values.
            sNewValue = oParam.UpdatedBy.ToString().valNull(true);
            sOldValue = oOld.UpdatedBy.ToString().valNull(true);
            if (sNewValue != sOldValue) SQLString += ", UpdatedBy=" + sNewValue;

            sNewValue = Utils.ToDateString(oParam.UpdatedOn).valNull();
            sOldValue = Utils.ToDateString(oOld.UpdatedOn).valNull();
            if (sNewValue != sOldValue) SQLString += ", UpdatedOn=" + sNewValue;

            sNewValue = oParam.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            sOldValue = oOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (sNewValue != sOldValue) SQLString += ", IsDeleted=" + sNewValue;

            if (SQLString == "") return null;

            // Substring(2) drops the leading ", ": if only SortOrder changed, the text sent is
            // "SortOrder=" plus the value. Params.Substring(5) assumes the prefix from B(1492638)
            // is five characters long.
            var LicenseApplicationProcessingReader = await Utils.K("LicenseApplicationProcessingAction", SQLString.Substring(2), Params.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.LicenseApplicationProcessingAction(LicenseApplicationProcessingReader);
        }

        public static async Task<int> Delete(LicenseApplicationProcessingAction oParam)
        {
            // The Delete action runs validation before any lookup, so a rejected entity never
            // reaches the database.
            await BusinessLogic.ValidateBeforePost(oParam, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string Params = "";

            // The returned row is not used, but its checks still run: a stale or forbidden delete
            // throws here.
            await CheckExisting(oParam);

            string sNewValue = oParam.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The fallback to B(1525) applies only if the formatted EntryID is empty.
            if (string.IsNullOrEmpty(sNewValue)) sNewValue = global::A.OTWB.B(1525);
            Params += global::A.OTWB.B(1492638) + sNewValue;

            // Returns the int that Utils.M reports for the delete.
            var nResult = await Utils.M("LicenseApplicationProcessingAction", Params.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return nResult;
        }

        /// <summary>
        /// Unlike the inline check in the other file, any config row returns the stored row at
        /// once, skipping the user and permission lookups.
        /// </summary>
        private static async Task<LicenseApplicationProcessingAction> CheckExisting(LicenseApplicationProcessingAction oParam)
        {
            List<LicenseApplicationProcessingAction> aOldRecords = await LicenseApplicationProcessingAction(oParam.EntryID);
            if (aOldRecords == null || aOldRecords.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            var oOld = aOldRecords[0];
            if (oOld.SysRowVersion != oParam.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // Lookups run only when UpdatedBy and CreatedBy are both set and differ; an updater
            // who is the creator skips them.
            if (oParam.UpdatedBy.HasValue && oOld.CreatedBy.HasValue && oOld.CreatedBy.Value != oParam.UpdatedBy.Value)
            {
                List<Config> aConfig = await DTO.Config(global::A.OTWB.B(14533) + oParam.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (aConfig != null && aConfig.Count > 0) return oOld;

                List<UserData> aUsers = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oOld.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // If the session user lookup returns no active, non-deleted user, the check falls
                // through and the stored row is returned.
                if (aUsers != null && aUsers.Count > 0 && aUsers[0].IsActive && !aUsers[0].IsDeleted)
                {
                    DataTable dtPermission = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + oParam.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oOld.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null or empty table, or a first cell equal to B(1534), throws; any other
                    // first cell allows the change.
                    if (dtPermission == null || dtPermission.Rows.Count == 0 || dtPermission.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return oOld;
        }

        public static async Task<List<LicenseApplicationProcessingAction>> LicenseApplicationProcessingAction()
        {
            var LicenseApplicationProcessingReader = await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LicenseApplicationProcessingAction(LicenseApplicationProcessingReader);
        }

        /// <summary>
        /// Private single-row fetch by EntryID, used by CheckExisting. The id is formatted with the
        /// invariant culture.
        /// </summary>
        private static async Task<List<LicenseApplicationProcessingAction>> LicenseApplicationProcessingAction(int nEntryID)
        {
            var LicenseApplicationProcessingReader = await Utils.V(global::A.OTWB.B(2733242) + nEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LicenseApplicationProcessingAction(LicenseApplicationProcessingReader);
        }

        /// <summary>
        /// Each argument must equal B(1525) ignoring case or parse as an int; valid text is then
        /// inserted unchanged. A null argument fails in ToLower before validation.
        /// </summary>
        public static async Task<List<LicenseApplicationProcessingAction>> LicenseApplicationProcessingAction(string sLicenseApplicationFK, string sProcessingActionFK, string sParentFK)
        {
            int nValue;
            if (sLicenseApplicationFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(sLicenseApplicationFK, out nValue))
                throw new Exception(global::A.OTWB.B(1589804));
            if (sProcessingActionFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(sProcessingActionFK, out nValue))
                throw new Exception(global::A.OTWB.B(1516294));
            if (sParentFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(sParentFK, out nValue))
                throw new Exception(global::A.OTWB.B(1588935));

            var LicenseApplicationProcessingReader = await Utils.V(global::A.OTWB.B(2733398) + sLicenseApplicationFK + global::A.OTWB.B(1516751) + sProcessingActionFK + global::A.OTWB.B(1590073) + sParentFK);
            return DTO.LicenseApplicationProcessingAction(LicenseApplicationProcessingReader);
        }

        /// <summary>
        /// sFilter, nPage and nPageSize are passed straight to ALL in that order.
        /// </summary>
        public static async Task<List<LicenseApplicationProcessingAction>> LicenseApplicationProcessingAction(string sFilter, int nPage, int nPageSize)
        {
            var LicenseApplicationProcessingReader = await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessingAction.ALL(sFilter, nPage, nPageSize));
            return DTO.LicenseApplicationProcessingAction(LicenseApplicationProcessingReader);
        }

        public static async Task<List<LicenseApplicationProcessingAction>> LicenseApplicationProcessingAction(string sFilter, string sFieldName, int nValue, int nPage, int nPageSize)
        {
            // \w matches Unicode letters, digits and underscore, so "Name_1.[x]" passes while a
            // space or comma fails. An empty or null name skips the check.
            if (!string.IsNullOrEmpty(sFieldName) && !Regex.IsMatch(sFieldName, @"^[\w\.\[\]]+$"))
                throw new Exception("Invalid field name.");

            var LicenseApplicationProcessingReader = await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessingAction.ALL(sFilter, nPage, nPageSize) + global::A.OTWB.B(1493668) + sFieldName + global::A.OTWB.B(1493675) + nValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LicenseApplicationProcessingAction(LicenseApplicationProcessingReader);
        }
    }
}
