/*
 * Reads, updates and deletes WsSterlingCustomerDetail rows by building SQL or request text as
 * strings and handing it to Utils helpers. Each resulting reader is turned into a list by
 * DTO.WsSterlingCustomerDetail. Update and Delete both run BusinessLogic.ValidateBeforePost first
 * and then BeforeUpdate. BeforeUpdate reloads the stored row by EntryID, requires exactly one
 * match and an equal SysRowVersion, and may test a supervisor relation when the editor is not the
 * creator. Update compares every column of the incoming model with that stored row and writes only
 * the columns whose rendered text differs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /* WsSterlingCustomerDetail */

        #region WsSterlingCustomerDetail
        public static async Task<List<WsSterlingCustomerDetail>> WsSterlingCustomerDetail()
        {
            // Loads the default page with an empty search condition; the page number and page size
            // come from the Utils defaults.
            SqlDataReader r = await Utils.V(Models.WsSterlingCustomerDetail.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsSterlingCustomerDetail(r);
        }

        public static async Task<List<WsSterlingCustomerDetail>> WsSterlingCustomerDetail(int PKID)
        {
            // The id is formatted with the invariant culture, so the SQL holds a plain integer
            // whatever the thread culture is. BeforeUpdate uses this overload to fetch the stored
            // copy.
            SqlDataReader r = await Utils.V("SELECT * FROM [WsSterlingCustomerDetail] WITH(NOLOCK) WHERE EntryID = " + PKID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsSterlingCustomerDetail(r);
        }

        public static async Task<List<WsSterlingCustomerDetail>> WsSterlingCustomerDetail(string SearchCondition, int PageNumber, int RowsPerPage)
        {
            SqlDataReader r = await Utils.V((Models.WsSterlingCustomerDetail.ALL(SearchCondition, PageNumber, RowsPerPage)));
            return DTO.WsSterlingCustomerDetail(r);
        }

        public static async Task<List<WsSterlingCustomerDetail>> WsSterlingCustomerDetail(string AccountNo, string CustomerEmail, string StartDate)
        {
            // An argument equal to the text null, in any case, skips its check. Otherwise
            // AccountNo must parse as an int, CustomerEmail may have at most 50 characters and
            // StartDate must parse as a date. For example, AccountNo "12a" throws WRONG_ARGUMENT,
            // while "NULL" passes.
            if (AccountNo.ToLower() != "null" && !int.TryParse(AccountNo, out int ParsedAccountNo))
                throw new Exception("WRONG_ARGUMENT");
            if (CustomerEmail.ToLower() != "null" && CustomerEmail.Length > 50)
                throw new Exception("PAGE_SIZE_60");
            if (StartDate.ToLower() != "null" && !DateTime.TryParse(StartDate, out DateTime ParsedStartDate))
                throw new Exception("WRONG_ARGUMENT");

            // Only CustomerEmail goes through SingleQuotesExceptNull. AccountNo and StartDate are
            // appended exactly as received, not as their parsed values.
            SqlDataReader r = await Utils.V("WsSterlingCustomerDetail?accountNo=" + AccountNo + "&customerEmail=" + Utils.SingleQuotesExceptNull(CustomerEmail) + "&startdate=" + StartDate);
            return DTO.WsSterlingCustomerDetail(r);
        }
        #endregion

        #region Main
        /// <summary>
        /// Returns null when no column differs from the stored row, so a null result means nothing
        /// was written.
        /// </summary>
        public static async Task<List<WsSterlingCustomerDetail>> Update(WsSterlingCustomerDetail WsSterlingCustomerDetailM)
        {
            await BusinessLogic.ValidateBeforePost(WsSterlingCustomerDetailM, Utils.CrudAction.Edit);

            // Each clause is added with a leading ", " or " AND " separator, and the first
            // separator is cut off by Substring just before the write.
            string SET = "", WHERE = "", NewValue = "", OldValue = "";

            // Must run before the comparisons, because it supplies the stored values. It also
            // throws on a missing row, a version mismatch or a denied permission, so nothing is
            // written in those cases.
            WsSterlingCustomerDetail WsSterlingCustomerDetailServer = await BeforeUpdate(WsSterlingCustomerDetailM);

            // EntryID goes only into WHERE and never into SET, so this method never changes the
            // key.
            NewValue = Utils.valNull(WsSterlingCustomerDetailM.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WHERE += " AND EntryID = " + NewValue;

            NewValue = Utils.valNull(WsSterlingCustomerDetailM.WsSterlingApiFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(WsSterlingCustomerDetailServer.WsSterlingApiFK.ToString(CultureInfo.InvariantCulture), true);
            // Columns are compared as the strings valNull returns, so a change counts only when
            // the rendered text differs. For example, WsSterlingApiFK 7 on the server and 7 in the
            // model adds nothing to SET.
            if (NewValue != OldValue) SET += ", WsSterlingApiFK = " + NewValue;

            NewValue = Utils.valNull(WsSterlingCustomerDetailM.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(WsSterlingCustomerDetailServer.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SET += ", CustomerBankAccountFK = " + NewValue;

            NewValue = Utils.valNull(WsSterlingCustomerDetailM.AccountNumber);
            OldValue = Utils.valNull(WsSterlingCustomerDetailServer.AccountNumber);
            if (NewValue != OldValue) SET += ", AccountNumber = " + NewValue;

            NewValue = Utils.valNull(WsSterlingCustomerDetailM.ReferenceID);
            OldValue = Utils.valNull(WsSterlingCustomerDetailServer.ReferenceID);
            if (NewValue != OldValue) SET += ", ReferenceID = " + NewValue;

            NewValue = Utils.valNull(WsSterlingCustomerDetailM.RequestType);
            OldValue = Utils.valNull(WsSterlingCustomerDetailServer.RequestType);
            if (NewValue != OldValue) SET += ", RequestType = " + NewValue;

            // Dates are compared by their ToDateString text, not as DateTime values.
            NewValue = Utils.valNull(Utils.ToDateString(WsSterlingCustomerDetailM.StartDate));
            OldValue = Utils.valNull(Utils.ToDateString(WsSterlingCustomerDetailServer.StartDate));
            if (NewValue != OldValue) SET += ", StartDate = " + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(WsSterlingCustomerDetailM.EndDate));
            OldValue = Utils.valNull(Utils.ToDateString(WsSterlingCustomerDetailServer.EndDate));
            if (NewValue != OldValue) SET += ", EndDate = " + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(WsSterlingCustomerDetailM.RequestDate));
            OldValue = Utils.valNull(Utils.ToDateString(WsSterlingCustomerDetailServer.RequestDate));
            if (NewValue != OldValue) SET += ", RequestDate = " + NewValue;

            NewValue = Utils.valNull(WsSterlingCustomerDetailM.ResponseCode);
            OldValue = Utils.valNull(WsSterlingCustomerDetailServer.ResponseCode);
            if (NewValue != OldValue) SET += ", ResponseCode = " + NewValue;

            NewValue = Utils.valNull(WsSterlingCustomerDetailM.CustomerName);
            OldValue = Utils.valNull(WsSterlingCustomerDetailServer.CustomerName);
            if (NewValue != OldValue) SET += ", CustomerName = " + NewValue;

            NewValue = Utils.valNull(WsSterlingCustomerDetailM.CustomerEmail);
            OldValue = Utils.valNull(WsSterlingCustomerDetailServer.CustomerEmail);
            if (NewValue != OldValue) SET += ", CustomerEmail = " + NewValue;

            // UpdatedBy is nullable, as its HasValue use shows, and is formatted with plain
            // ToString rather than the invariant culture used for the other ids.
            NewValue = Utils.valNull(WsSterlingCustomerDetailM.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(WsSterlingCustomerDetailServer.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) SET += ", UpdatedBy = " + NewValue;

            NewValue = Utils.valNull(Utils.ToDateString(WsSterlingCustomerDetailM.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(WsSterlingCustomerDetailServer.UpdatedOn));
            if (NewValue != OldValue) SET += ", UpdatedOn = " + NewValue;

            NewValue = Utils.valNull(WsSterlingCustomerDetailM.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(WsSterlingCustomerDetailServer.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SET += ", IsDeleted = " + NewValue;

            if (SET == "")
                return null;

            // SET.Substring(2) drops the leading ", " and WHERE.Substring(5) drops the leading "
            // AND ". After that, AgainstSq is replaced with AgainstEq in the WHERE text.
            SqlDataReader r = await Utils.K("WsSterlingCustomerDetail", SET.Substring(2), WHERE.Substring(5).Replace(Constants.AgainstSq, Constants.AgainstEq));
            return DTO.WsSterlingCustomerDetail(r);
        }
        #endregion

        #region Shared
        /// <summary>
        /// Returns the stored row that the caller compares against. It throws ERROR_RECORD_COUNT
        /// unless exactly one row matches EntryID, and ERROR_NO_RECORD_VERSION when SysRowVersion
        /// differs, which rejects writes made from a stale copy.
        /// </summary>
        private static async Task<WsSterlingCustomerDetail> BeforeUpdate(WsSterlingCustomerDetail WsSterlingCustomerDetailM)
        {
            List<WsSterlingCustomerDetail> WsSterlingCustomerDetailList = await WsSterlingCustomerDetail(WsSterlingCustomerDetailM.EntryID);

            if (WsSterlingCustomerDetailList == null || WsSterlingCustomerDetailList.Count != 1)
                throw new Exception("ERROR_RECORD_COUNT");
            WsSterlingCustomerDetail WsSterlingCustomerDetailServer = WsSterlingCustomerDetailList[0];

            if (WsSterlingCustomerDetailServer.SysRowVersion != WsSterlingCustomerDetailM.SysRowVersion)
                throw new Exception("ERROR_NO_RECORD_VERSION");

            // The permission path runs only when the model's UpdatedBy and the stored CreatedBy
            // are both set and differ. An editor who created the row, or a missing value on either
            // side, skips it.
            if (WsSterlingCustomerDetailM.UpdatedBy.HasValue && WsSterlingCustomerDetailServer.CreatedBy.HasValue && WsSterlingCustomerDetailServer.CreatedBy.Value != WsSterlingCustomerDetailM.UpdatedBy.Value)
            {
                List<Models.Config> ConfigList = await Models.DTO.Config("IsExpanded = 1 And UpdatedBy = " + WsSterlingCustomerDetailM.UpdatedBy.Value.ToString() + "");
                // A Config row with IsExpanded = 1 for the editor skips the supervisor test
                // entirely; only a null or empty result goes on.
                if (ConfigList == null || ConfigList.Count == 0)
                {
                    //Support Supervisors
                    List<UserData> UpdatedByUserData = await Models.DTO.UserData("UserSelect?updatedByUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&sessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "&userEntryID=" + WsSterlingCustomerDetailServer.CreatedBy.Value.ToString() + "&securityTemplateIsLookup=" + "1" + "&isDynamicNavigation=" + "1");
                    // The supervisor test applies only when the creator is found, active and not
                    // deleted. If the creator lookup returns nothing, the edit goes ahead.
                    if (UpdatedByUserData != null && UpdatedByUserData.Count > 0 && UpdatedByUserData[0].IsActive && !UpdatedByUserData[0].IsDeleted)
                    {
                        DataTable res = await Utils.GetDTAsync("SELECT 'OK' AS Role FROM [vwIsSupervisorForUser] WITH(NOLOCK) WHERE  UserEntryID = " + WsSterlingCustomerDetailM.UpdatedBy.Value.ToString() + " AND SupervisorUserEntryID = " + WsSterlingCustomerDetailServer.CreatedBy.Value.ToString() + "", false, "", "");

                        // Editing is denied unless vwIsSupervisorForUser has a row with the editor
                        // as UserEntryID and the creator as SupervisorUserEntryID, so the selected
                        // first column reads OK.
                        if ((res == null || res.Rows.Count == 0 || res.Rows[0][0].ToString() != "OK"))
                            throw new System.Exception("CANT_EDIT_PERMISSION_DENIED");
                        res = null;
                    }
                }
            }

            return WsSterlingCustomerDetailServer;
        }

        /// <summary>
        /// Runs the same validation and BeforeUpdate checks as Update, so a stale SysRowVersion or
        /// a denied permission stops the delete before any write.
        /// </summary>
        public static async Task<int> Delete(WsSterlingCustomerDetail WsSterlingCustomerDetailM)
        {
            await BusinessLogic.ValidateBeforePost(WsSterlingCustomerDetailM, Utils.CrudAction.Delete);

            string q = "", EntryID = "", WHERE;

            WsSterlingCustomerDetail WsSterlingCustomerDetailServer = await BeforeUpdate(WsSterlingCustomerDetailM);

            EntryID = WsSterlingCustomerDetailM.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID))
                EntryID = "null";
            q += " AND EntryID = " + EntryID;

            // Substring(5) removes the leading " AND " from q. For EntryID 42 this leaves "EntryID
            // = 42", which then gets the AgainstSq to AgainstEq replacement.
            WHERE = q.Substring(5).Replace(Constants.AgainstSq, Constants.AgainstEq);

            return await Utils.M("WsSterlingCustomerDetail", WHERE);
        }
        #endregion
    }
}
