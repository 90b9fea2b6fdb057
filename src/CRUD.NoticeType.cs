/*
 * Inserts a new notice type through Utils.I, building four parallel texts: a column list, a value
 * list, an assignment list, and a match condition based only on the name. The caller gets back the
 * rows mapped by DTO.NoticeType.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region NoticeType
		/// <summary>
        /// 新增通報類別之非同步方法
        /// </summary>
        /// <param name="noticeType">包含新增通報類別資訊的 NoticeType 物件</param>
        /// <returns>返回包含新增的通報類別資訊的 NoticeType 物件列表</returns>
        public async Task<List<NoticeType>> NoticeTypeCreateAsync(NoticeType noticeType)
        {
		     // 驗證業務邏輯
             await BusinessLogic.ValidateBeforePost(noticeType, Utils.CrudAction.Create);

			 // 声明存储SQL语句和select、value部分的字符串
            string strSQL1 = "";
            // select, valueAct and updString grow one field at a time in the same order, so column
            // i of select matches value i of valueAct.
            string select = "";
			string valueAct = ""; 
			string updString = ""; 
			string valueRaw = "";

			// 处理 noticeType 的通報類別名稱，并将其拼接到SQL语句中
			valueRaw = Utils.valNull(noticeType.NoticeTypeName);
            select = select + ", NoticeTypeName";
			valueAct += ", " + valueRaw;
            // Only NoticeTypeName goes into the match condition; the other fields go only into the
            // insert and assignment lists.
            strSQL1 += " and NoticeTypeName=" + valueRaw; 
			updString += ", " + "NoticeTypeName=" + valueRaw;
			
			// Passing true to valNull is used for the non-text fields here; the name above is
			// passed without it.
			valueRaw = Utils.valNull(noticeType.CreatedBy.ToString(), true); 
			valueAct += ", " + valueRaw;
            select += ", CreatedBy";
			updString += ", " + "CreatedBy=" + valueRaw;
			
			valueRaw = Utils.valNull(Utils.ToDateString(noticeType.CreatedOn)); 
			valueAct += ", " + valueRaw;
            select += ", CreatedOn";
			updString += ", " + "CreatedOn=" + valueRaw;

			// New rows always start with UpdatedBy and UpdatedOn set to null and IsDeleted set to
			// 'N', whatever the caller supplied.
			valueRaw = "null"; //default value
            valueAct += ", " + valueRaw;
            select += ", UpdatedBy";
			updString += ", " + "UpdatedBy=" + valueRaw;

			valueRaw = "null"; //default value
			valueAct += ", " + valueRaw;
            select += ", UpdatedOn";
			updString += ", " + "UpdatedOn=" + valueRaw;

			valueRaw = "'N'"; //default value
            valueAct += ", " + valueRaw;
            select += ", IsDeleted";
			// After this, Substring(2) strips the leading ", " from the three lists and
			// Substring(5) strips the leading " and " from the condition.
			updString += ", " + "IsDeleted=" + valueRaw;

			// 呼叫 API 方法执行SQL语句，并获取返回的数据
            var data = await Utils.I("tNoticeType", select.Substring(2), valueAct.Substring(2), updString.Substring(2), strSQL1.Substring(5).Replace("_roleD", "_role"));

			//data為 API 方法回傳的資料，轉為 NoticeType 串列
			List<NoticeType> entities = DTO.NoticeType(data);
			
			//回傳剛剛寫入之查詢結果
            return entities;
        }
        #endregion
    }
}
