/*
 * Reads change-of-name attachment rows, either through the HR.ChangeOfNameCorporateAttachment
 * procedure or through paged ALL queries with extra text appended. It also creates, edits and
 * deletes rows of HR.ChangeOfNameCorporateAttachmentType. Every write first calls
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and delete then fetch a
 * comparison row through C before building the text for Utils.K or Utils.M. Create builds column,
 * value, SET and condition lists for Utils.I. Edit sends only changed columns and returns null
 * when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        public static async Task<List<ChangeOfNameCorporateAttachment>> ChangeOfNameCorporateAttachment(string semCode, string aptrans) {
            int SEMCode_NUM;

            // A semCode that is neither "null" nor an int, or an aptrans longer than 250
            // characters, throws before any query runs. A null argument throws a
            // NullReferenceException at ToLower.
            if (semCode.ToLower() != "null" && !int.TryParse(semCode, out SEMCode_NUM)) { throw new Exception(Msgs.Error.NonNumeric("SEMCode_NUM")); }
            if (aptrans.ToLower() != "null" && aptrans.Length > 250) { throw new Exception(Msgs.Error.ExceedsMaxLength("APTrans", 250)); }

            SqlDataReader x = await Utils.GetDataReaderAsync("EXEC HR.ChangeOfNameCorporateAttachment @SEMCode = " + semCode + ", @APTrans = " + SingleQuotesExceptNull(aptrans));
            return DTO.ChangeOfNameCorporateAttachment(x);
        }
        public static async Task<List<ChangeOfNameCorporateAttachment>> ChangeOfNameCorporateAttachment(string aPTrans, int page, int size) {
            // The search value, page and size all go to ALL, which builds the paged query text.
            SqlDataReader x = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.ChangeOfNameCorporateAttachment.ALL(aPTrans, page, size));
            return DTO.ChangeOfNameCorporateAttachment(x);
        }
        public static async Task<List<ChangeOfNameCorporateAttachment>> ChangeOfNameCorporateAttachment(string aPTrans, string additionalFilters, int orderBy, int page, int size) {
            // The query is joined as ALL text, then additionalFilters, then "ORDER BY n", with no
            // separator added between the filter and ORDER BY. For example, orderBy 2 ends the
            // text with "ORDER BY 2", which SQL Server reads as the second selected column.
            SqlDataReader x = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.ChangeOfNameCorporateAttachment.ALL(aPTrans, page, size) + "" + additionalFilters + "ORDER BY " + orderBy.ToString(CultureInfo.InvariantCulture));
            return DTO.ChangeOfNameCorporateAttachment(x);
        }
        public static async Task<List<ChangeOfNameCorporateAttachment>> ChangeOfNameCorporateAttachment(string aPTrans, int page, int size, string additionalFilters) {
            // The filter is appended after ALL, so it must pass IsFilterCondition. Otherwise the
            // method throws before any query runs.
            if (!IsFilterCondition(additionalFilters)) throw new Exception("Invalid filter");
            SqlDataReader x = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.ChangeOfNameCorporateAttachment.ALL(aPTrans, page, size) + additionalFilters);
            return DTO.ChangeOfNameCorporateAttachment(x);
        }
        public static async Task<List<ChangeOfNameCorporateAttachmentType>> ChangeOfNameCorporateAttachmentTypeCreate(ChangeOfNameCorporateAttachmentType obj) {
            // Validation must pass before any text is built.
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            var sFields = "";
            var sValues = "";
            var sExec = "";
            var sSets = "";
            var val = "";

            // The type name is the only column added to the condition list (sExec). The other
            // columns contribute to the value, field and SET lists only.
            val = ErpWeb.Services.MyCode.Utils.valNull(obj.ChangeOfNameCorporateAttachmentTypeName); sExec = sExec + " AND ChangeOfNameCorporateAttachmentType_ = " + val; sValues = sValues + "," + val; sFields = sFields + ",ChangeOfNameCorporateAttachmentType"; sSets = sSets + "," + "ChangeOfNameCorporateAttachmentType = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true); sValues = sValues + "," + val; sFields = sFields + ",IsRequired"; sSets = sSets + "," + "IsRequired = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(obj.CreatedBy.ToString(), true); sValues = sValues + "," + val; sFields = sFields + ",CreatedBy"; sSets = sSets + "," + "CreatedBy = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.CreatedOn)); sValues = sValues + "," + val; sFields = sFields + ",CreatedOn"; sSets = sSets + "," + "CreatedOn = " + val;
            // New rows always get null update audit columns and IsDeleted 0.
            val = "null"; sValues = sValues + "," + val; sFields = sFields + ",UpdatedBy"; sSets = sSets + "," + "UpdatedBy = " + val;
            val = "null"; sValues = sValues + "," + val; sFields = sFields + ",UpdatedOn"; sSets = sSets + "," + "UpdatedOn = " + val;
            val = "0"; sValues = sValues + "," + val; sFields = sFields + ",IsDeleted"; sSets = sSets + "," + "IsDeleted = " + val;

            // Substring(1) removes each list's leading comma. Substring(5) removes the leading "
            // AND " from the condition, and Replace turns any ",@" into ", @".
            var x = await Utils.I("HR.ChangeOfNameCorporateAttachmentType", sFields.Substring(1), sValues.Substring(1), sSets.Substring(1), sExec.Substring(5).Replace(",@", ", @"));
            return DTO.ChangeOfNameCorporateAttachmentType(x);
        }
        public static async Task<List<ChangeOfNameCorporateAttachmentType>> ChangeOfNameCorporateAttachmentTypeEdit(ChangeOfNameCorporateAttachmentType obj) {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            var sSets = "";
            var sExec = "";
            var val = "";

            // oldData is the baseline that each column below is diffed against.
            var getOldData = await C(obj); ChangeOfNameCorporateAttachmentType oldData = getOldData; getOldData = null;

            // sExec carries only ",EntryID_" plus the formatted EntryID. After Substring(1), this
            // is the third argument to Utils.K.
            val = ErpWeb.Services.MyCode.Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true); sExec = sExec + ",EntryID_" + val;

            // A column is added to sSets only when its formatted new value differs from the
            // formatted old value. The name, IsRequired, the update audit fields and IsDeleted are
            // compared; CreatedBy and CreatedOn are never sent.
            val = ErpWeb.Services.MyCode.Utils.valNull(obj.ChangeOfNameCorporateAttachmentTypeName); if (val != ErpWeb.Services.MyCode.Utils.valNull(oldData.ChangeOfNameCorporateAttachmentTypeName)) sSets = sSets + "," + "ChangeOfNameCorporateAttachmentType = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true); if (val != ErpWeb.Services.MyCode.Utils.valNull(oldData.IsRequired.ToString(CultureInfo.InvariantCulture), true)) sSets = sSets + "," + "IsRequired = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true); if (val != ErpWeb.Services.MyCode.Utils.valNull(oldData.UpdatedBy.ToString(), true)) sSets = sSets + "," + "UpdatedBy = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.UpdatedOn)); if (val != ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldData.UpdatedOn))) sSets = sSets + "," + "UpdatedOn = " + val;
            val = ErpWeb.Services.MyCode.Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (val != ErpWeb.Services.MyCode.Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) sSets = sSets + "," + "IsDeleted = " + val;

            // If nothing changed, the method returns null without calling Utils.K. Callers must
            // allow for null.
            if (sSets == "") return null;
            var x = await Utils.K("HR.ChangeOfNameCorporateAttachmentType", sSets.Substring(1), sExec.Substring(1).Replace(",@", ", @"));
            return DTO.ChangeOfNameCorporateAttachmentType(x);
        }
        public static async Task<int> ChangeOfNameCorporateAttachmentTypeDelete(ChangeOfNameCorporateAttachmentType obj) {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            var sExec = "";
            var val = "";
            // C(obj) is awaited before the key is built, so any exception it raises stops the
            // delete.
            var getOldData = await C(obj); ChangeOfNameCorporateAttachmentType oldData = getOldData; getOldData = null;

            // The key text is built the same way as in edit. Utils.M gets it without the leading
            // comma, and its integer result is returned.
            val = obj.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(val)) val = "null"; sExec = sExec + ",EntryID_" + val;
            return await Utils.M("HR.ChangeOfNameCorporateAttachmentType", sExec.Substring(1).Replace(",@", ", @"));
        }
    }
}
