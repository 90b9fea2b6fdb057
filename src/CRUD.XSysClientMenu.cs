/*
 * Reads and writes XSysClientMenu rows for the partial CRUD class. Each read method builds a SQL
 * text or search call, hands it to Utils.V and maps the result through DTO.XSysClientMenu. Update
 * and Delete first run BusinessLogic.ValidateBeforePost and then GetOriginal. GetOriginal reloads
 * the row by EntryID, rejects a copy whose SysRowVersion differs, and may refuse an editor who is
 * not the row's creator. Only after these checks do Update and Delete pass their column lists to
 * the stored procedures, and Update sends only the columns whose rendered value differs from the
 * stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region " GetSchema "

        /// <summary>
        /// Returns the default page of rows: no search text, with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault passed to XSysClientMenu.ALL.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<XSysClientMenu>> XSysClientMenu()
        {
            return DTO.XSysClientMenu(await Utils.V(ErpWeb.Services.Models.XSysClientMenu.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async System.Threading.Tasks.Task<List<XSysClientMenu>> XSysClientMenu(int EntryID)
        {
            // EntryID is formatted with the invariant culture so its text does not depend on the
            // server culture. TOP (25) caps the result, and GetOriginal treats anything other than
            // exactly one row from this overload as a missing record.
            return  DTO.XSysClientMenu(await Utils.V("SELECT TOP (25) XSysClientMenu.* FROM XSysClientMenu where 1 = 1" + " and EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<XSysClientMenu>> XSysClientMenuWhere(string EntryID, string startDate, string endDate)
        {
            // Each of the three arguments must be either the text "undefined" after lower-casing
            // or a value that parses as an int, or the matching resource message is thrown; for
            // example, EntryID "12" passes and "12a" throws ErrorMalformedEntryID.
            if (EntryID.ToLower() != "undefined" && !int.TryParse(EntryID, out int _))
                throw (new Exception(ErpWeb.Services.Models.GlobalResources.ErrorMalformedEntryID));
            if (startDate.ToLower() != "undefined" && !int.TryParse(startDate, out int _))
                throw (new Exception(ErpWeb.Services.Models.GlobalResources.ErrorMalformedStartDate));
            if (endDate.ToLower() != "undefined" && !int.TryParse(endDate, out int _))
                throw (new Exception(ErpWeb.Services.Models.GlobalResources.ErrorMalformedEndDate));
            // The three values are appended as written, so startDate filters CategoryFK and
            // endDate filters ObjectMenuFK.
            return  DTO.XSysClientMenu(await Utils.V("SELECT TOP (25) XSysClientMenu.* FROM XSysClientMenu where 1 = 1" + " and EntryID = " + EntryID + " and CategoryFK = " + startDate + " and ObjectMenuFK = " + endDate));
        }

        public static async System.Threading.Tasks.Task<List<XSysClientMenu>> XSysClientMenuWhereTop(string ViewCatalogWhereTop, int Page, int Size)
        {
            // Passes the caller's search text, page number and page size straight to
            // XSysClientMenu.ALL.
            return  DTO.XSysClientMenu(await Utils.V(ErpWeb.Services.Models.XSysClientMenu.ALL( ViewCatalogWhereTop, Page, Size)));
        }

        public static async System.Threading.Tasks.Task<List<XSysClientMenu>> XSysClientMenuWhereSort(string ViewCatalogWhereTop, string Sort, int SortOrder, int Page, int Size)
        {
            // A null Sort skips this check. Otherwise Sort must be a comma-separated list of names
            // made of word characters, dots and brackets, each optionally followed by asc or desc,
            // with an optional leading "order by". For example, "Notes desc, EntryID" passes and
            // "Notes)" throws.
            if (Sort != null && !System.Text.RegularExpressions.Regex.IsMatch(Sort, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                throw (new Exception("Invalid sort expression."));
            // Appends " ORDER BY ", the sort list, a comma and SortOrder, so Sort "EntryID" with
            // SortOrder 1 gives " ORDER BY EntryID, 1".
            return DTO.XSysClientMenu(await Utils.V(ErpWeb.Services.Models.XSysClientMenu.ALL(ViewCatalogWhereTop, Page, Size)  + " ORDER BY " + Sort + ", " + SortOrder.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<XSysClientMenu>> XSysClientMenuWhereLike(string ViewCatalogWhereTop, int Page, int Size, string WhereLike)
        {
            // WhereLike is appended directly after the ALL text, so it is used only when
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(WhereLike)) throw new Exception("Invalid filter");
            return DTO.XSysClientMenu(await Utils.V(ErpWeb.Services.Models.XSysClientMenu.ALL( ViewCatalogWhereTop, Page, Size) + WhereLike));
        }

        #endregion
            
        
        #region " CUD "

        /// <summary>
        /// Builds two strings: wheres holds the key, and cols holds a ", Name = value" fragment for
        /// each column whose rendered value differs from the row that GetOriginal re-reads. Returns
        /// null when nothing changed, so callers must read null as "no update" rather than as a
        /// failure.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<XSysClientMenu>> Update(XSysClientMenu Current) 
        {
            // Validation runs before the original row is re-read.
            await BusinessLogic.ValidateBeforePost(Current,  Utils.CrudAction.Edit);
            string cols = "", wheres = "", value, orig;
            // GetOriginal throws when the row is missing, when its SysRowVersion differs, or when
            // the permission check refuses the edit, so none of the comparisons below run in those
            // cases.
            XSysClientMenu Old = await GetOriginal(Current);
            // The key is never compared; it only goes into wheres, which later becomes the
            // procedure's key argument.
            value = Utils.valNull(Current.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            wheres += "," + value;
            value = Utils.valNull(Current.xSysClientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            orig = Utils.valNull(Old.xSysClientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Both sides pass through the same valNull call, so a column is written only when its
            // rendered text changes; for example, a stored xSysClientFK of 5 and a sent value of 7
            // adds ", xSysClientFK = " followed by the rendered 7.
            if (value != orig) cols += ", xSysClientFK = " + value;
            value = Utils.valNull(Current.ObjectMenuFK.ToString(), true);
            orig = Utils.valNull(Old.ObjectMenuFK.ToString(), true);
            if (value != orig) cols += ", ObjectMenuFK = " + value;
            value = Utils.valNull(Current.CategoryFK.ToString(), true);
            orig = Utils.valNull(Old.CategoryFK.ToString(), true);
            if (value != orig) cols += ", CategoryFK = " + value;
            // Text and date columns call valNull without the true flag that the numeric and
            // boolean columns pass.
            value = Utils.valNull(Current.Notes);
            orig = Utils.valNull(Old.Notes);
            if (value != orig) cols += ", Notes = " + value;
            value = Utils.valNull(Current.UpdatedBy.ToString(), true);
            orig = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (value != orig) cols += ", UpdatedBy = " + value;
            // Dates are compared after Utils.ToDateString, so two values that render to the same
            // string count as unchanged.
            value = Utils.valNull(Utils.ToDateString(Current.UpdatedOn));
            orig = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (value != orig) cols += ", UpdatedOn = " + value;
            value = Utils.valNull(Current.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            orig = Utils.valNull(Old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != orig) cols += ", IsDeleted = " + value;
            value = Utils.valNull(Current.ACLRoleFK.ToString(), true);
            orig = Utils.valNull(Old.ACLRoleFK.ToString(), true);
            if (value != orig) cols += ", ACLRoleFK = " + value;
            value = Utils.valNull(Current.xSysCategoryMenuFK.ToString(), true);
            orig = Utils.valNull(Old.xSysCategoryMenuFK.ToString(), true);
            if (value != orig) cols += ", xSysCategoryMenuFK = " + value;
            // When no column changed, the procedure is not called and the method returns null.
            if (cols == "")return (null);         
            // cols.Substring(2) drops the leading ", " and wheres.Substring(1) drops the leading
            // comma. For example, cols ", Notes = x" becomes "Notes = x" and wheres ",42" becomes
            // "42".
            return DTO.XSysClientMenu(await Utils.K(            "sp_xSysClientMenu_Upd", cols.Substring(2), wheres.Substring(1).Replace(",", ", @")));       
        }

        /// <summary>
        /// Validates the row, re-reads it through GetOriginal for the version and permission
        /// checks, then passes only the key to sp_xSysClientMenu_Del and returns the int from
        /// Utils.M.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> Delete(XSysClientMenu Current) 
        {
            await BusinessLogic.ValidateBeforePost(Current, Utils.CrudAction.Delete);
            string cols = "", sets = "";
            // The call is made for its checks: GetOriginal throws on a missing row, a version
            // mismatch or a refused permission, which stops the delete.
            XSysClientMenu ObjCurrent = await GetOriginal(Current);
            sets = Current.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sets)) sets = "null";
            cols += "," + sets;
            // Uses the same comma handling as Update, so ",42" becomes "42".
            return await Utils.M("sp_xSysClientMenu_Del", (cols).Substring(1).Replace(",", ", @"));
        }

        /// <summary>
        /// Loads the stored row by EntryID and requires two things before returning it: exactly one
        /// row must exist, and its SysRowVersion must match the caller's copy. When UpdatedBy
        /// differs from CreatedBy, the checks below may also refuse the edit.
        /// </summary>
        private static async System.Threading.Tasks.Task<XSysClientMenu> GetOriginal(XSysClientMenu Current) 
        {
            List<XSysClientMenu> curr = await CRUD.XSysClientMenu(Current.EntryID);
            // A null list, zero rows or more than one row all count as a missing record.
            if (curr == null || curr.Count != 1) throw (new Exception(GlobalResources.ErrorRecordDoesntExist));
            XSysClientMenu Old = curr[0];
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // caller's stale copy is rejected.
            if (Old.SysRowVersion != Current.SysRowVersion) throw (new Exception(GlobalResources.ErrorConcurrency + " " + GlobalResources.ErrorRecordModified));
            // The ownership checks run only when both ids are present and differ; editing one's
            // own record, or a record without UpdatedBy or CreatedBy, skips them.
            if (Current.UpdatedBy != null && Old.CreatedBy != null && Old.CreatedBy.Value != Current.UpdatedBy.Value)  {
                List<Config> ApproveUserUpdatedBy = await DTO.Config("SELECT [ConfigStrValue] FROM [Config] where ConfigID like ('ApproveUserUpdatedBy/" + Current.UpdatedBy.Value.ToString() + "')"); 
                // Any matching Config row for this editor skips the rest of the check.
                if (ApproveUserUpdatedBy == null || ApproveUserUpdatedBy.Count == 0) {
                    List<UserData> UserUpdatedBy = await DTO.UserData("SELECT UserData.* FROM UserData where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and (DeviceGuid = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "' or UPPER(Username) = UPPER('" + Old.CreatedBy.Value.ToString() + "')) and UserData.IsDeleted = " + 0 + " and UserData.IsActive = " + 1);
                    // The assignment table is consulted only when the session user is found active
                    // and not deleted; if no such user row comes back, this block is skipped and
                    // the original row is returned.
                    if (UserUpdatedBy != null && UserUpdatedBy.Count > 0 && UserUpdatedBy[0].IsActive && !UserUpdatedBy[0].IsDeleted) {                    
                        System.Data.DataTable dt = await Utils.GetDTAsync("SELECT UserAssigned FROM [dbo].[uxUserAssigned] where (UserAssigner = " + Current.UpdatedBy.Value.ToString() + " and UserAssigned = " + Old.CreatedBy.Value.ToString() + ")"); 
                        // The edit is refused when no assignment row links the editor to the
                        // creator, or when the first row's value is "2530".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "2530") {
                            throw (new Exception(ErpWeb.Services.Models.GlobalResources.ErrorDataNoPermission));
                        }
                        dt = null;
                    }
                    UserUpdatedBy = null;
                }
                ApproveUserUpdatedBy = null;
            }
            return Old;
        }

        #endregion

    }
}
