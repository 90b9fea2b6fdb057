/*
 * Reads and edits VehicleOwnershipChangeProcessingException rows through the view text from ALL
 * and through MasterData stored procedures, mapping rows with
 * DTO.VehicleOwnershipChangeProcessingException. The entity-taking overload is the update path. It
 * first calls VehicleOwnershipChangeProcessingExceptionCheck, which reloads the row, compares
 * SysRowVersion and checks cross-user edit rights. It then sends only the changed fields and the
 * EntryID to the add/edit procedure. Delete runs the same check and sends only the key. Validation
 * always precedes the check.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingException()
        {
            SqlDataReader rdr;
            // Uses an empty criteria string with the default page number and size, so the result
            // is one page and may not hold every row.
            rdr = await Utils.V(ErpWeb.Services.Models.VehicleOwnershipChangeProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleOwnershipChangeProcessingException(rdr);
        }
        public static async Task<List<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingException(int EntryId)
        {
            SqlDataReader rdr;
            // The EntryId is passed as the first positional argument of the procedure, formatted
            // with the invariant culture.
            rdr = await Utils.V("EXEC [MasterData].[spGetVehicleOwnershipChangeProcessingException_v2] " + EntryId.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleOwnershipChangeProcessingException(rdr);
        }

        /// <summary>
        /// Each text argument is either the word null in any case or must parse: Criteria and
        /// SortKey as int, SortDirection as a DateTime under the current culture. The DateTime is
        /// only validated: the original text is what goes into the call.
        /// </summary>
        public static async Task<List<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingExceptionF(string Criteria, string SortKey, string SortDirection)
        {
            SqlDataReader rdr;
            if (Criteria.ToLower() != "null")
                if (!int.TryParse(Criteria, out int I))
                    throw new Exception("Invalid Criteria");

            if (SortKey.ToLower() != "null")
                if (!int.TryParse(SortKey, out int Amt))
                    throw new Exception("Invalid SortKey");

            if (SortDirection.ToLower() != "null")
                if (!DateTime.TryParse(SortDirection, out DateTime SD))
                    throw new Exception("Invalid SortDirection");

            // Arguments are passed positionally in the order given. For example
            // ("3","null","null") produces the procedure name followed by 3, null, null.
            rdr = await Utils.V("EXEC [MasterData].[spGetVehicleOwnershipChangeProcessingException_SF] " + Criteria + ", " + SortKey + ", " + SortDirection);
            return DTO.VehicleOwnershipChangeProcessingException(rdr);
        }

        public static async Task<List<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingException(string Criteria, int Start, int End)
        {
            SqlDataReader rdr;
            // Start and End become the page arguments of ALL, in that order.
            rdr = await Utils.V(ErpWeb.Services.Models.VehicleOwnershipChangeProcessingException.ALL(Criteria, Start, End));
            return DTO.VehicleOwnershipChangeProcessingException(rdr);
        }

        public static async Task<List<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingException(string Criteria, string SortKey, int SortDirection, int Start, int End)
        {
            SqlDataReader rdr;
            // The sort key may hold letters or digits (char.IsLetterOrDigit also accepts non-ASCII
            // letters), underscore, dot and square brackets. An empty or null key skips the check.
            if (!string.IsNullOrEmpty(SortKey) && !SortKey.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '[' || ch == ']'))
                throw new Exception("Invalid SortKey");
            rdr = await Utils.V(ErpWeb.Services.Models.VehicleOwnershipChangeProcessingException.ALL(Criteria, Start, End) + " ORDER BY " + SortKey + " " + SortDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleOwnershipChangeProcessingException(rdr);
        }
        /// <summary>
        /// Validates, loads and checks the stored row, then collects only the fields whose SQL text
        /// differs. It returns null when nothing changed.
        /// </summary>
        public static async Task<List<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingException(VehicleOwnershipChangeProcessingException VehicleOwnershipChangeProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(VehicleOwnershipChangeProcessingException, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string B = "";
            string l = "";
            string ss;
            string existingValue;
            VehicleOwnershipChangeProcessingException existingRow;
            // Throws before any comparison if the row is missing, stale or not editable by the
            // updater.
            existingRow = await VehicleOwnershipChangeProcessingExceptionCheck(VehicleOwnershipChangeProcessingException);
            // l carries the key as ", value". EntryID is never compared, so it cannot be changed
            // here.
            existingValue = Utils.valNull(VehicleOwnershipChangeProcessingException.EntryID.ToString(CultureInfo.InvariantCulture), true);
            l = l + ", " + existingValue;

            // Each changed field is appended as ",@Name" with its value written directly after the
            // name and no separator, for example ",@ExceptionTypeFK5".
            existingValue = Utils.valNull(VehicleOwnershipChangeProcessingException.VehicleOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            ss = Utils.valNull(existingRow.VehicleOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            if(existingValue != ss)
                B = B + ",@VehicleOwnershipChangeFK" + existingValue;

            existingValue = Utils.valNull(VehicleOwnershipChangeProcessingException.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            ss = Utils.valNull(existingRow.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (existingValue != ss)
                B = B + ",@ExceptionTypeFK" + existingValue;

            // Dates are compared after Utils.ToDateString, the same form that is sent.
            existingValue = Utils.valNull(Utils.ToDateString(VehicleOwnershipChangeProcessingException.DateRaised));
            ss = Utils.valNull(Utils.ToDateString(existingRow.DateRaised));
            if (existingValue != ss)
                B = B + ",@DateRaised" + existingValue;

            existingValue = Utils.valNull(Utils.ToDateString(VehicleOwnershipChangeProcessingException.DateResolved));
            ss = Utils.valNull(Utils.ToDateString(existingRow.DateResolved));
            if (existingValue != ss)
                B = B + ",@DateResolved" + existingValue;

            existingValue = Utils.valNull(VehicleOwnershipChangeProcessingException.ExceptionNotes);
            ss = Utils.valNull(existingRow.ExceptionNotes);
            if (existingValue != ss)
                B = B + ",@ExceptionNotes" + existingValue;

            existingValue = Utils.valNull(VehicleOwnershipChangeProcessingException.ResolutionNotes);
            ss = Utils.valNull(existingRow.ResolutionNotes);
            if (existingValue != ss)
                B = B + ",@ResolutionNotes" + existingValue;

            // UpdatedBy and UpdatedOn are sent only if the caller changed them.
            existingValue = Utils.valNull(VehicleOwnershipChangeProcessingException.UpdatedBy.ToString(), true);
            ss = Utils.valNull(existingRow.UpdatedBy.ToString(), true);
            if (existingValue != ss)
                B = B + ",@UpdatedBy" + existingValue;

            existingValue = Utils.valNull(Utils.ToDateString(VehicleOwnershipChangeProcessingException.UpdatedOn));
            ss = Utils.valNull(Utils.ToDateString(existingRow.UpdatedOn));
            if (existingValue != ss)
                B = B + ",@UpdatedOn" + existingValue;

            existingValue = Utils.valNull(VehicleOwnershipChangeProcessingException.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ss = Utils.valNull(existingRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (existingValue != ss)
                B = B + ",@IsDeleted" + existingValue;

            // With no changed field the method returns null and calls nothing.
            if (B == "")
                return null;

            SqlDataReader rdr;
            // B.Substring(1) drops the leading comma and l.Substring(2) drops the leading ", ".
            // Any ", ?" left in the key text is then replaced with NULL.
            rdr = await Utils.K("[MasterData].[spAddEditVehicleOwnershipChangeProcessingException_v2]", B.Substring(1), l.Substring(2).Replace(", ?", "NULL"));
            return DTO.VehicleOwnershipChangeProcessingException(rdr);
        }

        public static async Task<int> VehicleOwnershipChangeProcessingExceptionDelete(VehicleOwnershipChangeProcessingException VehicleOwnershipChangeProcessingException)
        {
            await BusinessLogic.ValidateBeforePost(VehicleOwnershipChangeProcessingException, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string B = "";
            string l;
            VehicleOwnershipChangeProcessingException existingRow;
            // Called for its checks only: it throws if the row is missing, stale or forbidden.
            existingRow = await VehicleOwnershipChangeProcessingExceptionCheck(VehicleOwnershipChangeProcessingException);
            // EntryID is an int, so its text is the digits formatted with the invariant culture.
            l = VehicleOwnershipChangeProcessingException.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(l))
                l = "null";
            B = B + ", " + l;

            int rc;
            // The procedure receives only the key, after the leading ", " is removed. The integer
            // from Utils.M is returned unchanged.
            rc = await Utils.M("[MasterData].[spAddEditVehicleOwnershipChangeProcessingException_v2]", B.Substring(2).Replace(", ?", "NULL"));
            return rc;
        }

        /// <summary>
        /// Returns the stored row after confirming it exists, that its SysRowVersion matches the
        /// caller's, and that the updater may edit a row created by someone else.
        /// </summary>
        private static async Task<VehicleOwnershipChangeProcessingException> VehicleOwnershipChangeProcessingExceptionCheck(VehicleOwnershipChangeProcessingException VehicleOwnershipChangeProcessingException)
        {
            List<VehicleOwnershipChangeProcessingException> Users;
            Users = await CRUD.VehicleOwnershipChangeProcessingException(VehicleOwnershipChangeProcessingException.EntryID);
            // Zero rows and more than one row both fail with the same message.
            if (Users == null || Users.Count != 1)
                throw new Exception("Save Failed");
            VehicleOwnershipChangeProcessingException User = Users[0];
            if(User.SysRowVersion != VehicleOwnershipChangeProcessingException.SysRowVersion)
                throw new Exception("Another user updated this data since it was retrieved. Please start again.");


            // The rights checks apply only when UpdatedBy and CreatedBy are both set and differ.
            if (VehicleOwnershipChangeProcessingException.UpdatedBy.HasValue && User.CreatedBy.HasValue 
                && User.CreatedBy.Value != VehicleOwnershipChangeProcessingException.UpdatedBy.Value)
            {
                List<Config> A;
                // spGetConfig is called with 0, the updater and a fixed setting code. Any returned
                // row grants the edit at once.
                A = await Models.DTO.Config("EXEC [MasterData].[spGetConfig] 0, " + VehicleOwnershipChangeProcessingException.UpdatedBy.Value.ToString() + ", 'SHOWCROSSDEPTCONFEDIT'");
                if (A != null && A.Count > 0)
                    return User;

                List<UserData> UserDatas;
                // The session ID goes through Utils.SingleQuotesExceptNull, and the session user
                // defaults to the text null. The creator's id is passed as @UserEntryID.
                UserDatas = await Models.DTO.UserData("EXEC [MasterData].[spLogin] @UserDataEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                        ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                        ", @UserEntryID=" + User.CreatedBy.Value.ToString() + 
                        ", @IsSameDept=" + 1.ToString() + ", @SameDeptRequired=" + 1.ToString());
                // If the creator is missing, inactive or deleted, the row is returned and the edit
                // is allowed without the final check.
                if (UserDatas == null || UserDatas.Count <= 0 || 
                        !UserDatas[0].IsActive || UserDatas[0].IsDeleted)
                    return User;
                System.Data.DataTable dtn;
                // The final call takes the updater, the creator and 'N'. No row, or a first cell
                // of "0", denies the edit.
                dtn = await Utils.GetDTAsync("EXEC SAMPLESTARTHERE " + VehicleOwnershipChangeProcessingException.UpdatedBy.Value.ToString() + " , " + 
                                User.CreatedBy.Value.ToString() + ", 'N'", false, "", "");
                if (dtn == null || dtn.Rows.Count == 0 || dtn.Rows[0][0].ToString() == "0")
                    throw new Exception("Not Allowed To Update");
            }
            return User;
        }
    }
}
