/*
 * Reads taxable transactions through paged or key-based queries, and creates, edits and deletes
 * taxable transaction authorities. It assembles the SQL text from the constants imported with
 * using static TaxableTransactionAuthorityTexts. Each write validates first through
 * BusinessLogic.ValidateBeforePost; edit and delete then await Delete(c), and edit uses its result
 * as the stored values to compare. Create builds a column list (F1), a value list (F4), an
 * assignment list (F5) and a match condition on both foreign keys (F2). Edit writes only changed
 * columns and returns null when none differ.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.Models.TaxableTransactionAuthorityTexts;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Taxable Transactions

        /// <summary>
        /// Default page and size with an empty filter.
        /// </summary>
        public static async Task<List<TaxableTransaction>> GetAllTaxableTransactions()
        {
            var s = await Utils.V(TaxableTransaction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.TaxableTransaction(s);
        }

        public static async Task<List<TaxableTransaction>> GetAllTaxableTransactions(string filter, int page, int pageSize)
        {
            var s = await Utils.V(TaxableTransaction.ALL(filter, page, pageSize));

            return DTO.TaxableTransaction(s);
        }

        public static async Task<List<TaxableTransaction>> GetAllTaxableTransactions(string filter, int page, int pageSize, string condition)
        {
            // condition is appended verbatim to the generated query, so IsFilterCondition must
            // accept it or the method throws before querying.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var s = await Utils.V(TaxableTransaction.ALL(filter, page, pageSize) + condition);

            return DTO.TaxableTransaction(s);
        }

        public static async Task<List<TaxableTransaction>> GetAllTaxableTransactionsByTaxableTransactionFk(int tTFk)
        {
            var s = await Utils.V("EXEC TaxableTransactionsGetByTaxableTransactionFK " + tTFk.ToString(CultureInfo.InvariantCulture));

            return DTO.TaxableTransaction(s);
        }

        public static async Task<List<TaxableTransaction>> GetAllTaxableTransactionsByDivisionFk(string divisionFk)
        {
            // A divisionFk longer than 150 characters is rejected unless it equals _Null; a null
            // argument throws at ToLower.
            if (divisionFk.ToLower() != _Null && divisionFk.Length > 150) throw new Exception(Msg.GenericInvalidRequest);

            // Unlike the integer lookups, the key goes in as text through SingleQuotesExceptNull.
            var s = await Utils.V("EXEC TaxableTransactionsGetByDivisionFK " + Utils.SingleQuotesExceptNull(divisionFk));

            return DTO.TaxableTransaction(s);
        }

        public static async Task<List<TaxableTransaction>> GetAllTaxableTransactionsByTaxAuthorityFk(string filter, string tableAlias, int tAFk, int page, int pageSize)
        {
            // The alias is placed before .[TaxAuthorityFk], so it is checked with
            // IsFilterCondition first; alias "tt" and tAFk 4 append " WHERE
            // tt.[TaxAuthorityFk]=4".
            if (!IsFilterCondition(tableAlias)) throw new Exception("Invalid filter");
            var s = await Utils.V(TaxableTransaction.ALL(filter, page, pageSize) + " WHERE " + tableAlias + ".[TaxAuthorityFk]=" + tAFk.ToString(CultureInfo.InvariantCulture));

            return DTO.TaxableTransaction(s);
        }

        #endregion

        #region Taxable Transaction Authorities

        /// <summary>
        /// Returns the integer result of Utils.M for a condition built from the EntryID.
        /// </summary>
        public static async Task<int> DeleteTaxableTransactionAuthority(TaxableTransactionAuthority c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);

            string F1 = "", F2 = "";

            TaxableTransactionAuthority oldT = null;

            // Delete(c) is awaited before the condition is built, so any exception it raises stops
            // the method before Utils.M.
            oldT = await Delete(c);
            F2 = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(F2)) F2 = _Null;
            // Substring(5) later drops the first five characters of F1, so the remaining text
            // depends on the length of LeftPar; Space is then replaced with Empty throughout.
            F1 += LeftPar + F2;

            var s = await Utils.M(Models.TaxableTransactionAuthority.TABLE, F1.Substring(5).Replace(Space, Empty));

            return s;
        }

        public static async Task<List<TaxableTransactionAuthority>> CreateTaxableTransactionAuthority(TaxableTransactionAuthority c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);

            string F1 = "", F2 = "", F3 = "", F4 = "", F5 = "";

            F3 = Utils.valNull(c.TaxableTransactionFK.ToString(CultureInfo.InvariantCulture), true);
            // Equals is qualified because a bare Equals inside CRUD binds to the inherited
            // object.Equals method before any using static member. Only the two foreign keys go
            // into the match condition F2.
            F2 += LeftPar + TaxableTransactionFK + TaxableTransactionAuthorityTexts.Equals + F3;
            F4 += Comma + F3;
            F1 += Comma + TaxableTransactionFK;
            F5 += Comma + TaxableTransactionFK + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = Utils.valNull(c.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            F2 += LeftPar + TaxAuthorityFK + TaxableTransactionAuthorityTexts.Equals + F3;
            F4 += Comma + F3;
            F1 += Comma + TaxAuthorityFK;
            F5 += Comma + TaxAuthorityFK + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = Utils.valNull(c.ReportingFormUrl);
            F4 += Comma + F3;
            F1 += Comma + ReportingFormUrl;
            F5 += Comma + ReportingFormUrl + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = Utils.valNull(c.Notes);
            F4 += Comma + F3;
            F1 += Comma + Notes;
            F5 += Comma + Notes + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = Utils.valNull(c.CreatedBy.ToString(), true);
            F4 += Comma + F3;
            F1 += Comma + CreatedBy;
            F5 += Comma + CreatedBy + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            F4 += Comma + F3;
            F1 += Comma + CreatedOn;
            F5 += Comma + CreatedOn + TaxableTransactionAuthorityTexts.Equals + F3;

            // UpdatedBy, UpdatedOn and IsDeleted ignore the incoming object: a new row gets _Null,
            // _Null and False.
            F3 = _Null;
            F4 += Comma + F3;
            F1 += Comma + UpdatedBy;
            F5 += Comma + UpdatedBy + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = _Null;
            F4 += Comma + F3;
            F1 += Comma + UpdatedOn;
            F5 += Comma + UpdatedOn + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = False;
            F4 += Comma + F3;
            F1 += Comma + IsDeleted;
            F5 += Comma + IsDeleted + TaxableTransactionAuthorityTexts.Equals + F3;

            // Substring(2) and Substring(5) cut the first two and five characters, so the lists
            // and the condition must begin with separators of those lengths for the rest to stay
            // intact.
            var s = await Utils.I(Models.TaxableTransactionAuthority.TABLE, F1.Substring(2), F4.Substring(2), F5.Substring(2), F2.Substring(5).Replace(Space, Empty));

            return DTO.TaxableTransactionAuthority(s);
        }

        public static async Task<List<TaxableTransactionAuthority>> EditTaxableTransactionAuthority(TaxableTransactionAuthority c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);

            string F1 = "", F2 = "", F3 = "", F4 = "";

            // oldT carries the stored values each field is compared against; only fields whose
            // valNull text differs are written.
            var oldT = await Delete(c);

            F3 = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
            F1 += LeftPar + F3;

            F3 = Utils.valNull(c.TaxableTransactionFK.ToString(CultureInfo.InvariantCulture), true);
            F4 = Utils.valNull(oldT.TaxableTransactionFK.ToString(CultureInfo.InvariantCulture), true);
            // For example, an unchanged TaxableTransactionFK gives equal F3 and F4 and adds
            // nothing to the set list.
            if (F3 != F4) F2 += Comma + TaxableTransactionFK + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = Utils.valNull(c.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            F4 = Utils.valNull(oldT.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            if (F3 != F4) F2 += Comma + TaxAuthorityFK + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = Utils.valNull(c.ReportingFormUrl);
            F4 = Utils.valNull(oldT.ReportingFormUrl);
            if (F3 != F4) F2 += Comma + ReportingFormUrl + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = Utils.valNull(c.Notes);
            F4 = Utils.valNull(oldT.Notes);
            if (F3 != F4) F2 += Comma + Notes + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = Utils.valNull(c.UpdatedBy.ToString(), true);
            F4 = Utils.valNull(oldT.UpdatedBy.ToString(), true);
            if (F3 != F4) F2 += Comma + UpdatedBy + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
            F4 = Utils.valNull(Utils.ToDateString(oldT.UpdatedOn));
            if (F3 != F4) F2 += Comma + UpdatedOn + TaxableTransactionAuthorityTexts.Equals + F3;

            F3 = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            F4 = Utils.valNull(oldT.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (F3 != F4) F2 += Comma + IsDeleted + TaxableTransactionAuthorityTexts.Equals + F3;

            // No field changed: Utils.K is not called and null is returned.
            if (F2 == "") return null;

            // F2 loses its leading separator through Substring(2); F1, the EntryID condition, is
            // trimmed and stripped of Space in the same way as the delete condition.
            var s = await Utils.K(Models.TaxableTransactionAuthority.TABLE, F2.Substring(2), F1.Substring(5).Replace(Space, Empty));

            return DTO.TaxableTransactionAuthority(s);
        }

        #endregion

    }
}
