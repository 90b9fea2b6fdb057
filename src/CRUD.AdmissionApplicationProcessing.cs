/*
 * Reads AdmissionApplicationProcessing rows by id, by page, by a named column or by up to four
 * integer and date filters, and updates or deletes a row after CheckRecord confirms it. Every read
 * hands its text to Utils.V and maps the reader through DTO.AdmissionApplicationProcessing. Update
 * and Delete run ValidateBeforePost, then CheckRecord, which reloads the row and throws if it is
 * missing, stale or not editable by the caller, and only then build the text for Utils.K or
 * Utils.M. The B strings come in through OTWB from the imported namespace A.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<AdmissionApplicationProcessing>> AdmissionApplicationProcessing(int Key)
        {
            // Fetches a single row by Key, formatted with the invariant culture.
            var dr = await Utils.V(OTWB/**/.B(1739732) + Key.ToString(CultureInfo.InvariantCulture));
            return DTO.AdmissionApplicationProcessing(dr);
        }
        public static async Task<List<AdmissionApplicationProcessing>> AdmissionApplicationProcessing()
        {
            var dr = await Utils.V(ErpWeb.Services.Models.AdmissionApplicationProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AdmissionApplicationProcessing(dr);
        }
        public static async Task<List<AdmissionApplicationProcessing>> AdmissionApplicationProcessing(string skip, int pageNumber, int pageSize)
        {
            // skip takes the place that holds the search text in the other ALL calls.
            var dr = await Utils.V(ErpWeb.Services.Models.AdmissionApplicationProcessing.ALL(skip, pageNumber, pageSize));
            return DTO.AdmissionApplicationProcessing(dr);
        }
        public static async Task<List<AdmissionApplicationProcessing>>
            AdmissionApplicationProcessingByColumn(string skip, string colname, int value, int pageNumber, int pageSize)
        {
            // A non-empty colname must start with a letter or underscore and continue with
            // letters, digits, underscores, dots or brackets: "ActionBy" and "dbo.[ActionBy]"
            // pass, while "1x" and "a b" throw ArgumentException. Null or empty skips the check
            // and adds nothing to the query.
            if (!string.IsNullOrEmpty(colname) && !Regex.IsMatch(colname, @"^[A-Za-z_][A-Za-z0-9_\.\[\]]*$"))
            {
                throw new ArgumentException("Invalid column name.", nameof(colname));
            }
            var dr = await Utils.V(ErpWeb.Services.Models.AdmissionApplicationProcessing.ALL(skip, pageNumber, pageSize) + OTWB/**/.B(1493668) +
                colname + OTWB/**/.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.AdmissionApplicationProcessing(dr);
        }
        /// <summary>
        /// Use "" for no value on some params
        /// </summary>
        /// <param name="AdmissionApplicationFK"></param>
        /// <param name="AdmissionApplicationProcessingActionFK"></param>
        /// <param name="ActionBy"></param>
        /// <param name="DateStarted"></param>
        /// <returns></returns>
        public static async Task<List<AdmissionApplicationProcessing>>
            AdmissionApplicationProcessingByInteger(string AdmissionApplicationFK, string AdmissionApplicationProcessingActionFK,
            string ActionBy, string DateStarted)
        {
            int ipar;
            // An empty string means "no value" for that filter; anything else must parse as an
            // int, e.g. "12" passes and "1.5" throws. A null argument throws at ToLower instead.
            if (AdmissionApplicationFK.ToLower() != "" && !int.TryParse(AdmissionApplicationFK, out ipar)) { throw new Exception(OTWB/**/.B(1738274)); }
            if (AdmissionApplicationProcessingActionFK.ToLower() != "" && !int.TryParse(AdmissionApplicationProcessingActionFK, out ipar)) { throw new Exception(OTWB/**/.B(1739880)); }
            if (ActionBy.ToLower() != "" && !int.TryParse(ActionBy, out ipar)) { throw new Exception(OTWB/**/.B(1588935)); }
            // DateStarted is checked with DateTime.TryParse under the current culture, so a date
            // accepted on one server may be rejected on another.
            if (DateStarted.ToLower() != "" && !DateTime.TryParse(DateStarted, out DateTime dtpar)) { throw new Exception(OTWB/**/.B(1495405)); }
            // The text is built from the original strings, not from the parsed values.
            var dr = await Utils.V(OTWB/**/.B(1740018) +
                AdmissionApplicationFK + OTWB/**/.B(1739398) +
                AdmissionApplicationProcessingActionFK + OTWB/**/.B(1588574) +
                ActionBy + OTWB/**/.B(1494544) +
                DateStarted);
            return DTO.AdmissionApplicationProcessing(dr);
        }

        /// <summary>
        /// Returns the stored row once it is confirmed present, current and editable by the caller;
        /// Update and Delete both depend on it to throw before anything is written.
        /// </summary>
        private static async Task<AdmissionApplicationProcessing> CheckRecord(AdmissionApplicationProcessing Inst)
        {
            List<AdmissionApplicationProcessing> AdmissionApplicationProcessingList;
            AdmissionApplicationProcessing AdmissionApplicationProcessingOld;
            AdmissionApplicationProcessingList = await AdmissionApplicationProcessing(Inst.EntryID);

            //check if the record still in the database
            if (AdmissionApplicationProcessingList == null || AdmissionApplicationProcessingList.Count != 1)
            {
                throw new Exception(OTWB/**/.B(1492669));
            }
            AdmissionApplicationProcessingOld = AdmissionApplicationProcessingList[0];
            // The SysRowVersion comparison refuses the operation when the row changed since the
            // caller read it.
            if (AdmissionApplicationProcessingOld.SysRowVersion != Inst.SysRowVersion) throw new Exception(OTWB/**/.B(1492740));
            if (Inst.UpdatedBy.HasValue && AdmissionApplicationProcessingOld.CreatedBy.HasValue && AdmissionApplicationProcessingOld.CreatedBy.Value != Inst.UpdatedBy.Value)
            {
                var Config = await DTO.Config(OTWB/**/.B(14533) + Inst.UpdatedBy.Value.ToString() + OTWB/**/.B(14705));
                // If a Config row exists for the editor, no user lookup follows and the stored row
                // is returned.
                if (Config != null && Config.Count > 0) return AdmissionApplicationProcessingOld;

                var User = await DTO.UserData(OTWB/**/.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB/**/.B(1525)) +
                    OTWB/**/.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB/**/.B(1525)) +
                    OTWB/**/.B(393186) + AdmissionApplicationProcessingOld.CreatedBy.Value.ToString() + OTWB/**/.B(16452) + 1.ToString() + OTWB/**/.B(16477) + 1.ToString());
                // The permission query runs only for a creator who is active and not deleted;
                // otherwise the operation goes ahead.
                if (User != null && User.Count > 0 && User[0].IsActive && !User[0].IsDeleted)
                {
                    DataTable dtuser = await Utils.GetDTAsync(OTWB/**/.B(1492892) + Inst.UpdatedBy.Value.ToString() + OTWB/**/.B(2226) +
                        AdmissionApplicationProcessingOld.CreatedBy.Value.ToString() + OTWB/**/.B(1492969), false, "", "");
                    // No row, or a first cell equal to the B(1534) string, refuses the operation.
                    if (dtuser == null || dtuser.Rows.Count == 0 || dtuser.Rows[0][0].ToString() == OTWB/**/.B(1534))
                    {
                        throw new Exception(OTWB/**/.B(1492988));
                    }
                }
            }
            return AdmissionApplicationProcessingOld;
        }
        public static async Task<List<AdmissionApplicationProcessing>> Update(AdmissionApplicationProcessing Inst)
        {
            await BusinessLogic.ValidateBeforePost(Inst, Utils.CrudAction.Edit); //Perform Validations
            string columns = "";
            string values = "";
            string newValue = "";
            string oldValue = "";
            // The reloaded row supplies the old values each column below is compared with.
            AdmissionApplicationProcessing AdmissionApplicationProcessingOld = await CheckRecord(Inst);

            // values holds only the EntryID filter; Substring(5) later trims the leading five
            // characters of its B prefix.
            newValue = Utils.valNull(Inst.EntryID.ToString(CultureInfo.InvariantCulture), true);
            values += OTWB/**/.B(1492638) + newValue;

            newValue = Utils.valNull(Inst.AdmissionApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(AdmissionApplicationProcessingOld.AdmissionApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            // A column goes into columns only when its formatted new and stored values differ, so
            // unchanged fields are left alone.
            if (newValue != oldValue) columns += OTWB/**/.B(1737998) + newValue;

            newValue = Utils.valNull(Inst.AdmissionApplicationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(AdmissionApplicationProcessingOld.AdmissionApplicationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) columns += OTWB/**/.B(1739572) + newValue;

            newValue = Utils.valNull(Inst.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(AdmissionApplicationProcessingOld.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) columns += OTWB/**/.B(1529930) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(Inst.DateStarted));
            oldValue = Utils.valNull(Utils.ToDateString(AdmissionApplicationProcessingOld.DateStarted));
            if (newValue != oldValue) columns += OTWB/**/.B(1494610) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(Inst.DateCompleted));
            oldValue = Utils.valNull(Utils.ToDateString(AdmissionApplicationProcessingOld.DateCompleted));
            if (newValue != oldValue) columns += OTWB/**/.B(1508997) + newValue;

            newValue = Utils.valNull(Inst.Notes);
            oldValue = Utils.valNull(AdmissionApplicationProcessingOld.Notes);
            if (newValue != oldValue) columns += OTWB/**/.B(1493964) + newValue;

            // UpdatedBy and UpdatedOn follow the same rule and are written only if the caller
            // changed them.
            newValue = Utils.valNull(Inst.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(AdmissionApplicationProcessingOld.UpdatedBy.ToString(), true);
            if (newValue != oldValue) columns += OTWB/**/.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(Inst.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(AdmissionApplicationProcessingOld.UpdatedOn));
            if (newValue != oldValue) columns += OTWB/**/.B(1492464) + newValue;

            newValue = Utils.valNull(Inst.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(AdmissionApplicationProcessingOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) columns += OTWB/**/.B(1492516) + newValue;

            // With no differing column, null is returned and Utils.K is never called.
            if (columns == "") return null;

            // columns loses its first two characters and values its first five, removing each
            // list's leading separator.
            var dr = await Utils.K(OTWB/**/.B(1739659), columns.Substring(2),
                values.Substring(5).Replace(OTWB/**/.B(1492606), OTWB/**/.B(1492621)));
            return DTO.AdmissionApplicationProcessing(dr);
        }
        public static async Task<int> Delete(AdmissionApplicationProcessing Inst)
        {
            await BusinessLogic.ValidateBeforePost(Inst, Utils.CrudAction.Delete); //Perform Validations
            string columns = "";
            // The result is not read, but CheckRecord enforces the missing-row, version and
            // permission rules before the delete.
            var AdmissionApplicationProcessingOld = await CheckRecord(Inst);
            var PK = Inst.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(PK)) PK = OTWB/**/.B(1525);
            columns += OTWB/**/.B(1492638) + PK;

            // Returns whatever int Utils.M reports.
            return await Utils.M(OTWB/**/.B(1739659), columns.Substring(5).Replace(OTWB/**/.B(1492606), OTWB/**/.B(1492621)));// delete
        }
    }
}
