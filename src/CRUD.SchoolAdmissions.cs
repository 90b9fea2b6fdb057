/*
 * Reads, inserts, updates and deletes SchoolAdmissions rows by building SQL text from an object's
 * fields and handing it to the Utils.V, I, K and M helpers; DTO.SchoolAdmissions maps each
 * resulting reader to a list. Insert, update and delete first await
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and delete then call
 * SchoolAdmissionsCurrent, which loads the stored row through the EntryID query and rejects a
 * stale SysRowVersion. It also checks whether the caller may change a row created by another user.
 * Update writes only the columns whose formatted value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// 資料查詢
        /// </summary>
        /// <returns></returns>
        public static async Task<List<SchoolAdmissions>> SchoolAdmissions()
        {
            // Loads one page at the default page number and size, with an empty first argument to
            // ALL, and maps the reader directly.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.SchoolAdmissions.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));//查全部
            return DTO.SchoolAdmissions(DR);
        }
        /// <summary>
        /// 資料查詢
        /// </summary>
        /// <returns>傳回類別物件</returns>
        public static async Task<List<SchoolAdmissions>> SchoolAdmissions(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so the text is plain digits:
            // 42 gives WHERE EntryID=42.
            SqlDataReader DR = await Utils.V(@"SELECT * FROM wEntrySchoolAdmissions WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolAdmissions(DR);
        }
        /// <summary>
        /// 資料新增
        /// </summary>
        /// <param name="OBJ">類別物件</param>
        /// <returns>傳回類別物件</returns>
        public static async Task<List<SchoolAdmissions>> SchoolAdmissions(SchoolAdmissions OBJ)
        {
            await BusinessLogic.ValidateBeforePost(OBJ, Utils.CrudAction.Create);//呼叫BL：新增前的驗證

            String psFlds; //欄位名
            String psDatas;//資料
            String psVals; //值
            String psT;    //區域暫存器
            String pvalSQL;//SQL字串暫存

            // Four accumulators are built in parallel, and each piece starts with a separator that
            // is cut off before the call. psDatas collects column names and psVals the values in
            // the same order. psFlds collects column=value pairs, and pvalSQL holds only the
            // School and Student conditions.
            psDatas = ""; psFlds = ""; psT = ""; psVals = ""; pvalSQL = "";
            psT = Utils.valNull(OBJ.School.ToString(CultureInfo.InvariantCulture), true); psDatas += ", School"; psVals += "," + psT; psFlds += ",School=" + psT; pvalSQL += " AND School = " + psT;
            psT = Utils.valNull(OBJ.Student.ToString(CultureInfo.InvariantCulture), true); psDatas += ", Student"; psVals += "," + psT; psFlds += ",Student=" + psT; pvalSQL += " AND Student = " + psT;
            psT = Utils.valNull(Utils.ToDateString(OBJ.AdmissionDate)); psDatas += ", AdmissionDate"; psVals += "," + psT; psFlds += ",AdmissionDate=" + psT;
            psT = Utils.valNull(Utils.ToDateString(OBJ.ActualGraduationDate)); psDatas += ", ActualGraduationDate"; psVals += "," + psT; psFlds += ",ActualGraduationDate=" + psT;
            psT = Utils.valNull(Utils.ToDateString(OBJ.ExpectedGraduationDate)); psDatas += ", ExpectedGraduationDate"; psVals += "," + psT; psFlds += ",ExpectedGraduationDate=" + psT;
            psT = Utils.valNull(OBJ.Notes); psDatas += ", Notes"; psVals += "," + psT; psFlds += ",Notes=" + psT;
            psT = Utils.valNull(OBJ.CreatedBy.ToString(), true); psDatas += ", CreatedBy"; psVals += "," + psT; psFlds += ",CreatedBy=" + psT;
            psT = Utils.valNull(Utils.ToDateString(OBJ.CreatedOn)); psDatas += ", CreatedOn"; psVals += "," + psT; psFlds += ",CreatedOn=" + psT;
            // New rows never take UpdatedBy, UpdatedOn or IsDeleted from OBJ; they always get the
            // fixed Sys.Zero and Sys.False texts.
            psT = Sys.Zero; psDatas += ", UpdatedBy"; psVals += "," + psT; psFlds += ",UpdatedBy=" + psT;
            psT = Sys.Zero; psDatas += ", UpdatedOn"; psVals += "," + psT; psFlds += ",UpdatedOn=" + psT;
            psT = Sys.False; psDatas += ", IsDeleted"; psVals += "," + psT; psFlds += ",IsDeleted=" + psT;

            // Substring(2) drops the leading ", ", Substring(1) drops the leading comma and
            // Substring(5) drops " AND ". If valNull gives 3 and 7 for School and Student, the
            // condition becomes "School = 3 AND Student = 7". Any comma left in it is turned into
            // "|" before Utils.I receives it.
            SqlDataReader DR = await Utils.I("SchoolAdmissions", psDatas.Substring(2), psVals.Substring(1), psFlds.Substring(1), pvalSQL.Substring(5).Replace(",", "|"));//呼叫Utils.I（插入）
            return DTO.SchoolAdmissions(DR);
        }
        /// <summary>
        /// 資料更新
        /// </summary>
        /// <param name="OBJ">類別物件</param>
        /// <returns></returns>
        public static async Task<List<SchoolAdmissions>> SchoolAdmissionsUpdate(SchoolAdmissions OBJ)//先存檔
        {
            await BusinessLogic.ValidateBeforePost(OBJ, Utils.CrudAction.Edit);//呼叫BL：更新前的驗證

            string psDatas = ""; //資料
            string pvalSQL = ""; //SQL驗證
            string psT = ""; //暫存區
            string psC = ""; //現值暫存區

            //先讀取準備異動的物件到CURR
            SchoolAdmissions OBJCurr = await CRUD.SchoolAdmissionsCurrent(OBJ);
            // The key goes only into pvalSQL and never into the SET list, so EntryID itself is
            // never changed by this method.
            psT = Utils.valNull(OBJ.EntryID.ToString(CultureInfo.InvariantCulture), true);
            pvalSQL += ",EntryID=" + psT;

            // Each field is formatted the same way for OBJ and the stored row and compared as
            // text, so a column enters the SET list only when it changed. For example, School 3
            // against a stored 5 adds ",School=3".
            psT = Utils.valNull(OBJ.School.ToString(CultureInfo.InvariantCulture), true);
            psC = Utils.valNull(OBJCurr.School.ToString(CultureInfo.InvariantCulture), true);
            if (psT != psC) psDatas += ",School=" + psT;

            psT = Utils.valNull(OBJ.Student.ToString(CultureInfo.InvariantCulture), true);
            psC = Utils.valNull(OBJCurr.Student.ToString(CultureInfo.InvariantCulture), true);
            if (psT != psC) psDatas += ",Student=" + psT;

            psT = Utils.valNull(Utils.ToDateString(OBJ.AdmissionDate));
            psC = Utils.valNull(Utils.ToDateString(OBJCurr.AdmissionDate));
            if (psT != psC) psDatas += ",AdmissionDate=" + psT;

            psT = Utils.valNull(Utils.ToDateString(OBJ.ActualGraduationDate));
            psC = Utils.valNull(Utils.ToDateString(OBJCurr.ActualGraduationDate));
            if (psT != psC) psDatas += ",ActualGraduationDate=" + psT;

            psT = Utils.valNull(Utils.ToDateString(OBJ.ExpectedGraduationDate));
            psC = Utils.valNull(Utils.ToDateString(OBJCurr.ExpectedGraduationDate));
            if (psT != psC) psDatas += ",ExpectedGraduationDate=" + psT;

            psT = Utils.valNull(OBJ.Notes);
            psC = Utils.valNull(OBJCurr.Notes);
            if (psT != psC) psDatas += ",Notes=" + psT;

            // CreatedBy and CreatedOn are never compared here, so an update never rewrites who
            // created the row or when.
            psT = Utils.valNull(OBJ.UpdatedBy.ToString(), true);
            psC = Utils.valNull(OBJCurr.UpdatedBy.ToString(), true);
            if (psT != psC) psDatas += ",UpdatedBy=" + psT;

            psT = Utils.valNull(Utils.ToDateString(OBJ.UpdatedOn));
            psC = Utils.valNull(Utils.ToDateString(OBJCurr.UpdatedOn));
            if (psT != psC) psDatas += ",UpdatedOn=" + psT;

            psT = Utils.valNull(OBJ.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            psC = Utils.valNull(OBJCurr.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (psT != psC) psDatas += ",IsDeleted=" + psT;

            // With nothing changed the method returns null, not an empty list, and Utils.K is
            // never called, so callers must check for null.
            if (psDatas == "") return null;//沒有異動則不執行任何動作

            // The leading comma is cut from both lists, and commas in the key condition become
            // "|", so EntryID 42 is passed as "EntryID=42".
            SqlDataReader DR = await Utils.K("SchoolAdmissions", psDatas.Substring(1), pvalSQL.Substring(1).Replace(",", "|"));
            return DTO.SchoolAdmissions(DR);
        }
        /// <summary>
        /// 資料移除
        /// </summary>
        /// <param name="OBJ">類別物件</param>
        /// <returns></returns>
        public static async Task<int> SchoolAdmissionsDelete(SchoolAdmissions OBJ)
        {
            await BusinessLogic.ValidateBeforePost(OBJ, Utils.CrudAction.Delete);//呼叫BL：刪除前的驗證

            string pvalK = "";
            string pvalSQL = "";

            // Awaited for its checks: it throws when the row is missing, when its SysRowVersion
            // differs, or when the caller may not change another user's row. In each case the
            // delete stops before Utils.M runs.
            SchoolAdmissions OBJCurr = await CRUD.SchoolAdmissionsCurrent(OBJ);
            pvalK = OBJ.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(pvalK)) pvalK = Sys.Zero; pvalSQL += ",EntryID=" + pvalK;

            // Utils.M receives "EntryID=42" for EntryID 42, and its int result is returned
            // unchanged.
            return await Utils.M("SchoolAdmissions", pvalSQL.Substring(1).Replace(",", "|"));
        }
        /// <summary>
        /// 讀取準備異動的資料，並檢查版本與異動權限
        /// </summary>
        /// <param name="OBJ">類別物件</param>
        /// <returns>傳回資料庫中的現值</returns>
        private static async Task<SchoolAdmissions> SchoolAdmissionsCurrent(SchoolAdmissions OBJ)
        {
            // Reuses the EntryID query above; anything other than exactly one row, including none,
            // throws.
            List<SchoolAdmissions> lstCurr = await CRUD.SchoolAdmissions(OBJ.EntryID);
            if (lstCurr == null || lstCurr.Count != 1) throw new Exception("找不到要異動的資料。");

            SchoolAdmissions OBJCurr = lstCurr[0];
            // The caller's SysRowVersion must equal the stored one, so an object read before
            // someone else saved is refused.
            if (OBJCurr.SysRowVersion != OBJ.SysRowVersion) throw new Exception("資料已被其他使用者異動，請重新讀取後再存檔。");

            // The ownership check runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ. Editing your own row, or a row with either id missing, skips it.
            if (OBJ.UpdatedBy.HasValue && OBJCurr.CreatedBy.HasValue && OBJCurr.CreatedBy.Value != OBJ.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("SELECT * FROM wConfig WHERE AdminUser='" + OBJ.UpdatedBy.Value.ToString() + "'");
                // Any wConfig row whose AdminUser matches UpdatedBy ends the check and allows the
                // change.
                if (lstConfig != null && lstConfig.Count > 0) return OBJCurr;//管理者不需檢查

                // Looks up the creator's user record with the session's user and session id, using
                // Sys.Zero when a session value is absent, and asks for page 1 with a single row.
                List<UserData> lstUser = await DTO.UserData("EXEC spUserData @LoginUser=" + Utils.GetSessionValue(Sessions.UserEntryID, Sys.Zero) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, Sys.Zero) + "', @EntryID=" + OBJCurr.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // The edit-right query runs only when the creator is found, active and not
                // deleted; otherwise the stored row is returned with no further check.
                if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                {
                    DataTable dtRight = await Utils.GetDTAsync("SELECT dbo.fnCanEditEntry(" + OBJ.UpdatedBy.Value.ToString() + "," + OBJCurr.CreatedBy.Value.ToString() + ")", false, "", "");
                    // fnCanEditEntry must return a row whose first cell is not the Sys.False text.
                    // An empty result also refuses the change.
                    if (dtRight == null || dtRight.Rows.Count == 0 || dtRight.Rows[0][0].ToString() == Sys.False)
                    {
                        throw new Exception("您沒有權限異動其他使用者建立的資料。");
                    }
                }
            }

            return OBJCurr;
        }
    }
}
