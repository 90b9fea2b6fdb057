/*
 * Reads, filters, pages and sorts NoncorporatePassport records, and updates or deletes them. Query
 * text comes from Models.Config methods or NoncorporatePassport.ALL and runs through Utils.V, K or
 * M, and DTO.NoncorporatePassport converts each reader. Post and Delete both validate first, then
 * call GetExistingRecord, whose version and ownership checks throw before any write. Post sends
 * only the columns whose formatted value changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Get
        public static async Task<List<NoncorporatePassport>> NoncorporatePassport(int EntryID)
        {
            // The text from NoncorporatePassportGET() is followed directly by the EntryID,
            // formatted in the invariant culture.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(Models.Config.NoncorporatePassportGET() + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporatePassport(rdr);
        }
        #endregion Get
        #region GetAll
        public static async Task<List<NoncorporatePassport>> NoncorporatePassport()
        {
            // Fetches with empty search text and the default page number and page size.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporatePassport.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoncorporatePassport(rdr);
        }
        #endregion GetAll
        #region GetList
        public static async Task<List<NoncorporatePassport>> GetList(string searchText, int pageNumber, int recordCountToReturn)
        {
            // pageNumber and recordCountToReturn are passed to ALL in that order, so they act as
            // page number and page size.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporatePassport.ALL(searchText, pageNumber, recordCountToReturn));
            return DTO.NoncorporatePassport(rdr);
        }
        #endregion GetList
        #region GetFiltered
        /// <summary>
        /// FilterID must equal Models.Config.nullData (compared in lower case) or parse as an int.
        /// Filter must equal nullData or be at most 50 characters. For example, FilterID "12"
        /// passes, "abc" throws, and a 51-character Filter throws. FilterID is appended as given,
        /// while Filter goes through SingleQuotesExceptNull. A null argument throws
        /// NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<NoncorporatePassport>> GetFiltered(string FilterID, string Filter)
        {
            if (FilterID.ToLower() != Models.Config.nullData && !int.TryParse(FilterID, out int searchId))
            {
                throw new Exception("Unable to convert search keyword to an integer value. Keyword Search bypass based on numeric search");
            }
            if (Filter.ToLower() != Models.Config.nullData && Filter.Length > 50)
            {
                throw new Exception("Keyword search text is too long");
            }
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(Models.Config.NoncorporatePassportFiltered() + FilterID + Models.Config.sepWizTicks + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Filter));
            return DTO.NoncorporatePassport(rdr);
        }
        #endregion GetFiltered
        #region GetFilteredPagedData
        public static async Task<List<NoncorporatePassport>> NoncorporatePassport(string searchText, string orderBy, int orderDirection, int pageNumber, int recordCountToReturn)
        {
            // orderBy is wrapped in brackets with any "]" doubled, so it stays one bracketed
            // identifier: "Pass]No" becomes "[Pass]]No]". A null orderBy gives "[]".
            // orderDirection 0 sorts ascending, and any other value sorts descending.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporatePassport.ALL(searchText, pageNumber, recordCountToReturn) + " order by [" + orderBy?.Replace("]", "]]") + "]" + (orderDirection == 0 ? " asc" : " desc"));
            return DTO.NoncorporatePassport(rdr);
        }
        #endregion GetFilteredPagedData
        #region Post
        /// <summary>
        /// Updates an existing record; this method never inserts. It validates as an edit, loads
        /// the stored row through GetExistingRecord, and adds ", column = value" to theColumns for
        /// each column whose valNull-formatted value differs. EntryID goes only into theValues.
        /// Returns null when nothing changed.
        /// </summary>
        public static async Task<List<NoncorporatePassport>> Post(NoncorporatePassport theRecord)
        {
            await BusinessLogic.ValidateBeforePost(theRecord, MyCode.Utils.CrudAction.Edit);

            string theColumns = "";
            string theValues = "";
            string newValue = "";
            string oldValue = "";

            NoncorporatePassport existingRecord = await GetExistingRecord(theRecord);

            newValue = ErpWeb.Services.MyCode.Utils.valNull(theRecord.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // theValues is Models.Config.space followed by the EntryID. Substring(5) later removes
            // its first five characters, so the text handed to Utils.K depends on the length of
            // Models.Config.space.
            theValues = theValues + Models.Config.space + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(theRecord.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existingRecord.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) theColumns = theColumns + ", NoncorporateFK = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(theRecord.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existingRecord.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) theColumns = theColumns + ", AddressCountryFK = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(theRecord.PassportNumber);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existingRecord.PassportNumber);
            if (newValue != oldValue) theColumns = theColumns + ", PassportNumber = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(theRecord.DateIssued));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existingRecord.DateIssued));
            if (newValue != oldValue) theColumns = theColumns + ", DateIssued = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(theRecord.ExpiryDate));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existingRecord.ExpiryDate));
            if (newValue != oldValue) theColumns = theColumns + ", ExpiryDate = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(theRecord.DateCancelled));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existingRecord.DateCancelled));
            if (newValue != oldValue) theColumns = theColumns + ", DateCancelled = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(theRecord.DateVerified));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existingRecord.DateVerified));
            if (newValue != oldValue) theColumns = theColumns + ", DateVerified = " + newValue;

            // For a nullable value with nothing in it, ToString returns an empty string, which is
            // then passed to valNull with the true flag. Old and new are formatted the same way,
            // so two empty values compare equal and the column is skipped.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(theRecord.VerifiedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existingRecord.VerifiedBy.ToString(), true);
            if (newValue != oldValue) theColumns = theColumns + ", VerifiedBy = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(theRecord.Notes);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existingRecord.Notes);
            if (newValue != oldValue) theColumns = theColumns + ", Notes = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(theRecord.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existingRecord.UpdatedBy.ToString(), true);
            if (newValue != oldValue) theColumns = theColumns + ", UpdatedBy = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(theRecord.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existingRecord.UpdatedOn));
            if (newValue != oldValue) theColumns = theColumns + ", UpdatedOn = " + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(theRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existingRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) theColumns = theColumns + ", IsDeleted = " + newValue;

            // The caller gets null, not an empty list, when no column changed, and no update text
            // is sent.
            if (theColumns == "")
                return null;

            // The leading ", " is cut from theColumns, and in the condition text each Config.sep
            // is replaced by Config.sepWizTicks.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.K(Models.Config.NoncorporatePassportUPDATE(), theColumns.Substring(2), theValues.Substring(5).Replace(Models.Config.sep, Models.Config.sepWizTicks));
            return DTO.NoncorporatePassport(rdr);
        }
        #endregion Post
        #region Delete
        /// <summary>
        /// Deletes a record after validating with CrudAction.Delete. GetExistingRecord runs for its
        /// checks, which throw on a missing row, a changed version or a denied cross-user edit. The
        /// condition text gets the same prefix, Substring(5) and Replace treatment as in Post.
        /// Utils.M receives NoncorporatePassportUPDATE() as its first argument, and its int result
        /// is returned.
        /// </summary>
        public static async Task<int> Delete(NoncorporatePassport theRecord)
        {
            await BusinessLogic.ValidateBeforePost(theRecord, MyCode.Utils.CrudAction.Delete);

            string theColumns = "";
            string theValues = "";

            NoncorporatePassport existingRecord = await GetExistingRecord(theRecord);
            theValues = theRecord.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(theValues))
                theValues = Models.Config.nullData;

            theColumns = theColumns + Models.Config.space + theValues;
            return await ErpWeb.Services.MyCode.Utils.M(Models.Config.NoncorporatePassportUPDATE(), theColumns.Substring(5).Replace(Models.Config.sep, Models.Config.sepWizTicks));
        }
        #endregion Delete
        #region GetExistingRecord
        /// <summary>
        /// Returns the stored record for theRecord.EntryID, or throws. There must be exactly one
        /// row, and its SysRowVersion must match. When UpdatedBy is set and differs from the stored
        /// CreatedBy, three steps follow. An administrator config row for the updater allows the
        /// change. Otherwise an active, non-deleted creator requires a live UserDelegate row naming
        /// the updater as delegate of the creator.
        /// </summary>
        private static async Task<NoncorporatePassport> GetExistingRecord(NoncorporatePassport theRecord)
        {
            List<NoncorporatePassport> existingRecords = await NoncorporatePassport(theRecord.EntryID);
            if (existingRecords == null || existingRecords.Count != 1)
                throw new Exception("Unable to locate the record to update");

            NoncorporatePassport existingRecord = existingRecords[0];
            if (existingRecord.SysRowVersion != theRecord.SysRowVersion)
                throw new Exception("The record has been modified by another user. Please reload it and try again");

            if (theRecord.UpdatedBy.HasValue && existingRecord.CreatedBy.HasValue && existingRecord.CreatedBy.Value != theRecord.UpdatedBy.Value)
            {
                // Any config row with IsAdministrator = 1 for the updater returns at once and
                // skips the creator and delegate lookups.
                List<Config> adminConfig = await DTO.Config("where UserFK = " + theRecord.UpdatedBy.Value.ToString() + " and IsAdministrator = 1");
                if (adminConfig != null && adminConfig.Count > 0)
                    return existingRecord;

                // Missing session values fall back to Models.Config.nullData. If the creator is
                // not found or is inactive, no delegation is required and the record is returned.
                List<UserData> creator = await DTO.UserData("@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Models.Config.nullData) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, Models.Config.nullData) + ", @EntryID = " + existingRecord.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @RecordCountToReturn = " + 1.ToString());
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    DataTable permission = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select count(*) from UserDelegate where DelegateFK = " + theRecord.UpdatedBy.Value.ToString() + " and OwnerFK = " + existingRecord.CreatedBy.Value.ToString() + " and IsDeleted = 0", false, "", "");
                    // The count comes back as text, so "0" means no delegation exists. That case,
                    // a null table and an empty table all refuse the change.
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not authorized to modify a record created by another user");
                    }
                }
            }
            return existingRecord;
        }
        #endregion GetExistingRecord
    }
}
