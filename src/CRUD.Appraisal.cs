/*
 * Checks and reads Appraisal rows, and creates, updates and deletes AppraisalCriteria rows, for
 * the CRUD partial class. Reads build query text, either through Appraisal.ALL with optional
 * suffixes or as literal SELECT and EXEC statements, then await Utils.V and map through
 * DTO.Appraisal. Appraisal_ValidateEdit reloads a row through Appraisal_ReadByID and applies the
 * row-version and ownership checks. Each criteria write awaits BusinessLogic.ValidateBeforePost
 * first, and the update also runs VerifyAppraisalCriteria and sends only changed columns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using Microsoft.SqlServer.Server;
using static ErpWeb.Services.Models.Sessions;
using System.Dynamic;
using System.Web.Mvc;
using ErpWeb.Services.Controllers;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row when the client copy may be saved. Exactly one row must match
        /// EntryID, and its SysRowVersion must match. If UpdatedBy is set and differs from the
        /// stored CreatedBy, an EditOthersRecords Config row for the editor allows the change
        /// outright. Otherwise, when the creator is active and not deleted, fnIsSupervisorOf must
        /// return something other than 0.
        /// </summary>
        public static async Task<Appraisal> Appraisal_ValidateEdit(Appraisal RowClient)
        {
            var rows = await CRUD.Appraisal_ReadByID(RowClient.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("Record not found");
            var oldRow = rows[0];
            if (oldRow.SysRowVersion != RowClient.SysRowVersion) throw new Exception("Record was changed by another user, please reload it");
            if (RowClient.UpdatedBy.HasValue && oldRow.CreatedBy.HasValue && oldRow.CreatedBy.Value != RowClient.UpdatedBy.Value)
            {
                var config = await DTO.Config(" WHERE ConfigName = 'EditOthersRecords' AND UserEntryID = " + RowClient.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) return oldRow;
                var users = await DTO.UserData("EXEC spUserData_ByID @SessionUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                            ", @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") +
                            "', @EntryID=" + oldRow.CreatedBy.Value.ToString() +
                            ", @Page=" + 1.ToString() +
                            ", @PageSize=" + 1.ToString()
                );
                // If the creator is not found, inactive or deleted, the supervisor test is skipped
                // and the row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.fnIsSupervisorOf(" + RowClient.UpdatedBy.Value.ToString() + ", " + oldRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to edit this record");
                    }
                }
            }
            return oldRow;
        }
        public static async Task<List<Appraisal>> Appraisal_Read()
        {
            var dbhr = await ErpWeb.Services.MyCode.Utils.V(Services.Models.Appraisal.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Appraisal(dbhr);
        }
        public static async Task<List<Appraisal>> Appraisal_ReadByID(int EntryID = 0)
        {
            // Reads by EntryID without paging; when no id is given, the default of 0 is used.
            var dbhr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM appraisal WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Appraisal(dbhr);
        }
        /// <summary>
        /// Each argument must be either the text null in any letter case or an integer, otherwise
        /// its message is thrown before any query runs. All six must be non-null, because ToLower
        /// is called on each.
        /// </summary>
        public static async Task<List<Appraisal>> Appraisal_ReadByAttributes(string AppraisalCriteriaName, string AppraisalLevelName, string AppraisalPartName, string AppraisalSectionName, string T24MenuName, string IsActive)
        {
            if (AppraisalCriteriaName.ToLower() != "null" && !int.TryParse(AppraisalCriteriaName, out _))
            {
                throw new Exception("Please Select an valid Criteria Name");
            }
            if (AppraisalLevelName.ToLower() != "null" && !int.TryParse(AppraisalLevelName, out _)) throw new Exception("Please Select an valid Level Name");
            if (AppraisalPartName.ToLower() != "null" && !int.TryParse(AppraisalPartName, out _)) throw new Exception("Please Select an valid Part Name");
            if (AppraisalSectionName.ToLower() != "null" && !int.TryParse(AppraisalSectionName, out _)) throw new Exception("Please Select an valid Section Name");
            if (T24MenuName.ToLower() != "null" && !int.TryParse(T24MenuName, out _)) throw new Exception("Please Select an valid Menu Name");
            if (IsActive.ToLower() != "null" && !int.TryParse(IsActive, out _))
            {
                throw new Exception("Please Select an valid Active Status");
            }
            // Every value, null included, is wrapped in single quotes, so spAppraisal_ByAttributes
            // receives 'null' as text. For example, AppraisalLevelName "3" becomes
            // @AppraisalLevelName='3'.
            var dbhr = await ErpWeb.Services.MyCode.Utils.V("EXEC spAppraisal_ByAttributes @AppraisalCriteriaName='" + AppraisalCriteriaName +
                        "', @AppraisalLevelName='" + AppraisalLevelName +
                        "', @AppraisalPartName='" + AppraisalPartName +
                        "', @AppraisalSectionName='" + AppraisalSectionName +
                        "', @T24MenuName='" + T24MenuName +
                        "', @IsActive='" + IsActive + "';"
            );
            return DTO.Appraisal(dbhr);
        }
        public static async Task<List<Appraisal>> Appraisal_Search(string SearchKey, int Page, int PageSize)
        {
            var dbhr = await ErpWeb.Services.MyCode.Utils.V(Services.Models.Appraisal.ALL(SearchKey, Page, PageSize));
            return DTO.Appraisal(dbhr);
        }
        /// <summary>
        /// FieldName must pass IsColumnName. The filter is appended after ALL's text as " WHERE " +
        /// FieldName + " = " + number, so FieldName Level with FieldValue 2 adds " WHERE Level =
        /// 2".
        /// </summary>
        public static async Task<List<Appraisal>> Appraisal_SearchBy(string SearchKey, string FieldName, int FieldValue, int Page, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var dbhr = await ErpWeb.Services.MyCode.Utils.V(Services.Models.Appraisal.ALL(SearchKey, Page, PageSize) + " WHERE " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.Appraisal(dbhr);
        }
        /// <summary>
        /// MyWhere must pass IsFilterCondition and is appended with no separator, so it carries its
        /// own leading space and keyword.
        /// </summary>
        public static async Task<List<Appraisal>> Appraisal_SearchWhere(string SearchKey, int Page, int PageSize, string MyWhere)
        {
            if (!IsFilterCondition(MyWhere)) throw new Exception("Invalid filter");
            var dbhr = await ErpWeb.Services.MyCode.Utils.V(Services.Models.Appraisal.ALL(SearchKey, Page, PageSize) + MyWhere);
            return DTO.Appraisal(dbhr);
        }
        /// <summary>
        /// Builds four parallel strings: cmdF holds column names, cmdV values, cmdFW column = value
        /// pairs, and cmdFilterF an AND-joined match on CriteriaName only. UpdatedBy and UpdatedOn
        /// are always written as null and IsDeleted as 0, whatever the object holds.
        /// </summary>
        public static async Task<List<AppraisalCriteria>> AppraisalCriteria_Create(AppraisalCriteria RowClient)
        {
            await BusinessLogic.ValidateBeforePost(RowClient, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string cmdF = "";
            string cmdFW = "";
            string cmdV = "",
                   cmdFilterF = "", V = "";
            V = ErpWeb.Services.MyCode.Utils.valNull(RowClient.CriteriaName);
            cmdFW = cmdFW + ", CriteriaName = " + V;
            cmdV = cmdV + ", " + V;
            cmdF = cmdF + ", CriteriaName";
            cmdFilterF = cmdFilterF + " AND CriteriaName = " + V;
            V = ErpWeb.Services.MyCode.Utils.valNull(RowClient.CreatedBy.ToString(),true);
            cmdFW = cmdFW + ", CreatedBy = " + V + "";
            cmdV = cmdV + ", " + V;
            cmdF = cmdF + ", CreatedBy";
            V = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RowClient.CreatedOn));
            cmdFW = cmdFW + ", CreatedOn = " + V + "";
            cmdV = cmdV + ", " + V;
            cmdF = cmdF + ", CreatedOn";
            V = "null";
            cmdFW = cmdFW + ", UpdatedBy = " + V + "";
            cmdV = cmdV + ", " + V;
            cmdF = cmdF + ", UpdatedBy";
            V = "null";
            cmdFW = cmdFW + ", UpdatedOn = " + V + "";
            cmdV = cmdV + ", " + V;
            cmdF = cmdF + ", UpdatedOn";
            V = "0";
            cmdFW = cmdFW + ", IsDeleted = " + V + "";
            cmdV = cmdV + ", " + V;
            cmdF = cmdF + ", IsDeleted";
            // Substring(2) strips the leading ", " from the three lists and Substring(5) strips "
            // AND ". So " AND CriteriaName = " + V becomes "CriteriaName = " + V.
            var dbhr = await ErpWeb.Services.MyCode.Utils.I("AppraisalCriteria", cmdF.Substring(2), cmdV.Substring(2), cmdFW.Substring(2), cmdFilterF.Substring(5).Replace("AND", "AND"));
            return DTO.AppraisalCriteria(dbhr);
        }
        /// <summary>
        /// Only CriteriaName, UpdatedBy, UpdatedOn and IsDeleted are compared with the stored row,
        /// and a column is sent only when its valNull text differs. EntryID keys the update.
        /// </summary>
        public static async Task<List<AppraisalCriteria>> AppraisalCriteria_Update(AppraisalCriteria RowClient)
        {
            await BusinessLogic.ValidateBeforePost(RowClient, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            var cmdFW = "";
            string cmdFilterF = "",
                    newV = "", V = "";
            // VerifyAppraisalCriteria throws on a missing row, a changed SysRowVersion or a denied
            // ownership check, so nothing is sent in those cases.
            var oldRow = await CRUD.VerifyAppraisalCriteria(RowClient);
            V = valNull(RowClient.EntryID.ToString(CultureInfo.InvariantCulture),true);
            cmdFilterF = cmdFilterF + " AND EntryID = " + V + "";
            V = valNull(RowClient.CriteriaName);
            newV = valNull(oldRow.CriteriaName);
            if (V != newV) cmdFW = cmdFW + ", CriteriaName = " + V;
            V = valNull(RowClient.UpdatedBy.ToString(),true);
            newV = valNull(oldRow.UpdatedBy.ToString(), true);
            if (V != newV) cmdFW = cmdFW + ", UpdatedBy = " + V + "";
            V = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RowClient.UpdatedOn));
            newV = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldRow.UpdatedOn));
            if (V != newV) cmdFW = cmdFW + ", UpdatedOn = " + V + "";
            V = valNull(RowClient.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newV = valNull(oldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V != newV) cmdFW = cmdFW + ", IsDeleted = " + V + "";
            // When nothing changed, the method returns null instead of an empty list.
            if (cmdFW == "") return null;
            
            var dbhr = await ErpWeb.Services.MyCode.Utils.K("AppraisalCriteria", cmdFW.Substring(2), cmdFilterF.Substring(5).Replace("AND", "AND"));
            return DTO.AppraisalCriteria(dbhr);
        }
        /// <summary>
        /// Deletes by EntryID after ValidateBeforePost alone and returns 0 in every case.
        /// Delete(AppraisalCriteria) is the overload that also runs VerifyAppraisalCriteria and
        /// returns Utils.M's result.
        /// </summary>
        public static async Task<int> AppraisalCriteria_Delete(AppraisalCriteria RowClient)
        {
            await BusinessLogic.ValidateBeforePost(RowClient, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            var dbhr = await ErpWeb.Services.MyCode.Utils.M("AppraisalCriteria", "EntryID = " + RowClient.EntryID.ToString(CultureInfo.InvariantCulture));
            return 0;
        }
    }
}
