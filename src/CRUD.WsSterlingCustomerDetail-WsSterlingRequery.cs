/*
 * Covers reads of WsSterlingCustomerDetail and the create, edit and delete of WsSterlingRequery
 * within the partial CRUD class. The two customer-detail reads check caller text with
 * IsFilterCondition and append it to WsSterlingCustomerDetail.ALL before Utils.V. Create, Edit and
 * Delete each start with BusinessLogic.ValidateBeforePost. Edit and Delete then call
 * GetOriginalItem, which reloads the stored row and throws on a missing row, a SysRowVersion
 * mismatch or a cross-user locale mismatch. Create sends parallel column and value lists to
 * Utils.I, Edit sends only changed columns to Utils.K, and Delete sends a single `DeletedBy`
 * assignment to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #region WsSterlingCustomerDetail
    public partial class CRUD
    {
        /// <summary>
        /// The validated Search becomes the ORDER BY expression inside ROW_NUMBER() OVER, and Limit
        /// caps the row count. For example, Search "Name" with Limit 10 appends " ORDER BY
        /// ROW_NUMBER() OVER (ORDER BY Name) LIMIT 10" to the ALL text.
        /// </summary>
        public static async Task<List<WsSterlingCustomerDetail>> WsSterlingCustomerDetail(string SterlingNumber, string Search, int Limit, int PageIndex, int PageSize)
        {
            if (!IsFilterCondition(Search)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsSterlingCustomerDetail.ALL(SterlingNumber, PageIndex, PageSize) + @" ORDER BY ROW_NUMBER() OVER (ORDER BY " + Search + @") LIMIT " + Limit.ToString(CultureInfo.InvariantCulture));
            return DTO.WsSterlingCustomerDetail(dr);
        }

        /// <summary>
        /// Uses the same validation, but Search is appended right after the ALL text with nothing
        /// in between. Any separator must therefore come from Search itself or from the end of the
        /// ALL text.
        /// </summary>
        public static async Task<List<WsSterlingCustomerDetail>> WsSterlingCustomerDetail(string SterlingNumber, int PageIndex, int PageSize, string Search)
        {
            if (!IsFilterCondition(Search)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsSterlingCustomerDetail.ALL(SterlingNumber, PageIndex, PageSize) + Search);
            return DTO.WsSterlingCustomerDetail(dr);
        }
    }
    #endregion


    #region WsSterlingRequery
    public partial class CRUD
    {
        /// <summary>
        /// Inserts a WsSterlingRequery. Four strings grow column by column in the same order.
        /// CSVFields holds backtick-quoted names and CSVValues the formatted values. UpdatedFields
        /// holds `column = value` pairs qualified with ws. or cba., and UpdatedValues holds only
        /// the WsSterlingApiFK and AppID pairs.
        /// </summary>
        public static async Task<List<WsSterlingRequery>> Create(WsSterlingRequery Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Create);
            string CSVFields = "", UpdatedValues = "", s = "", CSVValues = "", UpdatedFields = "";
            #region Create Code
            // Each value is formatted once into s and that same text is reused in every list, so
            // the lists agree for each column.
            s = Utils.valNull(Item.WsSterlingApiFK.ToString(CultureInfo.InvariantCulture), isNumeric: true); // int
            UpdatedValues += @", ws.`WsSterlingApiFK` = " + s;
            CSVValues += @", " + s;
            CSVFields += @", `WsSterlingApiFK`";
            UpdatedFields += @", ws.`WsSterlingApiFK` = " + s;

            // CustomerBankAccountFK, ReferenceID and ResponseText are qualified with cba. in
            // UpdatedFields and the other columns with ws.; none of these three enters
            // UpdatedValues.
            s = Utils.valNull(Item.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), isNumeric: true); // int
            CSVValues += @", " + s;
            CSVFields += @", `CustomerBankAccountFK`";
            UpdatedFields += @", cba.`CustomerBankAccountFK` = " + s;

            s = Utils.valNull(Item.AppID);
            UpdatedValues += @", ws.`AppID` = " + s;
            CSVValues += @", " + s;
            CSVFields += @", `AppID`";
            UpdatedFields += @", ws.`AppID` = " + s;

            s = Utils.valNull(Item.ReferenceID);
            CSVValues += @", " + s;
            CSVFields += @", `ReferenceID`";
            UpdatedFields += @", cba.`ReferenceID` = " + s;

            s = Utils.valNull(Item.RequestType);
            CSVValues += @", " + s;
            CSVFields += @", `RequestType`";
            UpdatedFields += @", ws.`RequestType` = " + s;

            s = Utils.valNull(Item.ResponseCode);
            CSVValues += @", " + s;
            CSVFields += @", `ResponseCode`";
            UpdatedFields += @", ws.`ResponseCode` = " + s;

            s = Utils.valNull(Item.ResponseText);
            CSVValues += @", " + s;
            CSVFields += @", `ResponseText`";
            UpdatedFields += @", cba.`ResponseText` = " + s;

            s = Utils.valNull(Item.CreatedBy.ToString(), isNumeric: true);
            CSVValues += @", " + s;
            CSVFields += @", `CreatedBy`";
            UpdatedFields += @", ws.`CreatedBy` = " + s;

            // Dates go through Utils.ToDateString before valNull, and the resulting text is what
            // every list receives.
            s = Utils.valNull(Utils.ToDateString(Item.CreatedOn));
            CSVValues += @", " + s;
            CSVFields += @", `CreatedOn`";
            UpdatedFields += @", ws.`CreatedOn` = " + s;

            // The last three columns are fixed, whatever Item holds: UpdatedBy and UpdatedOn are
            // NULL and IsDeleted is 0.
            s = "NULL";
            CSVValues += @", " + s;
            CSVFields += @", `UpdatedBy`";
            UpdatedFields += @", ws.`UpdatedBy` = " + s;

            s = "NULL";
            CSVValues += @", " + s;
            CSVFields += @", `UpdatedOn`";
            UpdatedFields += @", ws.`UpdatedOn` = " + s;

            s = "0";
            CSVValues += @", " + s;
            CSVFields += @", `IsDeleted`";
            UpdatedFields += @", ws.`IsDeleted` = " + s;

            #endregion

            // Substring(2) strips the leading ", " from each list, so CSVFields becomes
            // "`WsSterlingApiFK`, `CustomerBankAccountFK`, ...". UpdatedValues loses its first
            // five characters ", ws.", and ", " becomes ";SET ", giving "`WsSterlingApiFK` =
            // <fk>;SET ws.`AppID` = <appid>".
            return DTO.WsSterlingRequery(await Utils.I("WsSterlingRequery", CSVFields.Substring(2), CSVValues.Substring(2), UpdatedFields.Substring(2), UpdatedValues.Substring(5).Replace(@", ", @";SET ")));
        }

        /// <summary>
        /// Updates a WsSterlingRequery after ValidateBeforePost with CrudAction.Edit and the checks
        /// in GetOriginalItem. Each column is formatted for both Item and the stored row, and only
        /// differing pairs are added to DBFields, so unchanged columns are not sent.
        /// </summary>
        public static async Task<List<WsSterlingRequery>> Edit(WsSterlingRequery Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Edit);
            string DBFields = "", UpdatedValues = "";
            WsSterlingRequery OriginalItem = null;
            OriginalItem = await CRUD.GetOriginalItem(Item);

            //Update code
            string sItem, sOriginal;
            // UpdatedValues holds a single pair, the EntryID under the `DeletedBy` name. After
            // Substring(5) it reads "`DeletedBy` = <EntryID>" and has no ", " left to replace.
            sItem = Utils.valNull(Item.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            UpdatedValues += @", ws.`DeletedBy` = " + sItem;

            sItem = Utils.valNull(Item.WsSterlingApiFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            sOriginal = Utils.valNull(OriginalItem.WsSterlingApiFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            // The comparison is on the formatted strings, so two values that format to the same
            // text count as unchanged.
            if (sItem != sOriginal) DBFields += @", ws.`WsSterlingApiFK` = " + sItem;

            sItem = Utils.valNull(Item.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            sOriginal = Utils.valNull(OriginalItem.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (sItem != sOriginal) DBFields += @", cba.`CustomerBankAccountFK` = " + sItem;

            sItem = Utils.valNull(Item.AppID);
            sOriginal = Utils.valNull(OriginalItem.AppID);
            if (sItem != sOriginal) DBFields += @", ws.`AppID` = " + sItem;

            sItem = Utils.valNull(Item.ReferenceID);
            sOriginal = Utils.valNull(OriginalItem.ReferenceID);
            if (sItem != sOriginal) DBFields += @", cba.`ReferenceID` = " + sItem;

            sItem = Utils.valNull(Item.RequestType);
            sOriginal = Utils.valNull(OriginalItem.RequestType);
            if (sItem != sOriginal) DBFields += @", ws.`RequestType` = " + sItem;

            sItem = Utils.valNull(Item.ResponseCode);
            sOriginal = Utils.valNull(OriginalItem.ResponseCode);
            if (sItem != sOriginal) DBFields += @", ws.`ResponseCode` = " + sItem;

            sItem = Utils.valNull(Item.ResponseText);
            sOriginal = Utils.valNull(OriginalItem.ResponseText);
            if (sItem != sOriginal) DBFields += @", cba.`ResponseText` = " + sItem;

            // CreatedBy and CreatedOn are never compared or added, so an edit cannot change them.
            sItem = Utils.valNull(Item.UpdatedBy.ToString(), isNumeric: true);
            sOriginal = Utils.valNull(OriginalItem.UpdatedBy.ToString(), isNumeric: true);
            if (sItem != sOriginal) DBFields += @", ws.`UpdatedBy` = " + sItem;

            sItem = Utils.valNull(Utils.ToDateString(Item.UpdatedOn));
            sOriginal = Utils.valNull(Utils.ToDateString(OriginalItem.UpdatedOn));
            if (sItem != sOriginal) DBFields += @", ws.`UpdatedOn` = " + sItem;

            sItem = Utils.valNull(Item.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            sOriginal = Utils.valNull(OriginalItem.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (sItem != sOriginal) DBFields += @", ws.`IsDeleted` = " + sItem;

            // When no column differs, Utils.K is not called and the method returns null rather
            // than an empty list, so callers must allow for null.
            if (DBFields == "") return null;
            // DBFields.Substring(2) removes the leading ", ". For example, if only AppID changed,
            // the text is "ws.`AppID` = <new value>".
            return DTO.WsSterlingRequery(await Utils.K("WsSterlingRequery", DBFields.Substring(2), UpdatedValues.Substring(5).Replace(@", ", @";SET ")));
        }

        /// <summary>
        /// Runs ValidateBeforePost with CrudAction.Delete and then GetOriginalItem; an exception
        /// from either stops the call. Otherwise Utils.M receives one assignment built from
        /// EntryID, and its int is returned.
        /// </summary>
        public static async Task<int> Delete(WsSterlingRequery Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Delete);
            string DBFields = "", DeletedBy = "";
            WsSterlingRequery OriginalItem = null;
            OriginalItem = await CRUD.GetOriginalItem(Item);

            DeletedBy = Item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(DeletedBy)) DeletedBy = "NULL";
            // Substring(5) removes ", ws.", leaving "`DeletedBy` = 42" for EntryID 42. The Replace
            // finds no ", " in that text.
            DBFields += @", ws.`DeletedBy` = " + DeletedBy;
            return await Utils.M("WsSterlingRequery", DBFields.Substring(5).Replace(@", ", @";SET "));
        }

        #region WsSterlingRequery.Original
        /// <summary>
        /// Reloads the stored row by EntryID and returns it. It throws when the row is missing or
        /// duplicated, when SysRowVersion differs, or when another user's edit fails the locale
        /// check below.
        /// </summary>
        private static async Task<WsSterlingRequery> GetOriginalItem(WsSterlingRequery Item)
        {
            List<WsSterlingRequery> Items;
            Items = await CRUD.WsSterlingRequery(Item.EntryID);
            if (Items == null || Items.Count != 1) throw new Exception("WsSterlingRequery.EntryID does not exist: ");
            WsSterlingRequery OriginalItem = Items[0];
            if (OriginalItem.SysRowVersion != Item.SysRowVersion) throw new Exception("WsSterlingRequery.SysRowVersion: ");

            // Both IDs must have values for the check to run; a null on either side returns the
            // stored row directly.
            if (Item.UpdatedBy.HasValue && OriginalItem.CreatedBy.HasValue && OriginalItem.CreatedBy.Value != Item.UpdatedBy.Value) // Item has been updated by another user
            {
                List<Config> ConfigItems;
                // If UpdatedBy appears as a non-deleted SETTINGS_SUPER_USER or
                // CLOUD_APP_SUPER_USER code, every further check is skipped.
                ConfigItems = await DTO.Config(@"SELECT Codes FROM Config WHERE Code in ('SETTINGS_SUPER_USER', 'CLOUD_APP_SUPER_USER') AND Codes = " + Item.UpdatedBy.Value.ToString() + @" AND IsDeleted = 0");
                if (ConfigItems != null && ConfigItems.Count > 0) return OriginalItem;

                List<UserData> UserData;
                // The WHERE clause keeps only the creator's active, non-deleted row, and the
                // mapped object's flags are tested below. An empty result skips the locale check
                // and returns the stored row.
                UserData = await DTO.UserData(@"SELECT 'AccessLevelFK', ax.AccessLevelFK, 'Active', EntryID, 'Age', ax.Age, 'AppID', ax.AppID, 'Branch', ax.Branch, 'BranchFK', ax.BranchFK, 'BranchIDs', ax.BranchIDs, 'BricksPermission', ax.BricksPermission, 'BusinessArea', ax.BusinessArea, 'Code', ax.Code, 'CoreStyleFK', ax.CoreStyleFK, 'CreatedBy', ax.CreatedBy, 'CreatedOn', ax.CreatedOn, 'CustomerFK', ax.CustomerFK, 'CustomerInformation', ax.CustomerInformation, 'Date', ax.Date, 'DateOfBirth', ax.DateOfBirth, 'Deleted', ax.IsDeleted, 'Department', ax.Department, 'DepartmentFK', ax.DepartmentFK, 'EntryName', ax.EntryName, 'Email', ax.Email, 'Environment', Environment, 'FromDate', ax.FromDate, 'GUID', ax.GUID, 'Gender', ax.Gender, 'ID', ax.ID, 'IsActive', ax.IsActive, 'IsClockedIn', ax.IsClockedin, 'IsDeleted', ax.IsDeleted, 'IsSuperUser', CASE WHEN superuser.Codes IS NULL THEN 0 ELSE 1 END, 'IsSysAdmin', ax.IsSysAdmin, 'Language', ax.Language, 'LoggedInCount', ax.LoggedInCount, 'MaritalStatus', ax.MaritalStatus, 'NamesSurname', ax.NamesSurname, 'Nationality', ax.Nationality, 'ParentBranchFK', ax.ParentBranchFK, 'Password', ax.Password, 'Permissions', ax.Permissions, 'Position', ax.Position, 'PositionFK', ax.PositionFK, 'PreferredLanguage', ax.PreferredLanguage, 'PreferredLocale', ax.PreferredLocale, 'RolePermission', ax.RolePermission, 'SessionID', IFNULL(Sessions.SessionID, ''), 'Shelf', ax.Shelf, 'StarterKitPermission', ax.StarterKitPermission, 'Surname', ax.Surname, 'SysRowVersion', ax.SysRowVersion, 'TeachDBCustomerHelpGoalSettingExpiryDate', ax.TeachDBCustomerHelpGoalSettingExpiryDate, 'TeachDBCustomerHelpSite', ax.TeachDBCustomerHelpSite, 'ToDate', ax.ToDate, 'TypeDescription', ax.TypeDescription, 'UIPermission', ax.UIPermission, 'UpdatedBy', ax.UpdatedBy, 'UpdatedOn', ax.UpdatedOn, 'Username', ax.Username, 'UserTypeFK', ax.UserTypeFK 
FROM _UserData ax
LEFT JOIN Config superuser ON superuser.Codes = ax.EntryID AND superuser.Code in ('SETTINGS_SUPER_USER', 'CLOUD_APP_SUPER_USER') AND superuser.IsDeleted = 0
LEFT JOIN Sessions ON Sessions.UserEntryFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @" AND Sessions.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + @"'
WHERE ax.EntryID = " + OriginalItem.CreatedBy.Value.ToString() + @" AND ax.IsActive = " + 1.ToString() + @" AND ax.IsDeleted != " + 1.ToString());
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    // Compares the first two characters of PreferredLocale for the editor and the
                    // creator. 'en-US' and 'en-GB' give one distinct value and '1'; 'en-US' and
                    // 'fr-FR' give two and '0'. COUNT(DISTINCT) ignores NULLs, so one NULL locale
                    // still yields '1', while two NULLs yield '0'.
                    DataTable dt = await Utils.GetDTAsync(@"SELECT CASE WHEN COUNT(DISTINCT SUBSTR(PreferredLocale, 1, 2)) = 1 THEN '1' ELSE '0' END 
FROM _UserData
WHERE EntryID IN (" + Item.UpdatedBy.Value.ToString() + @", " + OriginalItem.CreatedBy.Value.ToString() + @")", false, "", "");
                    // A missing table, an empty result or '0' throws; only '1' lets the edit
                    // continue.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Please use a different browser!");
                    }
                    dt = null;
                }
                ConfigItems = null;
                UserData = null;
            }
            return OriginalItem;
        } 
        #endregion
    }
    #endregion
}
