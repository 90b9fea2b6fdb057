/*
 * Implements the read, concurrency-check and insert operations behind the AllatiaSignatoryPhone
 * and TaxTransBills models. Each read builds a query string, runs it through Utils.V and maps the
 * result with DTO.AllatiaSignatoryPhone. AllatiaSignatoryPhoneCheckUpdate reloads the stored row
 * by EntryID and rejects stale or disallowed edits before returning that row. InsertTaxTransBills
 * builds four parallel fragment strings field by field and hands them to Utils.I in one call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CUSTOM - AllatiaSignatoryPhone

        /// <summary>
        /// Default listing: no filter text, with the shared default page number and page size from
        /// Utils.
        /// </summary>
        public static async Task<List<AllatiaSignatoryPhone>> AllatiaSignatoryPhone()
        { return DTO.AllatiaSignatoryPhone(await Utils.V(ErpWeb.Services.Models.AllatiaSignatoryPhone.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }

        /// <summary>
        /// Looks a row up by id by appending the invariant-culture digits to a fixed prefix, so the
        /// text does not depend on the thread's culture.
        /// </summary>
        public static async Task<List<AllatiaSignatoryPhone>> AllatiaSignatoryPhone(int _id)
        { return DTO.AllatiaSignatoryPhone(await Utils.V(A.OTWB.B(1884685) + _id.ToString(System.Globalization.CultureInfo.InvariantCulture))); }

        public static async Task<List<AllatiaSignatoryPhone>> AllatiaSignatoryPhone(string _id, string _name)
        {
            // _id is accepted only if its lower-cased form equals A.OTWB.B(1525) or it parses as
            // an int; anything else throws before a query is built. In _name, single quotes are
            // doubled. A null _name adds nothing, because ?. yields null and string concatenation
            // treats null as empty.
            if (_id.ToLower() != A.OTWB.B(1525) && !int.TryParse(_id, out int intTestVal)) { throw new Exception(A.OTWB.B(1883980)); }
            return DTO.AllatiaSignatoryPhone(await Utils.V(A.OTWB.B(1884806) + _id + A.OTWB.B(1884956) + _name?.Replace("'", "''") + A.OTWB.B(1508159)));
        }

        public static async Task<List<AllatiaSignatoryPhone>> AllatiaSignatoryPhone(string _filterSortExpr, int _startRowIndex, int _maximumRows)
        { return DTO.AllatiaSignatoryPhone(await Utils.V(ErpWeb.Services.Models.AllatiaSignatoryPhone.ALL(_filterSortExpr, _startRowIndex, _maximumRows))); }

        /// <summary>
        /// The throw expression sits inside the conditional, so a where clause rejected by
        /// IsFilterCondition throws "Invalid filter" before Utils.V is called. An accepted clause
        /// is appended directly after the ALL text, with no separator added.
        /// </summary>
        public static async Task<List<AllatiaSignatoryPhone>> AllatiaSignatoryPhone(string _filterSortExpr, int _startRowIndex, int _maximumRows, string _whereClause)
        { return DTO.AllatiaSignatoryPhone(await Utils.V(ErpWeb.Services.Models.AllatiaSignatoryPhone.ALL(_filterSortExpr, _startRowIndex, _maximumRows) + (IsFilterCondition(_whereClause) ? _whereClause : throw new Exception("Invalid filter")))); }

        /// <summary>
        /// The filter is checked first. The query text is then ALL output, a fixed fragment, the
        /// where clause, a second fragment and the entry id, in that order.
        /// </summary>
        public static async Task<List<AllatiaSignatoryPhone>> AllatiaSignatoryPhone(string _filterSortExpr, string _whereClause, int _entryID, int _startRowIndex, int _maximumRows)
        { if (!IsFilterCondition(_whereClause)) throw new Exception("Invalid filter"); return DTO.AllatiaSignatoryPhone(await Utils.V(ErpWeb.Services.Models.AllatiaSignatoryPhone.ALL(_filterSortExpr, _startRowIndex, _maximumRows) + A.OTWB.B(1493668) + _whereClause + A.OTWB.B(1493675) + _entryID.ToString(System.Globalization.CultureInfo.InvariantCulture))); }

        /// <summary>
        /// Optimistic-concurrency and ownership gate. The caller passes the row it last read, and
        /// receives the current stored row if every check passes.
        /// </summary>
        public static async Task<AllatiaSignatoryPhone> AllatiaSignatoryPhoneCheckUpdate(AllatiaSignatoryPhone _oldData)
        {
            List<AllatiaSignatoryPhone> old = await AllatiaSignatoryPhone(_oldData.EntryID);
            // Anything other than exactly one stored row for the EntryID counts as a missing or
            // ambiguous record and throws.
            if (old == null || old.Count != 1) { throw new Exception(A.OTWB.B(1492669)); }
            AllatiaSignatoryPhone origData = old[0];
            // A different SysRowVersion means the stored row has changed since the caller read it,
            // so the edit is refused.
            if (origData.SysRowVersion != _oldData.SysRowVersion) { throw new Exception(A.OTWB.B(1492740)); }
            // The permission chain runs only when both UpdatedBy and CreatedBy have values and
            // they differ. Editing your own row, or a row with either value missing, goes straight
            // to the return.
            if (_oldData.UpdatedBy.HasValue && origData.CreatedBy.HasValue && origData.CreatedBy.Value != _oldData.UpdatedBy.Value)
            {
                // Any Config row matched for the updating user ends the checks and lets the edit
                // through.
                List<Config> editSameUserConfig = await DTO.Config(A.OTWB.B(14533) + _oldData.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (editSameUserConfig == null || editSameUserConfig.Count == 0)
                {
                    // Session user id and session id fall back to A.OTWB.B(1525) when absent. The
                    // creator's id and two constant 1 values are spliced into the same filter.
                    List<UserData> userSupervisors = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + origData.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                    // The final check runs only when the first matched user row is active and not
                    // deleted. Otherwise the method returns origData without it.
                    if (userSupervisors != null && userSupervisors.Count > 0 && userSupervisors[0].IsActive && !userSupervisors[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(A.OTWB.B(1492892) + _oldData.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + origData.CreatedBy.Value.ToString() + A.OTWB.B(1492969));
                        // Throws when the check returns no table or no rows, or when its first
                        // cell equals A.OTWB.B(1534).
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534)) { throw new Exception(A.OTWB.B(1492988)); }
                    }
                }
            }
            return origData;
        }

        /// <summary>
        /// Runs BusinessLogic validation first, so an invalid object never reaches the string
        /// building.
        /// </summary>
        public static async Task<List<TaxTransBills>> InsertTaxTransBills(TaxTransBills _d)
        {
            await BusinessLogic.ValidateBeforePost(_d, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // vc collects column names, ex collects values, sqlCols collects column/value pairs,
            // and sc collects conditions. Only TaxTransPayeeFK, CustomerEmailFK and InvoiceRef
            // feed sc.
            string vc = "";
            string sc = "";
            string ex = "";
            string sqlCols = "";
            // valNull is given true for the numeric fields and its default for text and dates.
            // Every fragment starts with its own separator rather than ending with one.
            string val = Utils.valNull(_d.TaxTransPayeeFK.ToString(CultureInfo.InvariantCulture), true);
            sc += A.OTWB.B(1871490) + val;
            ex += A.OTWB.B(2226) + val;
            vc += A.OTWB.B(1871537);
            sqlCols += A.OTWB.B(1871572) + val;
            val = Utils.valNull(_d.CustomerEmailFK.ToString(CultureInfo.InvariantCulture), true);
            sc += A.OTWB.B(1518360) + val;
            ex += A.OTWB.B(2226) + val;
            vc += A.OTWB.B(1518407);
            sqlCols += A.OTWB.B(1518442) + val;
            val = Utils.valNull(Utils.ToDateString(_d.InvoiceDate));
            ex += A.OTWB.B(2226) + val;
            vc += A.OTWB.B(1885037);
            sqlCols += A.OTWB.B(1885064) + val;
            // InvoiceAmount is nullable; a null value becomes an empty string before valNull sees
            // it.
            val = Utils.valNull(_d.InvoiceAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            ex += A.OTWB.B(2226) + val;
            vc += A.OTWB.B(1885097);
            sqlCols += A.OTWB.B(1885128) + val;
            val = Utils.valNull(_d.InvoiceRef);
            sc += A.OTWB.B(1885165) + val;
            ex += A.OTWB.B(2226) + val;
            vc += A.OTWB.B(1885202);
            sqlCols += A.OTWB.B(1885227) + val;
            val = Utils.valNull(_d.Notes);
            ex += A.OTWB.B(2226) + val;
            vc += A.OTWB.B(1493949);
            sqlCols += A.OTWB.B(1493964) + val;
            val = Utils.valNull(_d.CreatedBy.ToString(), true);
            ex += A.OTWB.B(2226) + val;
            vc += A.OTWB.B(1492285);
            sqlCols += A.OTWB.B(1492308) + val;
            val = Utils.valNull(Utils.ToDateString(_d.CreatedOn));
            ex += A.OTWB.B(2226) + val;
            vc += A.OTWB.B(1492337);
            sqlCols += A.OTWB.B(1492360) + val;
            // The last three columns take fixed values from A.OTWB.B rather than values from _d.
            val = A.OTWB.B(1525);
            ex += A.OTWB.B(2226) + val;
            vc += A.OTWB.B(1492389);
            sqlCols += A.OTWB.B(1492412) + val;
            val = A.OTWB.B(1525);
            ex += A.OTWB.B(2226) + val;
            vc += A.OTWB.B(1492441);
            sqlCols += A.OTWB.B(1492464) + val;
            val = A.OTWB.B(1534);
            ex += A.OTWB.B(2226) + val;
            vc += A.OTWB.B(1492493);
            sqlCols += A.OTWB.B(1492516) + val;
            // Substring(2) strips the leading two characters from vc, ex and sqlCols, and
            // Substring(5) strips the first five from sc, removing the first fragment's separator.
            // The result of Utils.I is mapped with DTO.TaxTransBills.
            return DTO.TaxTransBills(await Utils.I(A.OTWB.B(1885258), vc.Substring(2), ex.Substring(2), sqlCols.Substring(2), sc.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }

        #endregion CUSTOM - AllatiaSignatoryPhone
    }
}
