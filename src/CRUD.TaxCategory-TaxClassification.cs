/*
 * Reads tax category rows through TaxCategory overloads that each build one SQL string, pass it to
 * Utils.V and map the resulting reader with DTO.TaxCategory. The overloads differ only in how the
 * text is assembled: the model's ALL query, a lookup by EntryID, a RowOrder/PageSize batch, or ALL
 * followed by a WHERE clause or a caller-supplied filter. Put(TaxCategory) validates and then
 * calls Post. Post reloads the stored row, throws on a missing row or a SysRowVersion mismatch,
 * and may run further user checks when the updater is not the creator. Only after that does Put
 * pass an EntryID condition to Utils.M for tblTaxCategory. Put(TaxClassification) builds parallel
 * column, value and assignment lists plus a match condition and passes them to Utils.I for
 * tblConfig.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Data;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region TaxCategory

        /// <summary>
        /// Uses the model's ALL query with an empty row order and the default page number and page
        /// size from Utils.
        /// </summary>
        public async static Task<List<TaxCategory>> TaxCategory()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.TaxCategory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
                );

            return DTO.TaxCategory(dr);
        }

        /// <summary>
        /// The argument is compared with the EntryID column, whatever its name says. Post depends
        /// on this lookup returning exactly one row for an existing entry. Invariant formatting
        /// keeps the int as plain digits with an optional leading minus sign.
        /// </summary>
        public async static Task<List<TaxCategory>> TaxCategory(int ClassificationFK)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                "Select * from tblTaxCategory Where EntryID = " + ClassificationFK.ToString(CultureInfo.InvariantCulture)
                );

            return DTO.TaxCategory(dr);
        }

        public async static Task<List<TaxCategory>> TaxCategory(
            string RowOrder,
            string PageSize
            )
        {
            // The literal text null, in any case, is exempt from the length check. Any other row
            // order over 150 characters is rejected. A null RowOrder throws NullReferenceException
            // at ToLower before either check runs.
            if (RowOrder.ToLower() != "null" && RowOrder.Length > 150)
            { throw new Exception("Invalid row order for this query."); }

            // PageSize must be null in any case or parse as an int. For example, "25" passes but
            // "25;" throws. The text itself, not the parsed number, is what goes into the SQL,
            // inside single quotes.
            if (PageSize.ToLower() != "null" && !int.TryParse(PageSize, out int i))
            { throw new Exception("Invalid PageSize for this query."); }

            // Sends two statements in one batch. The first is a SELECT that echoes the row order,
            // as returned by SingleQuotesExceptNull, and the quoted PageSize as columns. The
            // second is EXEC spLRMetaDataFetch with no arguments.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                "Select " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(RowOrder) + 
                " as RowOrder, PageSize='" + PageSize + "'; " +
                "EXEC spLRMetaDataFetch "
                );

            return DTO.TaxCategory(dr);
        }

        /// <summary>
        /// ALL takes the current page before the page size, so the arguments are passed in a
        /// different order from this signature. Keep that order if the call is changed.
        /// </summary>
        public async static Task<List<TaxCategory>> TaxCategory(
            string RowOrder, int PageSize, int CurrentPage
            )
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.TaxCategory.ALL(RowOrder, CurrentPage, PageSize)
                );

            return DTO.TaxCategory(dr);
        }

        public async static Task<List<TaxCategory>> TaxCategory(
            string RowOrder, string FieldName, int FieldValue, int PageSize, int CurrentPage
            )
        {
            // FieldName must be a bare identifier or one dot-qualified pair, such as "ParentFK" or
            // "t.ParentFK". Text such as "a.b.c" or "Name; x" throws. A null or empty FieldName
            // skips the check.
            if (!string.IsNullOrEmpty(FieldName) &&
                !Regex.IsMatch(FieldName, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?$"))
            { throw new Exception("Invalid field name for this query."); }

            // Only FieldName comes from text, and it was checked above. FieldValue is an int
            // formatted with the invariant culture. For example, ("ParentFK", 7) appends " Where
            // ParentFK = 7" directly after the ALL text.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.TaxCategory.ALL(RowOrder, CurrentPage, PageSize) +
                " Where " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)
                );

            return DTO.TaxCategory(dr);
        }

        public async static Task<List<TaxCategory>> TaxCategory(
            string RowOrder, int PageSize, int CurrentPage, string Filter
            )
        {
            // Filter is appended verbatim to the ALL text, so the caller supplies its own leading
            // space and keyword, for example " Where X = 1".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.TaxCategory.ALL(RowOrder, CurrentPage, PageSize) + Filter
                );

            return DTO.TaxCategory(dr);
        }

        /// <summary>
        /// Returns the int produced by Utils.M after validation and the checks in Post have passed.
        /// Any failure before that point throws and no delete condition is sent.
        /// </summary>
        public async static Task<int> Put(TaxCategory TaxCategory)
        {
            await BusinessLogic.ValidateBeforePost(TaxCategory, Utils.CrudAction.Delete);

            string sqlCommand = "";
            string ef = "";

            // Post throws when the row is missing, when its SysRowVersion differs, or when the
            // user checks fail. Reaching the next line means the stored row matches the caller's
            // version.
            TaxCategory TaxCategoryItem = await CRUD.Post(TaxCategory);

            ef = TaxCategory.EntryID.ToString(CultureInfo.InvariantCulture);

            // If the key text is empty, the literal null is used so the condition still has a
            // right-hand side.
            if(string.IsNullOrEmpty(ef)){
                ef = "null";
            }

            // The condition starts with " AND " so the uniform Substring(5) below can strip it.
            // For example, EntryID 42 gives " AND EntryID = 42", which becomes "EntryID = 42".
            sqlCommand += " AND EntryID = " + ef;

            // On Windows, Environment.NewLine is "\r\n", so the Replace leaves the text unchanged
            // there.
            return await Utils.M("tblTaxCategory", sqlCommand.Substring(5).Replace("\r\n", System.Environment.NewLine));
        }

        /// <summary>
        /// Returns the stored row, not the argument, after the existence, version and user checks
        /// have passed. Put relies on this method to throw before it writes anything.
        /// </summary>
        public async static Task<TaxCategory> Post(TaxCategory TaxCategory)
        {
            List<TaxCategory> existing = await CRUD.TaxCategory(TaxCategory.EntryID);

            // Both zero rows and several rows for one EntryID throw the same "Not Exists" error.
            if (existing == null || existing.Count() != 1) { throw new Exception("Not Exists"); }

            TaxCategory TaxCategoryItem = existing[0];

            // Optimistic concurrency check. A row that was changed after the caller read it
            // carries a different SysRowVersion, and the request is refused with "Row Change".
            if (TaxCategoryItem.SysRowVersion != TaxCategory.SysRowVersion)
            { throw new Exception("Row Change"); }

            // The extra checks run only when both UpdatedBy and the stored CreatedBy are present
            // and differ. A creator editing their own row, or a missing value on either side, goes
            // straight to the return.
            if
                (
                    TaxCategory.UpdatedBy != null && TaxCategoryItem.CreatedBy != null &&
                    TaxCategoryItem.CreatedBy.Value != TaxCategory.UpdatedBy.Value
                )
            {
                // Looks for tblConfig rows whose entry was created by the updater. Any match skips
                // the rest of the checks and the stored row is returned.
                List<Config> self = await DTO.Config(
                   "Select * " +
                   " from tblConfig INNER JOIN tblEntries ON tblConfig.EntryFK = tblEntries.EntryID" +
                   " Where tblEntries.CreatedBy = " +
                   TaxCategory.UpdatedBy.Value.ToString() + "" +
                   ""
                );

                if (self == null || self.Count == 0)
                {
                    // Calls spGetUserByID with the session user id, the quoted session id, the
                    // creator's id and two 1s. Each missing session value falls back to the
                    // literal null.
                    List<UserData> uda = await DTO.UserData("" +
                            "EXEC spGetUserByID " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" +
                            ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + "" +
                            ", " + TaxCategoryItem.CreatedBy.Value.ToString() + "" +
                            ", " + 1.ToString() + "" +
                            ", " + 1.ToString()
                         );

                    // Only an active, non-deleted first user row leads to the query below.
                    // Otherwise the method returns the row without throwing.
                    if (
                        uda != null && uda.Count > 0 && uda[0].IsActive && !uda[0].IsDeleted
                    )
                    {
                        DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                            "Select DateAdd(" +
                            " mi " +
                            ", (Select UTCOffsetMinutes from tblAuthorization Where EntryID = " +
                                    TaxCategory.UpdatedBy.Value.ToString() +
                            ", " +
                                    TaxCategoryItem.CreatedBy.Value.ToString() +
                            "))",
                            false, "", ""
                            );

                        // A null table, no rows, or a first cell whose text is "-1" throws
                        // "TaxCategory Not Exists". Any other value lets the row through.
                        if (
                            dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "-1"
                            )
                        { throw new Exception("TaxCategory Not Exists"); }

                        dt = null;
                    }

                    uda = null;
                }

                self = null;
            }

            return TaxCategoryItem;
        }

        /// <summary>
        /// Builds four strings in step. sqlCommand is the match condition on ParentFK and
        /// ClassName. ea1 holds the column names, ea the values, and ef the "Column=value"
        /// assignments. All four are passed to Utils.I for tblConfig, and the result is mapped with
        /// DTO.TaxClassification.
        /// </summary>
        public async static Task<List<TaxClassification>> Put(TaxClassification TaxClassification)
        {
            await BusinessLogic.ValidateBeforePost(TaxClassification, Utils.CrudAction.Create);

            string sqlCommand = "";
            string e1f = "";
            string ef = "";
            string ea1 = "";
            string ea = "";

            // The true flag is passed to valNull for numeric fields and omitted for text fields,
            // so each kind of value is formatted consistently in all three lists.
            e1f = ErpWeb.Services.MyCode.Utils.valNull(TaxClassification.ParentFK.ToString(), true);
            // Only ParentFK and ClassName go into the match condition. Notes and the audit columns
            // appear only in the column, value and assignment lists.
            sqlCommand = sqlCommand + " AND ParentFK = " + e1f + "";
            ea = ea + ", " + e1f + "";
            ea1 = ea1 + ",ParentFK";
            ef = ef + ", ParentFK=" + e1f;
            e1f = ErpWeb.Services.MyCode.Utils.valNull(TaxClassification.ClassName);
            sqlCommand = sqlCommand + " AND ClassName = " + e1f + "";
            ea = ea + ", " + e1f + "";
            ea1 = ea1 + ",ClassName";
            ef = ef + ", ClassName=" + e1f;
            e1f = ErpWeb.Services.MyCode.Utils.valNull(TaxClassification.Notes);
            ea = ea + ", " + e1f + "";
            ea1 = ea1 + ",Notes";
            ef = ef + ", Notes=" + e1f;
            e1f = ErpWeb.Services.MyCode.Utils.valNull(TaxClassification.CreatedBy.ToString(), true);
            ea = ea + ", " + e1f + "";
            ea1 = ea1 + ",CreatedBy";
            ef = ef + ", CreatedBy=" + e1f;
            e1f = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TaxClassification.CreatedOn));
            ea = ea + ", " + e1f + "";
            ea1 = ea1 + ",CreatedOn";
            ef = ef + ", CreatedOn=" + e1f;
            // CreatedIn and UpdatedBy are always the literal null and UpdatedIn is always -1,
            // whatever the object holds.
            e1f = "null";
            ea = ea + ", " + e1f + "";
            ea1 = ea1 + ",CreatedIn";
            ef = ef + ", CreatedIn=" + e1f;
            e1f = "null";
            ea = ea + ", " + e1f + "";
            ea1 = ea1 + ",UpdatedBy";
            ef = ef + ", UpdatedBy=" + e1f;
            e1f = "-1";
            ea = ea + ", " + e1f + "";
            ea1 = ea1 + ",UpdatedIn";
            ef = ef + ", UpdatedIn=" + e1f;

            // The Substring calls strip the leading separators: one character from ea1 (","), two
            // from ea and ef (", "), and five from sqlCommand (" AND "). For example,
            // ",ParentFK,ClassName" becomes "ParentFK,ClassName".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I(
            "tblConfig",
            ea1.Substring(1),
            ea.Substring(2),
            ef.Substring(2),
            sqlCommand.Substring(5).Replace("\r\n", System.Environment.NewLine)
            );

            return DTO.TaxClassification(dr);
        }
        #endregion TaxCategory
    }
}
