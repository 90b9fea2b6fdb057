/*
 * Reads BankAccountCharges rows and checks whether a stored charge may be updated. Each read
 * helper builds a text, passes it to Utils.V and converts the reader with DTO.BankAccountCharges.
 * Update reloads the stored row by EntryID, then applies a row-version check and cross-user branch
 * checks. It returns the stored row and writes nothing itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;


namespace ErpWeb.Services.Models
{


    public partial class CRUD
    {
        #region Update Entries
        /// <summary>
        /// The result is the stored row from the database, not the C passed in.
        /// </summary>
        public static async Task<BankAccountCharges> Update(BankAccountCharges C)
        {
            List<BankAccountCharges> found = await BankAccountCharges(C.EntryID);
            // Zero rows, several rows or a null list all count as not found.
            if (found == null || found.Count != 1)
                throw new Exception("Update failed: the record could not be found");
            BankAccountCharges oldTeller = found[0];

            // A SysRowVersion mismatch means another user saved the row after the caller read it.
            if (oldTeller.SysRowVersion != C.SysRowVersion)
                throw new Exception("Update failed: the record was updated by another user. Please refresh the current page and try again");


            // Checks run only when both user ids are present and differ; a user updating their own
            // row skips them.
            if (C.UpdatedBy.HasValue && oldTeller.CreatedBy.HasValue && (oldTeller.CreatedBy.Value != C.UpdatedBy.Value))
            {
                var Config = (await DTO.Config("[Finance].[Admin_Get_Config_List] @UserId = " + C.UpdatedBy.Value.ToString() + ", @_WorkflowInstanceID=1"));
                // Only when no Config row exists for the updating user do the creator and branch
                // checks run. A non-empty list skips them.
                if (Config == null || Config.Count == 0)
                {
                    // Missing session values fall back to "1".
                    var usr = (await DTO.UserData("@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @_FK_UserSession_ID = " + Utils.GetSessionValue(Sessions.SessionID, "1")
                        + ", @MyUserEntryID = " + oldTeller.CreatedBy.Value.ToString() + ", @MyUserSubTypeID = " + 1.ToString() + ", @timezoneOffset = " + 1.ToString()));
                    if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("exec Admin_Check_User_Same_Branch_Performing_Transaction " + C.UpdatedBy.Value.ToString() + ", " + oldTeller.CreatedBy.Value.ToString() + "");
                        // No rows, or a first cell of "0", is treated as a different branch and
                        // aborts the update.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Update aborted: The transaction was created by another user from a different branch");
                        }
                        dt = null;
                    }
                    usr = null;
                }
                Config = null;
            }
            return oldTeller;
        }
        #endregion



        #region R = READ one/multiple rows
        static async Task<List<BankAccountCharges>> TellerAll()
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.BankAccountCharges.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BankAccountCharges(sdr);
        }

        static async Task<List<BankAccountCharges>> BankAccountCharges(string CRUD, int pageNum, int pageSize)
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.BankAccountCharges.ALL(CRUD, pageNum, pageSize));
            return DTO.BankAccountCharges(sdr);
        }
        static async Task<List<BankAccountCharges>> BankAccountCharges(string CRUD, int pageNum, int pageSize, string wf)
        {
            // The filter text is appended directly after the paged query, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(wf)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.BankAccountCharges.ALL(CRUD, pageNum, pageSize) + wf);
            return DTO.BankAccountCharges(sdr);
        }
        static async Task<List<BankAccountCharges>> BankAccountCharges(int EntryID)
        {
            SqlDataReader sdr = await Utils.V("[Finance].[BankAccountChargesGet] @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BankAccountCharges(sdr);
        }

        static async Task<List<BankAccountCharges>> DateSearch(string number, string from, string to)
        {
            // Each value must be the literal "1" or parse as an int or a date. Otherwise the
            // method throws before V is reached.
            if (number.ToLower() != "1" && !Int32.TryParse(number, out _))
                throw new Exception("Invalid join date number");
            if (from.ToLower() != "1" && !DateTime.TryParse(from, out _))
                throw new Exception("Invalid joining date from");
            if (to.ToLower() != "1" && !DateTime.TryParse(to, out _))
                throw new Exception("Invalid joining date to");

            // The condition matches rows whose DateStarted equals number or falls between from and
            // to inclusive. The original texts are inserted, and the dates are wrapped in single
            // quotes.
            SqlDataReader sdr = await Utils.V("DateStarted = " + number + " or (DateStarted >= '" + from + "' and DateStarted <= '" + to + "')");
            return DTO.BankAccountCharges(sdr);
        }
        static async Task<List<BankAccountCharges>> NativeSearch(string wf, string currUser, int scriptId, int pageNum, int pageSize)
        {
            // currUser and scriptId are appended after the paged ALL text, separated by commas.
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.BankAccountCharges.ALL(wf, pageNum, pageSize) + ", " + currUser + ", " + scriptId.ToString(CultureInfo.InvariantCulture));
            return DTO.BankAccountCharges(sdr);
        }
        #endregion

    }

}
