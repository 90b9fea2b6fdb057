/*
 * Loads, lists, filters, edits and deletes EmployeeTerminatedProcessingAction rows. The read
 * overloads build query text and pass the result of Utils.V to
 * DTO.EmployeeTerminatedProcessingAction. Edit and Delete both follow the same order: they run
 * BusinessLogic.ValidateBeforePost, then reload the stored row through the overload that takes a
 * posted object. That reload throws if the row is missing or duplicated, if SysRowVersion differs,
 * or if permission checks fail, so no write is built after any of those failures. Edit writes only
 * the columns whose values differ from the stored row and returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Fetches the stored row by the posted EntryID and returns it as the reference copy for
        /// Edit and Delete. The extra permission queries run only when UpdatedBy and CreatedBy both
        /// have values and differ, so a user editing their own record skips them.
        /// </summary>
        public static async Task<EmployeeTerminatedProcessingAction> EmployeeTerminatedProcessingAction(EmployeeTerminatedProcessingAction xPosted)
        {
            List<EmployeeTerminatedProcessingAction> x = await EmployeeTerminatedProcessingAction(xPosted.EntryID);
            // Both zero rows and more than one row throw, so callers can always rely on x[0] being
            // the single stored row.
            if (x == null || x.Count != 1) throw new Exception("خطاء");
            EmployeeTerminatedProcessingAction xEmployeeTerminatedProcessingAction = x[0];
            // Optimistic concurrency check: if another save changed SysRowVersion after the client
            // loaded the row, the posted copy is rejected instead of overwriting newer data.
            if (xEmployeeTerminatedProcessingAction.SysRowVersion != xPosted.SysRowVersion) throw new Exception("لم يتم العمل على بيانات محدثة");

            if (xPosted.UpdatedBy.HasValue && xEmployeeTerminatedProcessingAction.CreatedBy.HasValue && xEmployeeTerminatedProcessingAction.CreatedBy.Value != xPosted.UpdatedBy.Value)
            {
                // If any Config row has the updater's id as its EntryID, every later permission
                // check is skipped.
                List<Config> configs = await  DTO.Config("SELECT * FROM Config WHERE (EntryID = " + xPosted.UpdatedBy.Value.ToString() + ")");
                if (configs == null || configs.Count == 0)
                {
                    // IsActive and IsDeleted are literals 1 and 0 in this query, so the test on
                    // the next line comes down to whether any row is returned. Missing session
                    // values are inserted as the text null.
                    List<UserData> usersData = await  DTO.UserData("SELECT 1 AS IsActive, 0 AS IsDeleted, CASE WHEN EXISTS (SELECT TOP 1 UR.UserRoleEntryID FROM AspNetUserRoles AS UR INNER JOIN AspNetRoles AS R ON UR.RoleId = R.Id WHERE (UR.UserId = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ") AND (R.WebPageId = " + Utils.GetSessionValue(Sessions.SessionID, "null") + ")) THEN 1 ELSE 0 END AS CanUpdate, CASE WHEN PerStateUser_User_ToStateID <> 0 THEN 1 ELSE 0 END AS CanDelete FROM EmployeeTerminatedProcessingAction AS m LEFT OUTER JOIN PerStateUser ON (PerStateUser_User_ToStateID = " + xEmployeeTerminatedProcessingAction.CreatedBy.Value.ToString() + ") AND (PerStateUser_WebPage_ToStateID = " + 1.ToString() + ") AND (PerStateUser_State_ToStateID = " + 1.ToString() + ")");
                    if (usersData != null && usersData.Count > 0 && usersData[0].IsActive && !usersData[0].IsDeleted)
                    {
                        // Filters on the updater's UserId, WebPageId 1, the creator's id and state
                        // 1; only the first column of the first result row is read below.
                        DataTable dt = await  Utils.GetDTAsync("SELECT Person from (SELECT aul.WebPageId AS [Page], dbo.AspNetGetUserStatusClass(aul.PerStateUser_User_ToStateID) AS Person, dbo.AspNetUsersDataRoles.EntryID as UserEntryID, dbo.AspNetUsersDataRoles.Id, CASE ISNUMERIC(dbo.AspNetUsersDataRoles.RoleId) WHEN 1 THEN (CASE WHEN dbo.AspNetUsersDataRoles.WebPageId = (-1) THEN dbo.AspNetRoles.Name ELSE dbo.AspNetUsersDataRoles.RoleId END) ELSE dbo.AspNetUsersDataRoles.RoleId END AS RoleName, ISNULL(dbo.AspNetUsersDataRoles.UpdatedBy, 0) AS UpdatedBy, dbo.AspNetUsersDataRoles.UpdatedOn, dbo.AspNetUsersDataRoles.RoleId AS URoleID, dbo.AspNetUsersDataRoles.WebPageId, dbo.AspNetUsersDataRoles.IsDeleted FROM dbo.AspNetUsersDataRoles AND dbo.AspNetRoles INNER JOIN (SELECT EntryID as PerStateUser_User_ToStateID, WebPageId AS PerStateUser_WebPage_ToStateID, StateID AS PerStateUser_State_ToStateID From Config T1 CROSS JOIN Config T2) aul ON aul.PerStateUser_User_ToStateID = dbo.AspNetUsersDataRoles.EntryID AND aul.PerStateUser_WebPage_ToStateID = dbo.AspNetUsersDataRoles.WebPageId  WHERE (dbo.AspNetUsersDataRoles.UserId = '" + xPosted.UpdatedBy.Value.ToString() + "' and dbo.AspNetUsersDataRoles.WebPageId = 1 and aul.PerStateUser_User_ToStateID = " + xEmployeeTerminatedProcessingAction.CreatedBy.Value.ToString() + " and aul.PerStateUser_State_ToStateID = 1)) GROUP BY t.Page, t.Person HAVING COUNT(DISTINCT t.RoleID) > 1", false, "", "");
                        // Access is refused when no row comes back or the first cell is the text
                        // "0".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("لا يوجد صلاحية على البيانات");
                    }
                }
            }
            return xEmployeeTerminatedProcessingAction;
        }
        
        /// <summary>
        /// The id is formatted with the invariant culture so the number text does not depend on the
        /// server locale.
        /// </summary>
        public static async Task<List<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingAction(int id)
        {
            return DTO.EmployeeTerminatedProcessingAction(await Utils.V("SELECT * FROM EmployeeTerminatedProcessingAction WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture)));
        }
        
        public static async Task<List<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingAction()
        {
            // Uses an empty parent key with the default page number and page size.
            return DTO.EmployeeTerminatedProcessingAction(await   Utils.V(ErpWeb.Services.Models.EmployeeTerminatedProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingAction(string parentFK, int pageSize, int pageIndex)
        {
            // The parameters arrive as pageSize, pageIndex, but ALL receives them in the order
            // pageIndex, pageSize.
            return DTO.EmployeeTerminatedProcessingAction(await   Utils.V(ErpWeb.Services.Models.EmployeeTerminatedProcessingAction.ALL(parentFK, pageIndex, pageSize)));
        }
        public static async Task<List<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingAction(string actionRequired, string isRequired, string isDeleted)
        {
            // Each filter must be the word null in any letter case or an integer, so "NULL" and
            // "3" pass and "abc" throws. The same out variable is reused for all three checks
            // because only the success of parsing matters.
            if (actionRequired.ToLower() != "null" && !int.TryParse(actionRequired, out int o)) throw new Exception("السماح بالإجراء لازم يكون رقم");
            if (isRequired.ToLower() != "null" && !int.TryParse(isRequired, out o)) throw new Exception(" العمل مطلوب لازم يكون رقم");
            if (isDeleted.ToLower() != "null" && !int.TryParse(isDeleted, out o)) throw new Exception("محذوف لازم يكون رقم");
            
            // The three values are joined with semicolons, e.g. "1;null;0".
            return DTO.EmployeeTerminatedProcessingAction(await   Utils.V("" + (actionRequired) + ';' + (isRequired) + ';' + (isDeleted)));
        }
        
        /// <summary>
        /// Appends one extra filter pair to the paged query text; for example, fieldName SortOrder
        /// with value 3 adds "&amp;SortOrder=3".
        /// </summary>
        public static async Task<List<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingAction(string parentFK, string fieldName, int fieldValue, int pageSize, int pageIndex)
        {
            return DTO.EmployeeTerminatedProcessingAction(await   Utils.V(ErpWeb.Services.Models.EmployeeTerminatedProcessingAction.ALL(parentFK, pageIndex, pageSize) + "&" + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        
       
        /// <summary>
        /// Validation runs before the reload, so its exceptions come first. The reload also applies
        /// the version and permission checks before any change is compiled.
        /// </summary>
        public static async Task<List<EmployeeTerminatedProcessingAction>> Edit(EmployeeTerminatedProcessingAction xEmployeeTerminatedProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(xEmployeeTerminatedProcessingAction, Utils.CrudAction.Edit);
            
           

            string Update = "";
            string Keys = "";
            string Fields = "";
            string SecondValue = "";
            EmployeeTerminatedProcessingAction xOld = await EmployeeTerminatedProcessingAction(xEmployeeTerminatedProcessingAction);
            // Table Identity Field
            Fields = Utils.valNull(xEmployeeTerminatedProcessingAction.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Each key fragment starts with " AND "; Substring(5) strips the first one later, so "
            // AND [EntryID]=7" becomes "[EntryID]=7".
            Keys = Keys + " AND [EntryID]=" + Fields;
            
            
            // Real Fields
            // Field ProcessingActionFK
            Fields = Utils.valNull(xEmployeeTerminatedProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
             SecondValue = Utils.valNull(xOld.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull conversion, so the comparison is on the final
            // text; a column is added, with a leading ", ", only when that text differs.
            if (Fields != SecondValue )  Update = Update + ", [ProcessingActionFK]=" + Fields;
            // Field ParentFK
            Fields = Utils.valNull(xEmployeeTerminatedProcessingAction.ParentFK.ToString(), true);
             SecondValue = Utils.valNull(xOld.ParentFK.ToString(), true);
            if (Fields != SecondValue )  Update = Update + ", [ParentFK]=" + Fields;
            // Field ActionBy
            Fields = Utils.valNull(xEmployeeTerminatedProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture), true);
             SecondValue = Utils.valNull(xOld.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (Fields != SecondValue )  Update = Update + ", [ActionBy]=" + Fields;
            // Field ActionRequired
            Fields = Utils.valNull(xEmployeeTerminatedProcessingAction.ActionRequired);
             SecondValue = Utils.valNull(xOld.ActionRequired);
            if (Fields != SecondValue )  Update = Update + ", [ActionRequired]=" + Fields;
            // Field ExpectedDuration
            Fields = Utils.valNull(xEmployeeTerminatedProcessingAction.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
             SecondValue = Utils.valNull(xOld.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            if (Fields != SecondValue )  Update = Update + ", [ExpectedDuration]=" + Fields;
            // Field DurationUnit
            Fields = Utils.valNull(xEmployeeTerminatedProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
             SecondValue = Utils.valNull(xOld.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            if (Fields != SecondValue )  Update = Update + ", [DurationUnit]=" + Fields;
            // Field SortOrder
            Fields = Utils.valNull(xEmployeeTerminatedProcessingAction.SortOrder);
             SecondValue = Utils.valNull(xOld.SortOrder);
            if (Fields != SecondValue )  Update = Update + ", [SortOrder]=" + Fields;
            // Field IsRequired
            Fields = Utils.valNull(xEmployeeTerminatedProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture), true);
             SecondValue = Utils.valNull(xOld.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (Fields != SecondValue )  Update = Update + ", [IsRequired]=" + Fields;
            // Field UpdatedBy
            Fields = Utils.valNull(xEmployeeTerminatedProcessingAction.UpdatedBy.ToString(), true);
             SecondValue = Utils.valNull(xOld.UpdatedBy.ToString(), true);
            if (Fields != SecondValue )  Update = Update + ", [UpdatedBy]=" + Fields;
            // Field UpdatedOn
            Fields = Utils.valNull(Utils.ToDateString(xEmployeeTerminatedProcessingAction.UpdatedOn));
             SecondValue = Utils.valNull(Utils.ToDateString(xOld.UpdatedOn));
            if (Fields != SecondValue )  Update = Update + ", [UpdatedOn]=" + Fields;
            // Field IsDeleted
            Fields = Utils.valNull(xEmployeeTerminatedProcessingAction.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
             SecondValue = Utils.valNull(xOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Fields != SecondValue )  Update = Update + ", [IsDeleted]=" + Fields;
            // With no changed column, nothing is written and null is returned. Otherwise
            // Substring(2) drops the leading ", " from the SET list, and "=NULL" in the keys
            // becomes " IS NULL", e.g. "[EntryID]=NULL" turns into "[EntryID] IS NULL".
            if (Update == "") { return null; }            
            else return DTO.EmployeeTerminatedProcessingAction(await Utils.K("EmployeeTerminatedProcessingAction", Update.Substring(2), Keys.Substring(5).Replace("=NULL", " IS NULL")));
        }
        
        /// <summary>
        /// Returns the integer result of Utils.M for the row with the posted EntryID.
        /// </summary>
        public static async Task<int> Delete(EmployeeTerminatedProcessingAction xEmployeeTerminatedProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(xEmployeeTerminatedProcessingAction, Utils.CrudAction.Delete);
            
            // The reload throws on a missing row, a stale SysRowVersion or a failed permission
            // check, which stops the delete before Utils.M is called.
            EmployeeTerminatedProcessingAction xOld = await EmployeeTerminatedProcessingAction(xEmployeeTerminatedProcessingAction);

            string key ="";
            key = xEmployeeTerminatedProcessingAction.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(key)) { key = "null";}
            // Uses the same " AND " prefix as Edit, so the Substring(5) below leaves "[EntryID]="
            // followed by the id.
            key = " AND [EntryID]=" + key;
            
            return await Utils.M("EmployeeTerminatedProcessingAction", key.Substring(5).Replace("=NULL", " IS NULL"));
        }
    }
}
