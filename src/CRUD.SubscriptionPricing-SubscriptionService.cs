/*
 * Reads, checks and writes subscription pricing and subscription service rows using SQL text built
 * by concatenation. SubscriptionPricing_POST reloads a pricing row and compares SysRowVersion.
 * When the editor differs from the creator, it runs a rights query, a session-bound user query and
 * a level comparison, then returns the stored row. The SubscriptionPricing read overloads compose
 * SELECT text, run it through Utils.V and map it with DTO.SubscriptionPricing.
 * SubscriptionService_POST, _PUT and _DEL each start with BusinessLogic.ValidateBeforePost. _PUT
 * also needs GetSubscriptionServiceForUpdate to pass before it compares old and new values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws unless the EntryID lookup returns exactly one row, and throws again when the
        /// stored SysRowVersion differs from the posted one. The stored OldObj is what gets
        /// returned, so the caller receives the database state rather than the posted values.
        /// </summary>
        public static async Task<SubscriptionPricing> SubscriptionPricing_POST(SubscriptionPricing Obj)
        {
            List<SubscriptionPricing> ObjList = await SubscriptionPricing(Obj.EntryID);
            if (ObjList == null || ObjList.Count != 1)
            {
                throw new Exception("خطأ في قراءة الكائن للمراجعة وذلك بسبب سجلات فارغة او مكررة");
            }

            SubscriptionPricing OldObj = ObjList[0];

            if (OldObj.SysRowVersion != Obj.SysRowVersion)
            {
                throw new Exception("لقد تم التعديل على هذا العنصر بمعرفة شاشة اخرى او مستخدم اخر......ارجو التاكد من البيانات المدخلة");
            }

            // The permission chain runs only when both ids are present and differ. If the editor's
            // id passes the ulps rights query (userrights8 has bit 1 set and userrights3 has bit 2
            // set), the checks end with no error.
            if (Obj.UpdatedBy != null && OldObj.CreatedBy != null && OldObj.CreatedBy.Value != Obj.UpdatedBy.Value)
            {
                List<Config> UpdatedByUsers = await DTO.Config($"select EntryID from ulps where userrights8&1=1 and userrights3&2=2 and EntryID ={Obj.UpdatedBy.Value}");
                if (UpdatedByUsers == null || UpdatedByUsers.Count == 0)
                {
                    // Otherwise the current session user's row is fetched. It is matched on
                    // EntryID, on SysRowVersion equal to the session id, and on _1002 equal to
                    // dbo.GetUserLevel for the creator. If no active, non-deleted row comes back,
                    // the level check is skipped.
                    List<UserData> UpdatedByUser = await DTO.UserData($"select * from ULP Where EntryID = {Utils.GetSessionValue(Sessions.UserEntryID)} And SysRowVersion = '{Utils.GetSessionValue(Sessions.SessionID)}' and _1002 =dbo.GetUserLevel({OldObj.CreatedBy.Value}, UserRights3, UserRights8, 1, 1)");
                    if (UpdatedByUser != null && UpdatedByUser.Count>0 && UpdatedByUser[0].IsActive==true && UpdatedByUser[0].IsDeleted==false)
                    {
                        // The CASE yields an empty string when _1001 equals
                        // dbo.GetEmpLevel(editor, creator) and a message otherwise. A non-empty
                        // first cell, a null table or no rows all throw.
                        DataTable dt = await Utils.GetDTAsync($"select (case when _1001=dbo.GetEmpLevel({Obj.UpdatedBy.Value}, {OldObj.CreatedBy.Value})then '' else N'أنت غير مسموح لك بتعديل هذا السجل لأنه تم إدخاله بواسطة موظف مستوى أعلى'end)LL_Check from ULP");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "")
                        {
                            throw new Exception("لقد تم إدخال هذا السجل بواسطة موظف أعلى في الصلاحيات وبالتالي غير مسموح لك بتعديله");
                        }
                        // These null assignments only drop references; nothing later reads them.
                        dt = null;
                    }
                    UpdatedByUser = null;
                }
                UpdatedByUsers = null;
            }
            return OldObj;
        }

        public static async Task<List<SubscriptionPricing>> SubscriptionPricing()
        {
            // Uses an empty filter with the default page number and page size.
            SqlDataReader ObjDR = await Utils.V(Models.SubscriptionPricing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SubscriptionPricing(ObjDR);
        }

        public static async Task<List<SubscriptionPricing>> SubscriptionPricing(int EntryID)
        {
            SqlDataReader ObjDR = await Utils.V("Select * From SubscriptionPricing Where EntryID ="+ EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SubscriptionPricing(ObjDR);
        }

        public static async Task<List<SubscriptionPricing>> SubscriptionPricing(string Cols)
        {
            // Cols must be "*", which returns every row, or text that parses as an int; anything
            // else throws. For example, "42" gives Select * From SubscriptionPricing Where EntryID
            // =42.
            if (Cols.ToLower() != "*" && !int.TryParse(Cols, out int I))
            {
                throw new Exception("خطأ فى قراءة البيانات لرقم الكائن وذلك بسبب عدم صحة رقم الكائن");
            }

            SqlDataReader ObjDR = await Utils.V(Cols.ToLower() == "*" ? "Select * From SubscriptionPricing" : "Select * From SubscriptionPricing Where EntryID =" + Cols);
            return DTO.SubscriptionPricing(ObjDR);
        }

        public static async Task<List<SubscriptionPricing>> SubscriptionPricing(string WhereArguments, int PageNo, int RecordsPerPage)
        {
            SqlDataReader ObjDR = await Utils.V(Models.SubscriptionPricing.ALL(WhereArguments, PageNo, RecordsPerPage));
            return DTO.SubscriptionPricing(ObjDR);
        }

        public static async Task<List<SubscriptionPricing>> SubscriptionPricing(string WhereArguments, string SortColumns, int FilterMode, int PageNo, int RecordsPerPage)
        {
            // The appended datediff conditions keep rows whose ValidFrom is today or earlier and
            // whose ValidTill is today or later. For ValidFrom yesterday and ValidTill tomorrow,
            // both differences are 1, so the row qualifies. SortColumns and the FilterMode clause
            // follow them.
            SqlDataReader ObjDR = await Utils.V(Models.SubscriptionPricing.ALL(WhereArguments, PageNo, RecordsPerPage) + " and datediff(d,ValidFrom,getdate())>=0 and datediff(d,getdate(),ValidTill)>=0 " + SortColumns + " and FilterMode=" + FilterMode.ToString(CultureInfo.InvariantCulture));
            return DTO.SubscriptionPricing(ObjDR);
        }

        public static async Task<List<SubscriptionPricing>> SubscriptionPricing(string WhereArguments, int PageNo, int RecordsPerPage, string OrderBy)
        {
            // OrderBy is appended only after IsFilterCondition accepts it.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader ObjDR = await Utils.V(Models.SubscriptionPricing.ALL(WhereArguments, PageNo, RecordsPerPage) + OrderBy);
            return DTO.SubscriptionPricing(ObjDR);
        }

        public static async Task<List<SubscriptionService>> SubscriptionService_POST(SubscriptionService Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Create);
            // sqlSTR gathers AND conditions on ParentFK and ServiceName, and sqlCols and sqlValues
            // hold the insert lists. BTSQL holds a SET list whose first entry starts with " Set"
            // and whose later entries start with " ,".
            string sqlSTR = "", sqlCols = "", sqlValues = "", tmpColValue = "", BTSQL = "";

            // The numeric key calls valNull with true; ServiceName and Notes below call it
            // without.
            tmpColValue = Utils.valNull(Obj.ParentFK.ToString(), true);
            sqlSTR = sqlSTR + " And ParentFK =" + tmpColValue;
            sqlValues = sqlValues + "," + tmpColValue;
            sqlCols = sqlCols + ",ParentFK";
            BTSQL = BTSQL + " Set ParentFK =" + tmpColValue;


            tmpColValue = Utils.valNull(Obj.ServiceName);
            sqlSTR = sqlSTR + " And ServiceName =" + tmpColValue;
            sqlValues = sqlValues + "," + tmpColValue;
            sqlCols = sqlCols + ",ServiceName";
            BTSQL = BTSQL + " , ServiceName =" + tmpColValue;


            tmpColValue = Utils.valNull(Obj.Notes);
            sqlValues = sqlValues + "," + tmpColValue;
            sqlCols = sqlCols + ",Notes";
            BTSQL = BTSQL + " , Notes =" + tmpColValue;


            tmpColValue = Utils.valNull(Obj.CreatedBy.ToString(), true);
            sqlValues = sqlValues + "," + tmpColValue;
            sqlCols = sqlCols + ",CreatedBy";
            BTSQL = BTSQL + " , CreatedBy =" + tmpColValue;


            tmpColValue = Utils.valNull(Utils.ToDateString(Obj.CreatedOn));
            sqlValues = sqlValues + "," + tmpColValue;
            sqlCols = sqlCols + ",CreatedOn";
            BTSQL = BTSQL + " , CreatedOn =" + tmpColValue;


            // UpdatedBy, UpdatedOn and IsDeleted are fixed to NULL, NULL and 0 for every new
            // service.
            tmpColValue = "NULL";
            sqlValues = sqlValues + "," + tmpColValue;
            sqlCols = sqlCols + ",UpdatedBy";
            BTSQL = BTSQL + " , UpdatedBy =" + tmpColValue;


            tmpColValue = "NULL";
            sqlValues = sqlValues + "," + tmpColValue;
            sqlCols = sqlCols + ",UpdatedOn";
            BTSQL = BTSQL + " , UpdatedOn =" + tmpColValue;


            tmpColValue = "0";
            sqlValues = sqlValues + "," + tmpColValue;
            sqlCols = sqlCols + ",IsDeleted";
            BTSQL = BTSQL + " , IsDeleted =" + tmpColValue;

            // Substring(1) drops the leading comma of the column and value lists, and Substring(5)
            // drops " And " from the condition list. ''null'' is rewritten to null in the
            // conditions.
            SqlDataReader ObjDR = await Utils.I("SubscriptionService", sqlCols.Substring(1), sqlValues.Substring(1), BTSQL.Substring(2), sqlSTR.Substring(5).Replace("''null''", "null"));
            return DTO.SubscriptionService(ObjDR);

        }
        /// <summary>
        /// Validates with the Edit action, then GetSubscriptionServiceForUpdate throws on a missing
        /// row, a version mismatch or failed rights checks. Each column is formatted the same way
        /// for the posted and stored objects and added to the SET list only when the strings
        /// differ. For example, Notes "a" against stored "b" adds " , Notes =" with the posted
        /// value, while equal values add nothing.
        /// </summary>
        public static async Task<List<SubscriptionService>> SubscriptionService_PUT(SubscriptionService Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Edit);
            string sqlSTR = "",tmpOldValue= "", tmpColValue = "", WSQL="";
            SubscriptionService OldObj = await GetSubscriptionServiceForUpdate(Obj);

            // WSQL holds only the EntryID condition used as the WHERE text.
            tmpColValue = Utils.valNull(Obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WSQL = WSQL + " and EntryID =" + tmpColValue;

            tmpColValue = Utils.valNull(Obj.ParentFK.ToString(), true); tmpOldValue = Utils.valNull(OldObj.ParentFK.ToString(), true);
            if (tmpColValue != tmpOldValue) sqlSTR = sqlSTR + " , ParentFK =" + tmpColValue; 

            tmpColValue = Utils.valNull(Obj.ServiceName); tmpOldValue = Utils.valNull(OldObj.ServiceName); 
            if (tmpColValue != tmpOldValue) sqlSTR = sqlSTR + " , ServiceName =" + tmpColValue; 

            tmpColValue = Utils.valNull(Obj.Notes); tmpOldValue = Utils.valNull(OldObj.Notes); 
            if (tmpColValue != tmpOldValue) sqlSTR = sqlSTR + " , Notes =" + tmpColValue; 

            // CreatedBy and CreatedOn are never compared, so an edit cannot rewrite them.
            // UpdatedBy, UpdatedOn and IsDeleted can change.
            tmpColValue = Utils.valNull(Obj.UpdatedBy.ToString(), true); tmpOldValue = Utils.valNull(OldObj.UpdatedBy.ToString(), true);
            if (tmpColValue != tmpOldValue) sqlSTR = sqlSTR + " , UpdatedBy =" + tmpColValue; 

            tmpColValue = Utils.valNull(Utils.ToDateString(Obj.UpdatedOn)); tmpOldValue = Utils.valNull(Utils.ToDateString(OldObj.UpdatedOn)); 
            if (tmpColValue != tmpOldValue) sqlSTR = sqlSTR + " , UpdatedOn =" + tmpColValue; 


            tmpColValue = Utils.valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); tmpOldValue = Utils.valNull(OldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tmpColValue != tmpOldValue) sqlSTR = sqlSTR + " , IsDeleted =" + tmpColValue;           
            // When no column differs, the method returns null without touching the database, so
            // callers must handle a null list.
            if (sqlSTR == "") return null;

            // Substring(2) removes the leading " ," from the SET list and Substring(5) removes "
            // and " from WSQL. For example, " and EntryID =5" becomes "EntryID =5".
            SqlDataReader ObjDR = await Utils.K("SubscriptionService", sqlSTR.Substring(2), WSQL.Substring(5).Replace("''null''", "null"));
            return DTO.SubscriptionService(ObjDR);

        }
        /// <summary>
        /// Validates with the Delete action, then deletes by EntryID and returns the integer from
        /// Utils.GetExecAsync. No GetSubscriptionServiceForUpdate call is made here.
        /// </summary>
        public static async Task<int> SubscriptionService_DEL(SubscriptionService Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Delete);
            return await Utils.GetExecAsync("DELETE FROM SubscriptionService Where EntryID =" + Obj.EntryID.ToString(CultureInfo.InvariantCulture));
        }
    }
}
