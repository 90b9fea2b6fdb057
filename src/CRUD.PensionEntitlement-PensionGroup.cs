/*
 * Loads and lists PensionEntitlement records and inserts PensionGroup records. FirstAsync reloads
 * an entitlement through the PensionEntitlement(int) overload, which sends EntryID as a
 * SqlParameter. It rejects a changed SysRowVersion, and when the updater is not the creator it
 * runs Config and UserData checks before returning the stored row. The GetListAsync overloads
 * append search, sort or filter text to the ALL query and pass the Utils.V result to
 * DTO.PensionEntitlement. CreateAsync builds column, value, pair and match texts in one pass and
 * hands them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored entitlement for p.EntryID. It throws unless exactly one row comes
        /// back and SysRowVersion matches, and it also throws when a different user lacks the right
        /// to edit records created by others.
        /// </summary>
        public static async System.Threading.Tasks.Task<PensionEntitlement> FirstAsync(PensionEntitlement p)
        {
            var les = await PensionEntitlement(p.EntryID);

            if (les == null || les.Count != 1)
                throw new Exception("One record expected from Pension Entitlement");

            var le = les[0];
            if (le.SysRowVersion != p.SysRowVersion)
                throw new Exception("The record has been changed by another user.");

            // The permission checks run only when both ids are set and differ, so a user updating
            // their own record, or a record without a creator, is returned at once.
            if (p.UpdatedBy != null && le.CreatedBy != null && le.CreatedBy.Value != p.UpdatedBy.Value)
            {
                // Any Config row marking the updater with CanEditOthersCreatedRecord skips the
                // remaining checks, and the stored row is returned.
                var cfgs = await DTO.Config("where column_name = 'CanEditOthersCreatedRecord' and EmployeeFK = " + p.UpdatedBy.Value.ToString());
                if (cfgs == null || cfgs.Count == 0)
                {
                    // Joins UserAuthorization to Employees for the session user, the session id
                    // and the record's creator, falling back to the text null when a session value
                    // is missing.
                    List<UserData> UserData = await DTO.UserData("select u.*, e.FirstName + ' ' + e.LastName as CreatedBy from UserAuthorization u " +
                        "inner join Employees e on e.EntryID = u.EmployeeFK " +
                        "where u.EmployeeFK = " + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "null") +
                        " and u.SessionID = '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "null") +
                        "' and u.IsActive = 1 and u.IsDeleted = 0 " +
                        "and e.Entryid = " + le.CreatedBy.Value.ToString() + " " +
                        "and u.IsPageSubPage = " + 1.ToString() + " and u.MainID = " + 1.ToString());
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive == true && UserData[0].IsDeleted == false)
                    {
                        // When the user row is active and not deleted, this query must return a
                        // first cell equal to "1", or the update is refused; e.g. a first cell
                        // holding 0, or no row at all, throws.
                        DataTable dt = await MyCode.Utils.GetDTAsync("select top 1 EmployeeFK from Config where (GETDATE() between EffectiveDateFrom and EffectiveDateTo) and ColumnName = 'CanEditOthersCreatedRecord' and EmployeeFK = " + p.UpdatedBy.Value.ToString() + " and empl.ParentFK = " + le.CreatedBy.Value.ToString());
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("You can not update records created by others.");
                        }
                    }
                }
            }
            return le;
        }
        public static async System.Threading.Tasks.Task<List<PensionEntitlement>> GetListAsync()
        {
            return DTO.PensionEntitlement(await MyCode.Utils.V(ErpWeb.Services.Models.PensionEntitlement.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async System.Threading.Tasks.Task<List<PensionEntitlement>> GetListAsync(int pId)
        {
            return DTO.PensionEntitlement(await MyCode.Utils.V("select t.* from PensionEntitlement t where t.EntryID = " + pId.ToString(CultureInfo.InvariantCulture)));
        }
        public static async System.Threading.Tasks.Task<List<PensionEntitlement>> GetListAsync(String SearchText, String SearchDate1)
        {
            // Each argument is rejected unless it is the text null or parses as an int or a date
            // respectively; the parsed values are not used afterwards.
            if (SearchText.ToLower() != "null" && !Int32.TryParse(SearchText, out var CBId)) throw new Exception("Giöd");
            if (SearchDate1.ToLower() != "null" && !System.DateTime.TryParse(SearchDate1, out var CBDate)) throw new Exception("Dgyue");
            // SearchText sits inside a LIKE pattern with % on both sides, so "42" matches any
            // Title containing 42; SearchDate1 is compared with EntryID as a quoted value.
            return DTO.PensionEntitlement(await MyCode.Utils.V("select t.* from PensionEntitlement t where (t.Title like '%" + SearchText + "%' OR t.EntryID = '" + SearchDate1 + "')"));
        }
        public static async System.Threading.Tasks.Task<List<PensionEntitlement>> GetListAsync(String SearchText, int PageIndex, int PageSize)
        {
            return DTO.PensionEntitlement(await MyCode.Utils.V(ErpWeb.Services.Models.PensionEntitlement.ALL(SearchText, PageIndex, PageSize)));
        }
        public static async System.Threading.Tasks.Task<List<PensionEntitlement>> GetListAsync(String SearchText, String SortFields, int IncludeFK, int PageIndex, int PageSize)
        {
            if (!IsFilterCondition(SortFields)) throw new Exception("Invalid filter");
            // SortFields must pass IsFilterCondition and is placed after order by, with IncludeFK
            // as the next term; e.g. "Title" and 2 give " order by Title, 2".
            return DTO.PensionEntitlement(await MyCode.Utils.V(ErpWeb.Services.Models.PensionEntitlement.ALL(SearchText, PageIndex, PageSize) + " order by " + SortFields + ", " + IncludeFK.ToString(CultureInfo.InvariantCulture)));
        }
        public static async System.Threading.Tasks.Task<List<PensionEntitlement>> GetListAsync(String SearchText, int PageIndex, int PageSize, String SortFields)
        {
            if (!IsFilterCondition(SortFields)) throw new Exception("Invalid filter");
            // SortFields is appended raw to the ALL text, so it is checked first and a failing
            // value throws.
            return DTO.PensionEntitlement(await MyCode.Utils.V(ErpWeb.Services.Models.PensionEntitlement.ALL(SearchText, PageIndex, PageSize) + SortFields));
        }
        /// <summary>
        /// Each column adds to values, fields and sets with a leading ", " that Substring(2)
        /// removes. Only ParentFK, PensionGroupName and BelongsTo join the match condition; its
        /// leading " and " is removed by Substring(5), and " = null" becomes " is null" because SQL
        /// equality never matches NULL.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PensionGroup>> CreateAsync(PensionGroup p)
        {
            await BusinessLogic.ValidateBeforePost(p, MyCode.Utils.CrudAction.Create);

            string fields = "";
            string where = "";
            string value = "";
            string values = "";
            string sets = "";

            value = MyCode.Utils.valNull(p.ParentFK.ToString(), true);
            where = where + " and ParentFK = " + value;
            values = values + ", " + value;
            fields += ", ParentFK";
            sets = sets + ", ParentFK = " + value;

            value = MyCode.Utils.valNull(p.PensionGroupName);
            where = where + " and PensionGroupName = " + value;
            values = values + ", " + value;
            fields += ", PensionGroupName";
            sets = sets + ", PensionGroupName = " + value;

            value = MyCode.Utils.valNull(p.Email);
            values = values + ", " + value;
            fields += ", Email";
            sets = sets + ", Email = " + value;

            value = MyCode.Utils.valNull(p.CreatedBy.ToString(), true);
            values = values + ", " + value;
            fields += ", CreatedBy";
            sets = sets + ", CreatedBy = " + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(p.CreatedOn));
            values = values + ", " + value;
            fields += ", CreatedOn";
            sets = sets + ", CreatedOn = " + value;

            // A new group starts with no updater and no update time, and with IsDeleted set to 0.
            value = "null";
            values = values + ", " + value;
            fields += ", UpdatedBy";
            sets = sets + ", UpdatedBy = " + value;

            value = "null";
            values = values + ", " + value;
            fields += ", UpdatedOn";
            sets = sets + ", UpdatedOn = " + value;

            value = "0";
            values = values + ", " + value;
            fields += ", IsDeleted";
            sets = sets + ", IsDeleted = " + value;

            value = MyCode.Utils.valNull(p.DepartmentFK.ToString(), true);
            values = values + ", " + value;
            fields += ", DepartmentFK";
            sets = sets + ", DepartmentFK = " + value;

            value = MyCode.Utils.valNull(p.BelongsTo.ToString(), true);
            where = where + " and BelongsTo = " + value;
            values = values + ", " + value;
            fields += ", BelongsTo";
            sets = sets + ", BelongsTo = " + value;

            return DTO.PensionGroup(await MyCode.Utils.I("PensionGroup", fields.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(" = null", " is null")));
        }

        public static async System.Threading.Tasks.Task<List<PensionEntitlement>> PensionEntitlement(int EntryID)
        {
            // EntryID is sent as the @EntryID parameter rather than being concatenated into the
            // SQL text, and the query reads from [dbo].[tbPensionEntitlement].
            return DTO.PensionEntitlement(await Utils.V("SELECT * FROM [dbo].[tbPensionEntitlement] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
