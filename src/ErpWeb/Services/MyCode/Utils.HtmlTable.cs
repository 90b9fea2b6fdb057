using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// The rows of table as an HTML table with a header row of its column names (BusinessLogic.AdmissionApplicationProcessing-BailRequestProcessing.cs): tableStyle goes
        /// on the table, headerStyle on each header cell and cellStyle on each data cell.
        /// </summary>
        public static string HtmlTableFromDataTable(DataTable table, string tableStyle, string headerStyle, string cellStyle)
        {
            if (table == null)
                return "";
            StringBuilder html = new StringBuilder();
            html.Append("<table").Append(StyleAttribute(tableStyle)).Append("><tr>");
            foreach (DataColumn column in table.Columns)
                html.Append("<th").Append(StyleAttribute(headerStyle)).Append('>').Append(HttpUtility.HtmlEncode(column.ColumnName)).Append("</th>");
            html.Append("</tr>");
            foreach (DataRow row in table.Rows)
            {
                html.Append("<tr>");
                foreach (DataColumn column in table.Columns)
                    html.Append("<td").Append(StyleAttribute(cellStyle)).Append('>').Append(HttpUtility.HtmlEncode(Convert.ToString(row[column], CultureInfo.InvariantCulture))).Append("</td>");
                html.Append("</tr>");
            }
            html.Append("</table>");
            return html.ToString();
        }

        private static string StyleAttribute(string style)
        {
            return string.IsNullOrWhiteSpace(style) ? "" : " style=\"" + HttpUtility.HtmlAttributeEncode(style) + "\"";
        }
    }
}
