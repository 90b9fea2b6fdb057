/*
 * Reads CaseFilingAttachmentType rows through several query overloads and creates, edits and
 * deletes CaseFilingType records, passing "sys_CaseFilingAttachmentType" as the target name to the
 * Utils write helpers. Readers are mapped through DTO.CaseFilingAttachmentType or
 * DTO.CaseFilingType. Every method wraps its body in a catch that rethrows with a bare throw, so
 * exceptions reach callers with their original stack. Edit and Delete call
 * CaseFilingTypeValidateUpdate before building their key, so a missing row, a stale SysRowVersion
 * or a denied cross-user change stops them.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes an empty description together with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public async static Task<List<CaseFilingAttachmentType>> CaseFilingAttachmentType()
        {
            try
            {
                SqlDataReader reader = await Utils.V(Models.CaseFilingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                var finalResult = DTO.CaseFilingAttachmentType(reader);
                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The id is formatted with the invariant culture and appended to
        /// usp_CaseFilingAttachmentType_F; CheckCaseFilingAttachmentTypeAsync relies on this
        /// overload to reload the stored row.
        /// </summary>
        public async static Task<List<CaseFilingAttachmentType>> CaseFilingAttachmentType(int EntryID)
        {
            try
            {
                SqlDataReader reader = await Utils.V("usp_CaseFilingAttachmentType_F " + EntryID.ToString(CultureInfo.InvariantCulture));
                var finalResult = DTO.CaseFilingAttachmentType(reader);
                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async static Task<List<CaseFilingAttachmentType>> GetByDescription(string Description)
        {
            try
            {
                // The literal "null" in any case skips the limit; otherwise a description longer
                // than 150 characters throws before the query.
                if ((Description.ToLower() != "null") && (Description.Length > 150))
                {
                    throw new Exception("\"You put too many number - need between 1 and 150 numbers\"");
                }
                SqlDataReader reader = await Utils.V("usp_CaseFilingAttachmentType_D " + Utils.SingleQuotesExceptNull(Description));
                var finalResult = DTO.CaseFilingAttachmentType(reader);
                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async static Task<List<CaseFilingAttachmentType>> CaseFilingAttachmentType(string Description, int recordPage, int LimitPerPage)
        {
            try
            {
                SqlDataReader reader = await Utils.V(Models.CaseFilingAttachmentType.ALL(Description, recordPage, LimitPerPage));
                var finalResult = DTO.CaseFilingAttachmentType(reader);
                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// FieldName lands in the text as a column identifier, so IsColumnName must accept it,
        /// while FieldValue is an int. Example: ("", "IsRequired", 1, 1, 20) appends " AND
        /// IsRequired = 1" to ALL's text.
        /// </summary>
        public async static Task<List<CaseFilingAttachmentType>> GetPageByField(string Description, string FieldName, int FieldValue, int recordPage, int LimitPerPage)
        {
            try
            {
                if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
                SqlDataReader reader = await Utils.V(Models.CaseFilingAttachmentType.ALL(Description, recordPage, LimitPerPage) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
                var finalResult = DTO.CaseFilingAttachmentType(reader);
                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public async static Task<List<CaseFilingAttachmentType>> GetPageWithFilter(string Description, int recordPage, int LimitPerPage, string Filter)
        {
            // Checked before the try block, so an unacceptable filter throws "Invalid filter"
            // without any query.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader reader = await Utils.V(Models.CaseFilingAttachmentType.ALL(Description, recordPage, LimitPerPage) + Filter);
                var finalResult = DTO.CaseFilingAttachmentType(reader);
                return finalResult;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds four strings per column: OpsOnFld (", name"), OpsVal (",value"), OpsOn (",name =
        /// value") and LogSql (" AND name = value", for FilingTypeName only). The separators differ
        /// in length, so OpsOnFld uses Substring(2), OpsVal and OpsOn use Substring(1), and LogSql
        /// uses Substring(5). Example: " AND FilingTypeName = X" becomes "FilingTypeName = X".
        /// UpdatedBy and UpdatedOn are always "null" and IsDeleted is Utils.CFN.
        /// </summary>
        public async static Task<List<CaseFilingType>> Create(CaseFilingType t)
        {
            try
            {
                // Validation precedes all string building, so a rejected record never reaches
                // Utils.I.
                await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Create);
                string OpsOnFld = "", LogSql = "", FVal = "", OpsVal = "", OpsOn = "";

                #region Action by
                FVal = Utils.valNull(t.FilingTypeName);
                LogSql = LogSql + @" AND FilingTypeName = " + FVal;
                OpsOn = OpsOn + @",FilingTypeName = " + FVal;
                OpsOnFld += ", FilingTypeName";
                OpsVal = OpsVal + @"," + FVal;
                // Created By
                FVal = Utils.valNull(t.CreatedBy.ToString(), true);
                OpsOn = OpsOn + @",CreatedBy = " + FVal;
                OpsOnFld += ", CreatedBy";
                OpsVal = OpsVal + @"," + FVal;
                FVal = Utils.valNull(Utils.ToDateString(t.CreatedOn));
                OpsOn = OpsOn + @",CreatedOn = " + FVal;
                OpsOnFld += ", CreatedOn";
                OpsVal = OpsVal + @"," + FVal;
                // Updated By
                FVal = "null";
                OpsOn = OpsOn + @",UpdatedBy = " + FVal;
                OpsOnFld += ", UpdatedBy";
                OpsVal = OpsVal + @"," + FVal;
                FVal = "null";
                OpsOn = OpsOn + @",UpdatedOn = " + FVal;
                OpsOnFld += ", UpdatedOn";
                OpsVal = OpsVal + @"," + FVal;
                // IsDeleted
                FVal = Utils.CFN;
                OpsOn = OpsOn + @",IsDeleted = " + FVal;
                OpsOnFld += ", IsDeleted";
                OpsVal = OpsVal + @"," + FVal;
                #endregion Action by

                #region Add log
                SqlDataReader reader = await Utils.I("sys_CaseFilingAttachmentType",
                    OpsOnFld.Substring(2), OpsVal.Substring(1),
                    OpsOn.Substring(1), LogSql.Substring(5).Replace("◙ 7 ", "")
                    );
                var finalResult = DTO.CaseFilingType(reader);
                return finalResult;
                #endregion Add log
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Loads the stored record via CaseFilingTypeValidateUpdate, then compares FilingTypeName,
        /// UpdatedBy, UpdatedOn and IsDeleted after formatting both sides through valNull. Only
        /// unequal fields go into OpsEdit. Example: a changed name alone gives ",FilingTypeName =
        /// X", sent as "FilingTypeName = X" after Substring(1). CreatedBy and CreatedOn are never
        /// sent.
        /// </summary>
        public async static Task<List<CaseFilingType>> Edit(CaseFilingType t)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Edit);
                string OpsEdit = "", LogSql = "", FVal = "", StVal = "";

                // Get a old data
                CaseFilingType oldData = await CaseFilingTypeValidateUpdate(t);

                #region Action by
                FVal = Utils.valNull(t.EntryID.ToString(CultureInfo.InvariantCulture), true);
                // The EntryID condition is the key for the change; Substring(5) strips its leading
                // " AND ".
                LogSql = LogSql + @" AND EntryID = " + FVal;
                FVal = Utils.valNull(t.FilingTypeName);
                StVal = Utils.valNull(oldData.FilingTypeName);
                if (FVal != StVal) OpsEdit = OpsEdit + @",FilingTypeName = " + FVal;
                FVal = Utils.valNull(t.UpdatedBy.ToString(), true);
                StVal = Utils.valNull(oldData.UpdatedBy.ToString(), true);
                if (FVal != StVal) OpsEdit = OpsEdit + @",UpdatedBy = " + FVal;
                FVal = Utils.valNull(Utils.ToDateString(t.UpdatedOn));
                StVal = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
                if (FVal != StVal) OpsEdit = OpsEdit + @",UpdatedOn = " + FVal;
                FVal = Utils.valNull(t.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                StVal = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (FVal != StVal) OpsEdit = OpsEdit + @",IsDeleted = " + FVal;
                #endregion Action by

                #region Add log
                // Null, not an empty list, signals that nothing differed; no write is sent.
                if (OpsEdit == "")
                {
                    return null;
                }
                else
                {
                    SqlDataReader reader = await Utils.K("sys_CaseFilingAttachmentType",
                        OpsEdit.Substring(1), LogSql.Substring(5).Replace("◙ 7 ", "")
                        );
                    var finalResult = DTO.CaseFilingType(reader);
                    return finalResult;
                }
                #endregion Add log
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// oldData is never read; CaseFilingTypeValidateUpdate is awaited for its checks, which
        /// throw before the key is built. The int from Utils.M is returned unchanged.
        /// </summary>
        public async static Task<int> Delete(CaseFilingType t)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Delete);
                string LogSql = "", EntryID = "";

                // Get a old data
                CaseFilingType oldData = await CaseFilingTypeValidateUpdate(t);

                #region Action by
                EntryID = t.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
                LogSql = LogSql + @" AND EntryID = " + EntryID;
                #endregion Action by

                #region Add log
                return await Utils.M("sys_CaseFilingAttachmentType",
                    (LogSql.Substring(5).Replace("◙ 7 ", ""))
                    );
                #endregion Add log
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
