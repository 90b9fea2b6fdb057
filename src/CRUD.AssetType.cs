/*
 * Creates, edits, deletes and reads AssetType rows by building SQL text from the entity and
 * passing it to MyCode.Utils helpers, with DTO.AssetType turning the results into lists. Every
 * write runs BusinessLogic.ValidateBeforePost first. Edit and Delete then call LoadAndVerify,
 * which reloads the row, demands an unchanged SysRowVersion and checks whether a non-creator may
 * change it. Edit sends only the differing columns and returns null when nothing changed. The read
 * methods fetch by id, by paged filter, or as a two-column projection by id or by name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four strings in one pass: a duplicate filter holding only AssetTypeName
        /// (sqlValues), bracketed column names (sqlFields), values (sqlExport) and a Name = value
        /// list (sqlLoggingValues).
        /// </summary>
        async public static Task<List<AssetType>> Create(AssetType oToBeSaved)
        {
            
            await BusinessLogic.ValidateBeforePost(oToBeSaved, MyCode.Utils.CrudAction.Create);

            string sqlValues = "";
            string sqlFields = "";
            string sqlExport = "";
            string sqlLoggingValues = "";
            string temp = "";

            temp = MyCode.Utils.valNull(oToBeSaved.AssetTypeName);
            sqlValues += " AND AssetTypeName = " + temp;
            sqlExport += ", " + temp;
            sqlFields += ", [AssetTypeName]";
            sqlLoggingValues += ", AssetTypeName = " + temp;
            temp = MyCode.Utils.valNull(oToBeSaved.DepreciationPolicy);
            sqlExport += ", " + temp;
            sqlFields += ", [DepreciationPolicy]";
            sqlLoggingValues += ", DepreciationPolicy = " + temp;
            temp = MyCode.Utils.valNull(oToBeSaved.Notes);
            sqlExport += ", " + temp;
            sqlFields += ", [Notes]";
            sqlLoggingValues += ", Notes = " + temp;
            temp = MyCode.Utils.valNull(oToBeSaved.CreatedBy.ToString(), true);
            sqlExport += ", " + temp;
            sqlFields += ", [CreatedBy]";
            sqlLoggingValues += ", CreatedBy = " + temp;
            temp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oToBeSaved.CreatedOn));
            sqlExport += ", " + temp;
            sqlFields += ", [CreatedOn]";
            sqlLoggingValues += ", CreatedOn = " + temp;
            // New rows get the literal '' for UpdatedBy and UpdatedOn and 0 for IsDeleted,
            // regardless of what the entity holds.
            temp = "''";
            sqlExport += ", " + temp;
            sqlFields += ", [UpdatedBy]";
            sqlLoggingValues += ", UpdatedBy = " + temp;
            temp = "''";
            sqlExport += ", " + temp;
            sqlFields += ", [UpdatedOn]";
            sqlLoggingValues += ", UpdatedOn = " + temp;
            temp = "0";
            sqlExport += ", " + temp;
            sqlFields += ", [IsDeleted]";
            sqlLoggingValues += ", IsDeleted = " + temp;
            // Substring(2) removes the leading ", " and Substring(5) the leading " AND "; for
            // example, sqlValues " AND AssetTypeName = <v>" becomes "AssetTypeName = <v>".
            var oSqlReader = await MyCode.Utils.I("AssetType", sqlFields.Substring(2), sqlExport.Substring(2), sqlLoggingValues.Substring(2), sqlValues.Substring(5).Replace("​,", ", "));
            return DTO.AssetType(oSqlReader);
        }
        /// <summary>
        /// Compares each incoming column with the stored copy after identical formatting and keeps
        /// only the differences. CreatedBy and CreatedOn are never compared. Here sqlAudit holds
        /// the EntryID filter.
        /// </summary>
        async public static Task<List<AssetType>> Edit(AssetType oToBeSaved)
        {
            
            await BusinessLogic.ValidateBeforePost(oToBeSaved, MyCode.Utils.CrudAction.Edit);

            string sqlChanges = "";
            string sqlAudit = "";
            string temp = "";
            string temp2 = "";            
            AssetType oDbDetails;
            oDbDetails = await CRUD.LoadAndVerify(oToBeSaved);
            temp = MyCode.Utils.valNull(oToBeSaved.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlAudit += " AND EntryID = " + temp;
            temp = MyCode.Utils.valNull(oToBeSaved.AssetTypeName);
            temp2 = MyCode.Utils.valNull(oDbDetails.AssetTypeName);
            if (temp != temp2) sqlChanges += ", AssetTypeName = " + temp;
            temp = MyCode.Utils.valNull(oToBeSaved.DepreciationPolicy);
            temp2 = MyCode.Utils.valNull(oDbDetails.DepreciationPolicy);
            if (temp != temp2) sqlChanges += ", DepreciationPolicy = " + temp;
            temp = MyCode.Utils.valNull(oToBeSaved.Notes);
            temp2 = MyCode.Utils.valNull(oDbDetails.Notes);
            if (temp != temp2) sqlChanges += ", Notes = " + temp;
            temp = MyCode.Utils.valNull(oToBeSaved.UpdatedBy.ToString(), true);
            temp2 = MyCode.Utils.valNull(oDbDetails.UpdatedBy.ToString(), true);
            if (temp != temp2) sqlChanges += ", UpdatedBy = " + temp;
            temp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oToBeSaved.UpdatedOn));
            temp2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oDbDetails.UpdatedOn));
            if (temp != temp2) sqlChanges += ", UpdatedOn = " + temp;
            temp = MyCode.Utils.valNull(oToBeSaved.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            temp2 = MyCode.Utils.valNull(oDbDetails.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (temp != temp2) sqlChanges += ", IsDeleted = " + temp;
            // Nothing changed, so no statement is sent and null is returned.
            if (sqlChanges == "") return null;
            var oSqlReader = await MyCode.Utils.K("AssetType", sqlChanges.Substring(2), sqlAudit.Substring(5).Replace("​,", ", "));
            return DTO.AssetType(oSqlReader);
        }
        /// <summary>
        /// Requires the stored row to pass LoadAndVerify, then returns the int from Utils.M for the
        /// EntryID filter.
        /// </summary>
        async public static Task<int> Delete(AssetType oToBeSaved)
        {
            
            await BusinessLogic.ValidateBeforePost(oToBeSaved, MyCode.Utils.CrudAction.Delete);

            string sqlAudit = "";
            string tempSqlAudit = "";
            AssetType oDbDetails;
            oDbDetails = await CRUD.LoadAndVerify(oToBeSaved);
            tempSqlAudit = oToBeSaved.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(tempSqlAudit)) tempSqlAudit = "''";
            sqlAudit += " AND EntryID = " + tempSqlAudit;
            int nDeleted = await MyCode.Utils.M("AssetType", sqlAudit.Substring(5).Replace("​,", ", "));
            return nDeleted;
        }
        /// <summary>
        /// Reads by id with no IsDeleted filter, so soft-deleted rows are still found.
        /// LoadAndVerify uses this read for its single-row check.
        /// </summary>
        async public static Task<List<AssetType>> AssetType(int nEntryID)
        {
            var oSqlReader = await MyCode.Utils.V($"SELECT * FROM dbo.AssetType WHERE EntryID={nEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
            return DTO.AssetType(oSqlReader);
        }
        /// <summary>
        /// Throws on a missing row, a changed SysRowVersion or a refused cross-user change;
        /// otherwise returns the database copy.
        /// </summary>
        private async static Task<AssetType> LoadAndVerify(AssetType oAssetType)
        {            
            var dtoAssetType = await CRUD.AssetType(oAssetType.EntryID);
            if (dtoAssetType == null || dtoAssetType.Count != 1) throw new Exception("AssetType not found with EntryID :");
            AssetType oDbAssetType = dtoAssetType[0];
            // A mismatch means the row was saved after the caller loaded it.
            if (oDbAssetType.SysRowVersion != oAssetType.SysRowVersion) throw new Exception("This record was just updated. Please reload or refresh records from UI and try again.");
            // Rights are checked only when the updater is known and differs from the creator.
            if (oAssetType.UpdatedBy.HasValue && oDbAssetType.CreatedBy.HasValue && oDbAssetType.CreatedBy.Value != oAssetType.UpdatedBy.Value)
            {
                var oUserDataOfCaller = await DTO.Config(" AND EntryID= " + oAssetType.UpdatedBy.Value.ToString() + " AND  1=1");
                // A Config row for the updater skips the further checks. Without one, the session
                // user's data for the creator is looked up.
                if (oUserDataOfCaller == null || oUserDataOfCaller.Count == 0)
                {
                    var oUserDataOfCreator = await DTO.UserData(" AND EntryID= " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' AND EntryID=" + oDbAssetType.CreatedBy.Value.ToString() + " AND IsActive=" + 1 + " AND IsDeleted<>" + 1);
                    if (oUserDataOfCreator != null && oUserDataOfCreator.Count > 0 && oUserDataOfCreator[0].IsActive && oUserDataOfCreator[0].IsDeleted == false)
                    {
                        var dtSqlReader = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT IsAllowedToSwitchUser FROM UserRole AS URL LEFT JOIN [Role] AS ROL ON URL.RoleID= ROL.EntryID WHERE URL.UserID=" + oAssetType.UpdatedBy.Value.ToString() + " AND URL.RoleID IN (Select RoleID From UserRole Where UserID = " + oDbAssetType.CreatedBy.Value.ToString() + ")");
                        // Throws when no shared-role row exists or its first cell reads False; any
                        // other value allows the change.
                        if (dtSqlReader == null || dtSqlReader.Rows.Count == 0 || dtSqlReader.Rows[0][0].ToString() == "False") throw new Exception("You are not allowed to make this change.");
                        dtSqlReader = null;
                    }
                }
                oUserDataOfCaller = null;
        }
            return oDbAssetType;
        }
        /// <summary>
        /// Paged read: the filter, page number and page size go to AssetType.ALL.
        /// </summary>
        async public static Task<List<AssetType>> AssetType(string sFilterExpression, int nPageNo, int nPageSize)
        {
            var oSqlReader = await MyCode.Utils.V(ErpWeb.Services.Models.AssetType.ALL(sFilterExpression, nPageNo, nPageSize));
            return DTO.AssetType(oSqlReader);
        }
        /// <summary>
        /// Selects only EntryID and AssetTypeName for the given id.
        /// </summary>
        async public static Task<List<AssetType>> SingleHardCoded(int EntryID)
        {
            var oSqlReader = await MyCode.Utils.V($"SELECT EntryID,AssetTypeName FROM dbo.AssetType WHERE EntryID={EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
            return DTO.AssetType(oSqlReader);
        }
        /// <summary>
        /// The text null, in any letter case, is exempt from the 50-character limit.
        /// SingleQuotesExceptNull formats the name for the comparison.
        /// </summary>
        async public static Task<List<AssetType>> SingleSoftCoded(string sName)
        {
            if (sName.ToLower() != "null")
            {
                if (sName.Length > 50) throw new Exception("Potential injection attack!");
            }
            var oSqlReader = await MyCode.Utils.V($@"SELECT EntryID,AssetTypeName FROM dbo.AssetType WHERE AssetTypeName = {(MyCode.Utils.SingleQuotesExceptNull(sName))}");
            return DTO.AssetType(oSqlReader);
        }
    }
}
