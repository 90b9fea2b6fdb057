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
        #if REPEAT // built in CRUD.WsAccessAuthorizationToken-AdvertCategory.cs
        public static async Task<List<AdvertCategory>> AdvertCategory(string pFilter, int pPageNumber, int pPageSize)
        {
            SqlDataReader dr = await Utils.V(Models.AdvertCategory.ALL(pFilter, pPageNumber, pPageSize));
            List<AdvertCategory> dt = DTO.AdvertCategory(dr);
            return dt;
        }
        #endif
        public static async Task<List<AdvertCategory>> AdvertCategory(string pFilter, string pSort, int pOffset, int pPageNumber, int pPageSize)
        {
            if (!IsFilterCondition(pSort)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.AdvertCategory.ALL(pFilter, pPageNumber, pPageSize) + " order by " + pSort + " OFFSET " + pOffset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pPageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");
            List<AdvertCategory> dt = DTO.AdvertCategory(dr);
            return dt;
        }
        public static async Task<List<AdvertCategory>> AdvertCategory(string pFilter, int pPageNumber, int pPageSize, string pFilter2)
        {
            if (!IsFilterCondition(pFilter2)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.AdvertCategory.ALL(pFilter, pPageNumber, pPageSize) + pFilter2);
            List<AdvertCategory> dt = DTO.AdvertCategory(dr);
            return dt;
        }

        /// <summary>
        /// Get listing of Advertv.Medium 
        /// </summary>
        public static async Task<List<AdvertMedium>> AdvertMedium()
        {
            SqlDataReader dr = await Utils.V(Models.AdvertMedium.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<AdvertMedium> dt = DTO.AdvertMedium(dr);
            return dt;
        }

        /// <summary>
        /// Validate before post the changes
        /// </summary>
        /// <param name="entity"></param>
        public static async Task<List<AdvertMedium>> CreateTask(AdvertMedium entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);

            string fieldsStr = "";
            string valStr = "";
            string auditTrailVal = "";
            string auditTrailField = "";

            string tValue = "";

            /// Make Insert




            tValue = Utils.valNull(entity.AdvertMediumName);
            fieldsStr += ", AdvertMediumName";
            auditTrailField = auditTrailField + " AND AdvertMediumName = " + tValue;
            valStr = valStr + ", " + tValue;
            auditTrailVal = auditTrailVal + ", AdvertMediumName = " + tValue;




            tValue = Utils.valNull(entity.CreatedBy.ToString(), true);
            fieldsStr += ", CreatedBy";
            valStr = valStr + ", " + tValue;
            auditTrailVal = auditTrailVal + ", CreatedBy = " + tValue;




            tValue = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            fieldsStr += ", CreatedOn";
            valStr = valStr + ", " + tValue;
            auditTrailVal = auditTrailVal + ", CreatedOn = " + tValue;




            tValue = "0";
            fieldsStr += ", UpdatedBy";
            valStr = valStr + ", " + tValue;
            auditTrailVal = auditTrailVal + ", UpdatedBy = " + tValue;




            tValue = "0";
            fieldsStr += ", UpdatedOn";
            valStr = valStr + ", " + tValue;
            auditTrailVal = auditTrailVal + ", UpdatedOn = " + tValue;




            tValue = "0";
            fieldsStr += ", IsDeleted";
            valStr = valStr + ", " + tValue;
            auditTrailVal = auditTrailVal + ", IsDeleted = " + tValue;


            SqlDataReader retVal = await Utils.I("Web.AdvertMedium",
                fieldsStr.Substring(2), valStr.Substring(2), auditTrailVal.Substring(2), auditTrailField.Substring(5).Replace("AND", ","));

            return DTO.AdvertMedium(retVal);
        }

        /// <summary>
        /// Validate before post the changes
        /// </summary>
        /// <param name="entity"></param>
        public static async Task<List<AdvertMedium>> EditTask(AdvertMedium entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            string fieldsStr = "";
            string oldValStr = "";
            string val = "";
            string oldval = "";

            AdvertMedium find = await CheckSysRowVersion(entity);
            var old = find;
            find = null;
            val = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            oldValStr = oldValStr + " AND ENTRYID = " + val;
            val = Utils.valNull(entity.AdvertMediumName);
            oldval = Utils.valNull(old.AdvertMediumName);
            if (val != oldval) fieldsStr = fieldsStr + ", AdvertMediumName = " + val;
            val = Utils.valNull(entity.UpdatedBy.ToString(), true);
            oldval = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (val != oldval) fieldsStr = fieldsStr + ", UpdatedBy = " + val;
            val = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            oldval = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (val != oldval) fieldsStr = fieldsStr + ", UpdatedOn = " + val;
            val = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldval = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldval) fieldsStr = fieldsStr + ", IsDeleted = " + val;

            if (fieldsStr == "")
                return null;

            SqlDataReader dr = await Utils.K("Web.AdvertMedium", fieldsStr.Substring(2) , oldValStr.Substring(5).Replace("AND", ","));

            return DTO.AdvertMedium(dr);


        }

        /// <summary>
        /// Validate before post the changes
        /// </summary>
        /// <param name="entity"></param>
        public static async Task<int> DeleteTask(AdvertMedium entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);
            string valStr = "";

            AdvertMedium find = await CheckSysRowVersion(entity);
            var old = find;
            find = null;

            var val = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "0";
            valStr = valStr + " AND ENTRYID = " + val;

            int retVal = await Utils.M("Web.AdvertMedium", valStr.Substring(5).Replace("AND", ","));

            return retVal;
        }

        /// <summary>
        /// Check Advertv.Medium For System Columns
        /// </summary>
        public static async Task<AdvertMedium> CheckSysRowVersion(AdvertMedium pAdvertMedium)
        {
            List<AdvertMedium> dt = await AdvertMedium(pAdvertMedium.EntryID);
            if (dt == null || dt.Count != 1)
                throw new Exception("No one or multiple record found");

            var pAdvertMediumSys = dt[0];

            if (pAdvertMediumSys.SysRowVersion != pAdvertMedium.SysRowVersion)
                throw new Exception("Advertv.Medium Value Has Been Modified By Another User, Please Reload The Page And Try Again");

            if (pAdvertMedium.UpdatedBy.HasValue && pAdvertMediumSys.CreatedBy.HasValue && (pAdvertMediumSys.CreatedBy.Value != pAdvertMedium.UpdatedBy.Value))
            {
                if ((await DTO.Config(" and UpdatedBy = " + pAdvertMedium.UpdatedBy.Value.ToString() + " and ConfigCode = 'ADVANCED_LEVEL_SETTINGS'"))?.Count > 0)
                    return pAdvertMediumSys;

                List<UserData> UserDataistValue = await DTO.UserData("T_USER_DATA_getResult " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + pAdvertMediumSys.CreatedBy.Value.ToString() + ",0," + 1 + "," + 1);
                if (UserDataistValue == null || UserDataistValue.Count <= 0 || !UserDataistValue[0].IsActive || UserDataistValue[0].IsDeleted)
                    return pAdvertMediumSys;

                DataTable _objDataTableResult = await Utils.GetDTAsync("begin tran DeleteData_LocationData_transaction; declare @UpdatedBy int, @TRID int select @UpdatedBy = v.UpdatedBy, @TRID = v.TRID from (values (" + pAdvertMedium.UpdatedBy.Value.ToString() + ", " + pAdvertMediumSys.CreatedBy.Value.ToString() + ")) v(UpdatedBy, TRID) select case when(((select IsDeleted from T_USER_DATA where EntryID = @TRID) = 0) and((select IsDeleted from T_USER_LOG where EntryID = @UpdatedBy) = 0)) then 'true' else 'false' end commit tran DeleteData_LocationData_transaction;", false, "", "");
                if (_objDataTableResult == null || _objDataTableResult.Rows.Count == 0 || _objDataTableResult.Rows[0][0].ToString() == "false")
                {
                    throw new Exception("You are not authorized to save these records");
                }
                _objDataTableResult = null;
            }


            return pAdvertMediumSys;
        }

        public static async Task<List<AdvertMedium>> AdvertMedium(int EntryID)
        {
            return DTO.AdvertMedium(await Utils.V("SELECT * FROM [dbo].[tbAdvertMedium] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
