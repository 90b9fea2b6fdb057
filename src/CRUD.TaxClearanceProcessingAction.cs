/*
 * Updates, deletes and reads TaxClearanceProcessingAction rows, whose key column in SQL is
 * ProcessingActionID while the model carries the key as EntryID. Edit and Delete validate through
 * BusinessLogic.ValidateBeforePost, then load the stored row with GetExistingRecord. That method
 * throws on a missing row, on a changed SysRowVersion, or on an edit of another user's record that
 * Config and user data do not permit. Edit sends only the columns whose formatted value differs
 * from the stored one. The read overloads differ in how the query text is formed: by id, by the
 * paged ALL query, or by a checked where and order by.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        ///  Updates an existing TaxClearanceProcessingAction 
        /// </summary>
        public static async Task<List<TaxClearanceProcessingAction>> Edit(TaxClearanceProcessingAction r) 
        { 
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Edit); 
            string mSQLUpdate = string.Empty;
            string mSQLValues = string.Empty;
            string v1 = string.Empty; 
            string v2 = string.Empty; 

            // This record must exist
            TaxClearanceProcessingAction r0 = await GetExistingRecord(r); 

            // The model's EntryID is matched against the ProcessingActionID column; the leading
            // five-character " and " is stripped before the call.
            v1 = (System.Convert.ToString(r.EntryID, CultureInfo.InvariantCulture)).valNull(true);     
            mSQLValues = mSQLValues + $" and ProcessingActionID={ v1 }";
            // Each pair formats the new and stored value the same way, and the column joins
            // mSQLUpdate only when the two strings differ. ActionRequired and SortOrder call
            // valNull without true, unlike the other columns.
            v1 = (System.Convert.ToString(r.ProcessingActionFK, CultureInfo.InvariantCulture)).valNull(true);  v2 = (System.Convert.ToString(r0.ProcessingActionFK, CultureInfo.InvariantCulture)).valNull(true);  
            if(v1 != v2) mSQLUpdate = mSQLUpdate + $", ProcessingActionFK={ v1 }";  
 
            v1 = (System.Convert.ToString(r.ParentFK, CultureInfo.InvariantCulture)).valNull(true);  v2 = (System.Convert.ToString(r0.ParentFK, CultureInfo.InvariantCulture)).valNull(true);  
            if(v1 != v2) mSQLUpdate = mSQLUpdate + $", ParentFK={ v1 }";  
 
            v1 = (System.Convert.ToString(r.ActionBy, CultureInfo.InvariantCulture)).valNull(true);  v2 = (System.Convert.ToString(r0.ActionBy, CultureInfo.InvariantCulture)).valNull(true);  
            if(v1 != v2) mSQLUpdate = mSQLUpdate + $", ActionBy={ v1 }";  
 
            v1 = (System.Convert.ToString(r.ActionRequired, CultureInfo.InvariantCulture)).valNull();  v2 = (System.Convert.ToString(r0.ActionRequired, CultureInfo.InvariantCulture)).valNull();  
            if(v1 != v2) mSQLUpdate = mSQLUpdate + $", ActionRequired={ v1 }";  
 
            v1 = (System.Convert.ToString(r.ExpectedDuration, CultureInfo.InvariantCulture)).valNull(true);  v2 = (System.Convert.ToString(r0.ExpectedDuration, CultureInfo.InvariantCulture)).valNull(true);  
            if(v1 != v2) mSQLUpdate = mSQLUpdate + $", ExpectedDuration={ v1 }";  
 
            v1 = (System.Convert.ToString(r.DurationUnit, CultureInfo.InvariantCulture)).valNull(true);  v2 = (System.Convert.ToString(r0.DurationUnit, CultureInfo.InvariantCulture)).valNull(true);  
            if(v1 != v2) mSQLUpdate = mSQLUpdate + $", DurationUnit={ v1 }";  
 
            v1 = (System.Convert.ToString(r.SortOrder, CultureInfo.InvariantCulture)).valNull();  v2 = (System.Convert.ToString(r0.SortOrder, CultureInfo.InvariantCulture)).valNull();  
            if(v1 != v2) mSQLUpdate = mSQLUpdate + $", SortOrder={ v1 }";  
 
            v1 = (System.Convert.ToString(r.IsRequired, CultureInfo.InvariantCulture)).valNull(true);  v2 = (System.Convert.ToString(r0.IsRequired, CultureInfo.InvariantCulture)).valNull(true);  
            if(v1 != v2) mSQLUpdate = mSQLUpdate + $", IsRequired={ v1 }";  
 
            v1 = (System.Convert.ToString(r.UpdatedBy, CultureInfo.InvariantCulture)).valNull(true);  v2 = (System.Convert.ToString(r0.UpdatedBy, CultureInfo.InvariantCulture)).valNull(true);  
            if(v1 != v2) mSQLUpdate = mSQLUpdate + $", UpdatedBy={ v1 }";  
 
            // UpdatedOn is compared as its ToDateString text, so two times that format to the same
            // string count as unchanged.
            v1 = (System.Convert.ToString(r.UpdatedOn.ToDateString())).valNull();  v2 = (System.Convert.ToString(r0.UpdatedOn.ToDateString())).valNull();  
            if(v1 != v2) mSQLUpdate = mSQLUpdate + $", UpdatedOn={ v1 }";  
 
            v1 = (System.Convert.ToString(r.IsDeleted, CultureInfo.InvariantCulture)).valNull(true);  v2 = (System.Convert.ToString(r0.IsDeleted, CultureInfo.InvariantCulture)).valNull(true);  
            if(v1 != v2) mSQLUpdate = mSQLUpdate + $", IsDeleted={ v1 }";  
 
            // When no column differs, nothing is sent and null is returned rather than an empty
            // list.
            if (mSQLUpdate == "")
            {
                return null; 
            }
            else
            { 
                // Substring(2) drops the leading ", ", so ", SortOrder=3, IsRequired=1" becomes
                // "SortOrder=3, IsRequired=1". Any '#/Date( text in the condition is rewritten to
                // CONVERT(datetime, ' before the call.
                SqlDataReader rs = await K("TaxClearanceProcessingAction", mSQLUpdate.Substring(2),
                                            mSQLValues.Substring(5).Replace("'#/Date(", "CONVERT(datetime, '"));
                return DTO.TaxClearanceProcessingAction(rs);
            }
        }

        /// <summary>
        ///  Deletes an existing TaxClearanceProcessingAction 
        /// </summary>
        public static async Task<int> Delete(TaxClearanceProcessingAction r) 
        { 
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Delete); 
            string mSQLUpdate = string.Empty;
            string mSQLValues;

            // This record must exist
            TaxClearanceProcessingAction r0 = await GetExistingRecord(r); 

            // The condition is the single pair ProcessingActionID=<id>. It is built with a leading
            // comma only so Substring(2) can strip it, giving for example ProcessingActionID=42.
            // r0 is not read again; GetExistingRecord is called for the checks it makes.
            mSQLValues = r.EntryID.ToString(CultureInfo.InvariantCulture); 
            if (string.IsNullOrEmpty(mSQLValues)) { mSQLValues = "NULL"; }
            mSQLUpdate = mSQLUpdate + ", ProcessingActionID=" + mSQLValues;

            // The same '#/Date( rewrite is applied to the condition, and the integer from M is
            // returned as is.
            return await M("TaxClearanceProcessingAction",
                                        mSQLUpdate.Substring(2).Replace("'#/Date(", "CONVERT(datetime, '"));
        }

        /// <summary>
        /// Loads the stored TaxClearanceProcessingAction and checks that it may be changed
        /// </summary>
        private static async Task<TaxClearanceProcessingAction> GetExistingRecord(TaxClearanceProcessingAction r)
        {
            // Fetches through the overload that queries ProcessingActionID; anything other than
            // exactly one row throws InvalidRecordIdentifier.
            List<TaxClearanceProcessingAction> rList = await CRUD.TaxClearanceProcessingAction(r.EntryID);
            if (rList == null || rList.Count != 1) throw new Exception(Strings.InvalidRecordIdentifier);

            TaxClearanceProcessingAction r0 = rList[0];

            // A differing SysRowVersion means the row was saved after the caller read it, so the
            // change is refused.
            if (r0.SysRowVersion != r.SysRowVersion) throw new Exception(Strings.RecordButHasChanged);

            // Check limit when changing user
            if (r.UpdatedBy.HasValue && r0.CreatedBy.HasValue && r0.CreatedBy.Value != r.UpdatedBy.Value)
            {
                // Any Config row for the updating user skips the remaining checks; when none
                // exists, the creator's user data decides.
                List<Config> rLimit =
                    await DTO.Config("Select Top 1 * from Config WHERE UserFk=" + r.UpdatedBy.Value.ToString());
                if (rLimit == null || rLimit.Count == 0)
                {
                    // Check if the user is allowed to edit requests of other users
                    List<UserData> ud =
                        await
                            DTO.UserData("EXEC [spGetUserDataEx] @LoginUserEntryID=" +
                                         GetSessionValue(Sessions.UserEntryID, "") + ", " + "@DBName=" +
                                         SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "")) + ", " + "@UserEntryID=" +
                                         r0.CreatedBy.Value.ToString() + ", " + "@IsAdmin=1, @IsCanApprove=1");
                    // The IsEditRequestByAdmin flag is consulted only while the creator is active
                    // and not deleted; otherwise the change is allowed.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        DataTable dt =
                            await GetDTAsync("SELECT ISNULL(IsEditRequestByAdmin,0) IsEditRequestByAdmin FROM Config " +
                                             "WHERE UserFk=" + r.UpdatedBy.Value.ToString( ) + " OR " +
                                             "UserFk=" + r0.CreatedBy.Value.ToString() + " ORDER BY ConfigID DESC", false, "", "");
                        // Config rows of both users are read newest ConfigID first, and only the
                        // first row's flag counts. A missing row or a value of False throws
                        // ModificationNotAllowed.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False") throw new Exception(Strings.ModificationNotAllowed);
                    }
                }
            }

            return r0;
        }

        public static async Task<List<TaxClearanceProcessingAction>> TaxClearanceProcessingAction()
        {
            // Uses an empty filter with the default page number and size, so only the first page
            // comes back.
            SqlDataReader rs = await V(Models.TaxClearanceProcessingAction.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxClearanceProcessingAction(rs);
        }

        /// <summary>
        /// Gets the TaxClearanceProcessingAction with the given identifier
        /// </summary>
        public static async Task<List<TaxClearanceProcessingAction>> TaxClearanceProcessingAction(int id)
        {
            // The id is written into the text with invariant culture, so it keeps a plain digit
            // form with no culture-specific separators.
            SqlDataReader rs = await V("select * from TaxClearanceProcessingAction where ProcessingActionID=" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxClearanceProcessingAction(rs);
        }

        public static async Task<List<TaxClearanceProcessingAction>> TaxClearanceProcessingAction(string sqlWhereCondition, string sqlOrderBy, string sqlSelectMore)
        {
            // Both the where text and the order by text must pass their checks before the query is
            // built; the order by text is checked with "order by " prefixed. sqlSelectMore is
            // appended right after TaxClearanceProcessingAction.*, so any extra columns need their
            // own leading comma, as in ", OtherColumn".
            if (!IsFilterCondition(sqlWhereCondition)) throw new Exception("Invalid filter");
            if (!IsOrderByClause("order by " + sqlOrderBy))
            {
                throw new Exception("Invalid order by");
            }
            SqlDataReader rs = await V("Select TaxClearanceProcessingAction.*" + sqlSelectMore + " From TaxClearanceProcessingAction where " + sqlWhereCondition + " order by " + sqlOrderBy);
            return DTO.TaxClearanceProcessingAction(rs);
        }

        public static async Task<List<TaxClearanceProcessingAction>> TaxClearanceProcessingAction(string sqlWhereCondition, int sIndex, int length)
        {
            // Works like the parameterless read, but the caller chooses the condition, start index
            // and length that are passed to ALL.
            SqlDataReader rs = await V(Models.TaxClearanceProcessingAction.ALL(sqlWhereCondition, sIndex, length));
            return DTO.TaxClearanceProcessingAction(rs);
        }

        public static async Task<List<TaxClearanceProcessingAction>> TaxClearanceProcessingAction(string sqlWhereCondition, string sqlSelectMore, int id, int sIndex, int length)
        {
            // sqlSelectMore and the id are appended after the ALL query, separated by single
            // spaces. The text forms valid SQL only when sqlSelectMore ends in something that
            // takes the id; for example, "AND ParentFK =" with id 5 gives "... AND ParentFK = 5".
            SqlDataReader rs = await V(Models.TaxClearanceProcessingAction.ALL(sqlWhereCondition, sIndex, length) + " " + sqlSelectMore + " " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxClearanceProcessingAction(rs);
        }
    }
}
