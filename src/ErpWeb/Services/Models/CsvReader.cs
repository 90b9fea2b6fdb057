/*
 * Splits text into rows of string fields, one row per ReadRow call, driven lazily by the
 * RowEnumerator iterator. The TextReader is consumed only as rows are enumerated, so a second
 * enumeration continues where the first stopped rather than starting over. A quoted flag carried
 * from one character to the next decides whether commas and line breaks are data or separators.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Reads comma-separated text: each line is a row, fields are split at commas; a field in double quotes may hold
    /// commas, line breaks and doubled quotes ("").
    /// </summary>
    public class CsvReader
    {
        private readonly TextReader reader;

        public CsvReader(TextReader reader)
        {
            this.reader = reader;
        }

        /// <summary>
        /// The rows of the text, read as they are enumerated.
        /// </summary>
        public IEnumerable<string[]> RowEnumerator
        {
            get
            {
                string[] row;
                // Ends when ReadRow returns null, which happens only when the text is exhausted
                // before the first character of a new row.
                while ((row = ReadRow()) != null)
                    yield return row;
            }
        }

        private string[] ReadRow()
        {
            int c = reader.Read();
            // Empty text yields no rows. A trailing line break adds no row, but a blank line
            // inside the text yields a row with one empty field.
            if (c == -1)
                return null;
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            while (c != -1)
            {
                char ch = (char)c;
                // A quote outside quotes opens a quoted stretch anywhere in a field, and the quote
                // marks themselves are dropped: x"y,z"w reads as one field, xy,zw.
                if (quoted)
                {
                    if (ch == '"')
                    {
                        // Inside quotes a doubled quote adds one " and consumes the second, so
                        // "a""b" gives a"b; a lone quote closes the stretch.
                        if (reader.Peek() == '"')
                        {
                            field.Append('"');
                            reader.Read();
                        }
                        else
                            quoted = false;
                    }
                    else
                        field.Append(ch);
                }
                else if (ch == '"')
                    quoted = true;
                else if (ch == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else if (ch == '\r' || ch == '\n')
                {
                    // CR+LF counts as one break; a lone CR or LF also ends the row. The break
                    // itself never enters a field.
                    if (ch == '\r' && reader.Peek() == '\n')
                        reader.Read();
                    break;
                }
                else
                    field.Append(ch);
                c = reader.Read();
            }
            // Runs whether the row ended at a break or at the end of the text, so "a," gives ["a",
            // ""]. Text that ends inside an open quote simply closes the row.
            fields.Add(field.ToString());
            return fields.ToArray();
        }
    }
}
