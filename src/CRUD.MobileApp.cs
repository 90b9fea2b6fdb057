/*
 * Creates, reads, updates and deletes MobileApp rows by building SQL text from the item's fields
 * and passing it to Utils helpers. Every result is turned into a list by DTO.MobileApp. Each write
 * first runs BusinessLogic.ValidateBeforePost for its CrudAction. Edit and Delete then call the
 * private ValidateBeforePost, which rereads the stored row through the EntryID reader. It rejects
 * the call when that row is missing, when its SysRowVersion differs, or when another user's record
 * is changed without the config entry or session check. Edit compares every field with the stored
 * row and sends only the columns that changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Class CRUD
    /// </summary>
    public partial class CRUD
    {
        #region "CRUD"

        /// <summary>
        /// Create a new Item in the database
        /// </summary>
        /// <param name="item">PE to be added</param>
        /// <returns>Item added</returns>
        public static async Task<List<MobileApp>> Create(MobileApp item)
        {
            //Validate
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // Create builds four parallel strings, one field at a time: values holds the SET list,
            // campoSql the column names, valorSql the values and campoNot the match condition.
            // Each piece starts with its separator, and that leading separator is cut off just
            // before the call.
            string values = "";
            string campoNot = "";
            string campoSql = "";
            string valorSql = "";
            string value = "";

            // Only MobileAppName, OsVersion and AppVersion go into the match condition campoNot.
            // Every other column goes into the column, value and SET lists only.
            value = Utils.valNull(item.MobileAppName);
            campoSql += (", [MobileAppName]");
            valorSql += (", " + value);
            campoNot += (" AND MobileAppName=" + value);
            values += @", MobileAppName=" + value;

            value = Utils.valNull(item.OsVersion);
            campoSql += (", [OsVersion]");
            valorSql += (", " + value);
            campoNot += (" AND OsVersion=" + value);
            values += @", OsVersion=" + value;

            value = Utils.valNull(item.AppVersion);
            campoSql += (", [AppVersion]");
            valorSql += (", " + value);
            campoNot += (" AND AppVersion=" + value);
            values += @", AppVersion=" + value;

            // ReleaseDate goes through Utils.ToDateString before valNull, so the date enters the
            // SQL as text like the other values.
            value = Utils.valNull(Utils.ToDateString(item.ReleaseDate));
            campoSql += (", [ReleaseDate]");
            valorSql += (", " + value);
            values += @", ReleaseDate=" + value;

            value = Utils.valNull(item.ReleaseNotes);
            campoSql += (", [ReleaseNotes]");
            valorSql += (", " + value);
            values += @", ReleaseNotes=" + value;

            value = Utils.valNull(item.UrlMarket);
            campoSql += (", [UrlMarket]");
            valorSql += (", " + value);
            values += @", UrlMarket=" + value;

            value = Utils.valNull(item.UrlSite);
            campoSql += (", [UrlSite]");
            valorSql += (", " + value);
            values += @", UrlSite=" + value;

            // CreatedBy is passed with valNull's second argument set to true, the same as the
            // other numeric fields in this class (EntryID, UpdatedBy, IsDeleted).
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            campoSql += (", [CreatedBy]");
            valorSql += (", " + value);
            values += ", CreatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            campoSql += (", [CreatedOn]");
            valorSql += (", " + value);
            values += ", CreatedOn=" + value;

            // A new row always starts with UpdatedBy and UpdatedOn set to Utils.ErpNull and
            // IsDeleted set to 0, whatever the item holds.
            value = Utils.ErpNull;
            campoSql += (", [UpdatedBy]");
            valorSql += (", " + value);
            values += ", UpdatedBy=" + value;

            value = Utils.ErpNull;
            campoSql += (", [UpdatedOn]");
            valorSql += (", " + value);
            values += ", UpdatedOn=" + value;

            value = "0";
            campoSql += (", [IsDeleted]");
            valorSql += (", " + value);
            values += ", IsDeleted=" + value;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, ", [MobileAppName], [OsVersion]" becomes "[MobileAppName], [OsVersion]".
            // The Replace turns any quoted 'NULL' inside the match condition into a bare NULL.
            // Every string received at least one piece above, so the cuts never go past the end.
            SqlDataReader dr = await Utils.I("spMobileApp_Upd", campoSql.Substring(2), valorSql.Substring(2), values.Substring(2), campoNot.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.MobileApp(dr);
        }

        /// <summary>
        /// Read the first page of the MobileApp List
        /// </summary>
        /// <returns>Page 1 of MobileApp List limited to 25 records</returns>
        public static async Task<List<MobileApp>> MobileApp()
        {
            // Reads one page with an empty filter, using Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.MobileApp.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MobileApp(dr);
        }

        /// <summary>
        /// Read Details for a Specific MobileApp by Unique EntryID (Primary Key)
        /// </summary>
        /// <param name="EntryID">EntryID (Unique)</param>
        /// <returns>MobileApp List Containing Requested Details</returns>
        public static async Task<List<MobileApp>> MobileApp(int EntryID)
        {
            // Rows with IsDeleted other than 0 are excluded, so a soft-deleted entry gives an
            // empty list, and ValidateBeforePost then throws for it. EntryID is formatted with
            // invariant culture, so 42 always yields "...AND EntryID=42".
            SqlDataReader dr = await Utils.V("SELECT * FROM vMobileApp WHERE (IsDeleted=0) AND EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.MobileApp(dr);
        }

        /// <summary>
        /// Read the MobileApp items matching MobileApp, OsVersion and AppVersion
        /// </summary>
        /// <param name="MobileApp">MobileApp</param>
        /// <param name="OsVersion">OsVersion</param>
        /// <param name="AppVersion">AppVersion</param>
        /// <returns>MobileApp List Containing Requested Details</returns>
        public static async Task<List<MobileApp>> MobileApp(string MobileApp, string OsVersion, string AppVersion)
        {
            //Validate maximum lengths
            if (MobileApp.ToLower() != Utils.ErpNull && MobileApp.Length > 250) { throw new Exception("Invalid characters or length in parameter [MobileApp]."); }
            // Each parameter is limited to 250 characters for MobileApp and 50 for OsVersion and
            // AppVersion, unless its lower-cased text equals Utils.ErpNull. Longer text throws
            // before any query runs.
            if (OsVersion.ToLower() != Utils.ErpNull && OsVersion.Length > 50) { throw new Exception("Invalid characters or length in parameter [OsVersion]."); }
            if (AppVersion.ToLower() != Utils.ErpNull && AppVersion.Length > 50) { throw new Exception("Invalid characters or length in parameter [AppVersion]."); }
            // A parameter whose lower-cased text is "null" becomes an IS NULL test. Any other
            // value goes through Utils.SingleQuotesExceptNull and is compared with =. For example,
            // ("A", "NULL", "2.0") gives MobileApp=…, OsVersion IS NULL and AppVersion = …, all
            // joined with AND inside one bracket.
            SqlDataReader dr = await Utils.V("SELECT * FROM vMobileApp WHERE (IsDeleted=0) AND (MobileApp" + (MobileApp.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(MobileApp)) + @" AND OsVersion" + (OsVersion.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(OsVersion)) + @" AND AppVersion" + (AppVersion.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(AppVersion)) + @")");
            return DTO.MobileApp(dr);
        }

        /// <summary>
        /// Update MobileApp Existing Item
        /// </summary>
        /// <param name="item">PE to be updated</param>
        /// <returns>Item Updated</returns>
        public static async Task<List<MobileApp>> Edit(MobileApp item)
        {
            //Validate
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            // Here values collects the SET list and campoSql holds the match condition. In Create,
            // campoSql held column names instead.
            string values = "";
            string campoSql = "";
            string val = "";
            string newVal = "";

            // This must run before the comparisons. It throws on a missing row, a SysRowVersion
            // mismatch or a refused cross-user edit, and it supplies the stored values that each
            // field is compared against.
            MobileApp itemAntigo = await CRUD.ValidateBeforePost(item);
            // The match condition is EntryID alone.
            val = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            campoSql = campoSql + @" AND EntryID=" + val;

            // In this method val holds the item's new text and newVal holds the stored row's text.
            // A field enters the SET list only when the two valNull strings differ.
            val = Utils.valNull(item.MobileAppName);
            newVal = Utils.valNull(itemAntigo.MobileAppName);
            if ((val != newVal))
            {
                values = values + @", MobileAppName=" + val;
            }

            val = Utils.valNull(item.OsVersion);
            newVal = Utils.valNull(itemAntigo.OsVersion);
            if ((val != newVal))
            {
                values = values + @", OsVersion=" + val;
            }

            val = Utils.valNull(item.AppVersion);
            newVal = Utils.valNull(itemAntigo.AppVersion);
            if ((val != newVal))
            {
                values = values + @", AppVersion=" + val;
            }

            val = Utils.valNull(Utils.ToDateString(item.ReleaseDate));
            newVal = Utils.valNull(Utils.ToDateString(itemAntigo.ReleaseDate));
            if ((val != newVal))
            {
                values = values + @", ReleaseDate=" + val;
            }

            val = Utils.valNull(item.ReleaseNotes);
            newVal = Utils.valNull(itemAntigo.ReleaseNotes);
            if ((val != newVal))
            {
                values = values + @", ReleaseNotes=" + val;
            }

            val = Utils.valNull(item.UrlMarket);
            newVal = Utils.valNull(itemAntigo.UrlMarket);
            if ((val != newVal))
            {
                values = values + @", UrlMarket=" + val;
            }

            val = Utils.valNull(item.UrlSite);
            newVal = Utils.valNull(itemAntigo.UrlSite);
            if ((val != newVal))
            {
                values = values + @", UrlSite=" + val;
            }

            // CreatedBy and CreatedOn are never compared, so Edit cannot change them.
            val = Utils.valNull(item.UpdatedBy.ToString(), true);
            newVal = Utils.valNull(itemAntigo.UpdatedBy.ToString(), true);
            if ((val != newVal))
            {
                values = values + @", UpdatedBy=" + val;
            }

            val = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            newVal = Utils.valNull(Utils.ToDateString(itemAntigo.UpdatedOn));
            if ((val != newVal))
            {
                values = values + @", UpdatedOn=" + val;
            }
            // IsDeleted is compared like any other field, so an item with IsDeleted changed from 0
            // to 1 writes that change through Edit.
            val = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newVal = Utils.valNull(itemAntigo.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if ((val != newVal))
            {
                values = values + @", IsDeleted=" + val;
            }
            // When no field differs, Edit sends nothing and returns null instead of a list, so
            // callers must handle null.
            if (values == "") { return null; }

            // The cuts remove the leading ", " of the SET list and the leading " AND " of the
            // condition. For example, " AND EntryID=7" becomes "EntryID=7".
            SqlDataReader dr = await Utils.K("spMobileApp_Upd", values.Substring(2), campoSql.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.MobileApp(dr);
        }

        /// <summary>
        /// Delete MobileApp by Unique EntryID (Primary Key)
        /// </summary>
        /// <param name="item">PE to be deleted</param>
        /// <returns>Operation status</returns>
        public static async Task<int> Delete(MobileApp item)
        {
            //Validate
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string values = "";
            string paraColumns = "";

            // Called for its checks: it throws on a missing row, a stale SysRowVersion or a
            // refused cross-user change, so Delete stops before Utils.M runs.
            MobileApp itemAntigo = await CRUD.ValidateBeforePost(item);
            paraColumns = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(paraColumns))
            {
                paraColumns = Utils.ErpNull;
            }
            values = values + @" AND EntryID=" + paraColumns;
            // The condition passed is "EntryID=<id>". The int from Utils.M is returned unchanged
            // as the status.
            int count = await Utils.M("spMobileApp_Upd", values.Substring(5).Replace("'NULL'", "NULL"));
            return count;
        }

        /// <summary>
        /// Validate Operation Before Posting at Database
        /// </summary>
        /// <param name="item">MobileApp Info</param>
        /// <returns>MobileApp Object</returns>
        private static async Task<MobileApp> ValidateBeforePost(MobileApp item)
        {
            // Reads through the EntryID overload. A missing row and a soft-deleted row both give a
            // list that does not hold exactly one row, and either one throws
            // concurrentUpdateMissingException.
            List<MobileApp> itensAntigos = await CRUD.MobileApp(item.EntryID);
            if (itensAntigos == null || itensAntigos.Count != 1) { throw new Exception(SQL.Constants.concurrentUpdateMissingException); }
            MobileApp itemAntigo = itensAntigos[0];
            // The caller's SysRowVersion must equal the stored one. Any difference means the row
            // changed after the caller read it, and the call throws concurrentUpdateMsgException.
            if (itemAntigo.SysRowVersion != item.SysRowVersion) { throw new Exception(SQL.Constants.concurrentUpdateMsgException); }
            // The extra checks run only when the item names an UpdatedBy, the stored row names a
            // CreatedBy, and the two differ. A user changing their own record skips straight to
            // the return.
            if (item.UpdatedBy.HasValue && itemAntigo.CreatedBy.HasValue && itemAntigo.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // A Config row whose EntryID equals the updater's id and whose IsDeleted is 0 lets
                // the change through at once.
                List<Config> config = await DTO.Config("EntryID=" + item.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                if (config != null && config.Count > 0) { return itemAntigo; }
                //Validate if it is Admin
                List<UserData> uData = await DTO.UserData("" +
                    "SELECT Top 1 g.IsAdmin " +
                    "FROM UsersDb.._Security.Users as p " +
                    "INNER JOIN UsersDb.._Security.vEnterprises as e ON (e.EntityDBCode = p.EntityDBCode and e.Entitykey = " + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ErpNull) + ") " +
                    "INNER JOIN UsersDb.._Security.UserRoles as l ON (p.EntryID = l.UserID and l.IsActive=1 and l.IsDeleted=0 ) " +
                    "INNER JOIN UsersDb.._Security.Groups as g ON (l.GroupID = g.EntryID and g.IsActive=1 and g.IsDeleted=0 and g.IsAdmin = 1) " +
                    "WHERE SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, Utils.ErpNull) + "' AND p.EntryID = " + itemAntigo.CreatedBy.Value.ToString() + " AND p.IsActive = " + 1.ToString() + " and p.IsDeleted = 0 and g.IsAdmin = " + 1.ToString());
                // If the admin lookup for the creator returns no row, or the row is inactive or
                // deleted, the stored row is returned without the session check.
                if (uData == null || uData.Count <= 0 || !uData[0].IsActive || uData[0].IsDeleted) { return itemAntigo; }
                // Otherwise Get_IsSessionValid is called with the updater, the creator and the
                // current time. A missing result or "0" throws
                // concurrentUpdateNoPrivilegeMsgException, and any other value falls through to
                // the return.
                DataTable dt = await Utils.GetDTAsync("" +
                    "SELECT convert(nvarchar(50), UsersDb.._Security.Get_IsSessionValid(" + item.UpdatedBy.Value.ToString() + ", " + itemAntigo.CreatedBy.Value.ToString() + ", getdate()))", false, "", "");
                //If it is still a valid session user can keep on with concurrent update
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                {
                    throw new Exception(SQL.Constants.concurrentUpdateNoPrivilegeMsgException);
                }
            }
            return itemAntigo;
        }

        #endregion "CRUD"
    }
}
