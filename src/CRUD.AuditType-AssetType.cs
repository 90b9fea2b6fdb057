/*
 * Reads and writes AuditType rows and reads AssetType pages by building SQL text for Utils
 * helpers, with DTO converting each result into a list. AuditTypeDelete and AuditTypeUpdate first
 * run BusinessLogic.ValidateBeforePost and then GetOriginal. GetOriginal reloads the row and
 * throws on a missing row, a SysRowVersion mismatch or failed cross-user checks. The update sends
 * only changed columns and returns null when there are none, while the create fills the audit
 * columns itself. LogParameters carries the key clause (EntryID, or the name for create), with "|"
 * between clauses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {

        /// <summary>
        /// Returns the default page from the ALL query with no search text.
        /// </summary>
        public static async Task<List<AuditType>> AuditType()      //Master
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.AuditType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AuditType(sdr);
        }
        /// <summary>
        /// Isnull([IsDeleted],0)&lt;&gt;1 treats a NULL flag as not deleted, so only rows flagged 1
        /// are hidden. TOP 1 caps the result at one row, and WITH(NOLOCK) reads without taking
        /// shared locks.
        /// </summary>
        public static async Task<List<AuditType>> AuditType(int EntryID)       //GetByID
        {
            SqlDataReader sdr = await Utils.V(@"SELECT TOP 1 * FROM dbo.[AuditType] WITH(NOLOCK)  WHERE Isnull([IsDeleted],0)<>1 And [EntryID]=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AuditType(sdr);
        }
        /// <summary>
        /// The text "null" in any letter case looks up rows whose EntryID IS NULL. Any other value
        /// longer than 150 characters throws, and the rest is passed through
        /// Utils.SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<AuditType>> AuditType(string EntryID)      //GetByID
        {
            if (EntryID.ToLower() != "null" && EntryID.Length > 150) { throw new Exception(""); }
            SqlDataReader sdr = await Utils.V(@"SELECT TOP 1 * FROM dbo.[AuditType] WITH(NOLOCK)  WHERE Isnull([IsDeleted],0)<>1 And [EntryID]" + (EntryID.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(EntryID)));
            return DTO.AuditType(sdr);
        }
        /// <summary>
        /// WhereClause must pass IsFilterCondition, and is then appended directly after the SQL
        /// produced by AssetType.ALL.
        /// </summary>
        public static async Task<List<AssetType>> AssetType(string SearchString, int PageNo, int PageSize, string WhereClause)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.AssetType.ALL(SearchString, PageNo, PageSize) + WhereClause);
            return DTO.AssetType(sdr);
        }
        public static async Task<List<AssetType>> AssetType(string SearchString, string AuditTypeID, int PreAudit, int PageNo, int PageSize)
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.AssetType.ALL(SearchString, PageNo, PageSize) + "" + AuditTypeID + "" + PreAudit.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AssetType(sdr);
        }
        /// <summary>
        /// Reloads the AuditType by EntryID and returns it. Throws when the row is not found
        /// exactly once, or when its SysRowVersion differs from the caller's copy.
        /// </summary>
        private static async Task<AuditType> GetOriginal(AuditType AuditType)
        {
            List<AuditType> AuditTypeList = await CRUD.AuditType(AuditType.EntryID);
            if (AuditTypeList == null || AuditTypeList.Count != 1) { throw new Exception(""); }
            AuditType Orignal = AuditTypeList[0];
            if (Orignal.SysRowVersion != AuditType.SysRowVersion) { throw new Exception(""); }
            // The extra checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; a non-empty Config result returns the record at once.
            if (AuditType.UpdatedBy.HasValue && Orignal.CreatedBy.HasValue && Orignal.CreatedBy.Value != AuditType.UpdatedBy.Value)
            {
                List<Config> ConfigList = await DTO.Config("" + AuditType.UpdatedBy.Value.ToString() + "");
                if (ConfigList != null && ConfigList.Count > 0) { return Orignal; }
                List<UserData> UserDataList = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "" + Orignal.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // Only an active, undeleted first user entry triggers the table lookup, which
                // throws when it returns no row or a first cell of "0".
                if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("" + AuditType.UpdatedBy.Value.ToString() + ", " + Orignal.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") { throw new Exception(""); }
                }
            }
            return Orignal;
        }
        /// <summary>
        /// GetOriginal is awaited for its checks before Utils.M runs, so a stale or missing row
        /// throws instead of being deleted.
        /// </summary>
        public static async Task<int> AuditTypeDelete(AuditType AuditType)       //Delete
        {
            await BusinessLogic.ValidateBeforePost(AuditType, Utils.CrudAction.Delete);
            string LogParameters = "";
            string LogParameterValues = "";
            AuditType OrignalBeforeDelete = await CRUD.GetOriginal(AuditType);
            LogParameterValues = AuditType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // For EntryID 7, LogParameters becomes ", [EntryID]=7", and Substring(2) leaves
            // "[EntryID]=7".
            if (string.IsNullOrEmpty(LogParameterValues)) { LogParameterValues = "NULL"; }; LogParameters = LogParameters + ", [EntryID]=" + LogParameterValues;
            // Any ", " between clauses would become "|"; with only EntryID present, the text
            // passes unchanged.
            return await Utils.M(@"dbo.[AuditType]", LogParameters.Substring(2).Replace(@", ", @"|"));
        }
        /// <summary>
        /// Starts LogParameters with the EntryID key, then appends to MyEditFieldList each column
        /// whose valNull-formatted new value differs from the stored one.
        /// </summary>
        public static async Task<List<AuditType>> AuditTypeUpdate(AuditType AuditType)      //Update
        {
            await BusinessLogic.ValidateBeforePost(AuditType, Utils.CrudAction.Edit);
            string LogParameters = "";
            string MyEditFieldList = "", MyOldValuesRaw = "", MyNewValuesRaw = "";
            AuditType OrignalBeforeUpdate = await CRUD.GetOriginal(AuditType);
            MyNewValuesRaw = Utils.valNull(AuditType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            LogParameters = LogParameters + ", [EntryID]=" + MyNewValuesRaw;
            // For example, if only AuditTypeName changed, the list after Substring(2) is
            // "[AuditTypeName]=" followed by the formatted name.
            MyNewValuesRaw = Utils.valNull(AuditType.AuditTypeName); if (MyNewValuesRaw != Utils.valNull(OrignalBeforeUpdate.AuditTypeName)) MyEditFieldList = MyEditFieldList + ", [AuditTypeName]=" + MyNewValuesRaw;
            MyNewValuesRaw = Utils.valNull(AuditType.UpdatedBy.ToString(), true); if (MyNewValuesRaw != Utils.valNull(OrignalBeforeUpdate.UpdatedBy.ToString(), true)) MyEditFieldList = MyEditFieldList + ", [UpdatedBy]=" + MyNewValuesRaw;
            MyNewValuesRaw = Utils.valNull(Utils.ToDateString(AuditType.UpdatedOn)); if (MyNewValuesRaw != Utils.valNull(Utils.ToDateString(OrignalBeforeUpdate.UpdatedOn))) MyEditFieldList = MyEditFieldList + ", [UpdatedOn]=" + MyNewValuesRaw;
            // IsDeleted is compared and written like any other column, so changing the flag goes
            // through this update path.
            MyNewValuesRaw = Utils.valNull(AuditType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            MyOldValuesRaw = Utils.valNull(OrignalBeforeUpdate.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (MyNewValuesRaw != MyOldValuesRaw) MyEditFieldList = MyEditFieldList + ", [IsDeleted]=" + MyNewValuesRaw;
            // A null return marks an unchanged record. Otherwise the changed fields and the
            // "|"-joined key go to Utils.K.
            if (MyEditFieldList == "") { return null; }; List<AuditType> AuditTypeReturn = null; SqlDataReader sdrUpdate = await Utils.K(@"dbo.[AuditType]", MyEditFieldList.Substring(2), LogParameters.Substring(2).Replace(@", ", @"|"));
            AuditTypeReturn = DTO.AuditType(sdrUpdate);
            return AuditTypeReturn;
        }
        /// <summary>
        /// Builds the field list, value list and column=value pairs in step, one statement per
        /// column. Each piece is led by ", ", which Substring(2) later removes.
        /// </summary>
        public static async Task<List<AuditType>> AuditTypeCreate(AuditType AuditType)     //Create
        {
            await BusinessLogic.ValidateBeforePost(AuditType, Utils.CrudAction.Create);
            //Insert into the database table.
            string LogParameters = "";
            string MyFieldList = "";
            string MyValueList = "";
            string MyValueListRaw = "";
            string parameternew = "";
            // Only AuditTypeName goes into LogParameters, so it is the sole clause passed as the
            // last argument.
            MyValueListRaw = Utils.valNull(AuditType.AuditTypeName); LogParameters = LogParameters + ", [AuditTypeName]=" + MyValueListRaw; MyValueList = MyValueList + ", " + MyValueListRaw; MyFieldList = MyFieldList + ", [AuditTypeName]"; parameternew = parameternew + ", [AuditTypeName]=" + MyValueListRaw;
            MyValueListRaw = Utils.valNull(AuditType.CreatedBy.ToString(), true); MyValueList = MyValueList + ", " + MyValueListRaw; MyFieldList = MyFieldList + ", [CreatedBy]"; parameternew = parameternew + ", [CreatedBy]=" + MyValueListRaw;
            MyValueListRaw = Utils.valNull(Utils.ToDateString(AuditType.CreatedOn)); MyValueList = MyValueList + ", " + MyValueListRaw; MyFieldList = MyFieldList + ", [CreatedOn]"; parameternew = parameternew + ", [CreatedOn]=" + MyValueListRaw;
            // UpdatedBy and UpdatedOn are always written as NULL, and IsDeleted as 0, on a new
            // row, regardless of the incoming object.
            MyValueListRaw = "NULL"; MyValueList = MyValueList + ", " + MyValueListRaw; MyFieldList = MyFieldList + ", [UpdatedBy]"; parameternew = parameternew + ", [UpdatedBy]=" + MyValueListRaw;
            MyValueListRaw = "NULL"; MyValueList = MyValueList + ", " + MyValueListRaw; MyFieldList = MyFieldList + ", [UpdatedOn]"; parameternew = parameternew + ", [UpdatedOn]=" + MyValueListRaw;
            MyValueListRaw = "0"; MyValueList = MyValueList + ", " + MyValueListRaw; MyFieldList = MyFieldList + ", [IsDeleted]"; parameternew = parameternew + ", [IsDeleted]=" + MyValueListRaw;
            SqlDataReader sdrCreate = await Utils.I(@"dbo.[AuditType]", MyFieldList.Substring(2), MyValueList.Substring(2), parameternew.Substring(2), LogParameters.Substring(2).Replace(@", ", @"|"));
            return DTO.AuditType(sdrCreate);
        }
    }
}
