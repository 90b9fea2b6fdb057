/*
 * Serves ObjectsLinks rows to HTTP GET callers and writes them to tbObjectsLinks. It builds SQL
 * text from the record and passes it to Utils helpers, whose readers DTO.ObjectsLinks turns into
 * lists. Every write first calls BusinessLogic.ValidateBeforePost. Update and Delete then call
 * ByPassVersion_Check, which reloads the row by EntryID through the int overload and throws on a
 * missing row, a SysRowVersion mismatch or a refused cross-user edit. Update writes only the
 * columns whose rendered value differs from the stored row, while Create sends the full column and
 * value lists together with a match condition on the two foreign keys.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region HTTPGet
        public static async Task<List<ObjectsLinks>> ObjectsLinks()
        {
            // Uses empty search text with the default page number and page size from Utils.
            return ErpWeb.Services.Models.DTO.ObjectsLinks(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ObjectsLinks.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
        public static async Task<List<ObjectsLinks>> ObjectsLinks(int ID)
        {
            // ID is appended directly to const_ObjectsLinks with nothing added between them;
            // ByPassVersion_Check relies on this overload to reload a row by its EntryID.
            return ErpWeb.Services.Models.DTO.ObjectsLinks(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ObjectsLinks.const_ObjectsLinks + ID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<ObjectsLinks>> ObjectsLinks(string t_DashboardProceduresFK, string t_ObjectsFK)
        {
            // Each argument must be the literal "null", in any letter case, or text that
            // int.TryParse accepts; anything else throws before a query is built. parsed serves
            // only the check and is never read.
            int parsed;
            if (t_DashboardProceduresFK.ToLower() != "null" && !int.TryParse(t_DashboardProceduresFK, out parsed))
                throw new System.Exception("مقدار DashboardProceduresFK نامعتبر است");
            if (t_ObjectsFK.ToLower() != "null" && !int.TryParse(t_ObjectsFK, out parsed))
                throw new System.Exception("مقدار ObjectsFK نامعتبر است");
            // "null" becomes IS NULL and a number becomes an equality; for ("null", "12") the
            // appended text is "WHERE DashboardProceduresFK IS NULL AND ObjectsFK=12".
            return ErpWeb.Services.Models.DTO.ObjectsLinks(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ObjectsLinks.const_ObjectsLinks + "WHERE DashboardProceduresFK" + (t_DashboardProceduresFK.ToLower() == "null" ? " IS NULL" : "=" + t_DashboardProceduresFK) + " AND ObjectsFK" + (t_ObjectsFK.ToLower() == "null" ? " IS NULL" : "=" + t_ObjectsFK)));
        }
        public static async Task<List<ObjectsLinks>> ObjectsLinks(string Search, int PageNumber, int RowsOfPage)
        {
            // Search, PageNumber and RowsOfPage are passed unchanged to ObjectsLinks.ALL.
            return ErpWeb.Services.Models.DTO.ObjectsLinks(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ObjectsLinks.ALL(Search, PageNumber, RowsOfPage)));
        }
        #endregion HTTPGet
        
        #region CRUD

        public static async Task<List<ObjectsLinks>> Create(ObjectsLinks objectsLinks)
        {
            await BusinessLogic.ValidateBeforePost(objectsLinks, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // COLUMNS, VALUES and SetValue grow in step, one entry per column, each with a leading
            // ", ". EntryID, despite its name, collects the match condition over
            // DashboardProceduresFK and ObjectsFK only.
            string COLUMNS = "";
            string VALUES = "";
            string SetValue = "", EntryID = "", t_DashboardProceduresFK, t_ObjectsFK, t_CreatedBy, t_CreatedOn, t_UpdatedBy, t_UpdatedOn, t_IsDeleted;
            t_DashboardProceduresFK = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks.DashboardProceduresFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); EntryID += " AND DashboardProceduresFK=" + t_DashboardProceduresFK; VALUES += ", " + t_DashboardProceduresFK; COLUMNS += ", DashboardProceduresFK"; SetValue += ", DashboardProceduresFK=" + t_DashboardProceduresFK;
            t_ObjectsFK = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks.ObjectsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); EntryID += " AND ObjectsFK=" + t_ObjectsFK; VALUES += ", " + t_ObjectsFK; COLUMNS += ", ObjectsFK"; SetValue += ", ObjectsFK=" + t_ObjectsFK;
            t_CreatedBy = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks.CreatedBy.ToString(), true); VALUES += ", " + t_CreatedBy; COLUMNS += ", CreatedBy"; SetValue += ", CreatedBy=" + t_CreatedBy;
            t_CreatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objectsLinks.CreatedOn)); VALUES += ", " + t_CreatedOn; COLUMNS += ", CreatedOn"; SetValue += ", CreatedOn=" + t_CreatedOn;
            // On create, UpdatedBy and UpdatedOn are always null and IsDeleted is always 0,
            // whatever the incoming record holds.
            t_UpdatedBy = "null"; VALUES += ", " + t_UpdatedBy; COLUMNS += ", UpdatedBy"; SetValue += ", UpdatedBy=" + t_UpdatedBy;
            t_UpdatedOn = "null"; VALUES += ", " + t_UpdatedOn; COLUMNS += ", UpdatedOn"; SetValue += ", UpdatedOn=" + t_UpdatedOn;
            t_IsDeleted = "0"; VALUES += ", " + t_IsDeleted; COLUMNS += ", IsDeleted"; SetValue += ", IsDeleted=" + t_IsDeleted;

            string objectName = "tbObjectsLinks";

            // Substring(2) drops the leading ", " from each list and Substring(5) drops the
            // leading " AND "; for example, " AND DashboardProceduresFK=3 AND ObjectsFK=9" becomes
            // "DashboardProceduresFK=3 AND ObjectsFK=9".
            List<ErpWeb.Services.Models.ObjectsLinks> ret = ErpWeb.Services.Models.DTO.ObjectsLinks(await ErpWeb.Services.MyCode.Utils.I(objectName, COLUMNS.Substring(2), VALUES.Substring(2), SetValue.Substring(2), EntryID.Substring(5)));

            return ret;
        }
        /// <param name="objectsLinks">בעת עדכון פריט חייבים להכניס את ה UpdatedBy</param>
        public static async Task<List<ObjectsLinks>> Update(ObjectsLinks objectsLinks)
        {
            // Validation comes before the reload, so an invalid record is rejected without reading
            // the stored row.
            await BusinessLogic.ValidateBeforePost(objectsLinks, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            
            string SetValue = "", EntryID = "";
            // Throws unless the stored row exists, has the same SysRowVersion and may be edited by
            // UpdatedBy. The row it returns is the baseline for the comparisons below.
            var objectsLinks_Old = await ByPassVersion_Check(objectsLinks);
            ObjectsLinks objectsLinks_NewValue = objectsLinks;
            ObjectsLinks objectsLinks_OldValue = objectsLinks_Old;
            objectsLinks_Old = null;
            // Only EntryID goes into the condition, which selects the row being updated.
            var t_EntryID = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks_NewValue.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true); EntryID += " AND EntryID=" + t_EntryID;
            // For each column the new and stored values are rendered the same way, and the column
            // joins SetValue only when the strings differ. CreatedBy and CreatedOn are not
            // compared, so an update never rewrites them.
            var t_DashboardProceduresFK = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks_NewValue.DashboardProceduresFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); var DashboardProceduresFK = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks_OldValue.DashboardProceduresFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (t_DashboardProceduresFK != DashboardProceduresFK) SetValue += ", DashboardProceduresFK=" + t_DashboardProceduresFK;
            var t_ObjectsFK = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks_NewValue.ObjectsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); var ObjectsFK = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks_OldValue.ObjectsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (t_ObjectsFK != ObjectsFK) SetValue += ", ObjectsFK=" + t_ObjectsFK;
            var t_UpdatedBy = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks_NewValue.UpdatedBy.ToString(), true); var UpdatedBy = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks_OldValue.UpdatedBy.ToString(), true); if (t_UpdatedBy != UpdatedBy) SetValue += ", UpdatedBy=" + t_UpdatedBy;
            var t_UpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objectsLinks_NewValue.UpdatedOn)); var UpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objectsLinks_OldValue.UpdatedOn)); if (t_UpdatedOn != UpdatedOn) SetValue += ", UpdatedOn=" + t_UpdatedOn;
            var t_IsDeleted = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks_NewValue.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); var IsDeleted = ErpWeb.Services.MyCode.Utils.valNull(objectsLinks_OldValue.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (t_IsDeleted != IsDeleted) SetValue += ", IsDeleted=" + t_IsDeleted;
            // Returns null, not an empty list, when nothing changed, and no write call is made.
            if (SetValue == "")
            { return null; }
            string objectName = "tbObjectsLinks";
            SetValue = SetValue.Substring(2);


            // The condition has its " AND " prefix cut and every single quote doubled before it is
            // passed along with the SET list.
            List<ErpWeb.Services.Models.ObjectsLinks> ret = ErpWeb.Services.Models.DTO.ObjectsLinks(await ErpWeb.Services.MyCode.Utils.K(objectName, SetValue, EntryID.Substring(5).Replace("'", "''")));

            return ret;
        }
        public static async Task<int> Delete(ObjectsLinks objectsLinks)
        {
            await BusinessLogic.ValidateBeforePost(objectsLinks, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            
            string SetValue = "", EntryID = "";
            // Called for its checks: the delete goes ahead only if the row exists, its
            // SysRowVersion matches and a cross-user change is allowed.
            var objectsLinks_Old = await ByPassVersion_Check(objectsLinks);
            ObjectsLinks objectsLinks_OldValue = objectsLinks_Old;
            objectsLinks_Old = null;
            // Here SetValue carries the EntryID condition, not a SET list; for EntryID 42 it ends
            // up as "EntryID=42" once the prefix is cut.
            EntryID = objectsLinks.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(EntryID)) { EntryID = "null"; } SetValue += " AND EntryID=" + EntryID;


            string objectName = "tbObjectsLinks";

            int ret = await ErpWeb.Services.MyCode.Utils.M(objectName, SetValue.Substring(5).Replace("'", "''"));
            return ret;
        }
        /// <summary>
        /// Public, so callers outside Update and Delete can reuse the same row, version and
        /// ownership gates. It returns the stored row when all of them pass.
        /// </summary>
        public static async Task<ObjectsLinks> ByPassVersion_Check(ObjectsLinks objectsLinks)
        {
            // Exactly one row must come back for the EntryID; zero rows or several rows throw.
            List<ObjectsLinks> dbData_Objects = await ObjectsLinks(objectsLinks.EntryID);
            if (!(dbData_Objects != null && dbData_Objects.Count == 1))
                throw new System.Exception("ردیف به درستی واکشی نشده است");
           
            ObjectsLinks objectsLinks_DB = dbData_Objects[0];

            // SysRowVersion must match the value the caller read, so a write by anyone since then
            // raises an exception instead of being overwritten.
            if (! (objectsLinks_DB.SysRowVersion == objectsLinks.SysRowVersion))
                throw new System.Exception("SysRowVersion مغایرت دارد. یعنی داده ای قبل از ثبت این فرم، توسط دیگران ثبت شده است." +
                    "گزینه ی سابقه تغییرات یا Audit Logs را باز کنید.");

            // The ownership path runs only when UpdatedBy is set, the stored CreatedBy is set and
            // the two differ; changes by the creator, or with no UpdatedBy, skip it.
            if (objectsLinks.UpdatedBy.HasValue && objectsLinks_DB.CreatedBy.HasValue && ! (objectsLinks_DB.CreatedBy.Value == objectsLinks.UpdatedBy.Value))
            {
                // The doubled braces in the interpolated string produce literal braces, so the
                // Name compared is the text {String.OnlyOneRowCanBeEditedAtATime} itself. Any
                // matching Config row skips the remaining checks.
                List<Config> userdataJsonNewRow = await DTO.Config("where UserId=" + objectsLinks.UpdatedBy.Value.ToString() + $" AND Name=N'{{String.OnlyOneRowCanBeEditedAtATime}}'");
                
                if (userdataJsonNewRow == null || userdataJsonNewRow.Count == 0)
                {
                    // Looks for an active, undeleted user row that matches the session's user and
                    // session id and the stored creator; each {1} hole inserts the literal 1.
                    List<UserData> userData = await DTO.UserData($"where UserEntryID= {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")} AND SessionId= '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")}' AND CreatedBy = {objectsLinks_DB.CreatedBy.Value.ToString()} AND IsActive={1} AND IsDeleted<>{1}");
                    // If no such user row is found, no further check runs and the stored row is
                    // returned.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        var dt = await MyCode.Utils.GetDTAsync($"select dbo.fn_UserCanModifyOtherUsersData({objectsLinks.UpdatedBy.Value.ToString()}, {objectsLinks_DB.CreatedBy.Value.ToString()},null)", false, "", "");
                        // A null table, no rows or a first cell of "0" all mean refusal.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new System.Exception("شما نمی توانید داده های کاربر دیگری را تغییر دهید");
                        }
                    }
                }
            }
            return objectsLinks_DB;
        }

        #endregion CRUD
    }
}
