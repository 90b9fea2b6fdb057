/*
 * Reads AdmissionApplicationAttachment rows and creates, updates and deletes
 * AdmissionApplicationAttachmentType rows by building SQL text for the Utils helpers V, I, K and
 * M, with DTO converting the awaited results into lists. Most read methods extend
 * AdmissionApplicationAttachment.ALL with search, paging and extra conditions, and
 * AdmissionApplicationAttachmentSelectById also serves ValidateExistingData for attachment updates
 * and deletes. Type writes run BusinessLogic.ValidateBeforePost first, and update and delete then
 * await CRUD.UpdateChecked on the entity before any key text is built.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {        
        #region AdmissionApplicationAttachment
        public static async Task<List<AdmissionApplicationAttachment>> AdmissionApplicationAttachmentCount()
        {
            // Passes an empty search and the default page number and size to ALL, so the list is
            // that default page.
            var sqlDataReader = await Utils.V($@"{AdmissionApplicationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)}");

            return DTO.AdmissionApplicationAttachment(sqlDataReader);
        }

        public static async Task<List<AdmissionApplicationAttachment>> AdmissionApplicationAttachmentSelectById(int EntryID)
        {
            var sqlDataReader = await Utils.V("" + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.AdmissionApplicationAttachment(sqlDataReader);
        }

        public static async Task<List<AdmissionApplicationAttachment>> AdmissionApplicationAttachmentSelectPage(string searchText, int pageNum, int pageSize)
        {
            var sqlDataReader = await Utils.V($@"{AdmissionApplicationAttachment.ALL(searchText, pageNum, pageSize)}");

            return DTO.AdmissionApplicationAttachment(sqlDataReader);
        }

        public static async Task<List<AdmissionApplicationAttachment>> AdmissionApplicationAttachmentSelectPage(string AdmissionApplicationAttachmentTypeName, string IsRequired)
        {
            // The type argument must be the word null in any case or a whole number, and
            // IsRequired other than null may be at most 250 characters; either failure throws
            // before any SQL is built. The parsed number is unused; the original text goes into
            // the condition.
            if (AdmissionApplicationAttachmentTypeName.ToLower() != "null" && !int.TryParse(AdmissionApplicationAttachmentTypeName, out var AdmissionApplicationAttachmentTypeNameParsed))
            {
                throw new Exception("Lỗi dữ liệu.");
            }
            if (IsRequired.ToLower() != "null" && IsRequired.Length > 250)
            {
                throw new Exception("Lỗi dữ liệu AdmissionApplicationAttachment.IsRequired không được lớn hơn 250 kí tự.");
            }

            var sqlDataReader = await Utils.V($@"{" AND ApplicationAttachment.AdmissionAttachmentTypeID = "}{AdmissionApplicationAttachmentTypeName}{" AND ApplicationAttachment.IsRequired = " + $" {Utils.SingleQuotesExceptNull(IsRequired)}"}");

            return DTO.AdmissionApplicationAttachment(sqlDataReader);
        }

        public static async Task<List<AdmissionApplicationAttachment>> AdmissionApplicationAttachmentSelectPageFilter(string searchText, string column, int value, int pageNum, int pageSize)
        {
            var sqlDataReader = await Utils.V(AdmissionApplicationAttachment.ALL(searchText, pageNum, pageSize) + "" + column + "" + value.ToString(CultureInfo.InvariantCulture));

            return DTO.AdmissionApplicationAttachment(sqlDataReader);
        }

        public static async Task<List<AdmissionApplicationAttachment>> AdmissionApplicationAttachmentSelectPageWhere(string searchText, int pageNum, int pageSize, string whereClause)
        {
            // whereClause is appended verbatim after ALL and is refused unless IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            var sqlDataReader = await Utils.V(AdmissionApplicationAttachment.ALL(searchText, pageNum, pageSize) + whereClause);

            return DTO.AdmissionApplicationAttachment(sqlDataReader);
        }

        #endregion
        #region AdmissionApplicationAttachmentType

        public static async Task<List<AdmissionApplicationAttachmentType>> AdmissionApplicationAttachmentTypePost(AdmissionApplicationAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            var cols = "";
            var vals = "";
            var valsLogs = "";
            var valsWhere = "";
            var valLog = "";
            // Four strings are built side by side: vals lists column names, valsLogs the values in
            // the same order, valsWhere name = value pairs, and cols an AND-joined condition on
            // the type name only. The comma-led strings lose their first two characters and cols
            // its leading " AND " before the call to I.
            valLog = Utils.valNull(entity.AdmissionApplicationAttachmentTypeName);
            // The name value is preceded by N, which T-SQL reads as the Unicode prefix when the
            // value is a quoted literal.
            cols = cols + " AND ApplicationAttachmentType.AdmissionApplicationAttachmentTypeName" + $" =  N{valLog}";
            valsLogs = valsLogs + ", " + $"{valLog}";
            vals = vals + ", " + " AdmissionApplicationAttachmentTypeName";
            valsWhere = valsWhere + ", " + $"AdmissionApplicationAttachmentTypeName = N{valLog}";
            valLog = Utils.valNull(entity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            valsLogs = valsLogs + ", " + $"{valLog}";
            vals = vals + ", " + " IsRequired";
            valsWhere = valsWhere + ", " + $"IsRequired = {valLog}";
            valLog = Utils.valNull(entity.CreatedBy.ToString(), true);
            valsLogs = valsLogs + ", " + $"{valLog}";
            vals = vals + ", " + " CreatedBy";
            valsWhere = valsWhere + ", " + $"CreatedBy = {valLog}";
            valLog = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            valsLogs = valsLogs + ", " + $"{valLog}";
            vals = vals + ", " + " CreatedOn";
            valsWhere = valsWhere + ", " + $"CreatedOn = {valLog}";
            // A new type always starts with UpdatedBy and UpdatedOn NULL and IsDeleted 0, whatever
            // the entity holds.
            valLog = $"NULL";
            valsLogs = valsLogs + ", " + $"{valLog}";
            vals = vals + ", " + " UpdatedBy";
            valsWhere = valsWhere + ", " + $"UpdatedBy = {valLog}";
            valLog = $"NULL";
            valsLogs = valsLogs + ", " + $"{valLog}";
            vals = vals + ", " + " UpdatedOn";
            valsWhere = valsWhere + ", " + $"UpdatedOn = {valLog}";
            valLog = $"0";
            valsLogs = valsLogs + ", " + $"{valLog}";
            vals = vals + ", " + " IsDeleted";
            valsWhere = valsWhere + ", " + $"IsDeleted = {valLog}";
            // After Substring(5) and removing the table qualifier, cols reads
            // "AdmissionApplicationAttachmentTypeName =  N" followed by the name value.
            var sqlDataReader = await Utils.I("AdmissionApplicationAttachmentType", vals.Substring(2), valsLogs.Substring(2), valsWhere.Substring(2), cols.Substring(5).Replace("ApplicationAttachmentType.", ""));

            return DTO.AdmissionApplicationAttachmentType(sqlDataReader);
        }

        public static async Task<List<AdmissionApplicationAttachmentType>> AdmissionApplicationAttachmentTypePut(AdmissionApplicationAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            var vals = "";
            var valsWhere = "";
            var ok = "";
            var nk = "";
            // UpdateChecked is awaited before the SET list is built, and its result is the
            // baseline each field is compared against.
            var originalEntity = await CRUD.UpdateChecked(entity);

            ok = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // For id 4 valsWhere becomes " AND  EntryID = 4", and Substring(5) later leaves "
            // EntryID = 4" with one leading space.
            valsWhere = valsWhere + " AND " + $" EntryID = {ok}";

            ok = Utils.valNull(entity.AdmissionApplicationAttachmentTypeName);
            nk = Utils.valNull(originalEntity.AdmissionApplicationAttachmentTypeName);
            // A column is added only when the valNull forms of the new and stored values differ;
            // CreatedBy and CreatedOn are never compared, and the name keeps its N prefix.
            if (ok != nk) vals = vals + ", " + $"AdmissionApplicationAttachmentTypeName = N{ok}";

            ok = Utils.valNull(entity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            nk = Utils.valNull(originalEntity.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (ok != nk) vals = vals + ", " + $"IsRequired = {ok}";

            ok = Utils.valNull(entity.UpdatedBy.ToString(), true);
            nk = Utils.valNull(originalEntity.UpdatedBy.ToString(), true);
            if (ok != nk) vals = vals + ", " + $"UpdatedBy = {ok}";

            ok = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            nk = Utils.valNull(Utils.ToDateString(originalEntity.UpdatedOn));
            if (ok != nk) vals = vals + ", " + $"UpdatedOn = {ok}";

            ok = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            nk = Utils.valNull(originalEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ok != nk) vals = vals + ", " + $"IsDeleted = {ok}";
            // No difference means no call to K and a null result, which callers must treat as
            // nothing updated.
            if (vals == "")
            {
                return null;
            }
            var sqlDataReader = await Utils.K("AdmissionApplicationAttachmentType", vals.Substring(2), valsWhere.Substring(5).Replace("ApplicationAttachmentType.", ""));

            return DTO.AdmissionApplicationAttachmentType(sqlDataReader);
        }

        public static async Task<int> AdmissionApplicationAttachmentTypeDelete(AdmissionApplicationAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            var valsWhere = "";

            // The result of UpdateChecked is not used here; awaiting it first means any exception
            // it raises stops the delete before M runs.
            var originalEntity = await CRUD.UpdateChecked(entity);

            valsWhere = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valsWhere))
            {
                valsWhere = "NULL";
            }
            valsWhere = " AND " + $" EntryID = {valsWhere}";

            // The integer from M is returned to the caller unchanged.
            var result = await Utils.M("AdmissionApplicationAttachmentType", valsWhere.Substring(0).Replace("ApplicationAttachmentType.", ""));

            return result;
        }

        #endregion
    }
}
