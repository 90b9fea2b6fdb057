/*
 * Reads, updates and deletes DivorceAttachmentType rows by building SQL text and passing it to
 * Utils.V, Utils.K or Utils.M. Update and delete both validate through BusinessLogic first and
 * then call GetOldDivorceAttachmentType. That method re-reads the row, rejects a stale
 * SysRowVersion and applies data isolation rules when the editor is not the creator. U writes only
 * the fields that differ from the stored row. AddDownloadFile hands a DownloadFolder to CRUD.ADD.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ErpWeb.Services.Models.DivorceAttachmentType>> ALL_DivorceAttachmentType()
        {
            // Default page: an empty search text plus the shared default page number and size.
            return DTO.DivorceAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DivorceAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<ErpWeb.Services.Models.DivorceAttachmentType>> GET_DivorceAttachmentType(string SrchTxt, int PageNumber, int PageSize)
        {
            return DTO.DivorceAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DivorceAttachmentType.ALL(SrchTxt, PageNumber, PageSize)));
        }

        public static async Task<List<ErpWeb.Services.Models.DivorceAttachmentType>> GET_DivorceAttachmentType(string SrchTxt, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // FieldName is concatenated as a column name, so IsColumnName must accept it first.
            // For example, FieldName "IsRequired" with FieldValue 1 appends " AND IsRequired=1"
            // after ALL's text.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.DivorceAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DivorceAttachmentType.ALL(SrchTxt, PageNumber, PageSize) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ErpWeb.Services.Models.DivorceAttachmentType>> GET_DivorceAttachmentType(string SrchTxt, int PageNumber, int PageSize, string Condition)
        {
            // Condition is appended with no separator once IsFilterCondition accepts it; a
            // rejected condition throws before any query runs.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.DivorceAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DivorceAttachmentType.ALL(SrchTxt, PageNumber, PageSize) + Condition));
        }

        public static async Task<List<ErpWeb.Services.Models.DivorceAttachmentType>> DivorceAttachmentType(int EntryID)
        {
            // Reads straight from the vDivorceAttachmentType view by key, including deleted rows,
            // unlike the prefix search below.
            return DTO.DivorceAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM vDivorceAttachmentType WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ErpWeb.Services.Models.DivorceAttachmentType>> GET_DivorceAttachmentType(string PrefixText)
        {
            // "undefined", in any letter case, is allowed at any length; any other prefix over 150
            // characters throws.
            if (PrefixText.ToLower() != "undefined" && PrefixText.Length > 150)
                throw new Exception("PrefixText Length cannot be greater than 150.");
            // No wildcards are added here, so LIKE matches exactly unless PrefixText itself
            // contains % or _. Deleted rows are excluded.
            return DTO.DivorceAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM vDivorceAttachmentType WHERE IsDeleted=0 and DivorceAttachmentTypeName like " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(PrefixText)));
        }

        /// <summary>
        /// Returns the stored row, or throws when it is missing, duplicated, changed since the
        /// client read it, or blocked by the isolation policy. D and U call this method before
        /// building their statements.
        /// </summary>
        public static async Task<DivorceAttachmentType> GetOldDivorceAttachmentType(DivorceAttachmentType collection)
        {
            var old_collections = await CRUD.DivorceAttachmentType(collection.EntryID);
            if (old_collections == null || old_collections.Count != 1)
                throw new Exception("Record not found, please refresh this page.");
            var old_collection = old_collections[0];
            if (!(old_collection.SysRowVersion == collection.SysRowVersion))
                throw new Exception("Row updated by another User, please refresh this page and check updated values.");
            // The isolation checks run only when both ids are present and the editor is not the
            // creator.
            if (collection.UpdatedBy.HasValue && old_collection.CreatedBy.HasValue && old_collection.CreatedBy.Value != collection.UpdatedBy.Value)
            {
                // The editor's UpdatedBy id is used as CompanyEntryID. Any current, non-deleted
                // config row skips the remaining checks, and a null result counts as zero rows.
                if (((await DTO.Config(" FinYearStartDt <=getdate() and FinYearEndDt>=getdate() and CompanyEntryID=" + collection.UpdatedBy.Value.ToString() + " and IsDeleted=0"))?.Count ?? 0) == 0)
                {
                    var branchEntryIDs = await DTO.UserData("SELECT CompanyEntryID FROM Company_User WHERE IsDeleted=0 and UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " and Administrator=" + old_collection.CreatedBy.Value.ToString() + " and SelfDataDisable=" + 1.ToString() + " and HeadOfficeDataDisable=" + 1.ToString());
                    // Only an active, non-deleted first row leads on to the policy lookup;
                    // otherwise the stored row is returned.
                    if (branchEntryIDs != null && branchEntryIDs.Count > 0 && branchEntryIDs[0].IsActive && !branchEntryIDs[0].IsDeleted)
                    {
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT 1 FROM Company_DataIsolationPolicy WHERE IsDeleted=0 and CompanyEntryID=" + collection.UpdatedBy.Value.ToString() + " and TransactingCompanyEntryID=" + old_collection.CreatedBy.Value.ToString() + " and DivorceAttachmentType = 1 ");
                        // No table, no rows or a first value of "0" all mean no policy row permits
                        // it, so the edit is refused.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") { throw new Exception("Data isolation policy prohibits read access to the data you are attempting to edit."); }
                    }
                }
            }
            return old_collection;
        }

        /// <summary>
        /// Deletes by EntryID after validation and the stored-row checks; the int result is
        /// whatever Utils.M returns.
        /// </summary>
        public static async Task<int> D(DivorceAttachmentType collection)
        {
            await BusinessLogic.ValidateBeforePost(collection, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            var sqlCmd = "";
            var sqlCmd_Condtn = "";
            // Called for its checks: any of its exceptions stops the delete before SQL is sent.
            DivorceAttachmentType old_collection = await CRUD.GetOldDivorceAttachmentType(collection);
            sqlCmd_Condtn = collection.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sqlCmd_Condtn)) { sqlCmd_Condtn = "0"; }
            sqlCmd = sqlCmd + " WHERE EntryID=" + sqlCmd_Condtn;
            // Substring(7) removes the leading " WHERE ". For EntryID 5, Utils.M receives
            // "DivorceAttachmentType" and "EntryID=5".
            return await ErpWeb.Services.MyCode.Utils.M("DivorceAttachmentType", sqlCmd.Substring(7).Replace("AND", "WHERE"));
        }

        /// <summary>
        /// Builds a SET list from only the fields whose formatted new value differs from the stored
        /// one. When nothing differs, it returns null and sends no statement, so callers must
        /// handle null.
        /// </summary>
        public static async Task<List<ErpWeb.Services.Models.DivorceAttachmentType>> U(DivorceAttachmentType collection)
        {
            await BusinessLogic.ValidateBeforePost(collection, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            var sqlSET = "";
            var sqlCmd = "";
            var a1 = "";
            var a2 = "";
            DivorceAttachmentType old_collection = await CRUD.GetOldDivorceAttachmentType(collection);
            a1 = ErpWeb.Services.MyCode.Utils.valNull(collection.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlCmd = sqlCmd + " WHERE EntryID=" + a1;
            a1 = ErpWeb.Services.MyCode.Utils.valNull(collection.DivorceAttachmentTypeName);
            a2 = ErpWeb.Services.MyCode.Utils.valNull(old_collection.DivorceAttachmentTypeName);
            // Both sides go through valNull before comparing, so the comparison is on the
            // formatted SQL text rather than the raw property values.
            if (a1 != a2) { sqlSET = sqlSET + ", DivorceAttachmentTypeName=" + a1; }
            a1 = ErpWeb.Services.MyCode.Utils.valNull(collection.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            a2 = ErpWeb.Services.MyCode.Utils.valNull(old_collection.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (a1 != a2) sqlSET = sqlSET + ", IsRequired=" + a1;
            // UpdatedBy is nullable, and ToString on a null value gives "", so null versus null
            // compares equal.
            a1 = ErpWeb.Services.MyCode.Utils.valNull(collection.UpdatedBy.ToString(), true);
            a2 = ErpWeb.Services.MyCode.Utils.valNull(old_collection.UpdatedBy.ToString(), true);
            if (a1 != a2) sqlSET = sqlSET + ", UpdatedBy=" + a1;
            a1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(collection.UpdatedOn));
            a2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(old_collection.UpdatedOn));
            if (a1 != a2) sqlSET = sqlSET + ", UpdatedOn=" + a1;
            a1 = ErpWeb.Services.MyCode.Utils.valNull(collection.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            a2 = ErpWeb.Services.MyCode.Utils.valNull(old_collection.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (a1 != a2) sqlSET = sqlSET + ", IsDeleted=" + a1;
            if (sqlSET == "")
            {
                return null;
            }

            // Substring(2) drops the leading ", ". For example, if only IsRequired changed, the
            // SET text is "IsRequired=" plus its formatted value, and the key text is "EntryID="
            // plus the id.
            return DTO.DivorceAttachmentType(await ErpWeb.Services.MyCode.Utils.K("DivorceAttachmentType", sqlSET.Substring(2), sqlCmd.Substring(7).Replace("AND", "WHERE")));
        }
        public static async Task<List<DownloadFolder>> AddDownloadFile(DownloadFolder collection)
        {

            // Delegates entirely to CRUD.ADD and returns its list unchanged.
            return await CRUD.ADD(collection);
        }
    }
}
