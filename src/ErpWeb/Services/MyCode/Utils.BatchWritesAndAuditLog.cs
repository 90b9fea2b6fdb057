using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Runs sql, then the select of the rows it works on, as one batch, and returns how many rows sql touched
        /// (CRUD.CustomerTaxAgent-RelatedTransactionType.cs: await Utils.W(RelatedTransactionType.ALL(), SQL) in its delete).
        /// </summary>
        public static Task<int> W(string select, string sql)
        {
            return GetExecAsync(sql + Environment.NewLine + select);
        }

        /// <summary>
        /// Runs the procedure with its argument list and returns its reader: M in the form CRUD.NoncorporateDuplicateAllowed.cs calls for its
        /// grid (Utils.M("sp_QUERY_Noncorporate_GRID", strWhere: ...)). The named strWhere sets it apart from the
        /// delete M(table, where).
        /// </summary>
        public static Task<SqlDataReader> M(string procedure, string strWhere, params SqlParameter[] parameters)
        {
            return V("EXEC " + procedure + " " + strWhere, parameters);
        }

        /// <summary>
        /// Updates the row of table with that EntryID: columns and values are lists in the same order, paired into
        /// the sets that K takes (CRUD.TaxFilingPaymentsDetails-TaxableItemRate.cs: Utils.I(table, columns, values, a.EntryID.ToString(...))).
        /// </summary>
        public static Task<SqlDataReader> I(string table, string columns, string values, string entryID)
        {
            List<string> names = SplitSqlList(columns), items = SplitSqlList(values);
            List<string> sets = new List<string>();
            for (int i = 0; i < names.Count && i < items.Count; i++)
                sets.Add(names[i].Trim() + " = " + items[i].Trim());
            return K(table, string.Join(", ", sets), "EntryID = " + entryID);
        }

        /// <summary>
        /// The edit of CRUD.ChangeOfNameAttachmentType-ChangeOfNameCorporate.cs: table, the changed columns (sets), no values, the stored values, the condition
        /// that finds the row and the audit list. The row exists, so it hands on to K (update, then the rows); no file
        /// shows a table for the stored values or the audit list.
        /// </summary>
        public static Task<SqlDataReader> I(string table, string sets, string values, string oldSets, string where, string audit)
        {
            return K(table, sets, where);
        }

        /// <summary>
        /// Writes an audit entry (its kind of change and the logged values) to the flat log file and returns how many
        /// entries it wrote (CRUD.WsZbGetStatementTrans-RestrictedIp.cs: Utils.LogAuditTrail(Bi.AuditTrail.ChangeType.Create.ToString(), log)).
        /// </summary>
        public static Task<int> LogAuditTrail(string changeType, string log)
        {
            AppendToFlatLogFile("AuditTrail " + changeType + ": " + log);
            return Task.FromResult(1);
        }

        /// <summary>
        /// The number an SQL literal (as valNull makes it) holds; NULL or no number gives 0 (CRUD.BillMeter.cs: PutBillMeter).
        /// </summary>
        public static int toInt(string literal)
        {
            int value;
            return int.TryParse(SqlLiteralText(literal), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// The date an SQL literal (as valNull makes it of ToDateString) holds; NULL or no date gives DateTime.MinValue
        /// (CRUD.BillMeter.cs: PutBillMeter).
        /// </summary>
        public static DateTime toDate(string literal)
        {
            DateTime value;
            return DateTime.TryParse(SqlLiteralText(literal), CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : DateTime.MinValue;
        }

        // The text of an SQL literal: N'...' or '...' without its quotes; NULL gives null.
        private static string SqlLiteralText(string literal)
        {
            if (literal == null) return null;
            string text = literal.Trim();
            if (text.Equals("NULL", StringComparison.OrdinalIgnoreCase)) return null;
            if (text.StartsWith("N'", StringComparison.Ordinal)) text = text.Substring(1);
            if (text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'') text = text.Substring(1, text.Length - 2).Replace("''", "'");
            return text;
        }

        /// <summary>
        /// Updates the row of table with model's EntryID: each column of table whose property differs between model and
        /// old is set to model's value (as a parameter); returns the row (CRUD.BillMeter.cs: Utils.K("BillMeterReadings",
        /// Model, Old)).
        /// </summary>
        public static async Task<SqlDataReader> K<T>(string table, T model, T old) where T : class
        {
            SqlConnection connection = NewConnection();
            try
            {
                await connection.OpenAsync();
                HashSet<string> columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (SqlCommand command = new SqlCommand("SELECT * FROM " + table + " WHERE 1 = 0", connection))
                using (SqlDataReader reader = await command.ExecuteReaderAsync())
                    for (int i = 0; i < reader.FieldCount; i++)
                        columns.Add(reader.GetName(i));
                PropertyInfo key = typeof(T).GetProperty("EntryID");
                using (SqlCommand command = new SqlCommand { Connection = connection, CommandTimeout = 0 })
                {
                    List<string> sets = new List<string>();
                    foreach (PropertyInfo property in typeof(T).GetProperties())
                    {
                        if (property == key || !property.CanRead || property.GetIndexParameters().Length > 0 || !columns.Contains(property.Name)) continue;
                        object value = property.GetValue(model);
                        if (Equals(value, property.GetValue(old))) continue;
                        sets.Add("[" + property.Name + "] = @p" + sets.Count);
                        command.Parameters.AddWithValue("@p" + (sets.Count - 1), value ?? DBNull.Value);
                    }
                    command.Parameters.AddWithValue("@EntryID", key.GetValue(model));
                    if (sets.Count > 0)
                    {
                        command.CommandText = "UPDATE " + table + " SET " + string.Join(", ", sets) + " WHERE EntryID = @EntryID";
                        await command.ExecuteNonQueryAsync();
                    }
                }
                using (SqlCommand command = new SqlCommand("SELECT * FROM " + table + " WHERE EntryID = @EntryID", connection))
                {
                    command.CommandTimeout = 0;
                    command.Parameters.AddWithValue("@EntryID", key.GetValue(model));
                    return await command.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        /// <summary>The modules whose error messages take a prefix (CRUD.Shipment.cs: (int)Utils.Prefix.ShipmentAttachment).</summary>
        public enum Prefix
        {
            ShipmentAttachment
        }

        // A list of SQL values split at its commas, leaving the commas inside quoted texts.
        private static List<string> SplitSqlList(string list)
        {
            List<string> parts = new List<string>();
            bool quoted = false;
            int start = 0;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == '\'') quoted = !quoted;
                else if (list[i] == ',' && !quoted)
                {
                    parts.Add(list.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(list.Substring(start));
            return parts;
        }
    }
}
