using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Generic Methods
        
        public async static Task<List<DetainedSuspectAttachmentType>> Create(DetainedSuspectAttachmentType fData)
        {
            await BusinessLogic.ValidateBeforePost(fData,Utils.CrudAction.Create);

            string sqlC1 = "";
            string sqlC2 = "";
            string _val = "";
            string sql = "";
            string sqlUpd = "";

            _val = Utils.valNull(fData.DetainedSuspectAttachmentTypeName);
            sql += " AND DetainedSuspectAttachmentTypeName=" + _val;
            sqlC2 += "," + _val;
            sqlC1 += ",DetainedSuspectAttachmentTypeName";
            sqlUpd += ",DetainedSuspectAttachmentTypeName=" + _val;

            _val = Utils.valNull(fData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sqlC2 += "," + _val;
            sqlC1 += ",IsRequired";
            sqlUpd += ",IsRequired=" + _val;

            _val = Utils.valNull(fData.CreatedBy.ToString(), true);
            sqlC2 += "," + _val;
            sqlC1 += ",CreatedBy";
            sqlUpd += ",CreatedBy=" + _val;

            _val = Utils.valNull(Utils.ToDateString(fData.CreatedOn));
            sqlC2 += "," + _val;
            sqlC1 += ",CreatedOn";
            sqlUpd += ",CreatedOn=" + _val;

            _val = "null";
            sqlC2 += "," + _val;
            sqlC1 += ",UpdatedBy";
            sqlUpd += ",UpdatedBy=" + _val;

            _val = "null";
            sqlC2 += "," + _val;
            sqlC1 += ",UpdatedOn";
            sqlUpd += ",UpdatedOn=" + _val;

            _val = "0";
            sqlC2 += "," + _val;
            sqlC1 += ",IsDeleted";
            sqlUpd += ",IsDeleted=" + _val;

            return DTO.DetainedSuspectAttachmentType(await Utils.I(
                "DetainedSuspectAttachmentType",
                sqlC1.Substring(1),
                sqlC2.Substring(1),
                sqlUpd.Substring(1),
                sql.Substring(5).Replace(",", " AND ")
            ));
        }

        
        public async static Task<List<DetainedSuspectAttachmentType>> Edit(DetainedSuspectAttachmentType fData)
        {
            await BusinessLogic.ValidateBeforePost(fData,Utils.CrudAction.Edit);

            string sqlUpd = "";
            string sql = "";
            string _valNew = "";
            string _valOld = "";
            DetainedSuspectAttachmentType data = await GetForUpdate(fData);

            sql += " AND EntryID=" + (_valNew = Utils.valNull((fData.EntryID).ToString(CultureInfo.InvariantCulture), true));

            _valNew = Utils.valNull(fData.DetainedSuspectAttachmentTypeName);
            _valOld = Utils.valNull(data.DetainedSuspectAttachmentTypeName); 
            if (_valNew != _valOld) sqlUpd += ",DetainedSuspectAttachmentTypeName=" + _valNew;

            _valNew = Utils.valNull(fData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            _valOld = Utils.valNull(data.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (_valNew != _valOld) sqlUpd += ",IsRequired=" + _valNew + "";

            _valNew = Utils.valNull(fData.UpdatedBy.ToString(), true);
            _valOld = Utils.valNull(data.UpdatedBy.ToString(), true);
            if (_valNew != _valOld) sqlUpd += ",UpdatedBy=" + _valNew + "";

            _valNew = Utils.valNull(Utils.ToDateString(fData.UpdatedOn));
            _valOld = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            if (_valNew != _valOld) sqlUpd += ",UpdatedOn=" + _valNew;

            _valNew = Utils.valNull(fData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _valOld = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_valNew != _valOld) sqlUpd += ",IsDeleted=" + _valNew + "";

            if (sqlUpd == "")return null;

            return DTO.DetainedSuspectAttachmentType(await Utils.K(
                "DetainedSuspectAttachmentType",
                sqlUpd.Substring(1),
                sql.Substring(5).Replace(",", " AND ")
            ));
        }
        
        public async static Task<int> Delete(DetainedSuspectAttachmentType fData)
        {
            await BusinessLogic.ValidateBeforePost(fData,Utils.CrudAction.Delete);

            string sql = "";
            string _val = "";
            await GetForUpdate(fData);

            _val = fData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_val)) _val = "null";
            sql += " AND EntryID=" +  _val;
            return await Utils.M(
                "DetainedSuspectAttachmentType",
                sql.Substring(5).Replace(",", " AND ")
            );
        }
       
        
        public async static Task<DetainedSuspectAttachmentType> GetForUpdate(DetainedSuspectAttachmentType fData)
        {
            List<DetainedSuspectAttachmentType> datas = await DetainedSuspectAttachmentType(fData.EntryID);

            if (datas == null || datas.Count != 1) throw new Exception("Data not found");

            DetainedSuspectAttachmentType data = datas[0];
            if(data.SysRowVersion != fData.SysRowVersion) throw new Exception("Stale data error");

            if(fData.UpdatedBy.HasValue && data.CreatedBy.HasValue && data.CreatedBy.Value != fData.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("SELECT * FROM Config WHERE IsActive=1 AND IsDeleted =0 AND IsAuthConfig = 1 AND Config.BaseEntryID = " + fData.UpdatedBy.Value.ToString() + " AND DefaultForRoleID IN (SELECT RoleID FROM UserMapRole WHERE UserEntryID = 0)");
                if(configs == null || configs.Count == 0){
                    List<UserData> datas_ = await DTO.UserData("SELECT * FROM UserData WHERE EntryID =" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND SUSPECT_EntryID =" + data.CreatedBy.Value.ToString() + " AND MonthNo =" + 1.ToString() + " AND YearNo =" + 1.ToString());
                    if(datas_ != null && datas_.Count > 0 && datas_[0].IsActive &&  !datas_[0].IsDeleted){
                        DataTable dt = await Utils.GetDTAsync("SELECT dbo.CheckDataPermission(" + fData.UpdatedBy.Value.ToString() + "," + data.CreatedBy.Value.ToString() + ")", false, "", "");
                        if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0"){
                            throw new Exception("Selected data is out of your permission");
                        }
                    }
                }
            }   
            
            return data;
        }

        
        public async static Task<List<DetainedSuspectAttachmentType>> ALL_ForDDL()        
        {            
            return DTO.DetainedSuspectAttachmentType( await Utils.V(Models.DetainedSuspectAttachmentType.ALL("",1,25)));        
        }

        public async static Task<List<DetainedSuspectAttachmentType>> DetainedSuspectAttachmentType(int id)
        {
            return DTO.DetainedSuspectAttachmentType(await Utils.V("SELECT * FROM DetainedSuspectAttachmentType WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture)));
        }
       
        public async static Task<List<DetainedSuspectAttachmentType>> DetainedSuspectAttachmentType(String filter)
        {
            if(filter.ToLower() != "null" && filter.Length > 150) throw new Exception("Search data is only 150 char");

            return DTO.DetainedSuspectAttachmentType( await Utils.V("SELECT TOP 1000 * FROM DetainedSuspectAttachmentType WHERE DetainedSuspectAttachmentTypeName" + (filter.ToLower() == "null" ? " IS NULL" : "= " + Utils.SingleQuotesExceptNull(filter))));
        }
           
        #if REPEAT // built in CrudClasses.cs
        public async static Task<List<DetainedSuspectAttachmentType>> DetainedSuspectAttachmentType(String filter, int pageNum, int pageSize)
        {
            return DTO.DetainedSuspectAttachmentType(await Utils.V(Models.DetainedSuspectAttachmentType.ALL(filter, pageNum, pageSize)));
        }
        #endif
        #endregion Generic Methods
    }
}
