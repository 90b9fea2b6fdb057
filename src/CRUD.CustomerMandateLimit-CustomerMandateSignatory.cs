/*
 * Reads mandate limit rows and creates, edits and deletes mandate signatory rows. The limit reads
 * build query text either directly against the CustomerMandateLimit table or through the model's
 * ALL pager, and map readers with DTO.CustomerMandateLimit. Post, Put and Delete each start with
 * BusinessLogic.ValidateBeforePost. Put and Delete then load the stored row through FindExisting,
 * which throws when no row matches. Put sends only changed columns to Utils.K and returns null if
 * none changed; Delete returns the row count from Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // ALL records
        public async Task<List<CustomerMandateLimit>> CustomerMandateLimit(int isDeleted)
        {
            // isDeleted is formatted as an invariant-culture integer; for example, 0 gives "WHERE
            // IsDeleted = 0".
            SqlDataReader myReader = await Utils.V(@"SELECT * FROM [CustomerMandateLimit]
                                            WHERE IsDeleted = " + isDeleted.ToString(CultureInfo.InvariantCulture));
            List<CustomerMandateLimit> l = DTO.CustomerMandateLimit(myReader);

            return l;
        }

        // SERVICE
        public async Task<List<CustomerMandateLimit>> CustomerMandateLimit(string r, string s)
        {
            // "all" in any case means no filter for that argument; otherwise r must parse as an
            // int and s as a date, or the call throws.
            if (r.ToLower() != "all" && !int.TryParse(r, out int customerMandateFK)) throw new Exception("CustomerMandateFK must be passed for service_id");
            if (s.ToLower() != "all" && !DateTime.TryParse(s, out DateTime serviceDate)) throw new Exception("ServiceDate must be passed");

            // "WHERE 1 = 1" lets each optional clause start with AND. For example, r "12" and s
            // "all" give "... WHERE 1 = 1 AND CustomerMandateFK = 12"; a date in s is inserted in
            // quotes exactly as passed.
            SqlDataReader myReader = await Utils.V(@"SELECT * FROM [CustomerMandateLimit]" +
                                                        " WHERE 1 = 1" + (r.ToLower() != "all" ? " AND CustomerMandateFK = " + r : "") +
                                                        (s.ToLower() != "all" ? " AND ServiceDate = '" + s + "'" : ""));
            List<CustomerMandateLimit> l = DTO.CustomerMandateLimit(myReader);

            return l;
        }

        // ALL records
        public async Task<List<CustomerMandateLimit>> CustomerMandateLimit(string searchValue, int page_number, int page_row_count)
        {
            SqlDataReader myReader = await Utils.V(ErpWeb.Services.Models.CustomerMandateLimit.ALL(searchValue, page_number, page_row_count));
            List<CustomerMandateLimit> l = DTO.CustomerMandateLimit(myReader);

            return l;
        }

        // RANGE
        public async Task<List<CustomerMandateLimit>> CustomerMandateLimit(string searchValue, int page_number, int page_row_count, string where)
        {
            // where must pass IsFilterCondition and is then appended unchanged to the paged query.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            SqlDataReader myReader = await Utils.V(ErpWeb.Services.Models.CustomerMandateLimit.ALL(searchValue, page_number, page_row_count) +
                                                            where);
            List<CustomerMandateLimit> l = DTO.CustomerMandateLimit(myReader);

            return l;
        }

        // SEARCH
        public async Task<List<CustomerMandateLimit>> CustomerMandateLimit(string searchValue, string where, int id, int page_number, int page_row_count)
        {
            // Appends " AND CustomerMandateFK = ", then where, a space and the invariant-formatted
            // id, after the paged query.
            SqlDataReader myReader = await Utils.V(ErpWeb.Services.Models.CustomerMandateLimit.ALL(searchValue, page_number, page_row_count) +
                                                            " AND CustomerMandateFK = " + where +
                                                            " " + id.ToString(CultureInfo.InvariantCulture));
            List<CustomerMandateLimit> l = DTO.CustomerMandateLimit(myReader);

            return l;
        }




        /// <summary>
        /// Validates m for creation, then builds matching strings: e holds the column list, g the
        /// value list and c the assignments, while a collects a condition over the two foreign
        /// keys.
        /// </summary>
        public async Task<List<CustomerMandateSignatory>> Post(CustomerMandateSignatory m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Create);

            string a = "";

            string c = "", e = "", g = "";

            string h;

            // Foreign keys go through valNull with the true flag, and dates through ToDateString
            // followed by valNull.
            h = Utils.valNull(m.CustomerMandateFK.ToString(CultureInfo.InvariantCulture), true);
            a = a + @",[email protected]" + h;
            e = e + "[CustomerMandateFK]";
            c = c + @",customermandatefk = " + h;
            g = g + @",N''" + h;

            h = Utils.valNull(m.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            a = a + @",[email protected]" + h;
            e = e + ",[NoncorporateFK]";
            c = c + @",noncorporatefk = " + h;
            g = g + @",N''" + h;

            h = Utils.valNull(m.CreatedBy.ToString(), true);
            e = e + ",[CreatedBy]";
            c = c + @",createdby = " + h;
            g = g + @",''" + h;

            h = Utils.valNull(Utils.ToDateString(m.CreatedOn));
            e = e + ",[CreatedOn]";
            c = c + @",createdon = " + h;
            g = g + @",N''" + h;

            // updatedby, updatedon and IsDeleted always receive the fixed values 0, NULL and 0,
            // whatever m holds.
            h = "0";
            e = e + ",[updatedby]";
            c = c + @",updatedby = " + h;
            g = g + @",''" + h;

            h = "NULL";
            e = e + ",[updatedon]";
            c = c + @",updatedon = " + h;
            g = g + @",''" + h;

            h = "0";
            e = e + ",[IsDeleted]";
            c = c + @",isdeleted = " + h;
            g = g + @",''" + h;

            // Each line break in the condition text is replaced by a line break, GO and a line
            // break before Utils.I runs against the CustomerMandateSignatory table. The returned
            // reader is mapped to signatory rows.
            SqlDataReader myReader = await Utils.I("CustomerMandateSignatory", e.Substring(2), g.Substring(2), c.Substring(1), a.Substring(5).Replace("\r\n", "\r\nGO\r\n"));
            List<CustomerMandateSignatory> l = DTO.CustomerMandateSignatory(myReader);

            return l;
        }

        /// <summary>
        /// Loads rows by EntryID and picks the one whose EntryID matches; when none matches, it
        /// throws Utils.MsgUpdateCheckError.
        /// </summary>
        private async static Task<CustomerMandateSignatory> FindExisting(CustomerMandateSignatory m)
        {
            List<CustomerMandateSignatory> l = await CustomerMandateSignatory(m.EntryID);
            CustomerMandateSignatory M = l.Find(n => n.EntryID == m.EntryID);

            if (M == null) throw new Exception(Utils.MsgUpdateCheckError);
            return M;
        }

        /// <summary>
        /// Compares each editable field of m with the stored row after the same valNull conversion,
        /// adding ",column = value" only where the two differ. updatedby and updatedon are compared
        /// like the other fields.
        /// </summary>
        public async Task<List<CustomerMandateSignatory>> Put(CustomerMandateSignatory m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);

            string c = "", d = "";

            CustomerMandateSignatory n = await FindExisting(m);
            CustomerMandateSignatory s = n;
            n = null;

            string a = "";

            a = m.EntryID.ToString(CultureInfo.InvariantCulture);
            // The condition targets the edited row through edited_id, with the id passed through
            // valNull.
            d = d + ",edited_id = " + Utils.valNull(a, true);

            a = Utils.valNull(m.CustomerMandateFK.ToString(CultureInfo.InvariantCulture), true);
            string p = Utils.valNull(s.CustomerMandateFK.ToString(CultureInfo.InvariantCulture), true);
            if (a != p) c = c + @",customermandatefk = " + a;


            a = Utils.valNull(m.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            p = Utils.valNull(s.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (a != p) c = c + @",noncorporatefk = " + a;


            a = Utils.valNull(m.UpdatedBy.ToString(), true);
            p = Utils.valNull(s.UpdatedBy.ToString(), true);
            if (a != p) c = c + @",updatedby = " + a;


            a = Utils.valNull(Utils.ToDateString(m.UpdatedOn));
            p = Utils.valNull(Utils.ToDateString(s.UpdatedOn));
            if (a != p) c = c + @",updatedon = " + a;


            a = Utils.valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            p = Utils.valNull(s.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (a != p) c = c + @",isdeleted = " + a;

            // When no field changed, no update is sent and null is returned.
            if (c == "") return null;

            // Substring(1) drops the leading comma from both the SET list and the condition.
            SqlDataReader myReader = await Utils.K("CustomerMandateSignatory", c.Substring(1), d.Substring(1).Replace("\r\n", "\r\nGO\r\n"));
            List<CustomerMandateSignatory> l = DTO.CustomerMandateSignatory(myReader);

            return l;
        }

        /// <summary>
        /// Confirms through FindExisting that the row exists, then deletes by id; an empty id text
        /// becomes NULL.
        /// </summary>
        public async Task<int> Delete(CustomerMandateSignatory m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);

            string d = "", e = "";

            CustomerMandateSignatory m1 = await FindExisting(m);
            CustomerMandateSignatory s = m1;
            m1 = null;

            e = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(e)) e = "NULL";
            d = d + ",edited_id = " + e;

            int n = await Utils.M("CustomerMandateSignatory",
                                d.Substring(1).Replace("\r\n", "\r\nGO\r\n"));

            return n;
        }
    }
}
