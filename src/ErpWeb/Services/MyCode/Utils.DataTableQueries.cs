/*
 * Runs SQL text through the private dbSelect helper, which either fills a DataTable from a reader
 * or returns an affected-row count as text. The public wrappers differ only in the isSelect flag
 * they pass and the arguments they forward. dbGetDataSet follows the same command and connection
 * rules but loads every result set into a DataSet. Both helpers gather server info messages into
 * the returned string. On SqlException they log every error and rethrow with the first error's
 * message only. For insert…select statements without "returnid", dbNonQuery runs a one-row select
 * check first.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.Net.Mail;
using System.Net.Mime;

using System.Threading.Tasks;
using System.Xml.Linq;
using System.Text;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// NO RETURN!
        /// </summary>
        public static async void dbNonQuery(string ssql)
        {
            // Case-insensitive test: the pre-check runs only when the text contains both "insert"
            // and "select" and lacks "returnid". Every other statement skips straight to
            // dbExecutenUpdate at the end.
            if ((ssql.ToLower().Contains("insert") && ssql.ToLower().Contains("select"))
                && !(ssql.ToLower().Contains("returnid".ToLower())))
            {
                // Appends A.OTWB.B(4394) so that Extract always finds a closing marker. The while
                // loop repeats Replace until no occurrence of A.OTWB.B(2154) remains, because one
                // pass can join fragments into a new occurrence.
                var categoryToConvert = ssql + A.OTWB.B(4394);
                while (categoryToConvert.Contains(A.OTWB.B(2154)))
                    categoryToConvert = categoryToConvert.Replace(A.OTWB.B(2154), "");

                string table = "";
                string columns = "";
                //get the name of the table
                try
                {
                    // A failed or blank extraction is turned into a single exception that quotes
                    // the caller's original statement, not the altered copy.
                    table = Extract(categoryToConvert, $@"insert ", A.OTWB.B(4394));
                    if (string.IsNullOrWhiteSpace(table))
                        throw new Exception();
                }
                catch (Exception)
                {
                    throw new Exception($@"can not determine SQL table from:: {ssql}");
                }

                //get the list of columns names 
                try
                {
                    // The column list is extracted the same way, stripped of A.OTWB.B(6461) and
                    // A.OTWB.B(1537) occurrences, and then wrapped in A.OTWB.B(1537) on both ends.
                    columns = Extract(categoryToConvert, A.OTWB.B(1480511), A.OTWB.B(4394));
                    if (string.IsNullOrWhiteSpace(columns))
                        throw new Exception();
                    columns = A.OTWB.B(1537) + columns.Replace(A.OTWB.B(6461), "").Replace(A.OTWB.B(1537), "") + A.OTWB.B(1537);
                }
                catch (Exception)
                {
                    //in case I can not determine column names
                    throw new Exception($@"can not determine SQL columns from:: {ssql}");
                }

                // Builds a lookup query from the extracted table and columns. It is prefixed with
                // QueryTag and sent through dbQuerySelect, which always takes the reader path.
                var ssqL = QueryTag + A.OTWB.B(1480577) + table + A.OTWB.B(1480680) + columns;

                DataTable dt;
                string resultMsg;
                try
                {
                    // Any failure of the lookup is rethrown with the inner message, the columns,
                    // the table, the lookup text without QueryTag, and the original statement. The
                    // original statement has not run at this point.
                    var db = await dbQuerySelect(ssqL, "", "");
                    dt = db.Item1;
                    resultMsg = db.Item2;
                }
                catch (Exception e)
                {
                    throw new Exception(A.OTWB.B(1480795) + e.Message + A.OTWB.B(1480820) + columns + A.OTWB.B(1480845) + table
                        + A.OTWB.B(1480868) + ssqL.Replace(QueryTag, "") + A.OTWB.B(1480885) + ssql);
                }

                // Anything other than exactly one returned row, for example zero or two, aborts
                // before the insert is executed.
                if (dt == null || dt.Rows.Count != 1)
                {
                    throw new Exception(A.OTWB.B(1480902) + columns + A.OTWB.B(1480953) + table
                        + A.OTWB.B(1480868) + ssqL.Replace(QueryTag, "") + A.OTWB.B(1480885) + ssql);
                }
                // Even when the check passes, a message with the same details goes to
                // DisplayErrorMsg before the statement runs.
                DisplayErrorMsg(A.OTWB.B(1480996) + columns + A.OTWB.B(1480953) + table
                    + A.OTWB.B(1480868) + ssqL.Replace(QueryTag, "") + A.OTWB.B(1480885) + ssql);

                categoryToConvert = null;
                table = null;
                columns = null;
                ssqL = null;
                dt = null;
                resultMsg = null;
            }

            // Runs the caller's original text unchanged on the non-select path; the returned count
            // is discarded.
            await dbExecutenUpdate(ssql, "", "");
        }

        public static async Task<DataTable> GetDataTable(string ssql, string xmlParameters = "", string languageCode = "")
        {
            // The query text, xmlParameters and languageCode are embedded, each through valNull,
            // into a QueryTag-prefixed call text after the session user entry ID and session ID,
            // separated by A.OTWB.B(2226). dbQuerySelect therefore receives empty xml and language
            // arguments.
            var db = await dbQuerySelect(QueryTag + A.OTWB.B(9557) + GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
                + A.OTWB.B(2226) + GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(2226) + valNull(ssql) + A.OTWB.B(2226) + valNull(xmlParameters)
                + A.OTWB.B(2226) + valNull(languageCode), "", "");
            return db.Item1;
        }

        public static async Task<DataTable> GetDataTable(string StoreProcedure, bool isStoreProcedure, string languageCode, string xmlParameters)
        {
            // Note the signature order (languageCode, xmlParameters) is swapped here to match
            // dbQuerySelect's (xmlParameters, languageCode).
            var db = await dbQuerySelect(StoreProcedure, xmlParameters, languageCode);
            return db.Item1;
        }

        public static async Task<(DataTable, string)> dbQuerySelect(string StoreProcedure, string xmlParameters = "", string languageCode = "")
        {
            // isSelect true forces the reader path, so a DataTable is returned even for statements
            // that change data.
            return await dbSelect(StoreProcedure, xmlParameters, true, languageCode);
        }

        public static async Task<(DataTable, string)> dbExecutenUpdate(string StoreProcedure, string xmlParameters, string languageCode)
        {
            // isSelect false allows the ExecuteNonQuery path. The row count then comes back as
            // text in Message, with a null table; dbQueryExecScalar parses that text with
            // Convert.ToInt32.
            return await dbSelect(StoreProcedure, xmlParameters, false, languageCode);
        }

        private static async Task<(DataTable dataTable, string Message)> dbSelect(string StoreProcedure, string xmlParameters, bool isSelect, string languageCode)
        {
            // A blank or whitespace-only command is rejected before any connection is opened.
            StoreProcedure = TrimToLength(StoreProcedure.Trim(), 0);

            if (string.IsNullOrWhiteSpace(StoreProcedure))
                throw new Exception(A.OTWB.B(1481049));

            bool execute = true;
            // The non-query path is taken only when isSelect is false and the text does not start
            // with A.OTWB.B(3972), compared in lower case.
            if (StoreProcedure.ToLower().StartsWith(A.OTWB.B(3972)) || isSelect)
                execute = false;

            // Each prefix is added only if its marker is not already contained (case-insensitive).
            // Because of this order, the A.OTWB.B(1481201) prefix ends up first when both are
            // added.
            if (!StoreProcedure.ToLower().Contains(A.OTWB.B(1481072).ToLower()))
            {
                StoreProcedure = A.OTWB.B(1481107) + StoreProcedure;
            }

            if (!StoreProcedure.ToLower().Contains(A.OTWB.B(1481152).ToLower()))
            {
                StoreProcedure = A.OTWB.B(1481201) + StoreProcedure;
            }

            var message = "";

            var msg = new StringBuilder();

            var dtres = new DataTable();
            // The connection string is chosen by GetDataSource from the language code, the xml
            // parameters and the final, prefixed command text.
            var connectionString = GetDataSource(languageCode, xmlParameters, StoreProcedure);
            using (var con = new SqlConnection(connectionString))
            {
                if (con.State != ConnectionState.Open)
                    await con.OpenAsync();

                // Server info messages are appended to message and returned with the result. The
                // handler is attached after OpenAsync, so messages raised while opening are not
                // captured.
                con.InfoMessage += (sender, e) => { message += e.Message; };

                using (var cmd = new SqlCommand(StoreProcedure, con))
                {
                    // A CommandTimeout of 0 means ADO.NET waits indefinitely for the command to
                    // finish.
                    cmd.CommandTimeout = 0;

                    try
                    {
                        if (execute)
                        {
                            cmd.CommandText = StoreProcedure;
                            int recordsAffected = await cmd.ExecuteNonQueryAsync();
                            return (null, recordsAffected.ToString());
                        }

                        // CommandBehavior.CloseConnection closes the connection once the reader is
                        // closed, which DataTable.Load does after consuming it.
                        var reader = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);

                        DataTable dt = new DataTable();

                        // Columns are pre-created from the schema rows' name and type fields. Each
                        // one allows DBNull and has no unique or auto-increment constraint, so
                        // Load accepts duplicate keys and null values without throwing.
                        var schemaTable = reader.GetSchemaTable();

                        if (schemaTable != null)
                        {
                            if (schemaTable.Rows.Count > 0)
                            {
                                for (var i = 0; i < schemaTable.Rows.Count; i++)
                                {
                                    var column = new DataColumn(schemaTable.Rows[i][A.OTWB.B(82999)].ToString(), (Type)schemaTable.Rows[i][A.OTWB.B(1481260)]);
                                    column.AllowDBNull = true;
                                    column.Unique = false;
                                    column.AutoIncrement = false;
                                    dt.Columns.Add(column);
                                }
                            }

                        }

                        dt.Load(reader);

                        return (dt, message);
                    }
                    catch (SqlException e)
                    {
                        // Every error in the SqlException becomes one formatted line with its
                        // number, class, procedure, line number and message.
                        for (var i = 0; i < e.Errors.Count; i++)
                        {
                            var text1 = msg.Append(
                                string.Format(
                                    A.OTWB.B(1481277),
                                    e.Errors[i].Number,
                                    e.Errors[i].Class,
                                    e.Errors[i].Procedure,
                                    e.Errors[i].LineNumber,
                                    e.Errors[i].Message
                                )
                            );
                        }

                        // The logged text is the command, then the info messages gathered so far,
                        // then the error lines. Callers see only a plain Exception carrying
                        // Errors[0].Message, so the full detail exists only in the log.
                        message = $@"{message}{A.OTWB.B(1481392)}{msg.ToString()}";

                        LogError(e, $@"{StoreProcedure}{A.OTWB.B(1475515)}{message}");

                        var newMessageException = new Exception(e.Errors[0].Message);
                        throw newMessageException;
                    }
                }
            }
        }

        public static async Task<(DataSet dataSet, string Message)> dbGetDataSet(string StoreProcedure, string xmlParameters, string languageCode)
        {
            // Applies the same validation and prefix rules as dbSelect, but there is no non-query
            // branch: every command is read through a reader.
            StoreProcedure = TrimToLength(StoreProcedure.Trim(), 0);

            if (string.IsNullOrWhiteSpace(StoreProcedure))
                throw new Exception(A.OTWB.B(1481049));

            if (!StoreProcedure.ToLower().Contains(A.OTWB.B(1481072).ToLower()))
            {
                StoreProcedure = A.OTWB.B(1481107) + StoreProcedure;
            }

            if (!StoreProcedure.ToLower().Contains(A.OTWB.B(1481152).ToLower()))
            {
                StoreProcedure = A.OTWB.B(1481201) + StoreProcedure;
            }

            var message = "";

            var msg = new StringBuilder();

            var dataSet = new DataSet();
            // With constraints disabled, result sets that violate keys or nullability still load
            // instead of throwing.
            dataSet.EnforceConstraints = false;
            var connectionString = GetDataSource(languageCode, xmlParameters, StoreProcedure);

            using (var con = new SqlConnection(connectionString))
            {
                if (con.State != ConnectionState.Open)
                    await con.OpenAsync();

                con.InfoMessage += (sender, e) => { message += e.Message; };

                try
                {
                    using (var cmd = new SqlCommand(StoreProcedure, con))
                    {
                        cmd.CommandTimeout = 0;
                        var reader = await cmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                        // DataTable.Load moves the reader to the next result set and closes it
                        // after the last one. Each pass therefore adds one table, and the loop
                        // stops once IsClosed is true; three result sets yield Tables[0..2].
                        if (reader.FieldCount >= 0 || reader.HasRows)
                        {
                            DataTable table;
                            do
                            {
                                table = new DataTable();
                                table.Load(reader);
                                dataSet.Tables.Add(table);

                            }
                            while (!reader.IsClosed);

                        }


                        return (dataSet, message);
                    }
                }
                catch (SqlException e)
                {
                    // Error handling matches dbSelect: all errors are logged with the command
                    // text, and the rethrown exception carries only the first error's message.
                    for (var i = 0; i < e.Errors.Count; i++)
                    {
                        var text1 = msg.Append(
                            string.Format(
                                A.OTWB.B(1481277),
                                e.Errors[i].Number,
                                e.Errors[i].Class,
                                e.Errors[i].Procedure,
                                e.Errors[i].LineNumber,
                                e.Errors[i].Message
                            )
                        );
                    }

                    message = $@"{message}{A.OTWB.B(1481392)}{msg.ToString()}";

                    LogError(e, $@"{StoreProcedure}{A.OTWB.B(1475515)}{message}");

                    var newMessageException = new Exception(e.Errors[0].Message);
                    throw newMessageException;
                }
            }
        }

        public static async Task<DataTable> GetDataTableQuery(string ssql, bool isStoreProcedure, string languageCode, string xmlParameters)
        {
            // Runs ssql as a select with empty xml and language arguments and returns only the
            // table.
            var db = await dbQuerySelect(ssql, "", "");
            return db.Item1;
        }

    }
}
