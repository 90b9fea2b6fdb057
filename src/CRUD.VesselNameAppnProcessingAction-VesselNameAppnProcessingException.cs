/*
 * Provides the read, create, update and delete operations for VesselNameAppnProcessingExceptions
 * rows, plus a filtered read that returns VesselNameAppnProcessingAction lists. Each operation
 * builds SQL text, passes it to the Utils helpers V, I, K or M, and has DTO map the reader into a
 * model list. Create, update and delete first await BusinessLogic.ValidateBeforePost. Update and
 * delete then call GetOriginal, which reloads the stored row through the EntryID read overload and
 * compares SysRowVersion before anything is sent. Update compares each column's rendered SQL
 * literal with the stored row, sends only the columns that differ, and returns null when none
 * differ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// 這個類別主要處理四大功能: C (增加), R (查詢), U (更新), D (刪除)，
    /// 而且都已事先定義傳入與傳出參數的型態，不要自己亂改，
    /// 否則會讓其他程式因為不知道使用方式而拋出例外
    /// Table Name: VesselNameAppnProcessingExceptions
    /// </summary>
    public partial class CRUD
    {
        #region 查詢
        /// <summary>
        /// 依條件列出 VesselNameAppnProcessingAction 的內容
        /// </summary>
        public static async Task<List<VesselNameAppnProcessingAction>> VesselNameAppnProcessingAction(string condition, int pageNo, int pageSize, string additionalSql)
        {
            // additionalSql is concatenated into the query text as given, so IsFilterCondition
            // checks it first. Any string it rejects ends the call with an exception before any
            // query is built.
            if (!IsFilterCondition(additionalSql)) throw new Exception("Invalid filter");
            // ALL folds the condition, page number and page size into the base query.
            // additionalSql is then appended directly after that text, with no separator added.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselNameAppnProcessingAction.ALL(condition, pageNo, pageSize) + additionalSql);
            return DTO.VesselNameAppnProcessingAction(rdr);
        }
        /// <summary>
        /// 列出所有內容
        /// </summary>
        public static async Task<List<VesselNameAppnProcessingException>> VesselNameAppnProcessingException()
        {
            // Passes an empty condition with Utils.PageNumberDefault and PageSizeDefault to ALL,
            // so how many rows come back depends on those defaults.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselNameAppnProcessingException.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.VesselNameAppnProcessingException(rdr);
        }
        /// <summary>
        /// 依 EntryID 列出內容
        /// </summary>
        public static async Task<List<VesselNameAppnProcessingException>> VesselNameAppnProcessingException(int entryId)
        {
            // Asks ALL for page 1 sized to Sys.MaxRecords, then appends an EntryID filter and a
            // descending order. The appended text starts with AND, so it only forms valid SQL when
            // ALL's output ends inside a WHERE clause. entryId is an int, so it can add only
            // digits and a sign. GetOriginal expects exactly one row from this call.
            using (SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselNameAppnProcessingException.ALL("", 1, MyCode.Sys.MaxRecords) + $" AND EntryID={entryId} ORDER BY EntryID DESC"))
                return DTO.VesselNameAppnProcessingException(rdr);
        }
        #endregion
        #region 新增一筆
        /// <summary>
        /// 新增一筆 VesselNameAppnProcessingException 在資料庫
        /// </summary>
        public static async Task<List<VesselNameAppnProcessingException>> CreateVesselNameAppnProcessingException(VesselNameAppnProcessingException item)
        {
            #region 檢查傳入值是否正確
            // 檢查這個項目是否能被新增或修改 (通常可能是檢查傳入的欄位是否正確)
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Create);
            #endregion
            #region 準備 SQL 敘述句
            string fieldNames = "";
            string uniqueKeys = "";
            string fieldValues = "";
            string valuesForExtLog = "";
            string sql = "";
            // Work on VesselNameAppnFK
            sql = item.VesselNameAppnFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            uniqueKeys += " AND VesselNameAppnFK=" + sql;
            fieldValues += ", " + sql;
            fieldNames += ", VesselNameAppnFK";
            valuesForExtLog += ", VesselNameAppnFK=" + sql;
            // Work on ExceptionTypeFK
            sql = item.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            uniqueKeys += " AND ExceptionTypeFK=" + sql;
            fieldValues += ", " + sql;
            fieldNames += ", ExceptionTypeFK";
            valuesForExtLog += ", ExceptionTypeFK=" + sql;
            // Work on DateRaised
            sql = item.DateRaised.ToDateString().valNull();
            // DateRaised is the last column added to uniqueKeys. DateResolved, the notes and the
            // audit columns are inserted but take no part in that condition.
            uniqueKeys += " AND DateRaised=" + sql;
            fieldValues += ", " + sql;
            fieldNames += ", DateRaised";
            valuesForExtLog += ", DateRaised=" + sql;
            // Work on DateResolved
            sql = item.DateResolved.ToDateString().valNull();
            fieldValues += ", " + sql;
            fieldNames += ", DateResolved";
            valuesForExtLog += ", DateResolved=" + sql;
            // Work on ExceptionNotes
            sql = item.ExceptionNotes.valNull();
            fieldValues += ", " + sql;
            fieldNames += ", ExceptionNotes";
            valuesForExtLog += ", ExceptionNotes=" + sql;
            // Work on ResolutionNotes
            sql = item.ResolutionNotes.valNull();
            fieldValues += ", " + sql;
            fieldNames += ", ResolutionNotes";
            valuesForExtLog += ", ResolutionNotes=" + sql;
            // Work on CreatedBy
            sql = item.CreatedBy.ToString().valNull(true);
            fieldValues += ", " + sql;
            fieldNames += ", CreatedBy";
            valuesForExtLog += ", CreatedBy=" + sql;
            // Work on CreatedOn
            sql = item.CreatedOn.ToDateString().valNull();
            fieldValues += ", " + sql;
            fieldNames += ", CreatedOn";
            valuesForExtLog += ", CreatedOn=" + sql;
            // Work on UpdatedBy
            sql = "NULL";
            fieldValues += ", " + sql;
            fieldNames += ", UpdatedBy";
            valuesForExtLog += ", UpdatedBy=" + sql;
            // Work on UpdatedOn
            sql = "NULL";
            fieldValues += ", " + sql;
            fieldNames += ", UpdatedOn";
            valuesForExtLog += ", UpdatedOn=" + sql;
            // Work on IsDeleted
            sql = "0";
            fieldValues += ", " + sql;
            fieldNames += ", IsDeleted";
            valuesForExtLog += ", IsDeleted=" + sql;
            #endregion
            // Substring(2) drops the leading ", " from the three comma lists, and Substring(5)
            // drops the leading " AND " from uniqueKeys. For example, " AND VesselNameAppnFK=7 AND
            // ExceptionTypeFK=3..." becomes "VesselNameAppnFK=7 AND ExceptionTypeFK=3...". Only
            // uniqueKeys has NULL replaced with lowercase null.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.I("VesselNameAppnProcessingExceptions", fieldNames.Substring(2), fieldValues.Substring(2), valuesForExtLog.Substring(2), uniqueKeys.Substring(5).Replace("NULL", "null"));
            return DTO.VesselNameAppnProcessingException(rdr);
        }
        #endregion
        #region 更新一筆
        /// <summary>
        /// 更新資料庫某一筆 VesselNameAppnProcessingException 資料 (請填妥傳入資料)
        /// </summary>
        public static async Task<List<VesselNameAppnProcessingException>> UpdateVesselNameAppnProcessingException(VesselNameAppnProcessingException item)
        {
            #region 檢查傳入值是否正確
            // 檢查這個項目是否能被新增或修改 (通常可能是檢查傳入的欄位是否正確)
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Edit);
            #endregion
            #region 準備 SQL 敘述句
            // values collects ", column=literal" pairs for changed columns only. sql holds the "
            // AND EntryID=" key condition. fieldsString is reused as the new literal of whichever
            // column is being compared.
            string values = "";
            string sql = "";
            string fieldsString = "";
            // GetOriginal runs before any SET text is built. A stale SysRowVersion, a missing row
            // or a refused cross-user edit therefore throws here and nothing is sent. The stored
            // row is kept as origLogMe for the comparisons below.
            VesselNameAppnProcessingException orig = await GetOriginal(item);
            VesselNameAppnProcessingException origLogMe = orig;
            orig = null;
            // EntryID is used only to locate the row and never enters values, so this method
            // cannot change it.
            fieldsString = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            sql = " AND EntryID=" + fieldsString; // 必填欄位
            // Work on VesselNameAppnFK
            fieldsString = item.VesselNameAppnFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            // Both sides go through the same ToString and valNull calls, so the comparison is
            // between the SQL literals that would be written. For example, 12 against a stored 12
            // adds nothing, while 15 against a stored 12 appends ", VesselNameAppnFK=15".
            var VesselNameAppnFK = origLogMe.VesselNameAppnFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (fieldsString != VesselNameAppnFK) values += ", VesselNameAppnFK=" + fieldsString;
            // Work on ExceptionTypeFK
            fieldsString = item.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            var ExceptionTypeFK = origLogMe.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (fieldsString != ExceptionTypeFK) values += ", ExceptionTypeFK=" + fieldsString;
            // Work on DateRaised
            fieldsString = item.DateRaised.ToDateString().valNull();
            var DateRaised = origLogMe.DateRaised.ToDateString().valNull();
            if (fieldsString != DateRaised) values += ", DateRaised=" + fieldsString;
            // Work on DateResolved
            fieldsString = item.DateResolved.ToDateString().valNull();
            var DateResolved = origLogMe.DateResolved.ToDateString().valNull();
            if (fieldsString != DateResolved) values += ", DateResolved=" + fieldsString;
            // Work on ExceptionNotes
            fieldsString = item.ExceptionNotes.valNull();
            var ExceptionNotes = origLogMe.ExceptionNotes.valNull();
            if (fieldsString != ExceptionNotes) values += ", ExceptionNotes=" + fieldsString;
            // Work on ResolutionNotes
            fieldsString = item.ResolutionNotes.valNull();
            var ResolutionNotes = origLogMe.ResolutionNotes.valNull();
            if (fieldsString != ResolutionNotes) values += ", ResolutionNotes=" + fieldsString;
            // Work on UpdatedBy
            fieldsString = item.UpdatedBy.ToString().valNull(true);
            var UpdatedBy = origLogMe.UpdatedBy.ToString().valNull(true);
            if (fieldsString != UpdatedBy) values += ", UpdatedBy=" + fieldsString;
            // Work on UpdatedOn
            fieldsString = item.UpdatedOn.ToDateString().valNull();
            var UpdatedOn = origLogMe.UpdatedOn.ToDateString().valNull();
            if (fieldsString != UpdatedOn) values += ", UpdatedOn=" + fieldsString;
            // Work on IsDeleted
            fieldsString = item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            var IsDeleted = origLogMe.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (fieldsString != IsDeleted) values += ", IsDeleted=" + fieldsString;
            #endregion
            // When no column differs, the method returns null rather than an empty list and K is
            // not called, so callers must handle null.
            if (values == "") return null;
            // values loses its leading ", " and sql its leading " AND ". For example, the key
            // condition becomes "EntryID=42".
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.K("VesselNameAppnProcessingExceptions", values.Substring(2), sql.Substring(5).Replace("NULL", "null"));
            return DTO.VesselNameAppnProcessingException(rdr);
        }
        #endregion
        #region 取得原始資料
        /// <summary>
        /// 取得資料庫中原本的 VesselNameAppnProcessingException 資料, 並檢查是否可以修改
        /// </summary>
        private static async Task<VesselNameAppnProcessingException> GetOriginal(VesselNameAppnProcessingException item)
        {
            // Reuses the EntryID read overload, which appends the EntryID filter to ALL's output.
            List<VesselNameAppnProcessingException> dbValue = await CRUD.VesselNameAppnProcessingException(item.EntryID);
            // Exactly one match is required. Zero rows, several rows or a null list fall to the
            // else branch and throw.
            if (dbValue != null && dbValue.Count == 1)
            {
                VesselNameAppnProcessingException orig = dbValue[0];
                // This is an optimistic concurrency check. If the SysRowVersion the caller loaded
                // differs from the stored one, the row changed after it was read and the save is
                // refused.
                if (orig.SysRowVersion != item.SysRowVersion) throw new Exception("存入失敗, 因為資料庫已經有更新過.");
                // The rights checks run only when both the editor (item.UpdatedBy) and the creator
                // are known and differ. An item with no UpdatedBy, a row with no CreatedBy, or a
                // creator editing their own row goes straight to returning orig. Delete passes
                // through this same check.
                if (item.UpdatedBy.HasValue && orig.CreatedBy.HasValue && orig.CreatedBy.Value != item.UpdatedBy.Value)
                {
                    // A Config row with ConfigId 200 for the editor's EntryId lets the edit
                    // through. Only when none is found are the session user and the transfer table
                    // consulted.
                    var usr = await DTO.Config("EntryId=" + item.UpdatedBy.Value.ToString() + " AND ConfigId=200");
                    if (usr == null || usr.Count == 0)
                    {
                        var usr2 = await DTO.UserData("SELECT * from UserData WHERE EntryID=" + GetSessionValue(Sessions.UserEntryID, "NULL") + " and " +
                            "SessionID='" + GetSessionValue(Sessions.SessionID, "NULL") + "'" + " AND UserDataId=" + orig.CreatedBy.Value.ToString() +
                            " AND IsActive=" + "1" + " AND IsDeleted=" + "0");
                        // The transfer check applies only when the UserData lookup finds an
                        // active, non-deleted row. If it finds none, the method returns orig
                        // without refusing the edit.
                        if (usr2 != null && usr2.Count > 0 && usr2[0].IsActive && !usr2[0].IsDeleted)
                        {
                            DataTable rdr;
                            rdr = await GetDTAsync("SELECT ToUserFK FROM TransferUsers WHERE FromUserFK=" + item.UpdatedBy.Value.ToString() +
                                " AND ToUserFK=" + orig.CreatedBy.Value.ToString() + "", false);
                            // A TransferUsers row from the editor to the creator permits the edit.
                            // No row, or a first value of 0, throws.
                            if (rdr == null || rdr.Rows.Count == 0 || rdr.Rows[0][0].ToString() == "0")
                                throw new Exception("不能更新某人增建的 VesselNameAppnProcessingException 資料, 除非你是管理者或有被授權.");
                            else
                                rdr = null;
                        }
                    }
                }
                return orig;
            }
            else
                throw new Exception("儲存失敗, 因為沒有這個 EntryID 的資料, 不過這個錯誤幾乎不可能發生.");
        }
        #endregion
        #region 刪除一筆
        /// <summary>
        /// 刪除資料庫某一筆 VesselNameAppnProcessingException 資料
        /// </summary>
        public static async Task<int> DeleteVesselNameAppnProcessingException(VesselNameAppnProcessingException item)
        {
            #region 檢查傳入值是否正確
            // 檢查這個項目是否能被刪除 (通常可能是檢查是否認證過的使用者)
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Delete);
            #endregion
            #region 準備 SQL 敘述句
            string fieldsAndValues = "";
            string entryId = "";
            // GetOriginal is awaited so that a missing row, a changed SysRowVersion or a refused
            // cross-user edit throws before M is called.
            VesselNameAppnProcessingException origLogMe = await GetOriginal(item);
            entryId = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = "NULL";
            fieldsAndValues += " AND EntryID=" + entryId;
            #endregion
            // Cutting the " AND " prefix leaves, for example, "EntryID=42". The int from M is
            // returned unchanged.
            return await ErpWeb.Services.MyCode.Utils.M("VesselNameAppnProcessingExceptions", fieldsAndValues.Substring(5).Replace("NULL", "null")); // Return how many records have been deleted
        }
        #endregion
    }
}
