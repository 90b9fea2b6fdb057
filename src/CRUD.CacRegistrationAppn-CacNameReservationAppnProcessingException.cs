/*
 * Saves CacRegistrationAppn rows and reads, deletes and verifies
 * CacNameReservationAppnProcessingException rows, all by assembling SQL text and mapping the
 * returned reader through DTO. The save builds matching lists of column names, values and "column
 * = value" pairs and keys them on CacNameReservationFK alone. The exception reads cover the
 * default listing, a paged search, lookup by EntryID, a stored procedure with checked arguments, a
 * one-column match and a checked custom filter. CacNameReservationAppnProcessingExceptionVerify is
 * shared by this file's delete and by the partial class's Update method. It returns the stored row
 * only after checking existence, SysRowVersion and, for someone other than the creator, access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Threading.Tasks;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Applicant

        /// <summary>
        /// Runs only the Create validation, so the same call path serves a new row and one already
        /// matched by the key.
        /// </summary>
        public static async Task<List<CacRegistrationAppn>> CacRegistrationAppnSave(CacRegistrationAppn o)
        {
            //validations
            await BusinessLogic.ValidateBeforePost(o, CrudAction.Create);
            // key holds only the CacNameReservationFK term, so the save is matched on that one
            // field.
            string key = "";
            string fieldnames = "";
            string fieldvalues = "";
            string fieldupdates = "";

            string fieldvalue;
            // fieldnames, fieldvalues and fieldupdates each receive every field in the same order.
            // Adding a field means appending it to all three or the insert lists fall out of step.
            fieldvalue = valNull(o.CacNameReservationFK.ToString(CultureInfo.InvariantCulture), true);
            fieldnames = fieldnames + ", [CacNameReservationFK]";
            key = key + " and [CacNameReservationFK] = " + fieldvalue;
            fieldvalues = fieldvalues + ", " + fieldvalue;
            fieldupdates = fieldupdates + ", [CacNameReservationFK] = " + fieldvalue;

            fieldvalue = valNull(o.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            fieldnames = fieldnames + ", [ApplicantFK]";
            fieldvalues = fieldvalues + ", " + fieldvalue;
            fieldupdates = fieldupdates + ", [ApplicantFK] = " + fieldvalue;

            fieldvalue = valNull(ToDateString(o.DateSubmitted));
            fieldnames = fieldnames + ", [DateSubmitted]";
            fieldvalues = fieldvalues + ", " + fieldvalue;
            fieldupdates = fieldupdates + ", [DateSubmitted] = " + fieldvalue;

            fieldvalue = valNull(o.IncorporationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            fieldnames = fieldnames + ", [IncorporationTypeFK]";
            fieldvalues = fieldvalues + ", " + fieldvalue;
            fieldupdates = fieldupdates + ", [IncorporationTypeFK] = " + fieldvalue;

            fieldvalue = valNull(ToDateString(o.DateCompleted));
            fieldnames = fieldnames + ", [DateCompleted]";
            fieldvalues = fieldvalues + ", " + fieldvalue;
            fieldupdates = fieldupdates + ", [DateCompleted] = " + fieldvalue;

            // BillDetailsFK and CreatedBy use plain ToString, which gives an empty string for a
            // nullable with no value before valNull is applied.
            fieldvalue = valNull(o.BillDetailsFK.ToString(), true);
            fieldnames = fieldnames + ", [BillDetailsFK]";
            fieldvalues = fieldvalues + ", " + fieldvalue;
            fieldupdates = fieldupdates + ", [BillDetailsFK] = " + fieldvalue;

            fieldvalue = valNull(o.CreatedBy.ToString(), true);
            fieldnames = fieldnames + ", [CreatedBy]";
            fieldvalues = fieldvalues + ", " + fieldvalue;
            fieldupdates = fieldupdates + ", [CreatedBy] = " + fieldvalue;

            fieldvalue = valNull(ToDateString(o.CreatedOn));
            fieldnames = fieldnames + ", [CreatedOn]";
            fieldvalues = fieldvalues + ", " + fieldvalue;
            fieldupdates = fieldupdates + ", [CreatedOn] = " + fieldvalue;

            // DeletedBy, DeletedOn and IsDeleted are always written as null, null and 0, whatever
            // the incoming object holds.
            fieldvalue = "null";
            fieldnames = fieldnames + ", [DeletedBy]";
            fieldvalues = fieldvalues + ", " + fieldvalue;
            fieldupdates = fieldupdates + ", [DeletedBy] = " + fieldvalue;

            fieldvalue = "null";
            fieldnames = fieldnames + ", [DeletedOn]";
            fieldvalues = fieldvalues + ", " + fieldvalue;
            fieldupdates = fieldupdates + ", [DeletedOn] = " + fieldvalue;

            fieldvalue = "0";
            fieldnames = fieldnames + ", [IsDeleted]";
            fieldvalues = fieldvalues + ", " + fieldvalue;
            fieldupdates = fieldupdates + ", [IsDeleted] = " + fieldvalue;
            //do not change below this point

            fieldnames = fieldnames.Substring(2);
            fieldvalues = fieldvalues.Substring(2);
            // key.Substring(5) drops the leading " and ", leaving "[CacNameReservationFK] =
            // value". With a single term, the replace that follows finds nothing to change.
            SqlDataReader sdr = await Utils.I("CacRegistrationAppn", fieldnames, fieldvalues, fieldupdates.Substring(2), key.Substring(5).Replace(" and [", "], ["));
            return DTO.CacRegistrationAppn(sdr);
        }
        #endregion
        #region CacNameReservationAppnProcessing

        public static async Task<List<CacNameReservationAppnProcessingException>> CacNameReservationAppnProcessingException()
        {
            // Default listing: empty search, with the default page number and size in Utils.
            SqlDataReader sdr = await Utils.V(Models.CacNameReservationAppnProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacNameReservationAppnProcessingException(sdr);
        }
        public static async Task<List<CacNameReservationAppnProcessingException>> CacNameReservationAppnProcessingExceptionAll(string SearchPhrase, int pageno, int rowcount)
        {
            SqlDataReader sdr = await Utils.V(Models.CacNameReservationAppnProcessingException.ALL(SearchPhrase, pageno, rowcount));
            return DTO.CacNameReservationAppnProcessingException(sdr);
        }
        /// <summary>
        /// Single-row lookup used by CacNameReservationAppnProcessingExceptionVerify. An EntryID
        /// with no row gives whatever DTO returns for an empty reader, which the verify method
        /// rejects.
        /// </summary>
        public static async Task<List<CacNameReservationAppnProcessingException>> CacNameReservationAppnProcessingException(int EntryID)
        {
            SqlDataReader sdr = await Utils.V("SELECT * FROM [dbo].[CacNameReservationAppnProcessingException] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CacNameReservationAppnProcessingException(sdr);
        }
        public static async Task<List<CacNameReservationAppnProcessingException>> CacNameReservationAppnProcessingException(string EntryID, string CacNameReservationFK, string DateTimeProcessed)
        {
            int number;
            DateTime date;
            // Each text argument must be "null" in any case, or parse as an int or DateTime.
            // Anything else throws before the EXEC text is built.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out number))
            {
                throw new Exception("Invalid value for EntryID");
            }
            if (CacNameReservationFK.ToLower() != "null" && !int.TryParse(CacNameReservationFK, out number))
            {
                throw new Exception("Invalid value for CacNameReservationFK");
            }
            if (DateTimeProcessed.ToLower() != "null" && !DateTime.TryParse(DateTimeProcessed, out date))
            {
                throw new Exception("Invalid value for DateTimeProcessed");
            }
            // EntryID and CacNameReservationFK go in unquoted because they are checked to be a
            // number or null. DateTimeProcessed passes through SingleQuotesExceptNull.
            SqlDataReader sdr = await Utils.V("exec spCacNameReservationAppnProcessingException @EntryID = " + EntryID + ", @CacNameReservationFK = " + CacNameReservationFK + ", @DateTimeProcessed = " + SingleQuotesExceptNull(DateTimeProcessed));
            return DTO.CacNameReservationAppnProcessingException(sdr);
        }
        public static async Task<List<CacNameReservationAppnProcessingException>> CacNameReservationAppnProcessingException(string SearchPhrase, string FieldName, int FieldValue, int pageno, int rowcount)
        {
            // FieldName ?? "" avoids a null reference when no name is given, and doubling ] keeps
            // the name inside one bracketed identifier.
            SqlDataReader sdr = await Utils.V(Models.CacNameReservationAppnProcessingException.ALL(SearchPhrase, pageno, rowcount) + " AND [" + (FieldName ?? "").Replace("]", "]]") + "] = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CacNameReservationAppnProcessingException(sdr);
        }
        public static async Task<List<CacNameReservationAppnProcessingException>> CacNameReservationAppnProcessingException(string SearchPhrase, int pageno, int rowcount, string Filter)
        {
            // The filter is appended to the ALL query as-is, so IsFilterCondition must accept it
            // first; otherwise the method throws "Invalid filter".
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(Models.CacNameReservationAppnProcessingException.ALL(SearchPhrase, pageno, rowcount) + Filter);
            return DTO.CacNameReservationAppnProcessingException(sdr);
        }

        /// <summary>
        /// Returns the int from Utils.M. Validation and the verify call both run first, so a
        /// missing, changed or inaccessible row throws before anything is deleted.
        /// </summary>
        public static async Task<int> CacNameReservationAppnProcessingExceptionDelete(CacNameReservationAppnProcessingException o)
        {
            //validations
            await BusinessLogic.ValidateBeforePost(o, CrudAction.Delete);
            string key = "";
            string fieldvalue = "";
            // The stored row is discarded. The call is made only so its exceptions can block the
            // delete.
            await CacNameReservationAppnProcessingExceptionVerify(o);

            fieldvalue = o.EntryID.ToString(CultureInfo.InvariantCulture);
            // An int's invariant string is never empty, so in practice the key always holds the
            // numeric EntryID.
            if (string.IsNullOrEmpty(fieldvalue)) fieldvalue = "null";
            key = key + " and [EntryID] = " + fieldvalue;

            // Trimming the leading " and " leaves "[EntryID] = n". With one term the replace
            // leaves it unchanged.
            int r = await Utils.M("CacNameReservationAppnProcessingException", key.Substring(5).Replace(" and [", "], ["));
            return r;
        }
        private static async Task<CacNameReservationAppnProcessingException> CacNameReservationAppnProcessingExceptionVerify(CacNameReservationAppnProcessingException o)
        {
            //retrieve original value from db
            List<CacNameReservationAppnProcessingException> lcra = await CRUD.CacNameReservationAppnProcessingException(o.EntryID);
            // Zero rows or more than one row both count as not found.
            if (lcra == null || lcra.Count != 1) throw new Exception("CacNameReservationAppnProcessingException not found");
            CacNameReservationAppnProcessingException ocra = lcra[0];
            // A SysRowVersion that differs from the one the caller loaded means someone else saved
            // in between, so the stale edit or delete is refused.
            if (ocra.SysRowVersion != o.SysRowVersion) throw new Exception("Record has been modified.");

            // On nullable ints, != compares values. The check runs only when both IDs are set and
            // differ, so a creator changing their own row skips it.
            if ((o.UpdatedBy != null) && (ocra.CreatedBy != null) && (ocra.CreatedBy != o.UpdatedBy))
            {
                //user is not staff
                List<Config> lc = await DTO.Config("select * from [Config] where FieldName = 'StaffRoleFK' and FieldValue = '" + o.UpdatedBy + "'");
                if (lc == null || lc.Count == 0)
                {
                    // Queries spGetUserDts with the session's user and session IDs (falling back
                    // to "null"), the creator as the user to check, and both check flags set to 1.
                    List<UserData> lu = await DTO.UserData("exec spGetUserDts " +
                                                            "@userentryid = " + GetSessionValue(Sessions.UserEntryID, "null") + ", " +
                                                            "@sessionid = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + ", " +
                                                            "@userentryid4readcheck = " + ocra.CreatedBy + ", " +
                                                            "@checkreadonly = " + 1 + ", " +
                                                            "@checkrequiredonly = " + 1);
                    // The SYSADMAPL function is consulted only when the first user row is active
                    // and not deleted. Otherwise no exception is raised and ocra is returned.
                    if ((lu != null) && (lu.Count > 0) && (lu[0].IsActive) && (!lu[0].IsDeleted))
                    {
                        DataTable dtUsers = await GetDTAsync("SELECT dbo.A2FUNC('SYSADMAPL'," + o.UpdatedBy + ", " + ocra.CreatedBy + ") as Result", false, "", "");
                        // A null table, no rows or a first cell of "0" each throw "You do not have
                        // access"; any other result lets the operation go on.
                        if ((dtUsers == null) || (dtUsers.Rows.Count == 0) || (dtUsers.Rows[0][0].ToString() == "0")) { throw new Exception("You do not have access"); }
                        dtUsers = null;
                    }
                }
            }
            return ocra;
        }
        #endregion
    }
}
