/*
 * Updates, deletes and reads environmental nuisance complaint attachment types, using hand-built
 * SQL strings passed to Utils.K, Utils.M and Utils.V and mapping readers to lists through
 * DTO.EnvironmentalNuisanceComplaintAttachmentType. Update and delete first call
 * BusinessLogic.ValidateBeforePost and then GetOldEnvironmentalNuisanceComplaintAttachmentType,
 * which reloads the stored row by EntryID and enforces the single-row, row-version and creator
 * checks, so neither writes unless those pass. The update compares each editable field with the
 * stored one and sends only the changed columns. The read overloads in the Other region select all
 * rows, or select by id, by name, or by a paged ALL query optionally extended by a checked column
 * test or filter.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds empCampos as a comma-led list of column-equals-value pairs for the fields that
        /// differ from the stored row, and empValores as an " and "-led condition on EntryID. It
        /// returns null without calling K when nothing changed, for example when an unchanged
        /// record is sent again.
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachmentType>> UpdateEnvironmentalNuisanceComplaintAttachmentType(EnvironmentalNuisanceComplaintAttachmentType environmentalNuisanceComplaintAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(environmentalNuisanceComplaintAttachmentType, Utils.CrudAction.Edit);
            string empCampos = "";
            string empValores = "";
            string actualValue;
            string oldValue;
            // This must run before the comparisons: it supplies the stored values and throws when
            // the row is missing, stale or held by another creator.
            var oldEnvironmentalNuisanceComplaintAttachmentType = await GetOldEnvironmentalNuisanceComplaintAttachmentType(environmentalNuisanceComplaintAttachmentType);

            // EntryID goes only into the condition and never into the changed list, so the key
            // itself cannot be altered by this method.
            actualValue = Utils.valNull(environmentalNuisanceComplaintAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            empValores = empValores + " and EntryID = " + actualValue;
            actualValue = Utils.valNull(environmentalNuisanceComplaintAttachmentType.EnvironmentalNuisanceComplaintAttachmentTypeName);
            oldValue = Utils.valNull(oldEnvironmentalNuisanceComplaintAttachmentType.EnvironmentalNuisanceComplaintAttachmentTypeName);
            // The comparison is on valNull-formatted strings, so an incoming and a stored value
            // that format the same count as unchanged.
            if (actualValue != oldValue) empCampos = empCampos + ", EnvironmentalNuisanceComplaintAttachmentTypeName = " + actualValue;
            actualValue = Utils.valNull(environmentalNuisanceComplaintAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldEnvironmentalNuisanceComplaintAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (actualValue != oldValue) empCampos = empCampos + ", IsRequired = " + actualValue;
            // Of the audit fields, only UpdatedBy and UpdatedOn are compared and written;
            // CreatedBy and CreatedOn are left out of the update.
            actualValue = Utils.valNull(environmentalNuisanceComplaintAttachmentType.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldEnvironmentalNuisanceComplaintAttachmentType.UpdatedBy.ToString(), true);
            if (actualValue != oldValue) empCampos = empCampos + ", UpdatedBy = " + actualValue;
            actualValue = Utils.valNull(Utils.ToDateString(environmentalNuisanceComplaintAttachmentType.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldEnvironmentalNuisanceComplaintAttachmentType.UpdatedOn));
            if (actualValue != oldValue) empCampos = empCampos + ", UpdatedOn = " + actualValue;
            actualValue = Utils.valNull(environmentalNuisanceComplaintAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldEnvironmentalNuisanceComplaintAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (actualValue != oldValue) empCampos = empCampos + ", IsDeleted = " + actualValue;
            if (empCampos == "") return null;
            // Substring(2) drops the leading ", " and Substring(5) the leading " and ", and a
            // quoted 'NULL' in the condition becomes bare NULL. For an edit that changes only
            // IsRequired, K receives "IsRequired = " plus the formatted flag as the set list and
            // "EntryID = " plus the formatted id as the condition.
            var rdr = await Utils.K("EnvironmentalNuisanceComplaintAttachmentType", empCampos.Substring(2), (empValores.Substring(5)).Replace("'NULL'", "NULL"));
            return DTO.EnvironmentalNuisanceComplaintAttachmentType(rdr);
        }
        /// <summary>
        /// Runs the Delete validation and the same stored-row checks before deleting. The loaded
        /// row is not used afterwards, so the call only guards the delete. The method returns the
        /// int that Utils.M gives back.
        /// </summary>
        public static async Task<int> DeleteEnvironmentalNuisanceComplaintAttachmentType(EnvironmentalNuisanceComplaintAttachmentType environmentalNuisanceComplaintAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(environmentalNuisanceComplaintAttachmentType, Utils.CrudAction.Delete);
            var empValores = "";
            var oldEnvironmentalNuisanceComplaintAttachmentType = await GetOldEnvironmentalNuisanceComplaintAttachmentType(environmentalNuisanceComplaintAttachmentType);

            // The id is added as its plain invariant-culture text, so entry 12 yields the
            // condition "EntryID = 12" once the leading " and " is cut off.
            var actualValue = environmentalNuisanceComplaintAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(actualValue)) actualValue = "NULL"; empValores = empValores + " and EntryID = " + actualValue;
            return await Utils.M("EnvironmentalNuisanceComplaintAttachmentType", empValores.Substring(5).Replace("'NULL'", "NULL"));
        }
        /// <summary>
        /// Throws "No record found." unless exactly one row matches EntryID, and throws the
        /// changed-by-another-user message when SysRowVersion differs from the caller's. The
        /// ownership branch runs only when UpdatedBy and the stored CreatedBy are both set and
        /// differ.
        /// </summary>
        private static async Task<EnvironmentalNuisanceComplaintAttachmentType> GetOldEnvironmentalNuisanceComplaintAttachmentType(EnvironmentalNuisanceComplaintAttachmentType environmentalNuisanceComplaintAttachmentType)
        {
            var oldEnvironmentalNuisanceComplaintAttachmentType = await EnvironmentalNuisanceComplaintAttachmentType(environmentalNuisanceComplaintAttachmentType.EntryID);
            if (oldEnvironmentalNuisanceComplaintAttachmentType == null || oldEnvironmentalNuisanceComplaintAttachmentType.Count != 1) throw new Exception("No record found.");
            if (oldEnvironmentalNuisanceComplaintAttachmentType[0].SysRowVersion != environmentalNuisanceComplaintAttachmentType.SysRowVersion) throw new Exception("The record has been changed by another user.");
            if (environmentalNuisanceComplaintAttachmentType.UpdatedBy.HasValue && oldEnvironmentalNuisanceComplaintAttachmentType[0].CreatedBy.HasValue && oldEnvironmentalNuisanceComplaintAttachmentType[0].CreatedBy.Value != environmentalNuisanceComplaintAttachmentType.UpdatedBy.Value)
            {
                // A non-empty aspnet_Users result for the updater's id ends the check with no
                // error; only an empty result leads to the further lookups.
                var identityUser = await DTO.Config("select Usuario from aspnet_Users where UserId = '" + environmentalNuisanceComplaintAttachmentType.UpdatedBy.Value + "'");
                if (identityUser == null || identityUser.Count == 0)
                {
                    // Looks up the creator among UserData rows tied to the session user's login
                    // name in the listed applications, limited to active, not deleted and online
                    // rows. Each session value is read with "NULL" as the GetSessionValue default.
                    var userData = await DTO.UserData("select entryID, CompanyEntryID, UserID, UserName, isnull(IsActive, 0) IsActive, isnull(IsDeleted, 0) IsDeleted from UserData where UserID in ( select UserId from aspnet_Users where LoweredUserName in ( select LoweredUserName from aspnet_Users where UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @"' and ApplicationId = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + @"') " + @" and ApplicationId in ( select ApplicationId from aspnet_Applications where LoweredApplicationName in ('seg3', 'seg5', 'seg4'))" + " ) and UserID = '" + oldEnvironmentalNuisanceComplaintAttachmentType[0].CreatedBy.Value + @"' and IsActive = " + 1.ToString() + @" and isnull(IsDeleted, 0) = 0 and IsOnline = " + 1.ToString());
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        // Searches for another aspnet_Users id that shares the updater's login
                        // name but differs from the creator's id. If no row is found or the first
                        // value is empty, the edit is refused with the creator-only message.
                        var aspNetUsers = await Utils.GetDTAsync("select UserId from aspnet_Users where LoweredUserName in ( select LoweredUserName from aspnet_Users where UserId = '" + environmentalNuisanceComplaintAttachmentType.UpdatedBy.Value + "' and UserId <> '" + oldEnvironmentalNuisanceComplaintAttachmentType[0].CreatedBy.Value + @"' )" + @" and ApplicationId in ( select ApplicationId from aspnet_Applications where LoweredApplicationName in ('seg3', 'seg5', 'seg4'))", false, "", "");
                        if (aspNetUsers == null || aspNetUsers.Rows.Count == 0 || (aspNetUsers.Rows[0][0].ToString() == "") == true) throw new Exception("Only the creator of the record can edit it.");
                        aspNetUsers = null;
                    }
                    userData = null;
                }
                identityUser = null;
            }
            return oldEnvironmentalNuisanceComplaintAttachmentType[0];
        }
        #region Other
        /// <summary>
        /// Returns the ALL query's default page with an empty search text.
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachmentType>> EnvironmentalNuisanceComplaintAttachmentType()
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.EnvironmentalNuisanceComplaintAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EnvironmentalNuisanceComplaintAttachmentType(rdr);
        }
        /// <summary>
        /// GetOldEnvironmentalNuisanceComplaintAttachmentType uses this; the list may hold zero or
        /// more rows, and the caller checks the count.
        /// </summary>
        public static async Task<List<EnvironmentalNuisanceComplaintAttachmentType>> EnvironmentalNuisanceComplaintAttachmentType(int entryID)
        {
            var rdr = await Utils.V("select * from EnvironmentalNuisanceComplaintAttachmentType where EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EnvironmentalNuisanceComplaintAttachmentType(rdr);
        }
        public static async Task<List<EnvironmentalNuisanceComplaintAttachmentType>> EnvironmentalNuisanceComplaintAttachmentType(string environmentalNuisanceComplaintAttachmentTypeName)
        {
            // The text null, in any case, asks for rows with a null name and skips the
            // 150-character limit; any other name over 150 characters throws. For example, "NULL"
            // gives "...TypeName IS NULL", and "Bins" gives " = " plus
            // SingleQuotesExceptNull("Bins").
            if (environmentalNuisanceComplaintAttachmentTypeName.ToLower() != "null" && environmentalNuisanceComplaintAttachmentTypeName.Length > 150) throw new Exception("The name is too long.");
            var rdr = await Utils.V("select * from EnvironmentalNuisanceComplaintAttachmentType where EnvironmentalNuisanceComplaintAttachmentTypeName" + (environmentalNuisanceComplaintAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(environmentalNuisanceComplaintAttachmentTypeName)));
            return DTO.EnvironmentalNuisanceComplaintAttachmentType(rdr);
        }
        public static async Task<List<EnvironmentalNuisanceComplaintAttachmentType>> EnvironmentalNuisanceComplaintAttachmentType(string search, int page, int pageSize)
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.EnvironmentalNuisanceComplaintAttachmentType.ALL(search, page, pageSize));
            return DTO.EnvironmentalNuisanceComplaintAttachmentType(rdr);
        }
        public static async Task<List<EnvironmentalNuisanceComplaintAttachmentType>> EnvironmentalNuisanceComplaintAttachmentType(string search, string fieldName, int fieldValue, int page, int pageSize)
        {
            // fieldName is joined into the query text, so it must pass IsColumnName first;
            // otherwise an ArgumentException naming the parameter is thrown before any query.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var rdr = await Utils.V(ErpWeb.Services.Models.EnvironmentalNuisanceComplaintAttachmentType.ALL(search, page, pageSize) + " and " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.EnvironmentalNuisanceComplaintAttachmentType(rdr);
        }
        public static async Task<List<EnvironmentalNuisanceComplaintAttachmentType>> EnvironmentalNuisanceComplaintAttachmentType(string search, int page, int pageSize, string filter)
        {
            // filter is appended directly after the ALL query, and only after IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(ErpWeb.Services.Models.EnvironmentalNuisanceComplaintAttachmentType.ALL(search, page, pageSize) + filter);
            return DTO.EnvironmentalNuisanceComplaintAttachmentType(rdr);
        }
        #endregion
    }
}
