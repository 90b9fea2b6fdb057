/*
 * Loads SoftwareLicensePurchased rows through several query overloads, checks one stored row
 * before an update, and inserts and edits XSysMenuCategory rows by building SQL text. Every reader
 * from Utils.V, Utils.I or Utils.K is turned into a typed list by the matching DTO method. The
 * check overload reloads the row by EntryID, compares SysRowVersion, and runs config, owner and
 * permission lookups when the updater is not the creator. Create and Edit both call
 * BusinessLogic.ValidateBeforePost first. Edit then takes the stored record from CRUD.Put and
 * sends only the columns whose formatted value differs from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Custom
        /// <summary>
        /// Returns the stored record when the caller may update it and throws otherwise; from the
        /// incoming object only EntryID, SysRowVersion and UpdatedBy are read. The call returns
        /// without throwing when the row exists once with a matching version and one of these
        /// holds: UpdatedBy or CreatedBy is missing, the two are equal, the config query finds a
        /// row, no active undeleted owner is found, or the permission cell is not "0".
        /// </summary>
        public static async Task<SoftwareLicensePurchased> SoftwareLicensePurchased(SoftwareLicensePurchased SoftwareLicensePurchasedobj)
        {
            //get the stored record and make sure nobody changed it meanwhile
            List<SoftwareLicensePurchased> Records = await CRUD.SoftwareLicensePurchased(SoftwareLicensePurchasedobj.EntryID);
            // The EntryID overload returns a list, so zero rows and more than one row are both
            // treated as not found.
            if (Records == null || Records.Count != 1) throw new Exception("<record not found>");
            SoftwareLicensePurchased OldRecord = Records[0];
            // A SysRowVersion different from the one the caller loaded means the row was saved
            // after the caller read it, so the update is refused.
            if (OldRecord.SysRowVersion != SoftwareLicensePurchasedobj.SysRowVersion) throw new Exception("<record changed by another user>");

            //a record created by another user needs permission
            if (SoftwareLicensePurchasedobj.UpdatedBy.HasValue && OldRecord.CreatedBy.HasValue && OldRecord.CreatedBy.Value != SoftwareLicensePurchasedobj.UpdatedBy.Value)
            {
                // Any config row returned for the updater's ID ends the check early and grants the
                // update without looking at the owner.
                List<Config> Configs = await DTO.Config("<config query>" + SoftwareLicensePurchasedobj.UpdatedBy.Value.ToString() + "<config query end>");
                if (Configs != null && Configs.Count > 0) return OldRecord;
                // The owner lookup embeds the current session's user ID and session ID, with "" as
                // GetSessionValue's fallback, and asks for page 1 with page size 1, so only the
                // first returned user decides the next step.
                List<UserData> Owners = await DTO.UserData("<user query>" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "<session parameter>" + Utils.GetSessionValue(Sessions.SessionID, "") + "<owner parameter>" + OldRecord.CreatedBy.Value.ToString() + "<page number parameter>" + "1" + "<page size parameter>" + "1");
                // If the owner is missing, inactive or deleted, no permission query runs and the
                // stored record is returned.
                if (Owners != null && Owners.Count > 0 && Owners[0].IsActive && !Owners[0].IsDeleted)
                {
                    // Updater and creator IDs are joined with a comma, so updater 12 and creator 7
                    // put "12,7" into the query text.
                    DataTable Permission = await Utils.GetDTAsync("<permission query>" + SoftwareLicensePurchasedobj.UpdatedBy.Value.ToString() + "," + OldRecord.CreatedBy.Value.ToString() + "<permission query end>", false, "", "");
                    // An empty result, or a first cell that reads "0", refuses the update; any
                    // other first value lets it through.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0") throw new Exception("<no permission>");
                }
            }
            return OldRecord;
        }
        public static async Task<List<SoftwareLicensePurchased>> SoftwareLicensePurchased()
        {
            // Passes an empty first argument to ALL, together with the default page number and
            // page size from Utils.
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.SoftwareLicensePurchased.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SoftwareLicensePurchased(R);
        }
        public static async Task<List<SoftwareLicensePurchased>> SoftwareLicensePurchased(int EntryID)
        {
            SqlDataReader R = await Utils.V("SELECT * FROM tbSoftwareLicensePurchased WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SoftwareLicensePurchased(R);
        }
        public static async Task<List<SoftwareLicensePurchased>> SoftwareLicensePurchased(string ClientFK, string ClientCode, string CategoryFK)
        {
            int Number;
            // An empty ClientFK skips the check, and any other value must parse as an int, so "12"
            // passes and "12a" throws before a query is built; CategoryFK below follows the same
            // rule.
            if (ClientFK.ToLower() != "" && !int.TryParse(ClientFK, out Number)) throw new Exception("<invalid ClientFK>");
            // ClientCode may be empty or up to 50 characters and goes through
            // Utils.SingleQuotesExceptNull, while the two numeric keys are appended as given.
            if (ClientCode.ToLower() != "" && ClientCode.Length > 50) throw new Exception("<ClientCode too long>");
            if (CategoryFK.ToLower() != "" && !int.TryParse(CategoryFK, out Number)) throw new Exception("<invalid CategoryFK>");
            SqlDataReader R = await Utils.V("<query by ClientFK>" + ClientFK + "<ClientCode filter>" + Utils.SingleQuotesExceptNull(ClientCode) + "<CategoryFK filter>" + CategoryFK);
            return DTO.SoftwareLicensePurchased(R);
        }
        public static async Task<List<SoftwareLicensePurchased>> SoftwareLicensePurchased(string PageAction, int PageNo, int PageSize)
        {
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.SoftwareLicensePurchased.ALL(PageAction,PageNo,PageSize));
            return DTO.SoftwareLicensePurchased(R);
        }
        public static async Task<List<SoftwareLicensePurchased>> SoftwareLicensePurchased(string PageAction, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            // A non-empty FieldName may hold only word characters, dots and square brackets, so
            // "[dbo].[Qty]" passes and "Qty desc" throws; FieldValue is appended in the invariant
            // culture.
            if (!string.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, @"^[\w\.\[\]]+$")) throw new Exception("<invalid field name>");
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.SoftwareLicensePurchased.ALL(PageAction, PageNo, PageSize) + "<field filter>" + FieldName + "<field value>" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.SoftwareLicensePurchased(R);
        }
        public static async Task<List<SoftwareLicensePurchased>> SoftwareLicensePurchased(string PageAction, int PageNo, int PageSize, string sqlWhere)
        {
            // sqlWhere is appended directly after the text from ALL, so it is rejected up front
            // unless IsFilterCondition accepts it.
            if (!IsFilterCondition(sqlWhere)) throw new Exception("Invalid filter");
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.SoftwareLicensePurchased.ALL(PageAction, PageNo, PageSize)+sqlWhere);
            return DTO.SoftwareLicensePurchased(R);
        }

        /// <summary>
        /// Builds four strings side by side: the column list, the value list, a column=value list,
        /// and an And-joined condition over xSysClientFK and CategoryFK only. CreatedBy and
        /// CreatedOn go into the first three lists but not into the condition.
        /// </summary>
        public static async Task<List<XSysMenuCategory>> Create(XSysMenuCategory XSysMenuCategoryobj)
        {
            //Validations & Input cleaning
            await BusinessLogic.ValidateBeforePost(XSysMenuCategoryobj, Utils.CrudAction.Create);

            //SQL
            string values;
            string fields;
            string sqlset;
            string sqlpair;
            string xSysClientFK;
            fields = "";
            values = "";
            sqlset = "";
            sqlpair = "";
            xSysClientFK = Utils.valNull(XSysMenuCategoryobj.xSysClientFK.ToString(CultureInfo.InvariantCulture), true);
            // The same formatted text goes into every list. With keys 5 and 3, Substring(5) strips
            // the leading " And " and leaves the condition "[xSysClientFK]=5 And [CategoryFK]=3",
            // while Substring(1) drops the leading comma from the other lists.
            sqlset = sqlset + " And [xSysClientFK]=" + xSysClientFK;
            values = values + "," + xSysClientFK;
            fields = fields + ",[xSysClientFK]";
            sqlpair = sqlpair + ",[xSysClientFK]=" + xSysClientFK;
            string CategoryFK = Utils.valNull(XSysMenuCategoryobj.CategoryFK.ToString(), true);
            sqlset = sqlset + " And [CategoryFK]=" + CategoryFK;
            values = values + "," + CategoryFK;
            fields = fields + ",[CategoryFK]";
            sqlpair = sqlpair + ",[CategoryFK]=" + CategoryFK;
            string CreatedBy = Utils.valNull(XSysMenuCategoryobj.CreatedBy.ToString(), true);
            values = values + "," + CreatedBy;
            fields = fields + ",[CreatedBy]";
            sqlpair = sqlpair + ",[CreatedBy]=" + CreatedBy;
            string CreatedOn = Utils.valNull(Utils.ToDateString(XSysMenuCategoryobj.CreatedOn));
            values = values + "," + CreatedOn;
            fields = fields + ",[CreatedOn]";
            sqlpair = sqlpair + ",[CreatedOn]=" + CreatedOn;
            // A new row always gets null UpdatedBy and UpdatedOn and IsDeleted 0, whatever the
            // object holds.
            const string UpdatedBy = "null";
            values = values + "," + UpdatedBy;
            fields = fields + ",[UpdatedBy]";
            sqlpair = sqlpair + ",[UpdatedBy]=" + UpdatedBy;
            const string UpdatedOn = "null";
            values = values + "," + UpdatedOn;
            fields = fields + ",[UpdatedOn]";
            sqlpair = sqlpair + ",[UpdatedOn]=" + UpdatedOn;
            const string IsDeleted = "0";
            values = values + "," + IsDeleted;
            fields = fields + ",[IsDeleted]";
            sqlpair = sqlpair + ",[IsDeleted]=" + IsDeleted;

            //Perform INSERT
            SqlDataReader R = await Utils.I("XSysMenuCategory", fields.Substring(1), values.Substring(1), sqlpair.Substring(1), sqlset.Substring(5).Replace("And ", "And "));
            
            //Final, get the inserted record and return
            return DTO.XSysMenuCategory(R);
        }

        /// <summary>
        /// CRUD.Put is awaited before any SQL is built, and its returned record supplies the old
        /// values. CreatedBy and CreatedOn are never part of the update list.
        /// </summary>
        public static async Task<List<XSysMenuCategory>> Edit(XSysMenuCategory XSysMenuCategoryobj)
        {
            //Validations & Input cleaning
            await BusinessLogic.ValidateBeforePost(XSysMenuCategoryobj, Utils.CrudAction.Edit);

            //get the old record
            string sqlpair;
            string whereclause;
            sqlpair = "";
            whereclause = "";
            XSysMenuCategory OldRecord = await CRUD.Put(XSysMenuCategoryobj);
            
            //Build sql
            string EntryID = Utils.valNull(XSysMenuCategoryobj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The row is targeted by EntryID alone; Substring(5) later removes the leading " And
            // ", leaving for example "[EntryID]=42".
            whereclause = whereclause + " And [EntryID]=" + EntryID;
            string xSysClientFK = Utils.valNull(XSysMenuCategoryobj.xSysClientFK.ToString(CultureInfo.InvariantCulture), true);
            string OldxSysClientFK = Utils.valNull(OldRecord.xSysClientFK.ToString(CultureInfo.InvariantCulture), true);
            // Old and new values are formatted the same way and compared as text. A stored
            // CategoryFK of 3 and a sent value of 4 add ",[CategoryFK]=4", and equal values add
            // nothing.
            if (xSysClientFK != OldxSysClientFK) sqlpair = sqlpair + ",[xSysClientFK]=" + xSysClientFK;
            string CategoryFK = Utils.valNull(XSysMenuCategoryobj.CategoryFK.ToString(), true);
            string OldCategoryFK = Utils.valNull(OldRecord.CategoryFK.ToString(), true);
            if (CategoryFK != OldCategoryFK) sqlpair = sqlpair + ",[CategoryFK]=" + CategoryFK;
            string UpdatedBy = Utils.valNull(XSysMenuCategoryobj.UpdatedBy.ToString(), true);
            string OldUpdatedBy = Utils.valNull(OldRecord.UpdatedBy.ToString(), true);
            if (UpdatedBy != OldUpdatedBy) sqlpair = sqlpair + ",[UpdatedBy]=" + UpdatedBy;
            string UpdatedOn = Utils.valNull(Utils.ToDateString(XSysMenuCategoryobj.UpdatedOn));
            string OldUpdatedOn = Utils.valNull(Utils.ToDateString(OldRecord.UpdatedOn));
            if (UpdatedOn != OldUpdatedOn) sqlpair = sqlpair + ",[UpdatedOn]=" + UpdatedOn;
            // Only status can change IsActive
            string IsDeleted = Utils.valNull(XSysMenuCategoryobj.IsDeleted.ToString(), true);
            string OldIsDeleted = Utils.valNull(OldRecord.IsDeleted.ToString(), true);
            if (IsDeleted != OldIsDeleted) sqlpair = sqlpair + ",[IsDeleted]=" + IsDeleted;
            // When nothing differs, no update is sent and null is returned instead of a list, so
            // callers must expect null.
            if (sqlpair == "") return null;
            
            //Perform UPDATE
            SqlDataReader R = await Utils.K("XSysMenuCategory", sqlpair.Substring(1), whereclause.Substring(5).Replace("And ", "And "));
            return DTO.XSysMenuCategory(R);
        }
        #endregion
    }
}
