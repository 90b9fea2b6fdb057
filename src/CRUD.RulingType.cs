using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<RulingType>> RulingType()
        {
            SqlDataReader _SqlReader = await Utils.V(Models.RulingType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.RulingType(_SqlReader);
        }
        public static async Task<List<RulingType>> RulingType(Int32 EntryID)
        {
            SqlDataReader _SqlReader = await Utils.V("Usp_RulingType_New_Select_ByEntryID_New " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.RulingType(_SqlReader);
        }
        public static async Task<List<RulingType>> SearchResults(int nFilterType, string sFilterValue)
        {
            if (sFilterValue.ToLower() != "null" && sFilterValue.Length > 250) throw new Exception("Error! search filter value exceeds its length");
            SqlDataReader _SqlReader = await Utils.V("Usp_RulingType_New_Select_ByAll " + Utils.SingleQuotesExceptNull(sFilterValue));
            return DTO.RulingType(_SqlReader);
        }
        public static async Task<List<RulingType>> SearchResults(string sFilterValue, int nStart, int nEnd)
        {
            SqlDataReader _SqlReader = await Utils.V(Models.RulingType.ALL(sFilterValue, nStart, nEnd));
            return DTO.RulingType(_SqlReader);
        }
        public static async Task<List<RulingType>> SearchResults(string sFilterValue, string sFilterColumn, int nFilterType, int nStart, int nEnd)
        {
            SqlDataReader _SqlReader = await Utils.V(Models.RulingType.ALL(sFilterValue, nStart, nEnd) + ",'" + (sFilterColumn ?? "").Replace("'", "''") + "'," + nFilterType.ToString(CultureInfo.InvariantCulture));
            return DTO.RulingType(_SqlReader);
        }
        public static async Task<List<RulingType>> CreateResultObj(RulingType Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Create);
            string sIds, sValues, sValue, sValuesForSQL, sColumns;
            sIds = sValues = sValue = sValuesForSQL = sColumns = "";

            sValue = Utils.valNull(Data.RulingTypeName);
            sValuesForSQL += "," + sValue;
            sValues += "," + sValue;
            sColumns += ", RulingTypeName";
            sIds += ",RulingTypeName=" + sValue;

            sValue = Utils.valNull(Data.CreatedBy.ToString(), true);
            sValues += "," + sValue;
            sColumns += ", CreatedBy";
            sIds += ",CreatedBy=" + sValue;

            sValue = Utils.valNull(Utils.ToDateString(Data.CreatedOn));
            sValues += "," + sValue;
            sColumns += ", CreatedOn";
            sIds += ",CreatedOn=" + sValue;

            sValue = "null";
            sValues += "," + sValue;
            sColumns += ", UpdatedBy";
            sIds += ",UpdatedBy=" + sValue;

            sValue = "null";
            sValues += "," + sValue;
            sColumns += ", UpdatedOn";
            sIds += ",UpdatedOn=" + sValue;

            sValue = "0";
            sValues += "," + sValue;
            sColumns += ", IsDeleted";
            sIds += ",IsDeleted=" + sValue;

            SqlDataReader _SqlReader = await Utils.I("Usp_RulingType_Insert", sColumns.Substring(2), sValues.Substring(1), sIds.Substring(1), sValuesForSQL.Substring(5).Replace("''", "null"));
            return DTO.RulingType(_SqlReader);
        }
        private static async Task<RulingType> GetExisting(RulingType Data)
        {
            List<RulingType> _RulingType = await CRUD.RulingType(Data.EntryID);
            if (_RulingType == null || _RulingType.Count != 1) throw new Exception("Error! Object not found.");
            RulingType _Existing = _RulingType[0];
            if (_Existing.SysRowVersion != Data.SysRowVersion) throw new Exception("Error! This record has been changed by another user.");
            if (Data.UpdatedBy.HasValue && _Existing.CreatedBy.HasValue && _Existing.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                List<Config> _Config = await DTO.Config("SELECT * FROM Config WHERE UserEntryID=" + Data.UpdatedBy.Value.ToString() + " AND ConfigKey='EditOthersRecords'");
                if (_Config != null && _Config.Count > 0) return _Existing;
                List<UserData> _UserData = await DTO.UserData("Usp_UserData_Select " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "null") ?? "").Replace("'", "''") + "'," + _Existing.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive && !_UserData[0].IsDeleted)
                {
                    DataTable _Permission = await Utils.GetDTAsync("SELECT dbo.Fn_CanEditRecordsOf(" + Data.UpdatedBy.Value.ToString() + "," + _Existing.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (_Permission == null || _Permission.Rows.Count == 0 || _Permission.Rows[0][0].ToString() == "0") throw new Exception("Error! You are not allowed to edit this record.");
                }
            }
            return _Existing;
        }
        public static async Task<List<RulingType>> Edit(RulingType Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Edit);
            var _Data = await CRUD.GetExisting(Data);
            var _DataOld = _Data;
            _Data = null;

            string sIds, sValue, sValueOld;
            var sValuesForSQL = "";
            sValue = sValueOld = sIds = "";

            sValue = Utils.valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sValuesForSQL += ",EntryID=" + sValue;

            sValue = Utils.valNull(Data.RulingTypeName);
            sValueOld = Utils.valNull(_DataOld.RulingTypeName);
            if (sValue != sValueOld) sIds += ",RulingTypeName=" + sValue;

            // Updated By
            sValue = Utils.valNull(Data.UpdatedBy.ToString(), true);
            sValueOld = Utils.valNull(_DataOld.UpdatedBy.ToString(), true);
            if (sValue != sValueOld) sIds += ",UpdatedBy=" + sValue;

            // Updated On
            sValue = Utils.valNull(Utils.ToDateString(Data.UpdatedOn));
            sValueOld = Utils.valNull(Utils.ToDateString(_DataOld.UpdatedOn));
            if (sValue != sValueOld) sIds += ",UpdatedOn=" + sValue;

            // Is Deleted
            sValue = Utils.valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(_DataOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != sValueOld) sIds += ",IsDeleted=" + sValue;

            if (sIds == "") return null;
            SqlDataReader _Edit = await Utils.K("Usp_RulingType_Insert", sIds.Substring(1), sValuesForSQL.Substring(1).Replace("''", "null"));
            return DTO.RulingType(_Edit);
        }
        #if REPEAT // built in CRUD.RevenueAccount-RulingType.cs
        public static async Task<int> Delete(RulingType Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Delete);
            string sValue;
            var sValuesForSQL = "";
            sValue = "";
            var _Data = await CRUD.GetExisting(Data);
            var _DataOld = _Data;
            _Data = null;
            sValue = Data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sValue)) sValue = "null";
            sValuesForSQL += ",EntryID=" + sValue;

            int _Delete = await Utils.M("Usp_RulingType_Insert", sValuesForSQL.Substring(1).Replace("''", "null"));
            return _Delete;
        }
        #endif
    }
}
