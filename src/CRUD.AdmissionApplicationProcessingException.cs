/*
 * Reads, creates, edits and soft-deletes AdmissionApplicationProcessingException rows. Reads go
 * through the adm_vw_AdmissionApplicationProcessingException view, and writes go to the
 * adm_AdmissionApplicationProcessingException table. Reads build SQL, run it through Utils.V and
 * map the reader with DTO.AdmissionApplicationProcessingException. Post and Put first call
 * BusinessLogic.ValidateBeforePost. Put then calls GetExisting for the row-version and user checks
 * and sends only changed columns to Utils.K. Delete only sets isDeleted and skips both validation
 * and GetExisting.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // ################################################################################
        // GET ALL admission  AdmissionApplicationProcessingException
        public static async Task<List<AdmissionApplicationProcessingException>> GetAdmissionApplicationProcessingException()
        {
            // The Models. prefix is needed because CRUD declares methods named
            // AdmissionApplicationProcessingException. The bare name would resolve to that method
            // group instead of the model type that owns the static ALL.
            string ssql = Models.AdmissionApplicationProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader dr = await Utils.V(ssql);
            List<AdmissionApplicationProcessingException> res = DTO.AdmissionApplicationProcessingException(dr);

            return res;
        }

        // GET BY ADMISSION APPLICATION admission  AdmissionApplicationProcessingException
        public static async Task<List<AdmissionApplicationProcessingException>> GetAdmissionApplicationProcessingExceptionByAdmissionApplication(int pAdmissionApplicationFK)
        {
            // The key is an int rendered with the invariant culture, so 42 ends the condition with
            // "AdmissionApplicationFK = 42". No paging or search applies.
            string ssql = $@"
                SELECT
                adm_vw_AdmissionApplicationProcessingException.*
                FROM adm_vw_AdmissionApplicationProcessingException
                WHERE adm_vw_AdmissionApplicationProcessingException.AdmissionApplicationFK = {pAdmissionApplicationFK.ToString(CultureInfo.InvariantCulture)}
            ";
            SqlDataReader dr = await Utils.V(ssql);
            List<AdmissionApplicationProcessingException> res = DTO.AdmissionApplicationProcessingException(dr);

            return res;
        }

        // ################################################################################
        // GET LIST ALL admission  AdmissionApplicationProcessingException
        public static async Task<List<AdmissionApplicationProcessingException>> GetFilteredAdmissionApplicationProcessingException(string pSearch, int pPage, int pRows)
        {
            string ssql = Models.AdmissionApplicationProcessingException.ALL(pSearch, pPage, pRows);
            SqlDataReader dr = await Utils.V(ssql);
            List<AdmissionApplicationProcessingException> res = DTO.AdmissionApplicationProcessingException(dr);

            return res;
        }

        // ################################################################################
        // GET BY KEY admission  AdmissionApplicationProcessingException
        public static async Task<List<AdmissionApplicationProcessingException>> GetAdmissionApplicationProcessingException(int pEntryID)
        {
            // The always-true "'1' = '1'" starts the condition so the key can follow as a plain
            // AND line. pEntryID is joined with default int formatting rather than an explicit
            // culture.
            string ssql = "SELECT * FROM adm_vw_AdmissionApplicationProcessingException WHERE '1' = '1'" +
                 "\nAND adm_vw_AdmissionApplicationProcessingException.EntryID = " + pEntryID;

            SqlDataReader dr = await Utils.V(ssql);
            List<AdmissionApplicationProcessingException> res = DTO.AdmissionApplicationProcessingException(dr);

            return res;
        }

        // ################################################################################
        // POST admission  AdmissionApplicationProcessingException
        public static async Task<List<AdmissionApplicationProcessingException>> PostAdmissionApplicationProcessingException(AdmissionApplicationProcessingException pModel)
        {
            await BusinessLogic.ValidateBeforePost(pModel, Utils.CrudAction.Create);

            // INTO collects column names, insert collects values and UPDATE collects "column =
            // value" pairs. Each entry starts with a separator that is removed after the last
            // block. Only AdmissionApplicationFK, ExceptionTypeFK and DateRaised are also added to
            // WHERE, which becomes Utils.I's last argument.
            string INTO = "";
            string WHERE = "";
            string tbl = "";
            string insert = "";
            string UPDATE = "";

            {
                // Each block reuses tbl for one field's SQL text. Ints are converted with the
                // invariant culture before valNull, so 15 becomes "15" in every culture.
                tbl = Utils.valNull(pModel.AdmissionApplicationFK.ToString(CultureInfo.InvariantCulture), true);
                WHERE = WHERE + " AND\nAdmissionApplicationFK = " + (tbl);
                insert = insert + ",\n" + (tbl);
                INTO += ",\nAdmissionApplicationFK";
                UPDATE = UPDATE + ",\nAdmissionApplicationFK = " + (tbl);
            }

            {
                tbl = Utils.valNull(pModel.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
                WHERE = WHERE + " AND\nExceptionTypeFK = " + (tbl);
                insert = insert + ",\n" + (tbl);
                INTO += ",\nExceptionTypeFK";
                UPDATE = UPDATE + ",\nExceptionTypeFK = " + (tbl);
            }

            {
                tbl = Utils.valNull(Utils.ToDateString(pModel.DateRaised));
                WHERE = WHERE + " AND\nDateRaised = " + (tbl);
                insert = insert + ",\n" + (tbl);
                INTO += ",\nDateRaised";
                UPDATE = UPDATE + ",\nDateRaised = " + (tbl);
            }

            {
                // DateResolved, ExceptionNotes, ResolutionNotes, CreatedBy and CreatedOn are sent
                // as values but never join WHERE.
                tbl = Utils.valNull(Utils.ToDateString(pModel.DateResolved));
                insert = insert + ",\n" + (tbl);
                INTO += ",\nDateResolved";
                UPDATE = UPDATE + ",\nDateResolved = " + (tbl);
            }

            {
                tbl = Utils.valNull(pModel.ExceptionNotes);
                insert = insert + ",\n" + (tbl);
                INTO += ",\nExceptionNotes";
                UPDATE = UPDATE + ",\nExceptionNotes = " + (tbl);
            }

            {
                tbl = Utils.valNull(pModel.ResolutionNotes);
                insert = insert + ",\n" + (tbl);
                INTO += ",\nResolutionNotes";
                UPDATE = UPDATE + ",\nResolutionNotes = " + (tbl);
            }

            {
                tbl = Utils.valNull(pModel.CreatedBy.ToString(), true);
                insert = insert + ",\n" + (tbl);
                INTO += ",\nCreatedBy";
                UPDATE = UPDATE + ",\nCreatedBy = " + (tbl);
            }

            {
                tbl = Utils.valNull(Utils.ToDateString(pModel.CreatedOn));
                insert = insert + ",\n" + (tbl);
                INTO += ",\nCreatedOn";
                UPDATE = UPDATE + ",\nCreatedOn = " + (tbl);
            }

            {
                // On create, UpdatedBy and UpdatedOn are always sent as SQL null and isDeleted as
                // 0, whatever the model holds.
                tbl = "null";
                insert = insert + ",\n" + (tbl);
                INTO += ",\nUpdatedBy";
                UPDATE = UPDATE + ",\nUpdatedBy = " + (tbl);
            }

            {
                tbl = "null";
                insert = insert + ",\n" + (tbl);
                INTO += ",\nUpdatedOn";
                UPDATE = UPDATE + ",\nUpdatedOn = " + (tbl);
            }

            {
                tbl = "0";
                insert = insert + ",\n" + (tbl);
                INTO += ",\nisDeleted";
                UPDATE = UPDATE + ",\nisDeleted = " + (tbl);
            }

            // Substring(2) removes the leading ",\n" and Substring(5) removes the leading " AND\n"
            // (space, A, N, D, newline). The separators are newlines, so the "<br>" replace
            // changes only values that themselves contain "<br>".
            string insertKeys = INTO.Substring(2);
            string insertValues = insert.Substring(2);
            string updateValues = UPDATE.Substring(2);
            string insertWhere = WHERE.Substring(5).Replace("<br>", "<br>&nbsp;&nbsp;&nbsp;&nbsp;");

            // Utils.I receives the table name, column list, value list, update pairs and WHERE
            // text, and its reader is mapped into the returned list.
            SqlDataReader dr = await Utils.I("adm_AdmissionApplicationProcessingException", insertKeys, insertValues, updateValues, insertWhere);
            List<AdmissionApplicationProcessingException> res = DTO.AdmissionApplicationProcessingException(dr);

            return res;
        }

        // ################################################################################
        // PUT admission  AdmissionApplicationProcessingException
        public static async Task<List<AdmissionApplicationProcessingException>> PutAdmissionApplicationProcessingException(AdmissionApplicationProcessingException pModel)
        {
            await BusinessLogic.ValidateBeforePost(pModel, Utils.CrudAction.Edit);

            string WHERE = "";
            string UPDATE = "";
            string tbl = "";
            string val = "";
            // GetExisting must run before the comparisons. It throws on a missing or duplicate
            // row, a stale SysRowVersion or a failed user check, and otherwise supplies the stored
            // values compared below.
            AdmissionApplicationProcessingException currentModel = await GetExisting(pModel);

            // EntryID is the only WHERE term and is never compared or updated, so the row being
            // changed is always the caller's EntryID.
            tbl = Utils.valNull(pModel.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            WHERE = WHERE + " AND\nEntryID = " + (tbl);

            tbl = Utils.valNull((pModel.AdmissionApplicationFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            val = Utils.valNull((currentModel.AdmissionApplicationFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each field's new and stored values go through the same valNull conversion and are
            // compared as SQL text, so only differing fields join UPDATE. If only ResolutionNotes
            // changed, the SET list becomes just "ResolutionNotes = " plus its SQL text.
            if (tbl != val) UPDATE += ",\nAdmissionApplicationFK = " + (tbl);

            tbl = Utils.valNull((pModel.ExceptionTypeFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            val = Utils.valNull((currentModel.ExceptionTypeFK).ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tbl != val) UPDATE += ",\nExceptionTypeFK = " + (tbl);

            tbl = Utils.valNull(Utils.ToDateString(pModel.DateRaised));
            val = Utils.valNull(Utils.ToDateString(currentModel.DateRaised));
            if (tbl != val) UPDATE += ",\nDateRaised = " + (tbl);

            tbl = Utils.valNull(Utils.ToDateString(pModel.DateResolved));
            val = Utils.valNull(Utils.ToDateString(currentModel.DateResolved));
            if (tbl != val) UPDATE += ",\nDateResolved = " + (tbl);

            tbl = Utils.valNull((pModel.ExceptionNotes));
            val = Utils.valNull((currentModel.ExceptionNotes));
            if (tbl != val) UPDATE += ",\nExceptionNotes = " + (tbl);

            tbl = Utils.valNull((pModel.ResolutionNotes));
            val = Utils.valNull((currentModel.ResolutionNotes));
            if (tbl != val) UPDATE += ",\nResolutionNotes = " + (tbl);

            // CreatedBy and CreatedOn are never compared, so Put cannot change who created the row
            // or when.
            tbl = Utils.valNull(pModel.UpdatedBy.ToString(), true);
            val = Utils.valNull(currentModel.UpdatedBy.ToString(), true);
            if (tbl != val) UPDATE += ",\nUpdatedBy = " + (tbl);

            tbl = Utils.valNull(Utils.ToDateString(pModel.UpdatedOn));
            val = Utils.valNull(Utils.ToDateString(currentModel.UpdatedOn));
            if (tbl != val) UPDATE += ",\nUpdatedOn = " + (tbl);

            tbl = Utils.valNull(pModel.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            val = Utils.valNull(currentModel.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (tbl != val) UPDATE += ",\nisDeleted = " + (tbl);

            // When no field differs, no SQL is sent and the method returns null, not an empty
            // list, so callers must handle null.
            if (UPDATE == "") return null;

            string updateKeys = UPDATE.Substring(2);
            string updateWhere = WHERE.Substring(5).Replace("<br>", "<br>&nbsp;&nbsp;&nbsp;&nbsp;");
            // Utils.K receives the table, the SET pairs without the leading separator, and the
            // EntryID condition without the leading " AND\n".
            SqlDataReader dr = await Utils.K("adm_AdmissionApplicationProcessingException", updateKeys, updateWhere);
            List<AdmissionApplicationProcessingException> res = DTO.AdmissionApplicationProcessingException(dr);

            return res;
        }

        // ################################################################################
        // DELETE admission  AdmissionApplicationProcessingException
        public static async Task<int> DeleteAdmissionApplicationProcessingException(AdmissionApplicationProcessingException pModel)
        {
            // Marks the row deleted instead of removing it. The always-true "'1' = '1'" lets the
            // key follow as an AND line. No validation, row-version check or GetExisting call runs
            // first. The caller's EntryID is returned whether or not any row matched.
            string ssql = $@"
						UPDATE adm_AdmissionApplicationProcessingException SET isDeleted = '1'
						WHERE '1' = '1'
						AND EntryID = {pModel.EntryID.ToString(CultureInfo.InvariantCulture)}
					";
            await Utils.GetExecAsync(ssql, "");

            return pModel.EntryID;
        }
    }

}
