using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<NewsMenu>> NewsMenus()
        {
            var sqlReader = await Utils.V(ErpWeb.Services.Models.NewsMenu.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NewsMenu(sqlReader);
        }
        public static async Task<List<NewsMenu>> NewsMenus(string search, int pagenumber, int pagesize)
        {
            var sqlCommand = ErpWeb.Services.Models.NewsMenu.ALL(search, pagenumber, pagesize);
            var sqlReader = await Utils.V(sqlCommand);
            return DTO.NewsMenu(sqlReader);
        }
        public static async Task<List<NewsMenu>> NewsMenus(string search, int pagenumber, int pagesize, string wherestr)
        {
            if (!IsFilterCondition(wherestr)) throw new Exception("Invalid filter");
            var sqlReader = await Utils.V(ErpWeb.Services.Models.NewsMenu.ALL(search, pagenumber, pagesize) + wherestr);
            return DTO.NewsMenu(sqlReader);
        }
        public static async Task<List<NewsMenu>> NewsMenusT(string search, string wherecolumn, int wherevalue, int pagenumber, int pagesize)
        {
            if (!IsColumnName(wherecolumn)) throw new ArgumentException("Invalid column name.", nameof(wherecolumn));
            var finalCommand = ErpWeb.Services.Models.NewsMenu.ALL(search, pagenumber, pagesize) + " AND " + wherecolumn + " = " + wherevalue.ToString(CultureInfo.InvariantCulture);
            var sqlReader = await Utils.V(finalCommand);
            return DTO.NewsMenu(sqlReader);
        }
        public static async Task<List<NewsMenu>> NewsMenu(int entryid)
        {
            var sqlReader = await Utils.V($@"
SELECT a.EntryID, a.MenuName, a.ParentFK, a.UpdatedBy, a.UpdatedOn, a.IsDeleted, a.CreatedBy, a.CreatedOn, 
CAST(a.SysRowVersion AS BIGINT) SysRowVersion, a.DeletedBy, a.DeletedOn
FROM [dbo].[NewsMenu] a WITH (READCOMMITTED) WHERE a.EntryID = " + entryid.ToString(CultureInfo.InvariantCulture));
            return DTO.NewsMenu(sqlReader);
        }
        public static async Task<List<NewsMenu>> NewsMenu(string menuname, string parentfk)
        {
            if (menuname.ToLower() != "null" && menuname.Length > 150) throw new Exception("MenuName Exceeds 150 Characters.");

            if (parentfk.ToLower() != "null" && !int.TryParse(parentfk, out var parentfkInt)) throw new Exception("'ParentFK' must be a valid integer.");
            var sqlReader = await Utils.V($@"
SELECT a.EntryID, a.MenuName, a.ParentFK, a.UpdatedBy, a.UpdatedOn, a.IsDeleted, a.CreatedBy, a.CreatedOn, 
CAST(a.SysRowVersion AS BIGINT) SysRowVersion, a.DeletedBy, a.DeletedOn
FROM [dbo].[NewsMenu] a WITH (READCOMMITTED) WHERE a.MenuName like '" + Utils.SingleQuotesExceptNull(menuname) + "' AND a.ParentFK" + (parentfk.ToLower() == "null" ? " IS NULL" : " = " + parentfk) + $"");
            return DTO.NewsMenu(sqlReader);
        }
        public static async Task<NewsMenu> VerifyNewsMenu(NewsMenu newsmenu)
        {
            var dbList = await NewsMenu(newsmenu.EntryID);
            if (dbList == null || dbList.Count != 1) throw new Exception("Unable to Save Record.");
            var dbNewsMenu = dbList[0];
            if (dbNewsMenu.SysRowVersion != newsmenu.SysRowVersion) throw new Exception("This Record Has Unsaved Changes From Another Source. Reload the Record and Make Changes.");

            if (newsmenu.UpdatedBy.HasValue && dbNewsMenu.CreatedBy.HasValue && dbNewsMenu.CreatedBy.Value != newsmenu.UpdatedBy.Value)
            {
                // owner validation failed
                var adminList = await DTO.Config("MasterGroupFK=" + newsmenu.UpdatedBy.Value.ToString() + " AND ConfigKey='CLS.CGID'");
                if (adminList != null && adminList.Count > 0) return dbNewsMenu;

                // owner ship validation failed, admin validation failed, check security tables to check this is an admin
                var isAdminMenu = await DTO.UserData($"signinqry|" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + $"|TPL|" + Utils.GetSessionValue(Sessions.SessionID, "null") + $"|rcdgrp.MasterGroupFK=" + dbNewsMenu.CreatedBy.Value.ToString() + $"|col|" + 1.ToString() + $"|restart|" + 1.ToString());
                if (isAdminMenu != null && isAdminMenu.Count > 0 && isAdminMenu[0].IsActive && !isAdminMenu[0].IsDeleted)
                {
                    var userNMNA = await Utils.GetDTAsync($"SELECT (CASE WHEN X.[A]>0 THEN CONVERT(BIT,1) ELSE CONVERT(BIT,0) END) FROM (SELECT UNMNA=Global.UF_UserNewsMenuNewsAccess(" + newsmenu.UpdatedBy.Value.ToString() + "," + dbNewsMenu.CreatedBy.Value.ToString() + "))X([A])", false, "", "");
                    if (userNMNA == null || userNMNA.Rows.Count == 0 || userNMNA.Rows[0][0].ToString() == "False") throw new Exception("Not Authorized to Update this Record.");
                    else userNMNA = null;
                }
                adminList = null;
                isAdminMenu = null;
            }

            return dbNewsMenu;
        }
        #if REPEAT // built in CRUD.TaxTransType-NewsMenu.cs
        public static async Task<List<NewsMenu>> UpdateNewsMenu(NewsMenu newsmenu)
        {
            await BusinessLogic.ValidateBeforePost(newsmenu, Utils.CrudAction.Edit);

            var cols = "";
            var where = "";
            var newValue = "";
            var oldValue = "";
            var dbNewsMenu = await VerifyNewsMenu(newsmenu);

            newValue = Utils.valNull(newsmenu.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where += " AND EntryID = " + newValue;

            newValue = Utils.valNull(newsmenu.MenuName);
            oldValue = Utils.valNull(dbNewsMenu.MenuName);
            if (newValue != oldValue) cols += ", MenuName = " + newValue;

            newValue = Utils.valNull(newsmenu.ParentFK.ToString(), true);
            oldValue = Utils.valNull(dbNewsMenu.ParentFK.ToString(), true);
            if (newValue != oldValue) cols += ", ParentFK = " + newValue;

            newValue = Utils.valNull(newsmenu.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(dbNewsMenu.UpdatedBy.ToString(), true);
            if (newValue != oldValue) cols += ", UpdatedBy = " + newValue;

            newValue = Utils.valNull(Utils.ToDateString(newsmenu.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(dbNewsMenu.UpdatedOn));
            if (newValue != oldValue) cols += ", UpdatedOn = " + newValue;

            newValue = Utils.valNull(newsmenu.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(dbNewsMenu.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) cols += ", IsDeleted = " + newValue;

            if (cols == "") return null;

            var sqlReader = await Utils.K("[dbo].[NewsMenu]", cols.Substring(2), where.Substring(5).Replace("a.", "[I]."));
            return DTO.NewsMenu(sqlReader);
        }
        #endif
        public static async Task<int> DeleteNewsMenu(NewsMenu newsmenu)
        {
            await BusinessLogic.ValidateBeforePost(newsmenu, Utils.CrudAction.Delete);

            var where = "";
            await VerifyNewsMenu(newsmenu);

            var dbEntryID = newsmenu.EntryID.ToString(CultureInfo.InvariantCulture);
            where += " AND EntryID = " + dbEntryID;

            var result = await Utils.M("[dbo].[NewsMenu]", where.Substring(5).Replace("a.", "[I]."));
            return result;
        }
    }
}
