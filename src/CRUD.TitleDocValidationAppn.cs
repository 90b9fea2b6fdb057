/*
 * Loads, edits and deletes TitleDocValidationAppn rows by building SQL text around the Sqls
 * constants and Models.TitleDocValidationAppn.ALL, then mapping readers through
 * DTO.TitleDocValidationAppn. Put and Delete first call BusinessLogic.ValidateBeforePost and then
 * PrepareForEditDelete. That method re-reads the stored row, rejects a changed SysRowVersion and
 * may block users who act on another creator's records. Put sends only the columns whose valNull
 * text differs from the stored row. The search overloads check their inputs before concatenating
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row for comparison, or throws. Exactly one row must match EntryID,
        /// and its SysRowVersion must equal the incoming one. The ownership checks run only when
        /// UpdatedBy and CreatedBy are both set and differ. A non-empty aspnet_Users result for the
        /// updater's id ends them with success. Otherwise, when the creator's UserData row is
        /// active and not deleted, the CRF_WFM_AppUsers query decides.
        /// </summary>
        private static async Task<TitleDocValidationAppn> PrepareForEditDelete(TitleDocValidationAppn TitleDocValidationAppn)
        {
            List<TitleDocValidationAppn> preSave = await CRUD.TitleDocValidationAppn(TitleDocValidationAppn.EntryID);
            if (preSave == null || preSave.Count != 1) throw new Exception("Invalid data (tdva-00).");

            TitleDocValidationAppn origTitleDocValidationAppn = preSave[0];
            if (origTitleDocValidationAppn.SysRowVersion != TitleDocValidationAppn.SysRowVersion)
                throw new Exception("This record had been updated by another user.  The record you are trying to edit or delete has different data from what is in the database. Please get the latest data and try again.");

            if (TitleDocValidationAppn.UpdatedBy.HasValue && origTitleDocValidationAppn.CreatedBy.HasValue && origTitleDocValidationAppn.CreatedBy.Value != TitleDocValidationAppn.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("select * from aspnet_Users where UserName = '" + TitleDocValidationAppn.UpdatedBy.Value.ToString() + "'");
                if (Configs != null && Configs.Count > 0) return origTitleDocValidationAppn;

                // The SessionValidated column counts SessionManagement rows for the current user
                // and session key, and both session values fall back to the text all when absent.
                // Only IsActive and IsDeleted of the first row are read below.
                List<UserData> Data = await DTO.UserData(@"SELECT *,
             (SELECT COUNT(*) FROM dbo.SessionManagement WHERE UserFK = '" + Utils.GetSessionValue(Sessions.UserEntryID, "all") + @"' AND SessionKey = '" + Utils.GetSessionValue(Sessions.SessionID, "all") + @"') AS SessionValidated
            FROM dbo.UserData WHERE EntryID = " + origTitleDocValidationAppn.CreatedBy.Value.ToString() + @" AND " + 1.ToString() + @" = " + 1.ToString());
                if (Data != null && Data.Count > 0)
                    if (Data[0].IsActive && !Data[0].IsDeleted)
                    {
                        // Yields n unless the updater is an active, undeleted CRF_WFM_AppUsers
                        // entry in offices 1, 2 or 3. In that case it yields the creator's status
                        // value followed by their name.
                        DataTable DT = await Utils.GetDTAsync(@"SELECT 'n' = -- check just so that if its owner cant edit
                    CASE WHEN EXISTS 
		                     (SELECT email FROM  dbo.CRF_WFM_AppUsers a  WHERE a.email = '" + TitleDocValidationAppn.UpdatedBy.Value.ToString() + @"' AND CRFOfficeFK IN (1, 2, 3) AND IsActive = 1 AND IsDeleted = 0) THEN
			                    (SELECT TOP 1 lv.ListValue +', '+ RTRIM(FName) +' '+ MName + ' '+ Ltrim(LName) FROM dbo.CRF_WFM_AppUsers a INNER JOIN dbo.ListValues lv ON lv.EntryID = a.UserStatusFK WHERE email = '" + origTitleDocValidationAppn.CreatedBy.Value.ToString() + @"' AND CRFOfficeFK IN (1, 2, 3)) 
		                    ELSE 'n'
		                    END 
                    ", false, "", "");
                        // Only a null table, no rows, or a first cell of exactly n refuses the
                        // request. Any other value lets it continue.
                        if (DT == null || (DT.Rows.Count == 0) || DT.Rows[0][0].ToString() == "n")
                        {
                            throw new Exception("Sorry! You cannot edit or delete the record of a currently inactive CRF staff unless this user is still working in CRF but with you having disabled his account by mistake.");
                        }
                    }
            }

            return origTitleDocValidationAppn;
        }

        /// <summary>
        /// Validates as Delete and runs PrepareForEditDelete, which throws on a missing, stale or
        /// forbidden row. Only then does it pass Sqls.TitleDocValidationAppn_PUT and an I = EntryID
        /// filter to Utils.M, returning that call's int result.
        /// </summary>
        public static async Task<int> Delete(TitleDocValidationAppn TitleDocValidationAppn)
        {
            await BusinessLogic.ValidateBeforePost(TitleDocValidationAppn, Utils.CrudAction.Delete);

            string Update = "";
 
            TitleDocValidationAppn origTitleDocValidationAppn = await PrepareForEditDelete(TitleDocValidationAppn);

            string id = TitleDocValidationAppn.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = "all";
            Update = Update + " AND I = " + id;
            int retValue = await Utils.M(Sqls.TitleDocValidationAppn_PUT, Update.Substring(5).Replace("(@I, ", "@I, "));

            return retValue;
        }

        /// <summary>
        /// Each editable column is formatted for both the incoming and the stored object and
        /// appended to Update only when the two differ. The compared columns are AddressLocationFK,
        /// ApplicantFK, the two dates, BillDetailsFK, UpdatedBy, UpdatedOn and IsDeleted. CreatedBy
        /// and CreatedOn are never compared, so they cannot change.
        /// </summary>
        public static async Task<List<TitleDocValidationAppn>> Put(TitleDocValidationAppn TitleDocValidationAppn)
        {
            await BusinessLogic.ValidateBeforePost(TitleDocValidationAppn, Utils.CrudAction.Edit);

            string Update = "";
            string Insert = "";

            TitleDocValidationAppn origTitleDocValidationAppn = await PrepareForEditDelete(TitleDocValidationAppn);


            // Insert carries only the key filter, which later serves as the statement's condition.
            string s0 = Utils.valNull(TitleDocValidationAppn.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Insert = Insert + " AND I = " + s0;

            string s1 = Utils.valNull(TitleDocValidationAppn.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (origTitleDocValidationAppn != null) { string s2 = Utils.valNull(origTitleDocValidationAppn.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true); if (s1 != s2) Update = Update + ", AddressLocationFK = " + s1; }
            string s3 = Utils.valNull(TitleDocValidationAppn.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            if (origTitleDocValidationAppn != null) { string s4 = Utils.valNull(origTitleDocValidationAppn.ApplicantFK.ToString(CultureInfo.InvariantCulture), true); if (s3 != s4) { if (s3 != s4) Update = Update + ", ApplicantFK = " + s3; } }

            // Dates go through Utils.ToDateString before valNull, so both sides are compared in
            // the same text form.
            string s5 = Utils.valNull(Utils.ToDateString(TitleDocValidationAppn.DateSubmitted));
            if (origTitleDocValidationAppn != null) { string s6 = Utils.valNull(Utils.ToDateString(origTitleDocValidationAppn.DateSubmitted)); if (s5 != s6) Update = Update + ", DateSubmitted = " + s5; }
            string s7 = Utils.valNull(Utils.ToDateString(TitleDocValidationAppn.DateCompleted));
            if (origTitleDocValidationAppn != null) { string s8 = Utils.valNull(Utils.ToDateString(origTitleDocValidationAppn.DateCompleted)); if (s7 != s8) Update = Update + ", DateCompleted = " + s7; }

            string s9 = Utils.valNull(TitleDocValidationAppn.BillDetailsFK.ToString(), true);
            if (origTitleDocValidationAppn != null) { string s10 = Utils.valNull(origTitleDocValidationAppn.BillDetailsFK.ToString(), true); if (s9 != s10) Update = Update + ", BillDetailsFK = " + s9; }



            string s11 = Utils.valNull(TitleDocValidationAppn.UpdatedBy.ToString(), true);
            if (origTitleDocValidationAppn != null) { string s12 = Utils.valNull(origTitleDocValidationAppn.UpdatedBy.ToString(), true); if (s11 != s12) Update = Update + ", UpdatedBy = " + s11; }

            string s13 = Utils.valNull(Utils.ToDateString(TitleDocValidationAppn.UpdatedOn));
            if (origTitleDocValidationAppn != null) { string s14 = Utils.valNull(Utils.ToDateString(origTitleDocValidationAppn.UpdatedOn)); if (s13 != s14) Update = Update + ", UpdatedOn = " + s13; }
            string s15 = Utils.valNull(TitleDocValidationAppn.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (origTitleDocValidationAppn != null) { string s16 = Utils.valNull(origTitleDocValidationAppn.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (s15 != s16) Update = Update + ", IsDeleted = " + s15; }


            // When no column differs, nothing is sent and the caller receives null.
            if (Update == "") return null;


            // Substring(2) strips the leading comma from Update, and Substring(5) strips the
            // leading " AND " from Insert. Both then go to Utils.K with
            // Sqls.TitleDocValidationAppn_PUT, and the reader is mapped into the returned list.
            List<TitleDocValidationAppn> returnData = DTO.TitleDocValidationAppn(await Utils.K(Sqls.TitleDocValidationAppn_PUT, Update.Substring(2), Insert.Substring(5).Replace("(@I, ", "@I, ")));
            return returnData;
        }

        /// <summary>
        /// First page at the default size, with no search term.
        /// </summary>
        public static async Task<List<TitleDocValidationAppn>> TitleDocValidationAppn()
        {

            SqlDataReader DataReader = await Utils.V(Models.TitleDocValidationAppn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.TitleDocValidationAppn(DataReader);

        }

        private static async Task<List<TitleDocValidationAppn>> TitleDocValidationAppn(int TitleDocValidationAppnEntryID)
        {

            // Appends the EntryID to Sqls.TitleDocValidationAppn_G. PrepareForEditDelete requires
            // exactly one row back from this call.
            SqlDataReader DataReader = await Utils.V(Sqls.TitleDocValidationAppn_G + TitleDocValidationAppnEntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.TitleDocValidationAppn(DataReader);

        }
        /// <summary>
        /// Paged search: the term, page and size pass straight to ALL.
        /// </summary>
        public static async Task<List<TitleDocValidationAppn>> TitleDocValidationAppnlist(string searchTerm, int pageNo, int pageSize)
        {

            SqlDataReader DataReader = await Utils.V(Models.TitleDocValidationAppn.ALL(searchTerm, pageNo, pageSize));

            return DTO.TitleDocValidationAppn(DataReader);

        }

        /// <summary>
        /// All three arguments must be non-null because ToLower is called on them. Each must be the
        /// word all in any casing, or else a value of a fixed kind: searchField and searchText must
        /// parse as integers, searchDate as a DateTime under the current culture. Anything else
        /// throws before a query is built.
        /// </summary>
        public static async Task<List<TitleDocValidationAppn>> TitleDocValidationAppn(string searchField, string searchText, string searchDate)
        {

            int nSearchText;
            DateTime dtSearchDate;



            if (!int.TryParse(searchField, out nSearchText) && searchField.ToLower() != "all") throw new Exception("Invalid Search Field");

            if (searchText.ToLower() != "all" && !int.TryParse(searchText, out nSearchText)) throw new Exception("Invalid Search Text");
            if (searchDate.ToLower() != "all" && !DateTime.TryParse(searchDate, out dtSearchDate)) throw new Exception("Invalid Search Date");
            // The original strings, not the parsed values, are appended in order. Example: ("3",
            // "ALL", "all") appends 3, ALL, all.
            var sql = (Sqls.TitleDocValidationAppn_G_F + searchField + ", " + searchText + ", " + searchDate);
            SqlDataReader DataReader = await Utils.V(sql);

            return DTO.TitleDocValidationAppn(DataReader);
        }

        /// <summary>
        /// A non-empty searchField may contain only letters, digits, underscores, dots and square
        /// brackets, so it can name a column such as [t].[ApplicantFK]. It is then joined to the
        /// ALL text as "and searchField = entryID", with entryID formatted invariantly.
        /// </summary>
        public static async Task<List<TitleDocValidationAppn>> TitleDocValidationAppnByEntryID(string searchTerm, string searchField, int entryID, int pageNo, int PageSize)
        {

            if (!string.IsNullOrEmpty(searchField) && !searchField.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '[' || c == ']')) throw new Exception("Invalid Search Field");

            string sql = Models.TitleDocValidationAppn.ALL(searchTerm, pageNo, PageSize) + @" and " + searchField + @" = " + entryID.ToString(CultureInfo.InvariantCulture);

            SqlDataReader DataReader = await Utils.V(sql);

            return DTO.TitleDocValidationAppn(DataReader);
        }

    }
}
