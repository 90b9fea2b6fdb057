namespace ErpWeb.Services.Models {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Mvc;
    using System.Web.UI;
    using ErpWeb.Services;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    public partial class CRUD {
        #if REPEAT // built in CRUD.WhtDeductionAttachmentType.cs
        public static async Task<List<WhtDeductionAttachmentType>>
        WhtDeductionAttachmentType(string Keyword, int startIndex, int maxRows) {
            string selectCommand = ErpWeb.Services.Models.WhtDeductionAttachmentType.ALL(Keyword, startIndex, maxRows);
            SqlDataReader myReader = await Utils.V(selectCommand);
            return DTO.WhtDeductionAttachmentType(myReader);
        }
        #endif
        public static async Task<List<WhtDeductionAttachmentType>>
        WhtDeductionAttachmentType(string Keyword, string extraCondition, int filterGreaterThanEntryID, int startIndex, int maxRows) {
            string selectCommand = ErpWeb.Services.Models.WhtDeductionAttachmentType.ALL(Keyword, startIndex, maxRows) + " " +
            extraCondition + " AND ST_WhtDeductionAttachmentType.EntryID > " + filterGreaterThanEntryID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader myReader = await Utils.V(selectCommand);
            return DTO.WhtDeductionAttachmentType(myReader);
        }
        public static async Task<List<WhtDeductionAttachmentType>>
        WhtDeductionAttachmentType(string Keyword, int startIndex, int maxRows, string sortOrder) {
            string selectCommand = ErpWeb.Services.Models.WhtDeductionAttachmentType.ALL(Keyword, startIndex, maxRows) + sortOrder;
            SqlDataReader myReader = await Utils.V(selectCommand);
            return DTO.WhtDeductionAttachmentType(myReader);
        }
        public static async Task<List<WhtRate>> InsertWhtRate(WhtRate WhtRate) {
            await BusinessLogic.ValidateBeforePost(WhtRate, Utils.CrudAction.Create);
            {
                string insertCommand = "";
                string insertCommand1 = "";
                string insertCommand2 = "";
                string insertCommand3 = "";
                string v_WhtTypeFK = Utils.valNull(WhtRate.WhtTypeFK.ToString(CultureInfo.InvariantCulture), true);
                insertCommand1 += " AND WhtTypeFK = " + v_WhtTypeFK;
                insertCommand2 += "," + v_WhtTypeFK;
                insertCommand += ", WhtTypeFK";
                insertCommand3 += ",   WhtTypeFK = " + v_WhtTypeFK;
                string v_AppliedRate = Utils.valNull(WhtRate.AppliedRate.ToString(CultureInfo.InvariantCulture), true);
                insertCommand2 += "," + v_AppliedRate;
                insertCommand += ", AppliedRate";
                insertCommand3 += ",   AppliedRate = " + v_AppliedRate;
                string v_StartDate = Utils.valNull(Utils.ToDateString(WhtRate.StartDate));
                insertCommand1 += " AND StartDate = " + v_StartDate;
                insertCommand2 += "," + v_StartDate;
                insertCommand += ", StartDate";
                insertCommand3 += ",   StartDate = " + v_StartDate;
                string v_EndDate = Utils.valNull(Utils.ToDateString(WhtRate.EndDate));
                insertCommand2 += "," + v_EndDate;
                insertCommand += ", EndDate";
                insertCommand3 += ",   EndDate = " + v_EndDate;
                string v_CreatedBy = Utils.valNull(WhtRate.CreatedBy.ToString(), true);
                insertCommand2 += "," + v_CreatedBy;
                insertCommand += ", CreatedBy";
                insertCommand3 += ",   CreatedBy = " + v_CreatedBy;
                string v_CreatedOn = Utils.valNull(Utils.ToDateString(WhtRate.CreatedOn));
                insertCommand2 += "," + v_CreatedOn;
                insertCommand += ", CreatedOn";
                insertCommand3 += ",   CreatedOn = " + v_CreatedOn;
                string v_UpdatedBy = "null";
                insertCommand2 += "," + v_UpdatedBy;
                insertCommand += ", UpdatedBy";
                insertCommand3 += ",   UpdatedBy = " + v_UpdatedBy;
                string v_UpdatedOn = "null";
                insertCommand2 += "," + v_UpdatedOn;
                insertCommand += ", UpdatedOn";
                insertCommand3 += ",   UpdatedOn = " + v_UpdatedOn;
                string v_IsDeleted = "0";
                insertCommand2 += "," + v_IsDeleted;
                insertCommand += ", IsDeleted";
                insertCommand3 += ",   IsDeleted = " + v_IsDeleted;
                string v_IsCorporate = Utils.valNull(WhtRate.IsCorporate.ToString(CultureInfo.InvariantCulture), true);
                insertCommand1 += " AND IsCorporate = " + v_IsCorporate;
                insertCommand2 += "," + v_IsCorporate;
                insertCommand += ", IsCorporate";
                insertCommand3 += ",   IsCorporate = " + v_IsCorporate;
                SqlDataReader myReader = await Utils.I(
                "ST_WhtRate",
                insertCommand.Substring(2), insertCommand2.Substring(1), insertCommand3.Substring(2), insertCommand1.Substring(5).Replace("''", "null"));
                return DTO.WhtRate(myReader);
            }
        }
        public static async Task<List<WhtRate>> UpdateWhtRate(WhtRate WhtRate) {
            await BusinessLogic.ValidateBeforePost(WhtRate, Utils.CrudAction.Edit);
            {
                string updatedFieldsCommand = "";
                string updatedFieldsCommand2 = "";
                WhtRate t = await PrepareWhtRate(WhtRate);
                string v_EntryID = Utils.valNull(WhtRate.EntryID.ToString(CultureInfo.InvariantCulture), true);
                updatedFieldsCommand2 += " AND EntryID = " +
                v_EntryID;
                string v_WhtTypeFK = Utils.valNull(WhtRate.WhtTypeFK.ToString(CultureInfo.InvariantCulture), true);
                var nOldValue_WhtTypeFK = Utils.valNull(t.WhtTypeFK.ToString(CultureInfo.InvariantCulture), true);
                if (v_WhtTypeFK != nOldValue_WhtTypeFK) updatedFieldsCommand += ",   WhtTypeFK = " +
                v_WhtTypeFK;
                string v_AppliedRate = Utils.valNull(WhtRate.AppliedRate.ToString(CultureInfo.InvariantCulture), true);
                var nOldValue_AppliedRate = Utils.valNull(t.AppliedRate.ToString(CultureInfo.InvariantCulture), true);
                if (v_AppliedRate != nOldValue_AppliedRate) updatedFieldsCommand += ",   AppliedRate = " +
                v_AppliedRate;
                string v_StartDate = Utils.valNull(Utils.ToDateString(WhtRate.StartDate));
                var nOldValue_StartDate = Utils.valNull(Utils.ToDateString(t.StartDate));
                if (v_StartDate != nOldValue_StartDate) updatedFieldsCommand += ",   StartDate = " +
                v_StartDate;
                string v_EndDate = Utils.valNull(Utils.ToDateString(WhtRate.EndDate));
                var nOldValue_EndDate = Utils.valNull(Utils.ToDateString(t.EndDate));
                if (v_EndDate != nOldValue_EndDate) updatedFieldsCommand += ",   EndDate = " +
                v_EndDate;
                string v_UpdatedBy = Utils.valNull(WhtRate.UpdatedBy.ToString(), true);
                var nOldValue_UpdatedBy = Utils.valNull(t.UpdatedBy.ToString(), true);
                if (v_UpdatedBy != nOldValue_UpdatedBy) updatedFieldsCommand += ",   UpdatedBy = " +
                v_UpdatedBy;
                string v_UpdatedOn = Utils.valNull(Utils.ToDateString(WhtRate.UpdatedOn));
                var nOldValue_UpdatedOn = Utils.valNull(Utils.ToDateString(t.UpdatedOn));
                if (v_UpdatedOn != nOldValue_UpdatedOn) updatedFieldsCommand += ",   UpdatedOn = " +
                v_UpdatedOn;
                string v_IsDeleted = Utils.valNull(WhtRate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                var nOldValue_IsDeleted = Utils.valNull(t.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (v_IsDeleted != nOldValue_IsDeleted) updatedFieldsCommand += ",   IsDeleted = " +
                v_IsDeleted;
                string v_IsCorporate = Utils.valNull(WhtRate.IsCorporate.ToString(CultureInfo.InvariantCulture), true);
                var nOldValue_IsCorporate = Utils.valNull(t.IsCorporate.ToString(CultureInfo.InvariantCulture), true);
                if (v_IsCorporate != nOldValue_IsCorporate) updatedFieldsCommand += ",   IsCorporate = " +
                v_IsCorporate;
                if (updatedFieldsCommand == "") return null;
                SqlDataReader myReader = await Utils.K(
                "ST_WhtRate",
                updatedFieldsCommand.Substring(2), updatedFieldsCommand2.Substring(5).Replace("''", "null"));
                return DTO.WhtRate(myReader);
            }
        }
        public static async Task<int> DeleteWhtRate(WhtRate WhtRate) {
            await BusinessLogic.ValidateBeforePost(WhtRate, Utils.CrudAction.Delete);
            {
                string updatedFieldsCommand = "";
                WhtRate t = await PrepareWhtRate(WhtRate);
                string v_EntryID = WhtRate.EntryID.ToString(CultureInfo.InvariantCulture);
                if (String.IsNullOrEmpty(v_EntryID)) {
                    v_EntryID = "null";
                }
                updatedFieldsCommand = updatedFieldsCommand + " AND EntryID = " + v_EntryID;
                return await Utils.M(
                "ST_WhtRate",
                updatedFieldsCommand.Substring(5).Replace("''", "null"));
            }
        }
        private static async Task<WhtRate> PrepareWhtRate(WhtRate
        WhtRate) {
            List<WhtRate> ourUpdatedRecord;
            WhtRate ourUpdatedRecord1;
            ourUpdatedRecord = await CRUD.WhtRate(WhtRate.EntryID);
            if ((ourUpdatedRecord == null ||
            ourUpdatedRecord.Count != 1)) throw new
            Exception("Stale Data! This Row is no longer available to be edited");
            ourUpdatedRecord1 = ourUpdatedRecord[0];
            if (!(ourUpdatedRecord1.SysRowVersion == WhtRate.SysRowVersion)) throw new
            Exception("Stale Data! This Row has been updated for another user");
            if ((WhtRate.UpdatedBy != null &&
            ourUpdatedRecord1.CreatedBy != null &&
            ourUpdatedRecord1.CreatedBy.Value != WhtRate.UpdatedBy.Value)) {
                List<Config> isAdmin = await DTO.Config("Select EntryID from GB_UserGroup_User where UserFK = " + WhtRate.UpdatedBy.Value.ToString() + " and UserGroupFK = 1");
                if (isAdmin != null && isAdmin.Count > 0) {
                    // Active db modified others record by admin
                    return ourUpdatedRecord1;
                }
                List<UserData> userdata = await DTO.UserData(@"SELECT EntryID, Name, UserTypeFK, IsActive, IsDeleted
                              FROM GB_User
                              WHERE SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "").ToString().Replace("'", "''") + "' AND EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "").ToString().Replace("'", "''") + @"' 
                              And ( GB_User.EntryID = " + ourUpdatedRecord1.CreatedBy.Value.ToString() + @"
                                 or GB_User.UserTypeFK in (Select UserTypeFK from GB_UserAction where UserActionFK = " + 1.ToString() + " and ModuleTypeFK = " + 1.ToString() + "))");
                if ((userdata != null &&
                userdata.Count > 0 &&
                userdata[0].IsActive &&
                !userdata[0].IsDeleted)) {
                    // Active db modified other people record
                    DataTable dt = await Utils.GetDTAsync("SELECT TOP 1 Name from GB_User where EntryID in(" + WhtRate.UpdatedBy.Value.ToString() + "," + ourUpdatedRecord1.CreatedBy.Value.ToString() + " ) and IsActive=1 and IsDeleted=0 and UserTypeFK in (1) order by EntryID ", false, "", "");
                    if ((dt == null ||
                    dt.Rows.Count == 0 ||
                    dt.Rows[0][0].ToString() == "1")) {
                        throw new
                        Exception("Unable to update. Please ask admin or creator to edit their row.");
                    }
                    dt = null;
                }
            }
            return ourUpdatedRecord1;
        }
    }
}
