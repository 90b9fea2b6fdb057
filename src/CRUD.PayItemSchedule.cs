/*
 * Deletes, validates and queries PayItemSchedule rows. Queries build SQL, run it through Utils.V
 * and map the reader with DTO.PayItemSchedule, and several of them take text pieces from A.OTWB.B.
 * DeletePayItemSchedule runs BusinessLogic.ValidateBeforePost, then CheckPayItemSchedule, which
 * reloads the row by EntryID and enforces the row version and the editor's rights, and finally
 * calls Utils.M.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the int from Utils.M. The procedure name and the fixed text pieces passed to it
        /// come from A.OTWB.B, and the built text loses its first five characters through
        /// Substring(5).
        /// </summary>
        public async static Task<int> DeletePayItemSchedule(PayItemSchedule p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);

            int returnValue;
            string jsonString = "", colData = "";
            // The call is made for its checks: a missing row, a changed version or missing rights
            // throws before anything is sent.
            PayItemSchedule objBefore = await CheckPayItemSchedule(p);
            colData = p.EntryID.ToString(CultureInfo.InvariantCulture);
            // A.OTWB.B(1525) is the same value used as the session fallback and the accepted
            // non-numeric text in WhereAndAlsoPayItemSchedule.
            if (String.IsNullOrEmpty(colData)) colData = global::A.OTWB.B(1525);
            jsonString += global::A.OTWB.B(1492638) + colData;
            returnValue = await Utils.M(global::A.OTWB.B(2788395), jsonString.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return returnValue;
        }
        /// <summary>
        /// Needs exactly one stored row with a matching SysRowVersion. If UpdatedBy and CreatedBy
        /// are both set and differ, an active, undeleted Config row for the editor passes.
        /// Otherwise, if the session user row is found active and undeleted, dbo.ufn_Allow_r must
        /// not return "0". If that user row is not found, the stored row is returned without
        /// further checks.
        /// </summary>
        private async static Task<PayItemSchedule> CheckPayItemSchedule(PayItemSchedule p)
        {
            List<PayItemSchedule> lstItems = await PayItemSchedule(p.EntryID);
            if (lstItems == null || lstItems.Count != 1)
                throw new Exception(message: global::A.OTWB.B(1492669));
            var dbItem = lstItems[0];
            if (!(dbItem.SysRowVersion == p.SysRowVersion))
                throw new Exception(message: "Data conflicts. Someone has changed.");

            if (
                p.UpdatedBy != null &&
                dbItem.CreatedBy != null &&
                p.UpdatedBy.Value != dbItem.CreatedBy.Value)
            {
                List<Config> lstMyCompConfigs = (await DTO.Config(" and ID = " + p.UpdatedBy.Value.ToString() + " and IsActive = 1 and IsDeleted = 0"));
                if (lstMyCompConfigs != null && lstMyCompConfigs.Count > 0)
                    return dbItem;

                // The session user is matched on UserEntryID and SessionID, both falling back to
                // A.OTWB.B(1525) when missing, and the session id is quoted through
                // Utils.SingleQuotesExceptNull.
                List<UserData> lstUsers = await DTO.UserData(" and UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))) + " and ID = " + dbItem.CreatedBy.Value.ToString() + " and LocationID = " + 1.ToString());

                if (lstUsers != null && lstUsers.Count > 0 && lstUsers[0].IsActive && !lstUsers[0].IsDeleted)
                {
                    // The scalar function gets the editor id, then the creator id. A null or empty
                    // table, or a first cell of "0", denies the edit.
                    DataTable dt = await Utils.GetDTAsync(" select dbo.[ufn_Allow_r](" + p.UpdatedBy.Value.ToString() + ", " + dbItem.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 ||
                        dt.Rows[0][0].ToString() == "0")
                        throw new Exception(message: "Permission denied. Request your administrator to allow you to edit");
                    dt = null;
                }
            }

            return dbItem;
        }
        /// <summary>
        /// First page of default size from the unfiltered ALL query.
        /// </summary>
        public async static Task<List<PayItemSchedule>> AllPayItemSchedule()
        {
            return DTO.PayItemSchedule(await Utils.V(ErpWeb.Services.Models.PayItemSchedule.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public async static Task<List<PayItemSchedule>> PayItemSchedule(int EntryID)
        {
            return DTO.PayItemSchedule(await Utils.V(global::A.OTWB.B(2788438) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Each of the four column arguments must parse as an int and each of the two values as a
        /// DateTime, unless its lower-cased text equals A.OTWB.B(1525). The checked text is then
        /// spliced, unchanged, between further A.OTWB.B pieces.
        /// </summary>
        public async static Task<List<PayItemSchedule>> WhereAndAlsoPayItemSchedule(string ColumnName, string ColumnName1, string ColumnName2, string ColumnName3, string ColumnValue2, string ColumnValue3)
        {
            if (ColumnName.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ColumnName, out _))
                throw new Exception(message: "Column name wrong format.");
            if (ColumnName1.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ColumnName1, out _))
                throw new Exception(message: "Column1 name wrong format.");
            if (ColumnName2.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ColumnName2, out _))
                throw new Exception(message: "Column2 name wrong format.");
            if (ColumnName3.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ColumnName3, out _))
                throw new Exception(message: "Column3 name wrong format.");
            if (ColumnValue2.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(ColumnValue2, out _))
                throw new Exception(message: "ColumnValue2 must be of type DateTime.");
            if (ColumnValue3.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(ColumnValue3, out _))
                throw new Exception(message: "ColumnValue3 must be of type DateTime.");
            return DTO.PayItemSchedule(await Utils.V(global::A.OTWB.B(2788642) + ColumnName + global::A.OTWB.B(1521580) + ColumnName1 + global::A.OTWB.B(1635938) + ColumnName2 + global::A.OTWB.B(1636479) + ColumnName3 + global::A.OTWB.B(1494544) + ColumnValue2 + global::A.OTWB.B(1494643) + ColumnValue3));
        }
        public async static Task<List<PayItemSchedule>> AllPayItemSchedule(string Filter, int PageNo, int PageSize)
        {
            return DTO.PayItemSchedule(await Utils.V(ErpWeb.Services.Models.PayItemSchedule.ALL(Filter, PageNo, PageSize)));
        }
        /// <summary>
        /// ColumnName must pass IsColumnName, or an ArgumentException naming the parameter is
        /// thrown. The value is written in invariant culture.
        /// </summary>
        public async static Task<List<PayItemSchedule>> WherePayItemSchedule(string Filter, string ColumnName, int ColumnValue, int PageNo, int PageSize)
        {
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            return DTO.PayItemSchedule(await Utils.V(ErpWeb.Services.Models.PayItemSchedule.ALL(Filter, PageNo, PageSize) + global::A.OTWB.B(1493668) + ColumnName + global::A.OTWB.B(1493675) + ColumnValue.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Condition must pass IsFilterCondition and is appended to the ALL query unchanged.
        /// </summary>
        public async static Task<List<PayItemSchedule>> ConditionPayItemSchedule(string Filter, int PageNo, int PageSize, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.PayItemSchedule(await Utils.V(ErpWeb.Services.Models.PayItemSchedule.ALL(Filter, PageNo, PageSize) + Condition));
        }
    }
}
