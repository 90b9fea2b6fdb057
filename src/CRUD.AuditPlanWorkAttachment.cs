/*
 * Reads AuditPlanWorkAttachment rows through Utils.V and updates and deletes them through Utils.K
 * and Utils.M. Update and delete each run ValidateBeforePost and then
 * AuditPlanWorkAttachmentCheck. That check reloads the row through the parameterized EntryID
 * lookup, compares SysRowVersion, and consults Config and UserData when the updater is not the
 * creator. Update sends only the fields whose valNull text differs from the stored row; delete
 * sends only the EntryID condition. The other readers build their filter text from ALL, a foreign
 * key, or a field name supplied by the caller.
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
        public static async Task<List<AuditPlanWorkAttachment>> AuditPlanWorkAttachment()
        {
            // An empty filter with the default page constants gives the first unfiltered page.
            SqlDataReader sqlDR = await Utils.V(ErpWeb.Services.Models.AuditPlanWorkAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.AuditPlanWorkAttachment(sqlDR);
        }
        public static async Task<List<AuditPlanWorkAttachment>> AuditPlanWorkAttachment(string pFilter, int pPageNo, int pPageSize)
        {
            // Here the page number and page size reach ALL in the same order as this method's
            // parameters.
            SqlDataReader sqlDR = await Utils.V(ErpWeb.Services.Models.AuditPlanWorkAttachment.ALL(pFilter, pPageNo, pPageSize));

            return DTO.AuditPlanWorkAttachment(sqlDR); ;
        }
        public static async Task<List<AuditPlanWorkAttachment>> AuditPlanWorkAttachment(string pFilter, int pPageNo, int pPageSize, string pSqlSuffix)
        {
            // pSqlSuffix is appended verbatim after ALL, so IsFilterCondition is its only check.
            if (!IsFilterCondition(pSqlSuffix)) throw new Exception("Invalid filter");
            SqlDataReader sqlDR = await Utils.V(ErpWeb.Services.Models.AuditPlanWorkAttachment.ALL(pFilter, pPageNo, pPageSize) + pSqlSuffix);

            return DTO.AuditPlanWorkAttachment(sqlDR);
        }
        public static async Task<List<AuditPlanWorkAttachment>> AuditPlanWorkAttachmentByField(string pFilter, string pFieldName, int pFieldValue, int pPageNo, int pPageSize)
        {
            // pFieldName is concatenated as a name, so it must pass IsColumnName first.
            if (!IsColumnName(pFieldName)) throw new ArgumentException("Invalid column name.", nameof(pFieldName));
            // For example, pFieldName "AttachmentType" and pFieldValue 3 append " AND
            // AttachmentType = 3" to the ALL text.
            SqlDataReader sqlDR = await Utils.V(ErpWeb.Services.Models.AuditPlanWorkAttachment.ALL(pFilter, pPageNo, pPageSize) + " AND " + pFieldName + " = " + pFieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.AuditPlanWorkAttachment(sqlDR);
        }
        public static async Task<List<AuditPlanWorkAttachment>> AuditPlanWorkAttachmentByFK(int pAuditPlanWorkFK)
        {
            // The foreign key is an int formatted with the invariant culture, so only digits and
            // an optional minus sign enter the text.
            SqlDataReader sqlDR = await Utils.V("SELECT * FROM  [dbo].[AuditPlanWorkAttachment] WHERE [AuditPlanWorkFK] = " + pAuditPlanWorkFK.ToString(CultureInfo.InvariantCulture));

            return DTO.AuditPlanWorkAttachment(sqlDR);

        }
        public static async Task<List<AuditPlanWorkAttachment>> AuditPlanWorkAttachmentByCustom(string pCustomWhereCondition, string pCustomParamValue)
        {
            // pCustomWhereCondition is placed directly after WHERE, and this block accepts only
            // the literal "null" (in any case) or text that parses as an int.
            if (pCustomWhereCondition.ToLower() != "null")
            {
                if (!(int.TryParse(pCustomWhereCondition, out _)))
                {
                    throw new Exception("Custom Where Condition won't accept non integer");
                }
            }

            // The non-short-circuit & evaluates both sides. A value longer than 250 characters
            // raises unless it equals "null", and a null argument throws on ToLower.
            if (pCustomParamValue.ToLower() != "null" & pCustomParamValue.Length > 250)
            {
                throw new Exception("Custom Param Value must be string length <= 250");
            }

            // The parameter value is wrapped by SingleQuotesExceptNull before it is concatenated.
            SqlDataReader sqlDR = await Utils.V("SELECT * FROM [dbo].[AuditPlanWorkAttachment] WHERE " + pCustomWhereCondition + " = " + Utils.SingleQuotesExceptNull(pCustomParamValue));

            return DTO.AuditPlanWorkAttachment(sqlDR);
        }
        /// <summary>
        /// Returns the integer from M. Validation and the stored-row check both run before the
        /// condition is built.
        /// </summary>
        public static async Task<int> AuditPlanWorkAttachmentDelete(AuditPlanWorkAttachment pAuditPlanWorkAttachment)
        {
            await BusinessLogic.ValidateBeforePost(pAuditPlanWorkAttachment, Utils.CrudAction.Delete);

            string strDelFieldNames = "";
            string strDelFieldValues = "";

            // Called for its checks. A missing row, a version mismatch or a denied edit throws
            // before M runs.
            var intOldKey = await AuditPlanWorkAttachmentCheck(pAuditPlanWorkAttachment);

            strDelFieldValues = pAuditPlanWorkAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strDelFieldValues)) { strDelFieldValues = "null"; }
            // " AND EntryID = 9" becomes "EntryID=9" once Substring(5) removes " AND " and Replace
            // tightens the " = ".
            strDelFieldNames = strDelFieldNames + " AND EntryID = " + strDelFieldValues;


            int returnData = await Utils.M("AuditPlanWorkAttachment", strDelFieldNames.Substring(5).Replace(" = ", "="));

            return returnData;
        }

        /// <summary>
        /// Returns null when nothing differs; otherwise returns the rows built from K's reader. The
        /// incoming SysRowVersion must match the stored one.
        /// </summary>
        public static async Task<List<AuditPlanWorkAttachment>> AuditPlanWorkAttachmentUpdate(AuditPlanWorkAttachment pAuditPlanWorkAttachment)
        {
            await BusinessLogic.ValidateBeforePost(pAuditPlanWorkAttachment, Utils.CrudAction.Edit);

            string strUpdFieldNames = "";
            string strUpdWhere = "";
            string strNewFieldValues = "";
            string strOldFieldValues = "";

            // The stored row from the check is the baseline that every field below is compared
            // against.
            AuditPlanWorkAttachment pAuditPlanWorkAttachmentOld = await AuditPlanWorkAttachmentCheck(pAuditPlanWorkAttachment);

            strNewFieldValues = Utils.valNull(pAuditPlanWorkAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strUpdWhere = strUpdWhere + " AND EntryID = " + strNewFieldValues;

            strNewFieldValues = Utils.valNull(pAuditPlanWorkAttachment.AuditPlanWorkFK.ToString(CultureInfo.InvariantCulture), true);
            strOldFieldValues = Utils.valNull(pAuditPlanWorkAttachmentOld.AuditPlanWorkFK.ToString(CultureInfo.InvariantCulture), true);
            // Each differing field adds ", Field = value", and Substring(2) later removes the
            // first ", ".
            if (strNewFieldValues != strOldFieldValues) { strUpdFieldNames += ", AuditPlanWorkFK = " + strNewFieldValues; }
            // The text fields Filename, MimeType and Notes go through valNull without the numeric
            // flag.
            strNewFieldValues = Utils.valNull(pAuditPlanWorkAttachment.Filename);
            strOldFieldValues = Utils.valNull(pAuditPlanWorkAttachmentOld.Filename);
            if (strNewFieldValues != strOldFieldValues) { strUpdFieldNames += ", Filename = " + strNewFieldValues; }
            strNewFieldValues = Utils.valNull(pAuditPlanWorkAttachment.FileSize.ToString(), true);
            strOldFieldValues = Utils.valNull(pAuditPlanWorkAttachmentOld.FileSize.ToString(), true);
            if (strNewFieldValues != strOldFieldValues) { strUpdFieldNames += ", FileSize = " + strNewFieldValues; }
            strNewFieldValues = Utils.valNull(pAuditPlanWorkAttachment.MimeType);
            strOldFieldValues = Utils.valNull(pAuditPlanWorkAttachmentOld.MimeType);
            if (strNewFieldValues != strOldFieldValues) { strUpdFieldNames += ", MimeType = " + strNewFieldValues; }
            strNewFieldValues = Utils.valNull(pAuditPlanWorkAttachment.Notes);
            strOldFieldValues = Utils.valNull(pAuditPlanWorkAttachmentOld.Notes);
            if (strNewFieldValues != strOldFieldValues) { strUpdFieldNames += ", Notes = " + strNewFieldValues; }
            strNewFieldValues = Utils.valNull(pAuditPlanWorkAttachment.AttachmentType.ToString(), true);
            strOldFieldValues = Utils.valNull(pAuditPlanWorkAttachmentOld.AttachmentType.ToString(), true);
            if (strNewFieldValues != strOldFieldValues) { strUpdFieldNames += ", AttachmentType = " + strNewFieldValues; }
            strNewFieldValues = Utils.valNull(pAuditPlanWorkAttachment.UpdatedBy.ToString(), true);
            strOldFieldValues = Utils.valNull(pAuditPlanWorkAttachmentOld.UpdatedBy.ToString(), true);
            if (strNewFieldValues != strOldFieldValues) { strUpdFieldNames += ", UpdatedBy = " + strNewFieldValues; }
            strNewFieldValues = Utils.valNull(Utils.ToDateString(pAuditPlanWorkAttachment.UpdatedOn));
            strOldFieldValues = Utils.valNull(Utils.ToDateString(pAuditPlanWorkAttachmentOld.UpdatedOn));
            if (strNewFieldValues != strOldFieldValues) { strUpdFieldNames += ", UpdatedOn = " + strNewFieldValues; }
            strNewFieldValues = Utils.valNull(pAuditPlanWorkAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOldFieldValues = Utils.valNull(pAuditPlanWorkAttachmentOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strNewFieldValues != strOldFieldValues) { strUpdFieldNames += ", IsDeleted = " + strNewFieldValues; }

            // With no differences, no write is made and null is returned.
            if (strUpdFieldNames == "") { return null; }

            // The Replace applies only to the where text. The field list keeps its " = " form.
            SqlDataReader sqlDR = await Utils.K("AuditPlanWorkAttachment", strUpdFieldNames.Substring(2), strUpdWhere.Substring(5).Replace(" = ", "="));

            return DTO.AuditPlanWorkAttachment(sqlDR);
        }

        /// <summary>
        /// Throws on a missing or duplicate row, a version mismatch or a denied cross-user edit.
        /// Otherwise it returns the stored row.
        /// </summary>
        public static async Task<AuditPlanWorkAttachment> AuditPlanWorkAttachmentCheck(AuditPlanWorkAttachment pAuditPlanWorkAttachment)
        {
            var intOldKey = await AuditPlanWorkAttachment(pAuditPlanWorkAttachment.EntryID);

            // Exactly one row must come back; zero or several rows raise "Record not found.".
            if (intOldKey == null || intOldKey.Count != 1) { throw new Exception("Record not found."); }

            AuditPlanWorkAttachment pAuditPlanWorkAttachmentNew = intOldKey[0];

            // The caller must send back the SysRowVersion it read; any later change to the row
            // raises.
            if (pAuditPlanWorkAttachmentNew.SysRowVersion != pAuditPlanWorkAttachment.SysRowVersion) { throw new Exception("Data has been updated by another user."); }

            // Both HasValue flags are evaluated because & does not short-circuit. The inner checks
            // run only when both ids exist and differ.
            if (pAuditPlanWorkAttachment.UpdatedBy.HasValue & pAuditPlanWorkAttachmentNew.CreatedBy.HasValue)
            {
                if (pAuditPlanWorkAttachmentNew.CreatedBy.Value != pAuditPlanWorkAttachment.UpdatedBy.Value)
                {
                    // Wrapping StringValue and the id in commas matches whole list entries only.
                    // For example, updater 12 matches "5,12,30" via ",5,12,30," LIKE "%,12,%", but
                    // does not match "112".
                    var b4AdmList = await DTO.Config("SELECT StringValue From dbo.Config WHERE ConfigID = 'SECURITY_UserLevels_4_ADMIN_RIGHTS' AND ',' + StringValue + ',' LIKE '%," + pAuditPlanWorkAttachment.UpdatedBy.Value.ToString() + ",%'");
                    // A matching Config row returns the stored row and skips the remaining checks.
                    if (b4AdmList != null && b4AdmList.Count > 0)
                    {
                        return pAuditPlanWorkAttachmentNew;
                    }
                    // The query looks for a UserData row that is not deleted, belongs to the
                    // session user, has a null or matching SessionID, and whose EmployeeFK is the
                    // creator.
                    var adminList = await DTO.UserData("SELECT TOP 1 * FROM dbo.UserData WHERE (IsDeleted IS NULL OR IsDeleted = 0) And UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " And (SessionID IS NULL OR SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ") And EmployeeFK = " + pAuditPlanWorkAttachmentNew.CreatedBy.Value.ToString() + " And " + 1.ToString() + " = " + 1.ToString());
                    // The final query runs only when that row is active and not deleted. Otherwise
                    // the stored row is returned.
                    if (adminList != null && adminList.Count > 0 && adminList[0].IsActive && !adminList[0].IsDeleted)
                    {
                        // The query looks up an EmployeeFK equal to the updater under the
                        // UserEntryID whose EmployeeFK is the creator. A null table or a table
                        // with no rows ends in the denial below.
                        var originalUserEmployee = await Utils.GetDTAsync("SELECT EmployeeFK From dbo.UserData WHERE EmployeeFK = " + pAuditPlanWorkAttachment.UpdatedBy.Value.ToString() + " AND UserEntryID = (SELECT UserEntryID From dbo.UserData WHERE EmployeeFK = " + pAuditPlanWorkAttachmentNew.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (originalUserEmployee == null || originalUserEmployee.Rows.Count == 0 || originalUserEmployee.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("Update denied. Current Employee has no right to edit the record of other Employee.");
                        }
                    }
                }
            }
            return pAuditPlanWorkAttachmentNew;
        }

        public static async Task<List<AuditPlanWorkAttachment>> AuditPlanWorkAttachment(int EntryID)
        {
            // EntryID travels as the SqlParameter @EntryID rather than as concatenated text. The
            // check above requires this lookup to return exactly one row.
            return DTO.AuditPlanWorkAttachment(await Utils.V("SELECT * FROM [dbo].[tbAuditPlanWorkAttachment] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
