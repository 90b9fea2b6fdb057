/*
 * Reads and checks NoncorporateType rows from tNoncorporateType. The update check loads the live
 * row by EntryID and rejects a version mismatch. When the updater differs from the creator, it
 * consults sysconfig and V_Employee. The delete method reuses that check before it calls Utils.M.
 * The query methods build SELECT text from a keyword, paging values and validated extra
 * conditions, then map readers through DTO.NoncorporateType.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

		#region NoncorporateType
		/// <summary>
        /// 檢查 NoncorporateType 實例是否可更新。
        /// </summary>
        /// <param name="noncorporateType">包含要更新的 NoncorporateType 信息的 NoncorporateType 物件</param>
        /// <returns>資料庫中既有的 NoncorporateType 實例</returns>
        public static async Task<NoncorporateType> NoncorporateTypeUpdateAsync(NoncorporateType noncorporateType)
        {
            // Step 1: 依 EntryID 取得既有資料，資料之版號必須與前端傳來的相同，否則不予修改
            List<NoncorporateType> select = await NoncorporateType(noncorporateType.EntryID);
            // The by-EntryID read filters IsDeleted=0, so a soft-deleted row fails here as
            // missing.
            if (select == null || select.Count != 1) throw new Exception("檔案ID有誤!無法寫入");
            NoncorporateType existsEntity = select[0];
            if (existsEntity.SysRowVersion != noncorporateType.SysRowVersion) throw new Exception("存在舊記錄，無法覆蓋!");

            List<Config> updatedBy_last; //查詢物件 updatedBy_last 找到由誰最後更新資料
            // The ownership checks only run when both ids are present and differ; an edit by the
            // creator skips them.
            if (noncorporateType.UpdatedBy.HasValue && existsEntity.CreatedBy.HasValue && existsEntity.CreatedBy.Value != noncorporateType.UpdatedBy.Value)
            {
                // Any sysconfig row with controlname 'User' and RefID equal to the updater id
                // returns the stored row at once, skipping the employee and admin checks.
                updatedBy_last = await DTO.Config("select * from sysconfig where controlname='User' and RefID='" + noncorporateType.UpdatedBy.Value.ToString() + "'");
                if (updatedBy_last != null && updatedBy_last.Count > 0)
                    return existsEntity; //直接return 舊資料

                //Step 2: 取得sessionID與loginID以查詢人員資料
                string sessionID = Utils.GetSessionValue(Sessions.UserEntryID, "null");
                // sessionID holds the UserEntryID session value and loginID holds the SessionID
                // value. Both fall back to the text null.
                string loginID = Utils.GetSessionValue(Sessions.SessionID, "null");
                // The OR conditions match several possible rows, but only the first returned row
                // is checked below.
                List<UserData> userDatas = await DTO.UserData("select * from dbo.V_Employee where EntryID='" + sessionID + "' or EntryID='" + loginID + "' or EntryID='" + existsEntity.CreatedBy.Value.ToString() + "' or Identifier=" + 1.ToString() + " or Identifier=" + 1.ToString());
                // If that first row is inactive or deleted, the admin check is skipped and the
                // stored row is returned.
                if (userDatas != null && userDatas.Count > 0 && userDatas[0].IsActive == true && userDatas[0].IsDeleted == false)
                {
                    //檢查更新者與建檔者是否為系統管理者
                    DataTable dt = await Utils.GetDTAsync("select count(*) from dbo.V_Employee where AdminYN='Y' and EntryID in (" + noncorporateType.UpdatedBy.Value.ToString() + ", " + existsEntity.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Counts admin rows among the updater and the creator; one admin between them
                    // is enough. For updater 7 and creator 3 with only 3 flagged AdminYN='Y', the
                    // count is 1 and the edit passes.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("非系統管理者, 不得修改資料!");
                }
            }

            return existsEntity;
        }

        /// <summary>
        /// 刪除 NoncorporateType 實例。
        /// </summary>
        /// <param name="noncorporateType">包含要刪除的 NoncorporateType 資訊的 NoncorporateType 物件</param>
        /// <returns>返回刪除操作的結果</returns>
        public async Task<int> NoncorporateTypeDeleteAsync(NoncorporateType noncorporateType)
        {
            // 驗證 Before Delete 相關邏輯
            await BusinessLogic.ValidateBeforePost(noncorporateType, Utils.CrudAction.Delete);

            // Unlike the other methods here this is an instance method. It runs Delete validation,
            // then the update check, whose exception stops the delete even though its result is
            // not read.
            string whoDelete = "";
            string outputValue = "";
            NoncorporateType existsEntity = await NoncorporateTypeUpdateAsync(noncorporateType);
            outputValue = noncorporateType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(outputValue)) outputValue = "no useful id";
            whoDelete += " and EntryID=" + outputValue;

            // The five-character " and " prefix is stripped, leaving for example "EntryID=12". The
            // integer Utils.M returns is passed back.
            int role = await Utils.M("proc_GetPermission", whoDelete.Substring(5).Replace("_roleD", "_role"));
            return role;
        }

        /// <summary>
        /// 透過名稱與 DonateTo 查詢檢索 NoncorporateType 物件。
        /// </summary>
        /// <param name="kw">名稱（最多 150 字，或 null）</param>
        /// <param name="donateTo">DonateTo 整數值（或 null）</param>
        /// <returns>符合條件的 NoncorporateType 物件</returns>
        public async Task<List<NoncorporateType>> NoncorporateTypeKeywordQueryAsync(string kw, string donateTo)
        {
            // The literal "null" (any case) selects rows where the column IS NULL. Otherwise the
            // name may be at most 150 characters and donateTo must parse as an int.
            if (kw.ToLower() != "null" && kw.Length > 150) throw new Exception("名稱長度不得超過150字!");
            int donateToValue;
            if (donateTo.ToLower() != "null" && !int.TryParse(donateTo, out donateToValue)) throw new Exception("DonateTo 必須為整數!");
            // For kw "Club" and donateTo "2" the WHERE part is NoncorporateTypeName= followed by
            // kw passed through SingleQuotesExceptNull, then "and DonateTo=2". TOP 30 caps the
            // result size.
            SqlDataReader reader = await Utils.V("SELECT TOP 30 * FROM tNoncorporateType where NoncorporateTypeName" + (kw.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(kw)) + " and DonateTo" + (donateTo.ToLower() == "null" ? " IS NULL" : "=" + donateTo) + " ");
            List<NoncorporateType> retVal = DTO.NoncorporateType(reader);
            return retVal;
        }

        /// <summary>
        /// 透過主鍵EntryID查詢檢索 NoncorporateType 物件。
        /// </summary>
        /// <param name="entryID">主鍵</param>
        /// <returns>找到的 NoncorporateType 物件</returns>
        public static async Task<List<NoncorporateType>> NoncorporateType(int entryID)
        {
            // Soft-deleted rows are excluded, which the update check depends on.
            SqlDataReader reader = await Utils.V("select * from tNoncorporateType where IsDeleted=0 and EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateType(reader);
        }

		/// <summary>
        /// 非同步檢索 NoncorporateType 實例（第 1 頁，每頁 25 筆）。
        /// </summary>
        /// <param name="pageSize">每頁顯示的數量</param>
        /// <returns>檢索到的 NoncorporateType 實例列表</returns>
        public async Task<List<NoncorporateType>> NoncorporateTypeListQueryAsync(int pageSize)
        {
            // Uses an empty filter and the default page number and size constants.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.NoncorporateType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoncorporateType(reader);
        }

        /// <summary>
        /// 非同步執行 NoncorporateType 關鍵字分頁查詢。
        /// </summary>
        /// <param name="kw">搜索關鍵字</param>
        /// <param name="pageIndex">頁面索引</param>
        /// <param name="pageSize">每頁顯示的資料筆數</param>
        /// <returns>NoncorporateType 的分頁查詢結果</returns>
        public async Task<List<NoncorporateType>> NoncorporateTypeKeywordPagingQueryAsync(string kw, int pageIndex, int pageSize)
        {
            // kw goes to ALL as its filter text.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.NoncorporateType.ALL(kw, pageIndex, pageSize));
            return DTO.NoncorporateType(reader);
        }

        /// <summary>
        /// 非同步執行 NoncorporateType 關鍵字分頁查詢，並以指定欄位的整數值過濾。
        /// </summary>
        /// <param name="kw">搜索關鍵字</param>
        /// <param name="fieldName">過濾欄位名稱</param>
        /// <param name="fieldValue">過濾欄位值</param>
        /// <param name="pageIndex">頁面索引</param>
        /// <param name="pageSize">每頁顯示的資料筆數</param>
        /// <returns>NoncorporateType 的分頁查詢結果</returns>
        public async Task<List<NoncorporateType>> NoncorporateTypeFieldPagingQueryAsync(string kw, string fieldName, int fieldValue, int pageIndex, int pageSize)
        {
            // A non-empty field name must be only word characters. For "ParentFK" and 4 the query
            // gets " and ParentFK=4" appended.
            if (!string.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, @"^\w+$")) throw new Exception("欄位名稱有誤!");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.NoncorporateType.ALL(kw, pageIndex, pageSize) + " and " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateType(reader);
        }

        /// <summary>
        /// 非同步執行 NoncorporateType 關鍵字分頁查詢，並附加查詢條件。
        /// </summary>
        /// <param name="kw">搜索關鍵字</param>
        /// <param name="pageIndex">頁面索引</param>
        /// <param name="pageSize">每頁顯示的資料筆數</param>
        /// <param name="condition">附加於查詢語句之後的條件</param>
        /// <returns>NoncorporateType 的分頁查詢結果</returns>
        public async Task<List<NoncorporateType>> NoncorporateTypeConditionPagingQueryAsync(string kw, int pageIndex, int pageSize, string condition)
        {
            // condition must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.NoncorporateType.ALL(kw, pageIndex, pageSize) + condition);
            return DTO.NoncorporateType(reader);
        }

		#endregion
    }
}
