/*
 * Creates, updates, deletes and lists driving license application processing exception records,
 * plus a filtered listing of processing actions, by assembling SQL fragments as strings for the
 * Utils helpers I, K, M and V and mapping results through DTO. Create, update and delete each call
 * BusinessLogic.ValidateBeforePost first; update and delete then call
 * GetDrivingLicenseAppnProcessingExceptionForUpdate, which loads the stored row and enforces row
 * version and cross-user edit rights before any write. Update compares each field's formatted SQL
 * value with the stored one and sends only the changed columns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// ExtraSQL must pass IsFilterCondition and is appended right after the ALL query with no
        /// separator.
        /// </summary>
        public static async Task<List<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingAction(string Filters, int Page, int itemsPerPage, string ExtraSQL)
        {
            if (!IsFilterCondition(ExtraSQL)) throw new Exception("Invalid filter");
            return DTO.DrivingLicenseAppnProcessingAction(await V(ErpWeb.Services.Models.DrivingLicenseAppnProcessingAction.ALL(Filters, Page, itemsPerPage) + ExtraSQL));
        }

        public static async Task<List<DrivingLicenseAppnProcessingException>> CreateDrivingLicenseAppnProcessingException(DrivingLicenseAppnProcessingException DrivingLicenseAppnProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(DrivingLicenseAppnProcessingException, CrudAction.Create);

            //INSERT INTO DrivingLicenseAppnProcessingException (DrivingLicenseAppnFK,ExceptionTypeFK,DateRaised,DateResolved,ExceptionNotes,ResolutionNotes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted)
            string sqlColumns = ""; string sqlWhere = ""; string sqlValue = ""; string sqlValues = ""; string sqlColValues = "";

            // sqlColumns, sqlValues and sqlColValues list every column in the same order, while
            // sqlWhere receives only DrivingLicenseAppnFK, ExceptionTypeFK and DateRaised as its
            // match condition.
            sqlValue = valNull(DrivingLicenseAppnProcessingException.DrivingLicenseAppnFK.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere += @" AND DrivingLicenseAppnFK = " + sqlValue;
            sqlValues += @", " + sqlValue;
            sqlColumns += @", DrivingLicenseAppnFK";
            sqlColValues += @", DrivingLicenseAppnFK = " + sqlValue;

            sqlValue = valNull(DrivingLicenseAppnProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere += @" AND ExceptionTypeFK = " + sqlValue;
            sqlValues += @", " + sqlValue;
            sqlColumns += @", ExceptionTypeFK";
            sqlColValues += @", ExceptionTypeFK = " + sqlValue;

            sqlValue = valNull(ToDateString(DrivingLicenseAppnProcessingException.DateRaised));
            sqlWhere += @" AND DateRaised = " + sqlValue;
            sqlValues += @", " + sqlValue;
            sqlColumns += @", DateRaised";
            sqlColValues += @", DateRaised = " + sqlValue;

            // From here on, fields are stored but take no part in the match condition.
            sqlValue = valNull(ToDateString(DrivingLicenseAppnProcessingException.DateResolved));
            sqlValues += @", " + sqlValue;
            sqlColumns += @", DateResolved";
            sqlColValues += @", DateResolved = " + sqlValue;

            sqlValue = valNull(DrivingLicenseAppnProcessingException.ExceptionNotes);
            sqlValues += @", " + sqlValue;
            sqlColumns += @", ExceptionNotes";
            sqlColValues += @", ExceptionNotes = " + sqlValue;
            
            sqlValue = valNull(DrivingLicenseAppnProcessingException.ResolutionNotes);
            sqlValues += @", " + sqlValue;
            sqlColumns += @", ResolutionNotes";
            sqlColValues += @", ResolutionNotes = " + sqlValue;
            
            sqlValue = valNull(DrivingLicenseAppnProcessingException.CreatedBy.ToString(), true);
            sqlValues += @", " + sqlValue;
            sqlColumns += @", CreatedBy";
            sqlColValues += @", CreatedBy = " + sqlValue;

            sqlValue = valNull(ToDateString(DrivingLicenseAppnProcessingException.CreatedOn));
            sqlValues += @", " + sqlValue;
            sqlColumns += @", CreatedOn";
            sqlColValues += @", CreatedOn = " + sqlValue;

            // A new record always starts with UpdatedBy and UpdatedOn NULL and IsDeleted 0,
            // whatever the posted object holds.
            sqlValue = "NULL";
            sqlValues += @", " + sqlValue;
            sqlColumns += @", UpdatedBy";
            sqlColValues += @", UpdatedBy = " + sqlValue;

            sqlValue = "NULL";
            sqlValues += @", " + sqlValue;
            sqlColumns += @", UpdatedOn";
            sqlColValues += @", UpdatedOn = " + sqlValue;

            sqlValue = "0";
            sqlValues += @", " + sqlValue;
            sqlColumns += @", IsDeleted";
            sqlColValues += @", IsDeleted = " + sqlValue;

            // Substring(2) removes the leading ", " and Substring(5) the leading " AND ", so " AND
            // DrivingLicenseAppnFK = 12 AND ..." becomes "DrivingLicenseAppnFK = 12 AND ...";
            // every field is appended unconditionally, so the strings are never too short.
            return DTO.DrivingLicenseAppnProcessingException(await I("tbDrivingLicenseAppnProcessingException", sqlColumns.Substring(2), sqlValues.Substring(2), sqlColValues.Substring(2), sqlWhere.Substring(5).Replace(",SYSCOLUMNS", "SET")));

        }

        /// <summary>
        /// Returns null, not an empty list, when no field differs from the stored row, and in that
        /// case makes no call to K.
        /// </summary>
        public static async Task<List<DrivingLicenseAppnProcessingException>> UpdateDrivingLicenseAppnProcessingException(DrivingLicenseAppnProcessingException DrivingLicenseAppnProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(DrivingLicenseAppnProcessingException, CrudAction.Edit);

            string sqlColValues = ""; string sqlValues = ""; string sqlValue = ""; string sqlOldValue = "";
            // Loading the stored row also enforces existence, row version and edit rights; an
            // exception here stops the update before any SQL is built.
            var OldDrivingLicenseAppnProcessingException = await GetDrivingLicenseAppnProcessingExceptionForUpdate(DrivingLicenseAppnProcessingException);

            sqlValue = valNull(DrivingLicenseAppnProcessingException.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The condition only ever holds EntryID; Substring(5) below turns " AND EntryID = 8"
            // into "EntryID = 8".
            sqlValues += " AND EntryID = " + sqlValue;

            // Fields are compared as the SQL text valNull produces, so a column is written only
            // when its formatted text changes; CreatedBy and CreatedOn are never part of the
            // update.
            sqlValue = valNull(DrivingLicenseAppnProcessingException.DrivingLicenseAppnFK.ToString(CultureInfo.InvariantCulture), true);
            sqlOldValue = valNull(OldDrivingLicenseAppnProcessingException.DrivingLicenseAppnFK.ToString(CultureInfo.InvariantCulture), true);
            if (sqlValue != sqlOldValue) sqlColValues += @", DrivingLicenseAppnFK = " + sqlValue + "";

            sqlValue = valNull(DrivingLicenseAppnProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            sqlOldValue = valNull(OldDrivingLicenseAppnProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (sqlValue != sqlOldValue) sqlColValues += @", ExceptionTypeFK = " + sqlValue + "";

            sqlValue = valNull(ToDateString(DrivingLicenseAppnProcessingException.DateRaised));
            sqlOldValue = valNull(ToDateString(OldDrivingLicenseAppnProcessingException.DateRaised));
            if (sqlValue != sqlOldValue) sqlColValues += @", DateRaised = " + sqlValue + "";

            sqlValue = valNull(ToDateString(DrivingLicenseAppnProcessingException.DateResolved));
            sqlOldValue = valNull(ToDateString(OldDrivingLicenseAppnProcessingException.DateResolved));
            if (sqlValue != sqlOldValue) sqlColValues += @", DateResolved = " + sqlValue + "";

            sqlValue = valNull(DrivingLicenseAppnProcessingException.ExceptionNotes);
            sqlOldValue = valNull(OldDrivingLicenseAppnProcessingException.ExceptionNotes);
            if (sqlValue != sqlOldValue) sqlColValues += @", ExceptionNotes = " + sqlValue + "";

            sqlValue = valNull(DrivingLicenseAppnProcessingException.ResolutionNotes);
            sqlOldValue = valNull(OldDrivingLicenseAppnProcessingException.ResolutionNotes);
            if (sqlValue != sqlOldValue) sqlColValues += @", ResolutionNotes = " + sqlValue + "";

            sqlValue = valNull(DrivingLicenseAppnProcessingException.UpdatedBy.ToString(), true);
            sqlOldValue = valNull(OldDrivingLicenseAppnProcessingException.UpdatedBy.ToString(), true);
            if (sqlValue != sqlOldValue) sqlColValues += @", UpdatedBy = " + sqlValue + "";

            sqlValue = valNull(ToDateString(DrivingLicenseAppnProcessingException.UpdatedOn));
            sqlOldValue = valNull(ToDateString(OldDrivingLicenseAppnProcessingException.UpdatedOn));
            if (sqlValue != sqlOldValue) sqlColValues += @", UpdatedOn = " + sqlValue + "";

            sqlValue = valNull(DrivingLicenseAppnProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sqlOldValue = valNull(OldDrivingLicenseAppnProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sqlValue != sqlOldValue) sqlColValues += @", IsDeleted = " + sqlValue + "";

            if (sqlColValues == "") return null;

            return DTO.DrivingLicenseAppnProcessingException(await K("tbDrivingLicenseAppnProcessingException", sqlColValues.Substring(2), sqlValues.Substring(5).Replace(",SYSCOLUMNS", "SET")));

        }

        /// <summary>
        /// The loaded row is not used, but the call must stay: it throws when the record is
        /// missing, its version differs or the user may not edit it, all before M runs.
        /// </summary>
        public static async Task<int> DeleteDrivingLicenseAppnProcessingException(DrivingLicenseAppnProcessingException DrivingLicenseAppnProcessingException)
        {

            await BusinessLogic.ValidateBeforePost(DrivingLicenseAppnProcessingException, CrudAction.Delete);
            string sqlColValues = "";
            string sqlValues = "";
            var OldDrivingLicenseAppnProcessingException = await GetDrivingLicenseAppnProcessingExceptionForUpdate(DrivingLicenseAppnProcessingException);
            sqlValues = DrivingLicenseAppnProcessingException.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sqlValues)) sqlValues = "NULL";
            sqlColValues += @" AND EntryID = " + sqlValues;
            // The count returned is whatever M reports for this table and EntryID condition,
            // passed through unchanged.
            int rowaffected = await M("tbDrivingLicenseAppnProcessingException", sqlColValues.Substring(5).Replace(",SYSCOLUMNS", "SET"));
            return rowaffected;
        }

        /// <summary>
        /// Requires exactly one row from the int overload called with the posted EntryID and a
        /// matching SysRowVersion, then checks rights only when UpdatedBy and CreatedBy are both
        /// set and differ.
        /// </summary>
        private static async Task<DrivingLicenseAppnProcessingException> GetDrivingLicenseAppnProcessingExceptionForUpdate(DrivingLicenseAppnProcessingException DrivingLicenseAppnProcessingException)
        {
            var ExistingList = await CRUD.DrivingLicenseAppnProcessingException(DrivingLicenseAppnProcessingException.EntryID);
            if (ExistingList == null || ExistingList.Count != 1) throw new Exception("The record could not be found.");

            var Existing = ExistingList[0];
            if (Existing.SysRowVersion != DrivingLicenseAppnProcessingException.SysRowVersion) throw new Exception("The record has been changed by another user.");

            if (DrivingLicenseAppnProcessingException.UpdatedBy.HasValue && Existing.CreatedBy.HasValue && Existing.CreatedBy.Value != DrivingLicenseAppnProcessingException.UpdatedBy.Value)
            {
                // Any EDITOTHERS config entry for the updater returns the stored row at once,
                // skipping the creator lookup.
                var Configs = await DTO.Config(" WHERE UserFK = " + DrivingLicenseAppnProcessingException.UpdatedBy.Value.ToString() + " AND ConfigKey = 'EDITOTHERS' ");
                if (Configs != null && Configs.Count > 0) return Existing;

                // Looks up the creator as @EntryID, together with the session user and session ID
                // (each defaulting to the text NULL), asking for page 1 with one item.
                var Users = await DTO.UserData("@SessionUserFK = " + GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = " + GetSessionValue(Sessions.SessionID, "NULL") + ", @EntryID = " + Existing.CreatedBy.Value.ToString() + ", @Page = " + 1.ToString() + ", @ItemsPerPage = " + 1.ToString());
                // Only an active, non-deleted creator triggers dbo.CanEditRecordOf; a missing or
                // inactive creator lets the edit through.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var Permission = await GetDTAsync("SELECT dbo.CanEditRecordOf(" + DrivingLicenseAppnProcessingException.UpdatedBy.Value.ToString() + ", " + Existing.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no result row or a 0 from CanEditRecordOf all block the
                    // change; any other value allows it.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return Existing;
        }

        /// <summary>
        /// Unfiltered listing with the default page number and size from Utils.
        /// </summary>
        public static async Task<List<DrivingLicenseAppnProcessingException>> DrivingLicenseAppnProcessingException()
        {
            return DTO.DrivingLicenseAppnProcessingException(await V(ErpWeb.Services.Models.DrivingLicenseAppnProcessingException.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
    }
}
