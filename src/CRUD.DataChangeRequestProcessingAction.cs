using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Load the stored DataChangeRequestProcessingAction and check that it may still be changed by the given user
        /// </summary>
        /// <param name="obj">DataChangeRequestProcessingAction object</param>
        /// <returns>The stored DataChangeRequestProcessingAction</returns>
        private async static Task<DataChangeRequestProcessingAction> GetExistingObject(DataChangeRequestProcessingAction obj)
        {
            List<DataChangeRequestProcessingAction> List = await DataChangeRequestProcessingAction(obj.EntryID);
            if (List == null || List.Count != 1) throw new Exception("Data modified by another user. Please try again");
            var ExistingObject = List[0];

            if (ExistingObject.SysRowVersion != obj.SysRowVersion) throw new Exception("The record has been changed since last time it was loaded");

            if (obj.UpdatedBy.HasValue && ExistingObject.CreatedBy.HasValue && ((ExistingObject.CreatedBy ?? 0) != (obj.UpdatedBy ?? 0)))
            {
                var ExistingUserWithUpdatedBy = await DTO.Config($"SELECT * FROM Config_view WHERE EntryID = {obj.UpdatedBy}");
                if (ExistingUserWithUpdatedBy == null || ExistingUserWithUpdatedBy.Count == 0)
                {
                    List<UserData> MatchinguserData = await DTO.UserData($"SELECT * FROM User_view WHERE EntryID = { Utils.GetSessionValue(Sessions.UserEntryID)} AND SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}' AND IsDeleted = 0 AND CreatedBy = {ExistingObject.CreatedBy.Value} AND IsActive = {1} AND AccessStatusFK = {1}");
                    if (MatchinguserData != null && MatchinguserData.Count > 0 && MatchinguserData[0].IsActive && !MatchinguserData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync($@"SELECT dbo.Lang('Model') 
                                                        FROM View_FK_SecRoleMap m
                                                        LEFT JOIN SecUserMap u ON u.SecRoleFK = m.SecRoleFK AND u.IsDeleted = 0 AND u.AppUserFK = {obj.UpdatedBy} AND u.MapResetHours >= 0
                                                        WHERE m.Model IN (dbo.Lang('Model'),dbo.Lang('WebAPI.Model')) AND m.AppUserFK = {ExistingObject.CreatedBy}
                                                        AND PermWrite = 1");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") { throw new Exception("UpdatedBy and CreatedBy table fields should have same user access role"); }
                    }
                }
            }

            return ExistingObject;
        }
        /// <summary>
        /// Carry out backend processing of the Read action of the CRUD operation
        /// </summary>
        /// <returns>First page of DataChangeRequestProcessingAction</returns>
        public async static Task<List<DataChangeRequestProcessingAction>> DataChangeRequestProcessingAction()
        {
            try
            {
                SqlDataReader oSqlDataReader = await Utils.V(ErpWeb.Services.Models.DataChangeRequestProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.DataChangeRequestProcessingAction(oSqlDataReader);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Carry out backend processing of the Read action of the CRUD operation
        /// </summary>
        /// <param name="__EntryId__">Default EntryID of the DataChangeRequestProcessingAction object</param>
        /// <returns>List of DataChangeRequestProcessingAction</returns>
        public async static Task<List<DataChangeRequestProcessingAction>> DataChangeRequestProcessingAction(int __EntryId__)
        {
            try
            {
                SqlDataReader oSqlDataReader = await Utils.V($"SELECT * FROM [DataChangeRequestProcessingAction_view] WHERE EntryID = {__EntryId__.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
                return DTO.DataChangeRequestProcessingAction(oSqlDataReader);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Carry out backend processing of the Read action of the CRUD operation
        /// </summary>
        /// <param name="sEntryID">EntryID of the record/entry or "all"</param>
        /// <param name="sStorageFK">EntryID of the foreign key object where the record/entry is stored or "all"</param>
        /// <param name="sStatus">Status number of the record/entry or "all"</param>
        /// <returns>List of DataChangeRequestProcessingAction</returns>
        public async static Task<List<DataChangeRequestProcessingAction>> DataChangeRequestProcessingAction(string sEntryID, string sStorageFK, string sStatus)
        {
            try
            {
                int iNumber;
                if (sEntryID.ToLower() != "all" && !int.TryParse(sEntryID, out iNumber)) throw new Exception("EntryID should be a number");
                if (sStorageFK.ToLower() != "all" && !int.TryParse(sStorageFK, out iNumber)) throw new Exception("StorageFK should be a number");
                if (sStatus.ToLower() != "all" && !int.TryParse(sStatus, out iNumber)) throw new Exception("Status should be a number");
                SqlDataReader oSqlDataReader = await Utils.V("SELECT * FROM [DataChangeRequestProcessingAction_view] WHERE 1 = 1" + (sEntryID.ToLower() != "all" ? " AND EntryID = " + sEntryID : "") + (sStorageFK.ToLower() != "all" ? " AND StorageFK = " + sStorageFK : "") + (sStatus.ToLower() != "all" ? " AND Status = " + sStatus : ""));
                return DTO.DataChangeRequestProcessingAction(oSqlDataReader);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Carry out backend processing of the Read action of the CRUD operation
        /// </summary>
        /// <param name="sExpressionGroup">Comma separated filter expressions</param>
        /// <param name="pageIndex">Current page index</param>
        /// <param name="pageSize">Size of the page</param>
        /// <returns>List of DataChangeRequestProcessingAction</returns>
        public async static Task<List<DataChangeRequestProcessingAction>> DataChangeRequestProcessingAction(string sExpressionGroup, int pageIndex, int pageSize)
        {
            try
            {
                SqlDataReader oSqlDataReader = await Utils.V(ErpWeb.Services.Models.DataChangeRequestProcessingAction.ALL(sExpressionGroup, pageIndex, pageSize));
                return DTO.DataChangeRequestProcessingAction(oSqlDataReader);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Carry out backend processing of the Read action of the CRUD operation
        /// </summary>
        /// <param name="sExpressionGroup">Comma separated filter expressions</param>
        /// <param name="sForeignKey">Name of the foreign key field</param>
        /// <param name="iForeignKeyValue">Value of the foreign key field</param>
        /// <param name="pageIndex">Current page index</param>
        /// <param name="pageSize">Size of the page</param>
        /// <returns>List of DataChangeRequestProcessingAction</returns>
        public async static Task<List<DataChangeRequestProcessingAction>> DataChangeRequestProcessingAction(string sExpressionGroup, string sForeignKey, int iForeignKeyValue, int pageIndex, int pageSize)
        {
            try
            {
                string sQuotedForeignKey;
                using (SqlCommandBuilder oBuilder = new SqlCommandBuilder())
                {
                    sQuotedForeignKey = oBuilder.QuoteIdentifier(sForeignKey);
                }
                SqlDataReader oSqlDataReader = await Utils.V(ErpWeb.Services.Models.DataChangeRequestProcessingAction.ALL(sExpressionGroup, pageIndex, pageSize) + " AND " + sQuotedForeignKey + " = " + iForeignKeyValue.ToString(CultureInfo.InvariantCulture));
                return DTO.DataChangeRequestProcessingAction(oSqlDataReader);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Carry out backend processing of the Update action of the CRUD operation
        /// </summary>
        /// <param name="obj">DataChangeRequestProcessingAction object</param>
        /// <returns>List of updated DataChangeRequestProcessingAction, or null when nothing changed</returns>
        #if REPEAT // built in CRUD.DataChangeRequestProcessing.cs
        public async static Task<List<DataChangeRequestProcessingAction>> Update(DataChangeRequestProcessingAction obj)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

                string sAPString = "", sWhereString = "";

                string sCurFK = "", sPreFK = "";

                var ExistingObject = await GetExistingObject(obj);

                sCurFK = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
                sWhereString += " AND EntryID = " + sCurFK;

                sCurFK = Utils.valNull(obj.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
                sPreFK = Utils.valNull(ExistingObject.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
                if (sCurFK != sPreFK) sAPString += ", ProcessingActionFK = " + sCurFK;

                sCurFK = Utils.valNull(obj.ParentFK.ToString(), true);
                sPreFK = Utils.valNull(ExistingObject.ParentFK.ToString(), true);
                if (sCurFK != sPreFK) sAPString += ", ParentFK = " + sCurFK;

                sCurFK = Utils.valNull(obj.ActionBy.ToString(CultureInfo.InvariantCulture), true);
                sPreFK = Utils.valNull(ExistingObject.ActionBy.ToString(CultureInfo.InvariantCulture), true);
                if (sCurFK != sPreFK) sAPString += ", ActionBy = " + sCurFK;

                sCurFK = Utils.valNull(obj.ActionRequired);
                sPreFK = Utils.valNull(ExistingObject.ActionRequired);
                if (sCurFK != sPreFK) sAPString += ", ActionRequired = " + sCurFK;

                sCurFK = Utils.valNull(obj.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
                sPreFK = Utils.valNull(ExistingObject.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
                if (sCurFK != sPreFK) sAPString += ", ExpectedDuration = " + sCurFK;

                sCurFK = Utils.valNull(obj.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
                sPreFK = Utils.valNull(ExistingObject.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
                if (sCurFK != sPreFK) sAPString += ", DurationUnit = " + sCurFK;

                sCurFK = Utils.valNull(obj.SortOrder);
                sPreFK = Utils.valNull(ExistingObject.SortOrder);
                if (sCurFK != sPreFK) sAPString += ", SortOrder = " + sCurFK;

                sCurFK = Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                sPreFK = Utils.valNull(ExistingObject.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                if (sCurFK != sPreFK) sAPString += ", IsRequired = " + sCurFK;

                sCurFK = Utils.valNull(obj.UpdatedBy.ToString(), true);
                sPreFK = Utils.valNull(ExistingObject.UpdatedBy.ToString(), true);
                if (sCurFK != sPreFK) sAPString += ", UpdatedBy = " + sCurFK;

                sCurFK = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
                sPreFK = Utils.valNull(Utils.ToDateString(ExistingObject.UpdatedOn));
                if (sCurFK != sPreFK) sAPString += ", UpdatedOn = " + sCurFK;

                sCurFK = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                sPreFK = Utils.valNull(ExistingObject.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (sCurFK != sPreFK) sAPString += ", IsDeleted = " + sCurFK;

                if (sAPString == "")
                {
                    return null;
                }

                SqlDataReader oSqlDataReader = await Utils.K("DataChangeRequestProcessingAction", sAPString.Substring(2), sWhereString.Substring(5).Replace("WHERE", ""));
                return DTO.DataChangeRequestProcessingAction(oSqlDataReader);
            }
            catch (Exception) { throw; }
        }
        #endif
        /// <summary>
        /// Carry out backend processing of the Delete action of the CRUD operation
        /// </summary>
        /// <param name="obj">DataChangeRequestProcessingAction object</param>
        /// <returns>Deleted EntryID</returns>
        public async static Task<int> Delete(DataChangeRequestProcessingAction obj)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

                string sAPString = "";

                await GetExistingObject(obj);

                string sEntryID = obj.EntryID.ToString(CultureInfo.InvariantCulture);
                sAPString += " AND EntryID = " + sEntryID;

                var EntryID = await Utils.M("DataChangeRequestProcessingAction", sAPString.Substring(5).Replace("WHERE", ""));
                return EntryID;
            }
            catch (Exception) { throw; }
        }
    }
}
