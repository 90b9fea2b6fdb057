/*
 * Builds SQL text for the CustomerMandate table, then reads, edits or deletes its rows as part of
 * the partial CRUD class. The read overloads build a query string, either from CustomerMandate.ALL
 * or from a literal select, and pass the reader they get back to DTO.CustomerMandate to map into
 * objects. Edit and Delete both call BusinessLogic.ValidateBeforePost first and then
 * GetPreCustomerMandate, which reloads the stored row and checks its version and scope before
 * anything is written. Edit writes only the columns whose formatted value differs from the stored
 * one. Each method catches any exception and rethrows it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Helpers
        /// <summary>
        /// orderby is appended exactly as given, so the caller must pass the whole clause,
        /// including "order by". IsFilterCondition must accept it, or "Invalid filter" is thrown
        /// before any query is built.
        /// </summary>
        public static async Task<List<CustomerMandate>> CustomerMandate(string filter, int take, int skip, string orderby)
        {
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CustomerMandate.ALL(filter, take, skip) + orderby);
                return DTO.CustomerMandate(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Unlike the overload above, this one adds " order by " itself, followed by the column and
        /// then direction written as an invariant-culture integer. For example,
        /// "CustomerMandateName" with direction 1 appends " order by CustomerMandateName 1".
        /// </summary>
        public static async Task<List<CustomerMandate>> CustomerMandate(string filter, string orderby, int direction, int take, int skip)
        {
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CustomerMandate.ALL(filter, take, skip) + " order by " + orderby + " " + direction.ToString(CultureInfo.InvariantCulture));
                return DTO.CustomerMandate(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Adds no ordering, and since there is no orderby, IsFilterCondition is not called.
        /// </summary>
        public static async Task<List<CustomerMandate>> CustomerMandate(string filter, int take, int skip)
        {
            try
            {
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CustomerMandate.ALL(filter, take, skip));
                return DTO.CustomerMandate(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static async Task<List<CustomerMandate>> CustomerMandate()
        {
            try
            {
                // Uses an empty filter together with the paging defaults from Utils.
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CustomerMandate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.CustomerMandate(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Finds rows that match all three columns. Passing the text "null", in any letter case,
        /// matches rows where that column IS NULL. Any other value must parse as an int for the two
        /// key columns, and the name may be at most 50 characters. A C# null argument fails at
        /// ToLower and is rethrown.
        /// </summary>
        public static async Task<List<CustomerMandate>> CustomerMandate(string CustomerFK, string CustomerBankAccountFK, string CustomerMandateName)
        {
            try
			{
                if (CustomerFK.ToLower() != "null" && !int.TryParse(CustomerFK, out _)) throw new Exception("Invalid Integer Value : Customer");
                if (CustomerBankAccountFK.ToLower() != "null" && !int.TryParse(CustomerBankAccountFK, out _)) throw new Exception("Invalid Integer Value : Customer Bank Account");
                if (CustomerMandateName.ToLower() != "null" && CustomerMandateName.Length > 50) throw new Exception("Invalid Character Count : 50");
                // The key values are concatenated directly because they were already parsed as
                // ints, while the name is wrapped by Utils.SingleQuotesExceptNull. For example,
                // ("12", "null", "Main") gives "CustomerFK = 12 and CustomerBankAccountFK IS NULL
                // and CustomerMandateName = " followed by the wrapped name.
                SqlDataReader dr = await Utils.V("select * from CustomerMandate where CustomerFK" + (CustomerFK.ToLower() == "null" ? " IS NULL" : " = " + CustomerFK) + " and CustomerBankAccountFK" + (CustomerBankAccountFK.ToLower() == "null" ? " IS NULL" : " = " + CustomerBankAccountFK) + " and CustomerMandateName" + (CustomerMandateName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(CustomerMandateName)) );
                return DTO.CustomerMandate(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns a list even though it looks up by EntryID, and GetPreCustomerMandate requires
        /// that list to hold exactly one row.
        /// </summary>
        public static async Task<List<CustomerMandate>> CustomerMandate(int EntryID)
        {
            try
            {
                SqlDataReader dr = await Utils.V("select * from CustomerMandate where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture) );
                return DTO.CustomerMandate(dr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns null when no compared column changed. Otherwise it passes the table name, the
        /// SET text and the WHERE text to Utils.K and maps what comes back.
        /// </summary>
        public static async Task<List<CustomerMandate>> Edit(CustomerMandate CurrentCustomerMandate)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(CurrentCustomerMandate, Utils.CrudAction.Edit);
                string update = "";
                string select = "";
                string fieldval = "";
                string fieldvalPre = "";
                // Runs before any comparison, so a missing row, a version mismatch or a failed
                // scope check stops the edit with nothing written.
                CustomerMandate PreCustomerMandate = await GetPreCustomerMandate(CurrentCustomerMandate);

                // select starts with " and ", and Substring(5) strips that five-character prefix
                // later.
                fieldval = Utils.valNull(CurrentCustomerMandate.EntryID.ToString(CultureInfo.InvariantCulture), true);
                select = select + " and EntryID = " + fieldval;

                // Current and stored values are formatted the same way, and a column joins the SET
                // text only when the two strings differ. Each piece starts with ", ", which
                // Substring(2) removes. For example, if only CustomerFK changes from 3 to 7, the
                // SET text starts at "CustomerFK = ".
                fieldval = Utils.valNull(CurrentCustomerMandate.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
                fieldvalPre = Utils.valNull(PreCustomerMandate.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
                if (fieldval != fieldvalPre) update = update + ", CustomerFK = " + fieldval;

                fieldval = Utils.valNull(CurrentCustomerMandate.CustomerBankAccountFK.ToString(), true);
                fieldvalPre = Utils.valNull(PreCustomerMandate.CustomerBankAccountFK.ToString(), true);
                if (fieldval != fieldvalPre) update = update + ", CustomerBankAccountFK = " + fieldval;

                // The name and the date are passed to valNull without the second argument, unlike
                // the numeric columns.
                fieldval = Utils.valNull(CurrentCustomerMandate.CustomerMandateName);
                fieldvalPre = Utils.valNull(PreCustomerMandate.CustomerMandateName);
                if (fieldval != fieldvalPre) update = update + ", CustomerMandateName = " + fieldval;

                // UpdatedBy is nullable, so a missing value becomes an empty string before it
                // reaches valNull.
                fieldval = Utils.valNull(CurrentCustomerMandate.UpdatedBy.ToString(), true);
                fieldvalPre = Utils.valNull(PreCustomerMandate.UpdatedBy.ToString(), true);
                if (fieldval != fieldvalPre) update = update + ", UpdatedBy = " + fieldval;

                // Dates are compared after Utils.ToDateString, so only differences that show in
                // that text produce an update.
                fieldval = Utils.valNull(Utils.ToDateString(CurrentCustomerMandate.UpdatedOn));
                fieldvalPre = Utils.valNull(Utils.ToDateString(PreCustomerMandate.UpdatedOn));
                if (fieldval != fieldvalPre) update = update + ", UpdatedOn = " + fieldval;

                // IsDeleted is compared as well, so Edit can change that flag.
                fieldval = Utils.valNull(CurrentCustomerMandate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                fieldvalPre = Utils.valNull(PreCustomerMandate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (fieldval != fieldvalPre) update = update + ", IsDeleted = " + fieldval;

                // Only the WHERE text has its single quotes doubled; the SET text is passed
                // unchanged.
                if (update == "") return null;
                else return DTO.CustomerMandate(await Utils.K("CustomerMandate", update.Substring(2), select.Substring(5).Replace("'", "''")));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Checks, in order, that exactly one row exists for the EntryID, that its SysRowVersion
        /// equals the caller's copy, and then the conditional scope check below.
        /// </summary>
        private static async Task<CustomerMandate> GetPreCustomerMandate(CustomerMandate CurrentCustomerMandate)
        {
            try
            {
                CustomerMandate PreCustomerMandate;
                List<CustomerMandate> data = await CustomerMandate(CurrentCustomerMandate.EntryID);
                if (data == null || data.Count != 1) throw new Exception("EntryID Not Found");
                PreCustomerMandate = data[0];
                if (PreCustomerMandate.SysRowVersion != CurrentCustomerMandate.SysRowVersion) throw new Exception("Record not in it's original form, Please load the record again and repeat the procedure");
                // The scope check runs only when both UpdatedBy and CreatedBy have values and they
                // differ.
                if (CurrentCustomerMandate.UpdatedBy.HasValue && PreCustomerMandate.CreatedBy.HasValue && PreCustomerMandate.CreatedBy.Value != CurrentCustomerMandate.UpdatedBy.Value)
                {
                    // Looks for CustomerMandate rows by this updater with IsApproved = 0, mapped
                    // through DTO.Config. The further check runs only when none are found.
                    List<Config> NonApprovedRecords = await DTO.Config("CustomerMandate where UpdatedBy = " + CurrentCustomerMandate.UpdatedBy.Value.ToString() + " and IsApproved = 0");
                    if (NonApprovedRecords == null || NonApprovedRecords.Count == 0)
                    {
                        // Finds the session user, who must have UserGroupFK above 1, match the
                        // session ID, not be the creator, and be active and not deleted.
                        List<UserData> RecordUser = await DTO.UserData("UserData where UserGroupFK > 1 and EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and ConcurrentSessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " and EntryID != " + PreCustomerMandate.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted = " + 0.ToString());
                        // If no such user row is found, the record passes without the tRap_ check.
                        if (RecordUser != null && RecordUser.Count > 0 && RecordUser[0].IsActive && !RecordUser[0].IsDeleted)
                        {
                            // The table name ends with the updater's id. For example, UpdatedBy 5
                            // and CreatedBy 9 query tRap_5 for EntryID 9, and the result comes
                            // back as the text 'true' or 'false'.
                            DataTable dt = await Utils.GetDTAsync("select case when exists(select top 1 EntryID From tRap_" + CurrentCustomerMandate.UpdatedBy.Value.ToString() + " where EntryID = " + PreCustomerMandate.CreatedBy.Value.ToString() + ") Then 'true' else 'false' End");
                            // An empty result counts as a rejection, just as 'false' does.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "false") throw new Exception("Sorry, that record is not in your Client Support Scope");
                            dt = null;
                        }
                    }
                }
                return PreCustomerMandate;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Delete reloads the row through GetPreCustomerMandate so the same version and scope
        /// checks apply. It then passes the table name and the EntryID condition to Utils.M and
        /// returns its int result.
        /// </summary>
        public static async Task<int> Delete(CustomerMandate CurrentCustomerMandate)
		{
            try
            {
                await BusinessLogic.ValidateBeforePost(CurrentCustomerMandate, Utils.CrudAction.Delete);
                string select = "";
                string fieldval = "";

                CustomerMandate PreCustomerMandate = await GetPreCustomerMandate(CurrentCustomerMandate);

                fieldval = CurrentCustomerMandate.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(fieldval)) fieldval = "null";
                select = select + " and EntryID = " + fieldval;
                return await Utils.M("CustomerMandate", select.Substring(5).Replace("'", "''"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
