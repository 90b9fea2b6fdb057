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
        public static async Task<List<Config>> Edit(Config FC)
        {
            await BusinessLogic.ValidateBeforePost(FC, Utils.CrudAction.Edit);

            string sqlSET = "";
            string sqlWHERE = "";
            string s = "";
            string sAPP = "";
            var DBData = await CheckCRUD(FC);
            var loadedItems = DBData;
            sqlWHERE += String.Concat("\r\n\tEntryID= ", Utils.valNull(FC.EntryID.ToString(CultureInfo.InvariantCulture), true));

            s = Utils.valNull(FC.ConfigName); sAPP = Utils.valNull(loadedItems.ConfigName); if (s != sAPP) sqlSET += String.Concat(",ConfigName=", s);s = Utils.valNull(FC.ConfigValue); sAPP = Utils.valNull(loadedItems.ConfigValue); if (s != sAPP) sqlSET += String.Concat(",ConfigValue=", s);s = Utils.valNull(FC.ParentFK.ToString(), true);sAPP = Utils.valNull(loadedItems.ParentFK.ToString(), true);if (s != sAPP) sqlSET += String.Concat(",ParentFK=", s); s = Utils.valNull(FC.UpdatedBy.ToString(), true);sAPP = Utils.valNull(loadedItems.UpdatedBy.ToString(), true);if (s != sAPP) sqlSET += String.Concat(",UpdatedBy=", s); s = Utils.valNull(Utils.ToDateString(FC.UpdatedOn)); sAPP = Utils.valNull(Utils.ToDateString(loadedItems.UpdatedOn)); if (s != sAPP) sqlSET += String.Concat(",UpdatedOn=", s);s = Utils.valNull(FC.IsDeleted.ToString(CultureInfo.InvariantCulture), true);sAPP = Utils.valNull(loadedItems.IsDeleted.ToString(CultureInfo.InvariantCulture), true);if (s != sAPP) sqlSET += String.Concat(",IsDeleted=", s);

            if (sqlSET == "") return null;
            using (var MyRecordset = await Utils.K("spS_DBMgr_UpdateTable", sqlSET.Substring(2), sqlWHERE.Substring(3).Replace("WHERE", "")))
                return DTO.Config(MyRecordset);
        }
        public static async Task<int> Delete(Config FC)
        {
            await BusinessLogic.ValidateBeforePost(FC, Utils.CrudAction.Delete);

            string sqlWHERE = "";
            string id = "";
            var DBData = await CheckCRUD(FC);
            var loadedItems = DBData;
            id = FC.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(id)) id = "NULL";
            sqlWHERE += String.Concat("\r\n\tEntryID= ", id);
            return await Utils.M("spS_DBMgr_DeleteFromTable", sqlWHERE.Substring(3).Replace("WHERE", ""));
        }
        public static async Task<Config> CheckCRUD(Config FC)
        {
            var DBData = await Config(FC.EntryID);
                if (DBData == null || DBData.Count != 1) throw new Exception("Invalid request, this information might be deleted!");
                if (DBData[0].SysRowVersion != FC.SysRowVersion) throw new Exception("Transaction is not available due to modification made to this information, please reload and revert changes.");
                if (FC.UpdatedBy != null && DBData[0].CreatedBy != null && DBData[0].CreatedBy != FC.UpdatedBy) {
               
                var lstUserData = await DTO.Config("WHERE EntryID=" + FC.UpdatedBy + "");
                if (lstUserData != null && lstUserData.Count > 0) return DBData[0];

                
                var lstUserDataRequester = await DTO.UserData("" +
                    "Declare @WFControl_Authorized as int" +
                    "\nexecute spS_WorkFlowControlLevelIsUserAuthorized @FormEntryID_=1, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID='" +
                    Utils.GetSessionValue(Sessions.SessionID, "") + "', @FormRecordedByUserEntryID=" + DBData[0].CreatedBy + ", @level=" + 1 + ", @AuthorizationValue=" + 1);
                if (lstUserDataRequester!= null && lstUserDataRequester.Count>0 && lstUserDataRequester[0].IsActive && !lstUserDataRequester[0].IsDeleted) {
                    var DataTest = await Utils.GetDTAsync("" +
                    "Declare @FormRecordedByUserEntryID int " +
                    "\nExecute spS_Security_IsUserSupervisor @UserEntryID=" + FC.UpdatedBy + ",@Recursive=0,@FormRecordedByUserEntryID=" + DBData[0].CreatedBy + " " +
                    "\nSELECT @FormRecordedByUserEntryID",false);
                    if (DataTest == null || DataTest.Rows.Count == 0 || DataTest.Rows[0][0] == DBNull.Value || DataTest.Rows[0][0].ToString() == "NULL") {
                            throw new Exception("Users can only view their Contact Us records.");
                        }
                    DataTest = null;
                }

                lstUserDataRequester = null;
                lstUserData = null;
            }
                return DBData[0];
        }
        public static async Task<List<Config>> Config(int AutoIncrement)
        {
            using (var MyRecordset = await Utils.V("spS_DBMgr_ShowMeAllDetailsOfTableBy @EntryID=" + AutoIncrement.ToString(CultureInfo.InvariantCulture) + ""))
                return DTO.Config(MyRecordset);
        }
        public static async Task<List<Config>> Config_ConfigName(string ConfigName, string ContextParentFK)
        {
            if (ConfigName.ToLower() != "null" && ConfigName.Length > 250) throw new Exception("Config_ConfigName invalid input parameters.");
            int TryParseValue;
            if (ContextParentFK.ToLower() != "null" && !int.TryParse(ContextParentFK, out TryParseValue))throw new Exception("Config_ConfigName invalid PageSize parameter.");

            using (var MyRecordset = await Utils.V("spS_DBMgr_ShowMeDetailsOfSpecificRecordFromConfig " +
                                                    "@ConfigName=" + Utils.SingleQuotesExceptNull(ConfigName) +
                                                    ", @ParentFK=" + ContextParentFK + ""))
                return DTO.Config(MyRecordset);
        }
        #if REPEAT // built in CRUD.CpDriverFromDestination-CpDriverToDestination.cs
        public static async Task<List<Config>> Config(string WhereCondition,int PageNumber, int PageSize)
        {
            using (var MyRecordset = await Utils.V(Models.Config.ALL(WhereCondition,PageNumber,PageSize)))
                return DTO.Config(MyRecordset);
        }
        #endif
        static async Task<List<Config>> Config()
        {
            using (var MyRecordset = await Utils.V(Models.Config.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
                return DTO.Config(MyRecordset);
        }
    }
}
