/*
 * Edits and deletes LicenseApplicationProcessingException rows and reads them in several ways.
 * Edit and Delete validate through BusinessLogic, then GetOriginalRecord reloads the row by
 * EntryID and enforces one row, a matching SysRowVersion and a supervisor check. Edit builds a
 * comma-led list of changed "column=value" pairs against the stored copy and a key on EntryID,
 * then trims both before calling Utils.K. Delete sends only the key to Utils.M. The reads either
 * validate their filter strings or clean the column name before adding it to the ALL text.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Mvc;

    public partial class CRUD
    {
        /// <summary>
        /// V holds the caller's value and NV the stored one. Only fields whose formatted text
        /// differs are added to log, and log becomes the SET list.
        /// </summary>
        public static async Task<List<LicenseApplicationProcessingException>> Edit(LicenseApplicationProcessingException C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            string log = "", key = "", V = "", NV = "";
            LicenseApplicationProcessingException O = await GetOriginalRecord(C);
            // EntryID goes only into key, which becomes the row selector and is never compared.
            V = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true); key += " AND EntryID=" + V;
            V = Utils.valNull(C.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true); NV = Utils.valNull(O.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true); if (V != NV) log += ", LicenseApplicationFK=" + V;
            V = Utils.valNull(C.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true); NV = Utils.valNull(O.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true); if (V != NV) log += ", ExceptionTypeFK=" + V;
            // Dates pass through Utils.ToDateString on both sides before the compare, so both
            // texts come from the same formatting.
            V = Utils.valNull(Utils.ToDateString(C.DateRaised)); NV = Utils.valNull(Utils.ToDateString(O.DateRaised)); if (V != NV) log += ", DateRaised=" + V;
            V = Utils.valNull(Utils.ToDateString(C.DateResolved)); NV = Utils.valNull(Utils.ToDateString(O.DateResolved)); if (V != NV) log += ", DateResolved=" + V;
            V = Utils.valNull(C.ExceptionNotes); NV = Utils.valNull(O.ExceptionNotes); if (V != NV) log += ", ExceptionNotes=" + V;
            V = Utils.valNull(C.ResolutionNotes); NV = Utils.valNull(O.ResolutionNotes); if (V != NV) log += ", ResolutionNotes=" + V;
            V = Utils.valNull(C.UpdatedBy.ToString(), true); NV = Utils.valNull(O.UpdatedBy.ToString(), true); if (V != NV) log += ", UpdatedBy=" + V;
            V = Utils.valNull(Utils.ToDateString(C.UpdatedOn)); NV = Utils.valNull(Utils.ToDateString(O.UpdatedOn)); if (V != NV) log += ", UpdatedOn=" + V;
            V = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true); NV = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (V != NV) log += ", IsDeleted=" + V;
            // With ExceptionNotes as the only change, log ", ExceptionNotes=" plus value becomes
            // "ExceptionNotes=" plus value, and key " AND EntryID=42" becomes "EntryID=42". Any
            // "<br />" in the key is removed. If nothing changed, the result is null and no update
            // runs.
            return (log != "") ? DTO.LicenseApplicationProcessingException(await Utils.K("dbo.LicenseApplicationProcessingException",
                log.Substring(2), key.Substring(5).Replace(@"<br />", @""))) : null;
        }
        /// <summary>
        /// The loaded record is not used after the checks; GetOriginalRecord is called so a stale
        /// or forbidden delete throws.
        /// </summary>
        public static async Task<int> Delete(LicenseApplicationProcessingException C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            string log = "", NV = "";
            LicenseApplicationProcessingException O = await GetOriginalRecord(C);
            NV = C.EntryID.ToString(CultureInfo.InvariantCulture);
            // The literal text null replaces an empty EntryID string.
            if (string.IsNullOrEmpty(NV))
                NV = "null";
            log += " AND EntryID=" + NV;
            // The key is trimmed the same way as in Edit, and Utils.M's count is returned.
            return await Utils.M("dbo.LicenseApplicationProcessingException",
                log.Substring(5).Replace(@"<br />", @""));
        }
        private static async Task<LicenseApplicationProcessingException> GetOriginalRecord(LicenseApplicationProcessingException C)
        {
            List<LicenseApplicationProcessingException> L = await LicenseApplicationProcessingException(C.EntryID);
            // Zero rows and several rows both throw the same message.
            if (L == null || L.Count != 1)
                throw new Exception(@"You cannot add a NULL record or multiple records!");
            else
            {
                var recOriginal = L[0];

                // A stored SysRowVersion that differs from the caller's means the row changed
                // since it was read, so the edit or delete is refused.
                if (recOriginal.SysRowVersion != C.SysRowVersion)
                    throw new Exception(@"Please refresh data first because the last version of this row is more recent than yours.<br /><br />Try clicking the search button first, and if that does not work, simply click the Edit button. Any unsaved data will be lost.");

                // The role and supervisor checks run only when the updater and creator are both
                // known and differ.
                if (C.UpdatedBy.HasValue && recOriginal.CreatedBy.HasValue &&
                    recOriginal.CreatedBy.Value != C.UpdatedBy.Value)
                {
                    // Any config row for "user_role_fk#<id>#" ends the check and returns the
                    // record.
                    var myRole = await DTO.Config(@"user_role_fk#" + C.UpdatedBy.Value.ToString() + @"#");

                    if (myRole == null || myRole.Count == 0)
                    {
                        // The query returns the session user only if the session id matches, the
                        // user is not the record's creator, and the user is active and not
                        // deleted. Otherwise the list is empty and no exception follows.
                        var me = await DTO.UserData(@"select EntryId,LastName,FirstName,IsCentralSystem,IsActive,IsDeleted,Email from Systb_Users where EntryID=" +
                                                     Utils.GetSessionValue(Sessions.UserEntryID, @"null") + " and SessionID=" +
                                                     Utils.GetSessionValue(Sessions.SessionID, @"null") +
                                                     " and EntryID<>" + recOriginal.CreatedBy.Value.ToString() +
                                                     " and IsActive=" + 1.ToString() + " and IsDeleted<>" + 1.ToString());

                        if (me != null && me.Count > 0 && me[0].IsActive && !me[0].IsDeleted)
                        {
                            // The procedure receives the updater and creator ids. An empty result
                            // or a first cell of "0" throws the rights message.
                            var theirData = await Utils.GetDTAsync(@"exec dbo.proc_DoesUserHaveSupervisor " +
                                                                   C.UpdatedBy.Value.ToString() + @", " +
                                                                   recOriginal.CreatedBy.Value.ToString() + @";", false, "", "");

                            if (theirData == null || theirData.Rows.Count == 0 ||
                                theirData.Rows[0][0].ToString() == @"0")
                                throw new Exception(@"You don't have the necessary rights to edit this record!");
                            else
                                theirData = null;
                        }

                        // Clearing these locals does not change the result; recOriginal is
                        // returned either way.
                        myRole = null;
                        me = null;
                    }
                }

                return recOriginal;
            }
        }


        public static async Task<List<LicenseApplicationProcessingException>> LicenseApplicationProcessingException()
        {
            return DTO.LicenseApplicationProcessingException(await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        public static async Task<List<LicenseApplicationProcessingException>> LicenseApplicationProcessingException(int EntryID)
        {
            // The id is formatted with the invariant culture and compared directly on EntryID.
            return DTO.LicenseApplicationProcessingException(await Utils.V(@"select * from dbo.LicenseApplicationProcessingException where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<LicenseApplicationProcessingException>> LicenseApplicationProcessingException(string licenseApplicationFK, string exceptionTypeFK, string dateRaised)
        {
            int number;
            DateTime date;
            // Each filter must be "null" ignoring case, an int, or for dateRaised a DateTime. The
            // FKs are then inserted as given, so "NULL" is sent as "NULL".
            if (licenseApplicationFK.ToLower() != "null" && !int.TryParse(licenseApplicationFK, out number))
                throw new Exception(@"The license application must be a number or null!");
            if (exceptionTypeFK.ToLower() != "null" && !int.TryParse(exceptionTypeFK, out number))
                throw new Exception(@"The exception type must be a number or null!");
            if (dateRaised.ToLower() != "null" && !DateTime.TryParse(dateRaised, out date))
                throw new Exception(@"The date raised must be a date or null!");
            return DTO.LicenseApplicationProcessingException(await Utils.V(@"exec dbo.proc_LicenseApplicationProcessingException_S @LicenseApplicationFK=" + licenseApplicationFK +
                                                                          @", @ExceptionTypeFK=" + exceptionTypeFK +
                                                                          @", @DateRaised=" + (dateRaised.ToLower() == "null" ? dateRaised :
                                                                          "'" + DateTime.Parse(dateRaised).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "'")));
        }

        public static async Task<List<LicenseApplicationProcessingException>> GetListOfRecords(string lic, int pageNumber, int pageSize)
        {
            // A plain paging read; lic is passed to ALL as the filter text.
            return DTO.LicenseApplicationProcessingException(await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessingException.ALL(lic, pageNumber, pageSize)));
        }

        public static async Task<List<LicenseApplicationProcessingException>> LicenseApplicationProcessingException(string keyword, string fieldName, int fieldValue, int pageNumber, int pageSize)
        {
            // Every character other than word characters and dots is removed, so "Name; x" becomes
            // "Namex", and a null name becomes an empty column.
            string column = Regex.Replace(fieldName ?? "", @"[^\w\.]", "");
            return DTO.LicenseApplicationProcessingException(await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessingException.ALL(keyword, pageNumber, pageSize) +
                                                                          @" and " + column + "=" +
                                                                          fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<LicenseApplicationProcessingException>> ShowDetails(string keyword, int pageNumber, int pageSize, string getid)
        {
            int id;
            // A getid that is not an int compares EntryID to null.
            return DTO.LicenseApplicationProcessingException(await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessingException.ALL(keyword, pageNumber, pageSize) +
                                                                          @" and LicenseApplicationProcessingException.EntryID=" +
                                                                          (int.TryParse(getid, out id) ? id.ToString(CultureInfo.InvariantCulture) : "null")));
        }
    }
}
