using System;
using System.Collections.Generic;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services
{
    public partial class DAL
    {
        /// <summary>How a DBRow's column is compared with its value (CRUD.BillPayment.cs names EqualTo).</summary>
        public enum DBOperation64
        {
            EqualTo
        }

        /// <summary>One condition of a query CRUD.BillPayment.cs builds: column F compared with value V.</summary>
        public class DBRow
        {
            public string F { get; set; }
            public string V { get; set; }
            public DBOperation64 DBOperation64 { get; set; }

            /// <summary>The WHERE clause of the conditions, joined by AND (values as SQL text literals); "" for none.</summary>
            public static string SQLWhere(List<DBRow> rows)
            {
                if (rows == null || rows.Count == 0) return "";
                return " WHERE " + string.Join(" AND ", rows.Select(r => "[" + r.F + "] = " + Utils.valNull(r.V)));
            }
        }

        /// <summary>
        /// The SELECT of one page of table (pageIndex from 1, pageSize rows) that meets where, ordered by orderBy or else by
        /// keyColumn (descending when descending is set); hideDeleted adds IsDeleted = 0 (CRUD.BillPayment.cs: BillPayment_SS).
        /// </summary>
        public string SELECTPaging(string table, string keyColumn, List<DBRow> where, string orderBy, bool descending,
            int pageSize = Utils.PageSizeDefault, int pageIndex = Utils.PageNumberDefault, bool hideDeleted = true)
        {
            List<DBRow> rows = new List<DBRow>(where ?? new List<DBRow>());
            if (hideDeleted) rows.Add(new DBRow { F = "IsDeleted", V = "0" });
            int size = pageSize > 0 ? pageSize : Utils.PageSizeDefault;
            int skip = (pageIndex > 1 ? pageIndex - 1 : 0) * size;
            return "SELECT * FROM " + table + DBRow.SQLWhere(rows)
                + " ORDER BY " + (string.IsNullOrEmpty(orderBy) ? keyColumn : orderBy) + (descending ? " DESC" : "")
                + " OFFSET " + skip.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS FETCH NEXT "
                + size.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS ONLY";
        }
    }
}
