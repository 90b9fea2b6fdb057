/*
 * Reads, updates and deletes LinkBook rows for the partial CRUD class. Each method builds command
 * text from MySprocs constants and arguments, hands it to V, K or M, and maps any returned reader
 * with DTO.LinkBook. Update and delete both run BusinessLogic.ValidateBeforePost first and then
 * OriginalBeforeChange. That call reloads the stored row by EntryID, rejects a missing row or a
 * stale SysRowVersion, and applies a creator/admin check. UpdateAsync then compares every field of
 * the incoming object with that stored copy and sends only the differences.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region LinkBook

        /// <summary>
        /// Reads with an empty filter and the default page number and size from Utils, through
        /// LinkBook.ALL.
        /// </summary>
        public static async Task<List<LinkBook>> LinkBook()
        {
             System.Data.SqlClient.SqlDataReader s = await V(ErpWeb.Services.Models.LinkBook.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
             return DTO.LinkBook(s);
        }

        /// <summary>
        /// The id is written with the invariant culture, so the text never holds culture-specific
        /// digits. OriginalBeforeChange depends on this overload returning exactly one row.
        /// </summary>
        public static async Task<List<LinkBook>> LinkBook(int EntryID)
        {
             System.Data.SqlClient.SqlDataReader s = await V(MySprocs.LinkBookByEntryID + Convert.ToString(EntryID, CultureInfo.InvariantCulture));
             return DTO.LinkBook(s);
        }

        /// <summary>
        /// Same path as the parameterless overload, but the caller chooses the filter, page and
        /// page size.
        /// </summary>
        public static async Task<List<LinkBook>> LinkBook(string filter = "", int Page = 1, int PageSize = 25)
        {
             System.Data.SqlClient.SqlDataReader s = await V(ErpWeb.Services.Models.LinkBook.ALL(filter, Page, PageSize));
             return DTO.LinkBook(s);
        }

        /// <summary>
        /// The FK clause is appended after the ALL text: ByFKName, FKName exactly as passed,
        /// ByFKValue, then the invariant-culture FKValue.
        /// </summary>
        public static async Task<List<LinkBook>> ALLBYFK(string filter, string FKName, int FKValue, int Page, int PageSize)
        {
             System.Data.SqlClient.SqlDataReader s = await V(ErpWeb.Services.Models.LinkBook.ALL(filter, Page, PageSize) + MySprocs.ByFKName + FKName + MySprocs.ByFKValue + FKValue.ToString(CultureInfo.InvariantCulture));
             return DTO.LinkBook(s);
        }

         /// <summary>
         /// Each argument may be the literal text "null" in any letter case. A null reference
         /// throws at ToLower before either check runs.
         /// </summary>
         public static async Task<List<LinkBook>> LinkBook(string linkBookFilter = "", string filter = "")
        {
             // linkBookFilter must be "null" or parse as an int, otherwise ERR0282 is thrown; for
             // example "12" passes and "12a" throws.
             if (linkBookFilter.ToLower()!="null" && !int.TryParse(linkBookFilter, out int _))
                 throw new Exception(MyErrors.ERR0282);

             // Unless it is "null", a filter of 151 characters throws ERR0283, while one of 150
             // passes.
             if (filter.ToLower() != "null" && filter.Length > 150)
                throw new Exception(MyErrors.ERR0283);

             // linkBookFilter is appended as given after its check, and filter is passed through
             // SingleQuotesExceptNull first.
             System.Data.SqlClient.SqlDataReader s = await V(MySprocs.LinkBookSearch + linkBookFilter + MySprocs.LinkBookSearchFilter + filter.SingleQuotesExceptNull());

             return DTO.LinkBook(s);
        }

        /// <summary>
        /// Builds a list of changed columns. For each field it compares valNull of the new value
        /// with valNull of the stored value, and on a difference appends the matching Set constant
        /// and the new value to records.
        /// </summary>
        public static async Task<List<LinkBook>> UpdateAsync(LinkBook LinkBook)
        {
            string records = "",
            oldVal = "",
            currentVal = "",
            EntryID = "";

            LinkBook copyOfOriginal;

            System.Data.SqlClient.SqlDataReader s;

            // Validation runs before any read of the stored row, so an invalid object fails
            // without touching it.
            await BusinessLogic.ValidateBeforePost(LinkBook, Utils.CrudAction.Edit);

            // Throws on a missing row, a version mismatch or a failed ownership check, so K is
            // never reached in those cases.
            copyOfOriginal = await OriginalBeforeChange(LinkBook);

            // EntryID becomes MSG0013 plus the id. Later Substring(5) removes its first five
            // characters, so that prefix must be at least five characters long.
            currentVal = valNull(LinkBook.EntryID.ToString(CultureInfo.InvariantCulture), true);
            EntryID += MyMessages.MSG0013 + currentVal;

            currentVal = valNull(LinkBook.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(copyOfOriginal.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            if (currentVal != oldVal) records += MySprocs.SetUserDataFK + currentVal;

            currentVal = valNull(LinkBook.LinkTypeFK.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(copyOfOriginal.LinkTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (currentVal != oldVal) records += MySprocs.SetLinkTypeFK + currentVal;

            currentVal = valNull(LinkBook.LinkAddress);
            oldVal = valNull(copyOfOriginal.LinkAddress);
            if (currentVal != oldVal) records += MySprocs.SetLinkAddress + currentVal;

            currentVal = valNull(LinkBook.Notes);
            oldVal = valNull(copyOfOriginal.Notes);
            if (currentVal != oldVal) records += MySprocs.SetNotes + currentVal;

            // Booleans are compared as their text forms, so a field counts as changed only when
            // the text differs.
            currentVal = valNull(LinkBook.IsActive.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(copyOfOriginal.IsActive.ToString(CultureInfo.InvariantCulture), true);
            if (currentVal != oldVal) records += MySprocs.SetIsActive + currentVal;

            currentVal = valNull(LinkBook.IsPrimary.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(copyOfOriginal.IsPrimary.ToString(CultureInfo.InvariantCulture), true);
            if (currentVal != oldVal) records += MySprocs.SetIsPrimary + currentVal;

            currentVal = valNull(LinkBook.VerificationCode);
            oldVal = valNull(copyOfOriginal.VerificationCode);
            if (currentVal != oldVal) records += MySprocs.SetVerificationCode + currentVal;

            // Dates are compared after ToDateString, so two values that render to the same string
            // are not treated as a change.
            currentVal = valNull(ToDateString(LinkBook.DateVerificationCodeSent));
            oldVal = valNull(ToDateString(copyOfOriginal.DateVerificationCodeSent));
            if (currentVal != oldVal) records += MySprocs.SetDateVerificationCodeSent + currentVal;

            currentVal = valNull(ToDateString(LinkBook.DateCodeVerified));
            oldVal = valNull(ToDateString(copyOfOriginal.DateCodeVerified));
            if (currentVal != oldVal) records += MySprocs.SetDateCodeVerified + currentVal;

            currentVal = valNull(LinkBook.CodeVerifiedBy.ToString(), true);
            oldVal = valNull(copyOfOriginal.CodeVerifiedBy.ToString(), true);
            if (currentVal != oldVal) records += MySprocs.SetCodeVerifiedBy + currentVal;

            // UpdatedBy is also the id that OriginalBeforeChange tested against CreatedBy and the
            // admin list.
            currentVal = valNull(LinkBook.UpdatedBy.ToString(), true);
            oldVal = valNull(copyOfOriginal.UpdatedBy.ToString(), true);
            if (currentVal != oldVal) records += MySprocs.SetUpdatedBy + currentVal;

            currentVal = valNull(ToDateString(LinkBook.UpdatedOn));
            oldVal = valNull(ToDateString(copyOfOriginal.UpdatedOn));
            if (currentVal != oldVal) records += MySprocs.SetUpdatedOn + currentVal;

            currentVal = valNull(LinkBook.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(copyOfOriginal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (currentVal != oldVal) records += MySprocs.SetIsDeleted + currentVal;

            // When no field differs, the method returns null rather than an empty list, and K is
            // not called.
            if (records == "")
                return null;

            // Substring(2) drops the first two characters that the first Set constant added. The
            // where text loses MSG0013's first five characters and has MSG0005 replaced by MSG0014
            // before K runs with MSG0011.
            s = await K(MyMessages.MSG0011, records.Substring(2), EntryID.Substring(5).Replace(MyMessages.MSG0005, MyMessages.MSG0014));

            return DTO.LinkBook(s);
        }

        /// <summary>
        /// Removes a row by EntryID and returns the int that M produces. It runs the same
        /// validation, with the Delete action, and the same stored-row checks as UpdateAsync.
        /// </summary>
        public static async Task<int> DeleteAsync(LinkBook LinkBook)
        {
            string records = "",
            EntryID = "";

            LinkBook copyOfOriginal;

            await BusinessLogic.ValidateBeforePost(LinkBook, Utils.CrudAction.Delete);

            // Called for its checks: a missing row, a stale SysRowVersion or a failed ownership
            // test throws here before M is reached.
            copyOfOriginal = await OriginalBeforeChange(LinkBook);

             EntryID += Convert.ToString(LinkBook.EntryID, CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(EntryID))
			{
				EntryID = MyMessages.MSG0012;
			}
			records += MyMessages.MSG0013 + EntryID;

            // records is MSG0013 plus the id. Its first five characters are removed and MSG0005 is
            // replaced by MSG0014, the same treatment UpdateAsync gives its where text.
            return await M(MyMessages.MSG0011, records.Substring(5).Replace(MyMessages.MSG0005, MyMessages.MSG0014));
        }

        /// <summary>
        /// Returns the stored row for this EntryID and throws when the edit must not proceed. The
        /// stored row serves as the baseline for the field comparison in UpdateAsync.
        /// </summary>
        private static async Task<LinkBook> OriginalBeforeChange(LinkBook LinkBook)
        {
            List<LinkBook> listWithPreviousValue;

            LinkBook copyOfOriginal;

            // Reloads through the EntryID overload; anything other than exactly one row throws the
            // not-found error.
            listWithPreviousValue = await CRUD.LinkBook(LinkBook.EntryID);

            //If it does not exists throw an error
            if (listWithPreviousValue is null || listWithPreviousValue.Count != 1)
             throw new Exception($"0286 LinkBook not found");

           // The stored SysRowVersion must equal the incoming one. A different value means the row
           // changed after the caller read it, and ERR0287 is thrown.
           copyOfOriginal = listWithPreviousValue[0];

            //Concurrency Check.
            if (!(copyOfOriginal.SysRowVersion == LinkBook.SysRowVersion))
             throw new Exception(MyErrors.ERR0287);

             //business logic check
             //the record being updated, must have the same value as LoggedInUserID if user is not an admin
            if (LinkBook.UpdatedBy.HasValue && copyOfOriginal.CreatedBy.HasValue
                && copyOfOriginal.CreatedBy.Value != LinkBook.UpdatedBy.Value)
            {
                // Reached only when UpdatedBy and CreatedBy both have values and differ; editing a
                // row you created skips every check below. Any row returned for the updater here
                // ends the checks.
                List<Config> adminUsers = await DTO.Config(MySprocs.ConfigAdminByID + LinkBook.UpdatedBy.Value.ToString() + MySprocs.ConfigAdminByIDEnd);

                //if the person isn't an admin. --- Business logic check 1of2
                if (adminUsers is null || adminUsers.Count == 0)
                {
                    // For a non-admin, this looks for an active, undeleted UserData row matching
                    // the session user id, the session SessionID as PasswordHash, and the row's
                    // creator id. Missing session values default to MSG0012.
                    List<UserData> loggedInUser = await DTO.UserData($@" where EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, MyMessages.MSG0012)} 
                                                                    and PasswordHash = {Utils.GetSessionValue(Sessions.SessionID, MyMessages.MSG0012)} 
                                                                    and Entryid = {copyOfOriginal.CreatedBy.Value} and IsActive = {1} and IsDeleted = {0}");

                    // The third query runs only when such a user is found. Otherwise nothing is
                    // thrown and the stored row is returned.
                    if (!(loggedInUser is null || loggedInUser.Count == 0 || loggedInUser[0].IsActive == false || loggedInUser[0].IsDeleted == true))
                {
                        // Passes the updater and creator ids, in that order, between the
                        // CreatedByAndAdmin constants.
                        System.Data.DataTable result = await ErpWeb.Services.MyCode.Utils.GetDTAsync(MySprocs.CreatedByAndAdmin + LinkBook.UpdatedBy.Value.ToString() + MySprocs.CreatedByAndAdminSeparator
                           + Convert.ToString(copyOfOriginal.CreatedBy.Value, CultureInfo.InvariantCulture) + MySprocs.CreatedByAndAdminEnd, false, "", "");

                        // Throws ERR0288 when there is no table, no rows, or the first cell is
                        // "1". For example, with updater 7, creator 3 and a matching session user,
                        // a first cell of "1" throws and "0" lets the edit continue.
                        if (result is null || result.Rows.Count == 0 || result.Rows[0][0].ToString() == "1")   // Business logic check 2 of2 caught here
                        {
                            throw new Exception(MyErrors.ERR0288);
                        }
                    }
                } // if (adminUsers is null)
            } // if (LinkBook.UpdatedBy.HasValue ...........

            // This copy is what UpdateAsync and DeleteAsync compare against or check.
            return copyOfOriginal;
        }
        #endregion LinkBook

    } //public class CRUD
} // namespace ErpWeb.Services.Models
