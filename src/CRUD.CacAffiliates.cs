/*
 * Reads CacAffiliates records in several ways, inserts CacAffiliatesAdded records, and deletes
 * CacAffiliates records. SQL is built from caller values and from pieces returned by
 * global::A.OTWB.B, then run through Utils.V, Utils.I or Utils.M, and readers are turned into
 * lists by DTO. The paged reads start from CacAffiliates.ALL and may append a column comparison or
 * a suffix, each checked first by IsColumnName or IsFilterCondition. Post builds matching column,
 * value, assignment and condition strings for Utils.I. Delete first validates, then runs
 * CheckBeforeDelete, which re-reads the record and throws if it is missing, changed or protected.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<CacAffiliates>> CacAffiliates()
        {
            // An empty where value and the Utils page defaults go to ALL, so no caller input
            // reaches this query.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacAffiliates.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacAffiliates(dr);
        }

        public static async System.Threading.Tasks.Task<List<CacAffiliates>> CacAffiliates(int entryID)
        {
            // entryID is formatted with the invariant culture and appended to the B(2076317)
            // piece, so only digits and an optional minus sign are added.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2076317) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CacAffiliates(dr);
        }

        public static async System.Threading.Tasks.Task<List<CacAffiliates>> CacAffiliates(string WhereClause, int PageNum, int RowsPerPage)
        {
            // WhereClause, PageNum and RowsPerPage are passed to ALL unchanged.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacAffiliates.ALL(WhereClause, PageNum, RowsPerPage));
            return DTO.CacAffiliates(dr);
        }

        public static async System.Threading.Tasks.Task<List<CacAffiliates>> CacAffiliates(string WhereClause, string ColumnName, int Value, int PageNum, int RowsPerPage)
        {
            // ColumnName is placed verbatim in the SQL, so it must pass IsColumnName; otherwise an
            // ArgumentException naming the ColumnName parameter is thrown.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            // ColumnName goes between the B(1493668) and B(1493675) pieces, and Value, an int in
            // the invariant culture, is appended last.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacAffiliates.ALL(WhereClause, PageNum, RowsPerPage) + global::A.OTWB.B(1493668) + ColumnName + global::A.OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.CacAffiliates(dr);
        }

        public static async System.Threading.Tasks.Task<List<CacAffiliates>> CacAffiliates(string WhereClause, int PageNum, int RowsPerPage, string Suffix)
        {
            // Suffix is appended verbatim after the ALL text, and only once IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacAffiliates.ALL(WhereClause, PageNum, RowsPerPage) + Suffix);
            return DTO.CacAffiliates(dr);
        }

        public static async System.Threading.Tasks.Task<List<CacAffiliates>> CacAffiliates(string CompanyName, string RegistrationNumber, string EntryID)
        {
            int num;
            // CompanyName and EntryID must parse as ints unless their lower-case form equals
            // B(1525). Example: CompanyName "12" passes, while "abc" throws the B(2076384) message
            // before any query.
            if (CompanyName.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(CompanyName, out num))
            {
                throw new Exception(global::A.OTWB.B(2076384));
            }
            // RegistrationNumber may be up to 800 characters; 801 throws the B(2076469) message.
            if (RegistrationNumber.ToLower() != global::A.OTWB.B(1525) && RegistrationNumber.Length > 800)
            {
                throw new Exception(global::A.OTWB.B(2076469));
            }
            if (EntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EntryID, out num))
            {
                throw new Exception(global::A.OTWB.B(2076588));
            }
            // CompanyName and EntryID are inserted as the caller's strings, while
            // RegistrationNumber first goes through Utils.SingleQuotesExceptNull.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2076689) + CompanyName + global::A.OTWB.B(1874803) + Utils.SingleQuotesExceptNull(RegistrationNumber) + global::A.OTWB.B(2076812) + EntryID + global::A.OTWB.B(1508159));
            return DTO.CacAffiliates(dr);
        }

        public static async System.Threading.Tasks.Task<List<CacAffiliatesAdded>> Post(CacAffiliatesAdded C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string Columns = "";
            // W collects a condition from CacCompanyFK, DirectorAddedFK and DateAdded only.
            // Columns, Values and Sets receive a piece for every field in the same order, so each
            // column lines up with its value.
            string W = "";
            string V = "";
            string Values = "";
            string Sets = "";

            V = Utils.valNull(C.CacCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            W = W + global::A.OTWB.B(2075848) + V;
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(2075889);
            Sets = Sets + global::A.OTWB.B(2075918) + V;

            V = Utils.valNull(C.DirectorAddedFK.ToString(CultureInfo.InvariantCulture), true);
            W = W + global::A.OTWB.B(2076885) + V;
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(2076932);
            Sets = Sets + global::A.OTWB.B(2076967) + V;

            V = Utils.valNull(Utils.ToDateString(C.DateAdded));
            W = W + global::A.OTWB.B(1794279) + V;
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(1794314);
            Sets = Sets + global::A.OTWB.B(1794337) + V;

            V = Utils.valNull(Utils.ToDateString(C.FilingDate));
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(2076102);
            Sets = Sets + global::A.OTWB.B(2076127) + V;

            V = Utils.valNull(C.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(2076158);
            Sets = Sets + global::A.OTWB.B(2076177) + V;

            V = Utils.valNull(Utils.ToDateString(C.DateConfirmed));
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(1507285);
            Sets = Sets + global::A.OTWB.B(1507316) + V;

            V = Utils.valNull(C.ConfirmedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(1786110);
            Sets = Sets + global::A.OTWB.B(1786137) + V;

            V = Utils.valNull(C.BillDetailsFK.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(1547161);
            Sets = Sets + global::A.OTWB.B(1547192) + V;

            V = Utils.valNull(C.CreatedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(1492285);
            Sets = Sets + global::A.OTWB.B(1492308) + V;

            V = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(1492337);
            Sets = Sets + global::A.OTWB.B(1492360) + V;

            // Three entries take fixed pieces from B(1525), B(1525) and B(1534) instead of fields
            // of C.
            V = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(1492389);
            Sets = Sets + global::A.OTWB.B(1492412) + V;

            V = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(1492441);
            Sets = Sets + global::A.OTWB.B(1492464) + V;

            V = global::A.OTWB.B(1534);
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(1492493);
            Sets = Sets + global::A.OTWB.B(1492516) + V;

            V = Utils.valNull(C.AffiliateTypeFK.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + V;
            Columns += global::A.OTWB.B(2076202);
            Sets = Sets + global::A.OTWB.B(2076237) + V;

            // Substring(2) and Substring(5) drop the leading separators, and every B(1492606) in
            // the condition becomes B(1492621) before Utils.I runs on table piece B(2077008).
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(2077008), Columns.Substring(2), Values.Substring(2), Sets.Substring(2), W.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CacAffiliatesAdded(dr);
        }

        private static async System.Threading.Tasks.Task<CacAffiliates> CheckBeforeDelete(CacAffiliates C)
        {
            // The record is re-read by EntryID; zero rows or more than one row throws with the
            // B(1492669) message.
            List<CacAffiliates> L = await CacAffiliates(C.EntryID);
            if (L == null || L.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }
            CacAffiliates R = L[0];
            // A differing SysRowVersion throws with the B(1492740) message, because the stored row
            // changed after the caller read it.
            if (R.SysRowVersion != C.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }
            // The further lookups run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (C.UpdatedBy.HasValue && R.CreatedBy != null && R.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> setup = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row returned for the updater ends the check and returns the stored
                // record without the later queries.
                if (setup != null && setup.Count > 0)
                {
                    return R;
                }
                // Session values fall back to B(1525) when missing. The query also carries the
                // stored creator and two literal 1 values.
                List<UserData> user = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + R.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // Only an active, not deleted first user row leads to the table check; otherwise
                // the stored record is returned.
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + R.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);
                    // A null table, no rows or a first cell equal to B(1534) throws with the
                    // B(1492988) message and blocks the delete.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    dt = null;
                }
                setup = null;
            }
            return R;
        }

        public static async System.Threading.Tasks.Task<int> Delete(CacAffiliates C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            string F = "";
            string W = "";
            // CheckBeforeDelete is awaited only for its exceptions; if it returns, the delete goes
            // ahead.
            await CheckBeforeDelete(C);
            W = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(W))
            {
                W = global::A.OTWB.B(1525);
            }
            // The condition is the B(1492638) piece plus the EntryID. It is cut by Substring(5)
            // and passed through the same Replace as in Post before Utils.M runs on table piece
            // B(2076278).
            F = F + global::A.OTWB.B(1492638) + W;
            return await Utils.M(global::A.OTWB.B(2076278), F.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
