/*
 * Inserts one payroll filing detail row after ValidateBeforePost accepts it, then returns the rows
 * read back from the insert. Each field is turned into text by Utils.valNull and appended to up to
 * four accumulators, which Utils.I receives after their leading characters are trimmed. The audit
 * columns after CreatedOn get fixed values rather than values from the argument.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<PayrollFilingDetail>> Create(PayrollFilingDetail EntryID)
        {
            // Validation runs before any string is built, so a rejected entry reaches no insert.
            await BusinessLogic.ValidateBeforePost(EntryID, Utils.CrudAction.Create);
            String ColumnLists = "";
            String ColumnValues = "";
            String Columns = "";
            String Values = "";


            // Only the three key fields go into ColumnLists as well; PayAmount and the audit
            // fields go only into ColumnValues, Columns and Values.
            string val = Utils.valNull(EntryID.PayrollFilingFK.ToString(CultureInfo.InvariantCulture), true);
            ColumnLists += $"{OTWB.B(2790152)}{val}"; ColumnValues += $"{OTWB.B(2226)}{val}";
            // Every field appends to Columns and ColumnValues in the same order, so a new field
            // must be added to both at the same point to keep them aligned position by position.
            Columns += $"{OTWB.B(2790199)}"; Values += $"{OTWB.B(2790234)}{val}";

            val = Utils.valNull(EntryID.Staff.ToString(CultureInfo.InvariantCulture), true);
            ColumnLists += $"{OTWB.B(2547985)}{val}"; ColumnValues += $"{OTWB.B(2226)}{val}";
            Columns += $"{OTWB.B(2221874)}"; Values += $"{OTWB.B(2221889)}{val}";

            val = Utils.valNull(EntryID.PayrollItemFK.ToString(), true);
            ColumnLists += $"{OTWB.B(2791438)}{val}"; ColumnValues += $"{OTWB.B(2226)}{val}";
            Columns += $"{OTWB.B(2791481)}"; Values += $"{OTWB.B(2791512)}{val}";

            val = Utils.valNull(EntryID.PayAmount.ToString(CultureInfo.InvariantCulture), true);
            ColumnValues += $"{OTWB.B(2226)}{val}";
            Columns += $"{OTWB.B(2791549)}"; Values += $"{OTWB.B(2791572)}{val}";

            val = Utils.valNull(EntryID.CreatedBy.ToString(), true);
            ColumnValues += $"{OTWB.B(2226)}{val}";
            Columns += $"{OTWB.B(1492285)}"; Values += $"{OTWB.B(1492308)}{val}";
            // CreatedOn is formatted by Utils.ToDateString and passed to valNull without the
            // second argument used for the other fields.
            val = Utils.valNull(Utils.ToDateString(EntryID.CreatedOn));
            ColumnValues += $"{OTWB.B(2226)}{val}";
            Columns += $"{OTWB.B(1492337)}"; Values += $"{OTWB.B(1492360)}{val}";
            val = OTWB.B(1525);
            ColumnValues += $"{OTWB.B(2226)}{val}";
            Columns += $"{OTWB.B(1492389)}"; Values += $"{OTWB.B(1492412)}{val}";
            val = OTWB.B(1525);
            ColumnValues += $"{OTWB.B(2226)}{val}";
            Columns += $"{OTWB.B(1492441)}"; Values += $"{OTWB.B(1492464)}{val}";
            val = OTWB.B(1534);
            ColumnValues += $"{OTWB.B(2226)}{val}";
            Columns += $"{OTWB.B(1492493)}"; Values += $"{OTWB.B(1492516)}{val}";

            // Substring(2) drops the first two characters of Columns, ColumnValues and Values, and
            // Substring(5) drops the first five of ColumnLists before the Replace, so an empty
            // accumulator or a shorter leading fragment would make Substring throw.
            SqlDataReader reader = await Utils.I(OTWB.B(2791601), Columns.Substring(2), ColumnValues.Substring(2), Values.Substring(2), ColumnLists.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.PayrollFilingDetail(reader);
        }
    }
}
