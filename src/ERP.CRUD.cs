using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Web.UI;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Security.Policy;
using System.Reflection.Emit;
using System.Data.SqlTypes;
using ErpWeb;
using System;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.SparepartModel-SparepartPrice.cs
        public CRUD() { }
        #endif

        public static async Task<List<UserDeviceToken>> Edit(UserDeviceToken UserDeviceToken)
        {
            List<UserDeviceToken> temp = null;

#pragma warning disable CS0168 // The variable 'ex' is declared but never used
            try
            {
                await BusinessLogic.ValidateBeforePost(UserDeviceToken, Utils.CrudAction.Edit);
                string queryString = "";
                string queryValues = "";

                string columnValue = "";
                string existingValue = "";

                UserDeviceToken prev1 = await GetVerifiedRecord(UserDeviceToken);

           
                columnValue = Utils.valNull(UserDeviceToken.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                queryValues += ",[EntryID]=N'" + columnValue;
                columnValue = Utils.valNull(UserDeviceToken.UserDeviceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                existingValue = Utils.valNull(prev1.UserDeviceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (columnValue != existingValue) queryString += ",[UserDeviceFK]=N'" + columnValue;
                columnValue = Utils.valNull(UserDeviceToken.MobileAppFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                existingValue = Utils.valNull(prev1.MobileAppFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (columnValue != existingValue) queryString += ",[MobileAppFK]=N'" + columnValue;
                columnValue = Utils.valNull(UserDeviceToken.TokenID);
                existingValue = Utils.valNull(prev1.TokenID);
                if (columnValue != existingValue) queryString += ",[TokenID]=N'" + columnValue.Replace("'", "''");
                columnValue = Utils.valNull(Utils.ToDateString(UserDeviceToken.TokenDate));
                existingValue = Utils.valNull(Utils.ToDateString(prev1.TokenDate));
                if (columnValue != existingValue) queryString += ",[TokenDate]=N'" + columnValue;
                columnValue = Utils.valNull(UserDeviceToken.UpdatedBy.ToString(), true);
                existingValue = Utils.valNull(prev1.UpdatedBy.ToString(), true);
                if (columnValue != existingValue) queryString += ",[UpdatedBy]=N'" + columnValue;
                columnValue = Utils.valNull(Utils.ToDateString(UserDeviceToken.UpdatedOn));
                existingValue = Utils.valNull(Utils.ToDateString(prev1.UpdatedOn));
                if (columnValue != existingValue) queryString += ",[UpdatedOn]=N'" + columnValue;
                columnValue = Utils.valNull(UserDeviceToken.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                existingValue = Utils.valNull(prev1.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (columnValue != existingValue) queryString += ",[IsDeleted]=N'" + columnValue;

                if (queryString != "")
                {
                    SqlDataReader dr2 = await Utils.K("UserDeviceToken", queryString.Substring(1), queryValues.Substring(1).Replace("\\", "\\\\").Replace("'", "''"));
                    temp = DTO.UserDeviceToken(dr2);
                }
            }
            catch (Exception ex)
            {
                throw;
            }

#pragma warning restore CS0168 // The variable 'ex' is declared but never used
            return temp;
        }

        public static async Task<int> Delete(UserDeviceToken UserDeviceToken)
        {
            int result = -1;
            try
            {
                await BusinessLogic.ValidateBeforePost(UserDeviceToken, Utils.CrudAction.Delete);
                string whereclause = "";
                string whereclauseid = "";

                UserDeviceToken prev1 = await GetVerifiedRecord(UserDeviceToken);

                whereclauseid = UserDeviceToken.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(whereclauseid)) whereclauseid = "";
                whereclause += ",[EntryID]=N'" + whereclauseid;

                result = await Utils.M("UserDeviceToken", whereclause.Substring(1).Replace("\\", "\\\\").Replace("'", "''"));

            }
            catch (Exception ex)
            {
                throw;
            }

            return result;
        }

        private static async Task<UserDeviceToken> GetVerifiedRecord(UserDeviceToken UserDeviceToken)
        {
            List<UserDeviceToken> records = await CRUD.UserDeviceToken(UserDeviceToken.EntryID);

            if (records == null || records.Count != 1)
                throw new Exception("Record not found.");

            UserDeviceToken existing = records[0];

            if (existing.SysRowVersion != UserDeviceToken.SysRowVersion)
                throw new Exception("Record has been modified by another user. Please reload and try again.");

            if (UserDeviceToken.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != UserDeviceToken.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("WHERE UserFK=" + UserDeviceToken.UpdatedBy.Value.ToString() + " AND ConfigName=N'EditAllRecords'");
                if (config != null && config.Count > 0) return existing;

                List<UserData> users = await DTO.UserData("@pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@pSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + ",@pWhereClause=N'EntryID=" + existing.CreatedBy.Value.ToString() + "',@pRowCount=" + 1.ToString() + ",@pPageNo=" + 1.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.fnIsReportingTo(" + UserDeviceToken.UpdatedBy.Value.ToString() + "," + existing.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to modify a record created by another user.");
                }
            }

            return existing;
        }



        #region UserDeviceToken

        public static async Task<List<UserDeviceToken>> UserDeviceToken(int EntryID)
        {
            List<UserDeviceToken> temp = null;

            try
            {
                SqlDataReader dr2 = await Utils.V("SELECT EntryID,UserDeviceFK,MobileAppFK,TokenID,TokenDate,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,CreatedBy,CreatedOn,SysRef FROM UserDeviceToken WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
                temp = DTO.UserDeviceToken(dr2);
            }
            catch (Exception ex)
            {
                throw;
            }

            return temp;
        }
        public static async Task<List<UserDeviceToken>> UserDeviceToken()
        {
            List<UserDeviceToken> temp = null;

            try
            {
                SqlDataReader dr2 = await Utils.V(Models.UserDeviceToken.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                temp = DTO.UserDeviceToken(dr2);
            }
            catch (Exception ex)
            {
                throw;
            }

            return temp;
        }

        public static async Task<List<UserDeviceToken>> GetFilteredRecordsByID(
         string whereClause, string sessionID)
        {
            List<UserDeviceToken> temp = null;
            int result;

            try
            {
                if (whereClause.ToLower() != "" && !int.TryParse(whereClause, out result))
                {
                    throw new Exception("Pass out of range invalid ID for parameter whereClause");
                }
                if (sessionID.ToLower() != "" && !int.TryParse(sessionID, out result))
                {
                    throw new Exception("Pass out of range invalid ID for parameter sessionID");
                }

                SqlDataReader dr2 = await Utils.V("SELECT EntryID,UserDeviceFK,MobileAppFK,TokenID,TokenDate,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,CreatedBy,CreatedOn,SysRef FROM UserDeviceToken WHERE EntryID=" + whereClause + " AND UpdatedBy=" + sessionID);
                temp = DTO.UserDeviceToken(dr2);
            }
            catch (Exception ex)
            {
                throw;
            }

            return temp;
        }


        public static async Task<List<UserDeviceToken>> GetMainRecords(
        string whereClause, int pRowCount, int pPageNo)
        {
            List<UserDeviceToken> temp = null;

            try
            {
                SqlDataReader dr2 = await Utils.V(Models.UserDeviceToken.ALL(whereClause, pPageNo, pRowCount));
                temp = DTO.UserDeviceToken(dr2);
            }
            catch (Exception ex)
            {
                throw;
            }

            return temp;
        }

        public static async Task<List<UserDeviceToken>> GetMainRecords(
             string whereClause, int pRowCount, int pPageNo, string pOrderBy)
        {
            if (!IsFilterCondition(pOrderBy)) throw new Exception("Invalid filter");
            List<UserDeviceToken> temp = null;

            try
            {
                SqlDataReader dr2 = await Utils.V(Models.UserDeviceToken.ALL(whereClause, pPageNo, pRowCount) + pOrderBy);
                temp = DTO.UserDeviceToken(dr2);
            }
            catch (Exception ex)
            {
                throw;
            }

            return temp;
        }

        public static async Task<List<UserDeviceToken>> GetMainRecords(
             string whereClause, string pOrderBy, int pTotalRecords, int pRowCount, int pPageNo)
        {
            if (!IsFilterCondition(pOrderBy)) throw new Exception("Invalid filter");
            List<UserDeviceToken> temp = null;

            try
            {
                SqlDataReader dr2 = await Utils.V(Models.UserDeviceToken.ALL(whereClause, pPageNo, pRowCount) + " ORDER BY " + pOrderBy + " OFFSET " + pTotalRecords.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS");
                temp = DTO.UserDeviceToken(dr2);
            }
            catch (Exception ex)
            {
                throw;
            }

            return temp;
        }


        #endregion UserDeviceToken
    }
}
