/*
 * Reads search warrant rows, inserts search warrant attachment rows, and re-checks a warrant
 * before a change. Every read builds SQL text in one of three ways: from SearchWarrant.ALL with
 * criteria and paging, from a fixed SELECT by key, or by appending extra text to the ALL query. It
 * then awaits V on that text and hands the result to DTO.SearchWarrant, which turns it into a
 * list. The insert builds column, value, parameter and key strings field by field and passes them
 * to I. SearchWarrantCheckVersion relies on the EntryID read overload and returns the stored row
 * once its version and ownership checks pass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Select
        /// <summary>
        /// Uses empty criteria with the default page number and page size from Utils, so it returns
        /// only the first default page.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SearchWarrant>> SearchWarrant()
        {
            return DTO.SearchWarrant(await V(ErpWeb.Services.Models.SearchWarrant.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
		public static async System.Threading.Tasks.Task<List<SearchWarrant>> SearchWarrant(int EntryID)
        {
            // The key is formatted with the invariant culture so the number text does not depend
            // on the server culture; the result list has one element when the row exists and none
            // when it doesn't.
            return DTO.SearchWarrant(await V("SELECT * FROM tblSearchWarrant WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The criteria text goes to ALL unchanged, together with the page number and rows per
        /// page.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SearchWarrant>> SearchWarrant(
                        string pCriteria
                        , int pCurPage, int pPerPage)
        {
            return DTO.SearchWarrant(await V(ErpWeb.Services.Models.SearchWarrant.ALL(pCriteria, pCurPage, pPerPage)));
        }
        public static async System.Threading.Tasks.Task<List<SearchWarrant>> SearchWarrant(
                        string pCriteria
                        , int pCurPage, int pPerPage
                        , string pSortField)
        {
            // Because the sort text is appended straight after the ALL query, it has to pass
            // IsFilterCondition first; if it is rejected, the method throws "Invalid filter"
            // before any SQL is built.
            if (!IsFilterCondition(pSortField)) throw new Exception("Invalid filter");
            return DTO.SearchWarrant(await V(ErpWeb.Services.Models.SearchWarrant.ALL(pCriteria, pCurPage, pPerPage) + pSortField));
        }
        public static async System.Threading.Tasks.Task<List<SearchWarrant>> SearchWarrant(
                        string pCriteria
                        , string pEntitiesXml
                        , int pSortField
                        , int pCurPage, int pPerPage)
        {
            // pEntitiesXml is placed unquoted as the EntityID value. pSortField is an int, so it
            // always renders as digits.
            return DTO.SearchWarrant(await V(ErpWeb.Services.Models.SearchWarrant.ALL(pCriteria, pCurPage, pPerPage) + " WHERE EntityID=" + pEntitiesXml + " AND SortField=" + pSortField.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async System.Threading.Tasks.Task<List<SearchWarrant>> SearchWarrant(string pCreatedBy, string pSysRowVersion, string pCreatedOn)
        {
            // Each argument must be either the word "null" in any letter case, which later becomes
            // IS NULL, or parse as the expected type: int for CreatedBy and SysRowVersion,
            // DateTime for CreatedOn. For example, "NULL" and "12" pass, but "abc" throws before
            // any query is built.
            if (pCreatedBy.ToLower() != "null" && !int.TryParse(pCreatedBy, out _))
            {
                throw new Exception("Invalid CreatedBy value");
            }
            if (pSysRowVersion.ToLower() != "null" && !int.TryParse(pSysRowVersion, out _))
            {
                throw new Exception("Invalid SysRowVersion value");
            }
            if (pCreatedOn.ToLower() != "null" && !DateTime.TryParse(pCreatedOn, out _))
            {
                throw new Exception("Invalid CreatedOn value");
            }
            // Example: with pCreatedBy "7" and pSysRowVersion "null", the text contains
            // "CreatedBy=7 AND SysRowVersion IS NULL". A CreatedOn value goes through
            // SingleQuotesExceptNull, while the two numeric values are appended as the caller
            // typed them.
            return DTO.SearchWarrant(await V("SELECT * FROM tblSearchWarrant WHERE CreatedBy" + (pCreatedBy.ToLower() == "null" ? " IS NULL" : "=" + pCreatedBy) + " AND SysRowVersion" + (pSysRowVersion.ToLower() == "null" ? " IS NULL" : "=" + pSysRowVersion) + " AND CreatedOn" + (pCreatedOn.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(pCreatedOn))));

        }
        #endregion

        #region Insert
        /// <summary>
        /// Runs the Create validation first, so a rejected attachment throws before any SQL text is
        /// assembled.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SearchWarrantAttachment>> SearchWarrantAttachment(SearchWarrantAttachment T)
        {
            await BusinessLogic.ValidateBeforePost(T, CrudAction.Create);
            // Each accumulator gets its pieces with a leading separator; the separators are cut
            // off by Substring only when the strings are passed to I.
            string _cols, _params, _paramVal, _values, _keys;
            _cols = _params = _paramVal = _values = _keys = "";
            // valNull is called with true for the numeric fields (SearchWarrantFK, FileSize,
            // AttachmentType, CreatedBy) and without it for the text fields.
            _paramVal = valNull(T.SearchWarrantFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only SearchWarrantFK and Filename go into _keys, which becomes the key condition
            // passed to I; the other columns appear only in the column, value and parameter lists.
            _keys = _keys + " AND SearchWarrantFK=" + _paramVal;
            _values = _values + "," + _paramVal;
            _cols += ",SearchWarrantFK";
            _params = _params + ",@SearchWarrantFK=" + _paramVal;
            _paramVal = valNull(T.Filename);
            _keys = _keys + " AND Filename=" + _paramVal;
            _values = _values + "," + _paramVal;
            _cols += ",Filename";
            _params = _params + ",@Filename=" + _paramVal;
            _paramVal = valNull(T.FileSize.ToString(), true);
            _values = _values + "," + _paramVal;
            _cols += ",FileSize";
            _params = _params + ",@FileSize=" + _paramVal;
            _paramVal = valNull(T.MimeType);
            _values = _values + "," + _paramVal;
            _cols += ",MimeType";
            _params = _params + ",@MimeType=" + _paramVal;
            _paramVal = valNull(T.Notes);
            _values = _values + "," + _paramVal;
            _cols += ",Notes";
            _params = _params + ",@Notes=" + _paramVal;
            _paramVal = valNull(T.AttachmentType.ToString(), true);
            _values = _values + "," + _paramVal;
            _cols += ",AttachmentType";
            _params = _params + ",@AttachmentType=" + _paramVal;
            _paramVal = valNull(T.CreatedBy.ToString(), true);
            _values = _values + "," + _paramVal;
            _cols += ",CreatedBy";
            _params = _params + ",@CreatedBy=" + _paramVal;
            // CreatedOn is formatted with ToDateString before valNull, so the date text does not
            // come from the default DateTime.ToString.
            _paramVal = valNull(ToDateString(T.CreatedOn));
            _values = _values + "," + _paramVal;
            _cols += ",CreatedOn";
            _params = _params + ",@CreatedOn=" + _paramVal;
            // DeletedBy and DeletedOn are written as NULL and SysRowVersion as 1 on every insert,
            // whatever values T carries.
            _paramVal = "NULL";
            _values = _values + "," + _paramVal;
            _cols += ",DeletedBy";
            _params = _params + ",@DeletedBy=" + _paramVal;
            _paramVal = "NULL";
            _values = _values + "," + _paramVal;
            _cols += ",DeletedOn";
            _params = _params + ",@DeletedOn=" + _paramVal;
            _paramVal = "1";
            _values = _values + "," + _paramVal;
            _cols += ",SysRowVersion";
            _params = _params + ",@SysRowVersion=" + _paramVal;

            // Substring(1) drops the leading comma from the column and value lists, and
            // Substring(2) drops ",@" from the parameter list. _keys loses its leading " AND " and
            // then every comma. Example: " AND SearchWarrantFK=3 AND Filename=x" becomes
            // "SearchWarrantFK=3 AND Filename=x".
            return DTO.SearchWarrantAttachment(
                                await I(
                                        "SearchWarrantAttachment",
                                        _cols.Substring(1),
                                        _values.Substring(1),
                                        _params.Substring(2),
                                        _keys.Substring(5).Replace(",", "")
                                        )
                                );
        }
        #endregion

        #region Delete
        /// <summary>
        /// Reloads the warrant by EntryID and throws "Record not found." unless exactly one row
        /// comes back. It also throws when the stored SysRowVersion differs from the caller's, so a
        /// stale copy cannot go forward.
        /// </summary>
        public static async System.Threading.Tasks.Task<SearchWarrant> SearchWarrantCheckVersion(SearchWarrant pSearchWarrant)
        {
            List<SearchWarrant> lst = await SearchWarrant(pSearchWarrant.EntryID);
            if (lst == null || lst.Count != 1) { throw new Exception("Record not found."); }
            SearchWarrant dt = lst[0];
            if (dt.SysRowVersion != pSearchWarrant.SysRowVersion) { throw new Exception("Changes saved by another user."); }

            // The ownership check runs only when both UpdatedBy and the stored CreatedBy have
            // values and they differ; otherwise the stored row is returned straight away.
            if (pSearchWarrant.UpdatedBy.HasValue && dt.CreatedBy.HasValue && dt.CreatedBy.Value != pSearchWarrant.UpdatedBy.Value)
            {
                // If any tblElement row matches the updater's EntryID, the remaining checks are
                // skipped and the stored row is returned.
                List<Config> cfg = await DTO.Config("SELECT * FROM tblElement WHERE EntryID = " + pSearchWarrant.UpdatedBy.Value.ToString() + " FOR JSON PATH");
                if (cfg == null || cfg.Count == 0)
                {
                    // Looks up the session user, filtered by session ID, by the record's creator
                    // as OrgEntityID, and to active, non-deleted rows. The entity type check below
                    // runs only when such a user is found, so finding no user does not throw.
                    List<UserData> uData = await DTO.UserData("SELECT * FROM tblUsers WHERE EntryID = " + GetSessionValue(Sessions.UserEntryID) + " AND SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + " AND OrgEntityID = " + dt.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND IsDeleted = " + 0.ToString());
                    if (uData != null && uData.Count > 0 && uData[0].IsActive && !uData[0].IsDeleted)
                    {
                        DataTable dt1 = await GetDTAsync("SELECT Type FROM tblEntity WHERE EntryID = " + pSearchWarrant.UpdatedBy.Value.ToString() + " AND ConfigID IN (SELECT ConfigID FROM tblEntity WHERE EntryID = " + dt.CreatedBy.Value.ToString() + ")");
                        // Throws the concurrency message when no entity row is found for the
                        // updater within the creator's ConfigID set, or when the first column of
                        // the first row is "Parent".
                        if (dt1 == null || dt1.Rows.Count == 0 || dt1.Rows[0][0].ToString() == "Parent")
                        {
                            throw new Exception("Changes saved by another user.");
                        }
                        dt1 = null;
                    }
                    uData = null;
                }
                cfg = null;
            }

            // Returns the freshly read database row, not the caller's object.
            return dt;
        }
        #endregion
    }
}
