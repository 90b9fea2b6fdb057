using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        #region session values

        /// <summary>
        /// Session values for work outside a web request (no HttpContext), and values set with keep.
        /// </summary>
        public static ConcurrentDictionary<string, object> offLineSession = new ConcurrentDictionary<string, object>();

        public static string GetSessionValue(string key)
        {
            return GetSessionValue(key, null);
        }

        /// <summary>
        /// The value stored under key in the session, or defaultValue when there is none.
        /// </summary>
        public static string GetSessionValue(string key, string defaultValue)
        {
            object value;
            HttpContext context = HttpContext.Current;
            if (context != null && context.Session != null)
                value = context.Session[key];
            else
                offLineSession.TryGetValue(key, out value);
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
                return defaultValue;
            return value.ToString();
        }

        public static T GetSessionValue<T>(string key, T defaultValue = default(T))
        {
            string value = GetSessionValue(key, null);
            if (value == null)
                return defaultValue;
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Stores value under key in the session; keep also keeps it for work outside a web request (which reads
        /// offLineSession, as a request with no session does).
        /// </summary>
        public static void SetSessionValue(string key, string value, bool keep)
        {
            HttpContext context = HttpContext.Current;
            if (context != null && context.Session != null)
                context.Session[key] = value;
            if (keep || context == null || context.Session == null)
            {
                if (value == null)
                    offLineSession.TryRemove(key, out _);
                else
                    offLineSession[key] = value;
            }
        }

        public static string GetClientName()
        {
            return GetSessionValue("ClientName", "");
        }

        #endregion

        #region SQL literals

        /// <summary>
        /// SQL literal of a value: null gives null, text is quoted.
        /// </summary>
        public static string valNull(string value)
        {
            return valNull(value, false);
        }

        /// <summary>
        /// SQL literal of a value: null (or, for a number, empty text) gives null; a number is written as it is
        /// (True/False as 1/0), text is quoted.
        /// </summary>
        public static string valNull(string value, bool isNumeric)
        {
            if (value == null)
                return "null";
            if (!isNumeric)
                return SingleQuotes(value);
            value = value.Trim();
            if (value == "")
                return "null";
            if (string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase))
                return "1";
            if (string.Equals(value, bool.FalseString, StringComparison.OrdinalIgnoreCase))
                return "0";
            return value;
        }

        /// <summary>
        /// Text in single quotes, with its quotes doubled.
        /// </summary>
        public static string SingleQuotes(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Text in single quotes, except null (or the text null), which gives null.
        /// </summary>
        public static string SingleQuotesExceptNull(string value)
        {
            if (value == null || string.Equals(value.Trim(), "null", StringComparison.OrdinalIgnoreCase))
                return "null";
            return SingleQuotes(value);
        }

        /// <summary>
        /// Text with its single quotes doubled, to stand inside a quoted SQL literal.
        /// </summary>
        public static string ReplaceQuote(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Text with its single quotes taken out.
        /// </summary>
        public static string SingleQuotesNone(string value)
        {
            return (value ?? "").Replace("'", "");
        }

        #endregion

        #region dates

        public static string ToDateString(DateTime? value)
        {
            if (!value.HasValue)
                return null;
            return ToDateString(value.Value);
        }

        /// <summary>
        /// Date and time as SQL takes it: yyyy-MM-dd HH:mm:ss.fff.
        /// </summary>
        public static string ToDateString(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        #endregion

        #region DB values

        private static bool IsDBNull(object value)
        {
            return value == null || value == DBNull.Value;
        }

        public static string GetDBString(object value, string defaultValue = null)
        {
            if (IsDBNull(value))
                return defaultValue;
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static int GetDBInt32(object value, int defaultValue = 0)
        {
            if (IsDBNull(value))
                return defaultValue;
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public static int? GetDBInt32Null(object value)
        {
            if (IsDBNull(value))
                return null;
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public static long GetDBInt64(object value, long defaultValue = 0)
        {
            if (IsDBNull(value))
                return defaultValue;
            return Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        public static short GetDBInt16(object value, short defaultValue = 0)
        {
            if (IsDBNull(value))
                return defaultValue;
            return Convert.ToInt16(value, CultureInfo.InvariantCulture);
        }

        public static short? GetDBInt16Null(object value)
        {
            if (IsDBNull(value))
                return null;
            return Convert.ToInt16(value, CultureInfo.InvariantCulture);
        }

        public static byte GetDBByte(object value, byte defaultValue = 0)
        {
            if (IsDBNull(value))
                return defaultValue;
            return Convert.ToByte(value, CultureInfo.InvariantCulture);
        }

        public static byte? GetDBByteNull(object value)
        {
            if (IsDBNull(value))
                return null;
            return Convert.ToByte(value, CultureInfo.InvariantCulture);
        }

        public static bool GetDBBool(object value, bool defaultValue = false)
        {
            if (IsDBNull(value))
                return defaultValue;
            if (value is string text)
            {
                text = text.Trim();
                if (text == "1") return true;
                if (text == "0") return false;
            }
            return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        public static bool? GetDBBoolNull(object value)
        {
            if (IsDBNull(value))
                return null;
            return GetDBBool(value);
        }

        public static decimal GetDBDecimal(object value, decimal defaultValue = 0)
        {
            if (IsDBNull(value))
                return defaultValue;
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        public static decimal? GetDBDecimalNull(object value, decimal? defaultValue = null)
        {
            if (IsDBNull(value))
                return defaultValue;
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        public static DateTime GetDBDateTime(object value, DateTime defaultValue = default(DateTime))
        {
            if (IsDBNull(value))
                return defaultValue;
            return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        public static DateTime? GetDBDateTimeNull(object value)
        {
            if (IsDBNull(value))
                return null;
            return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A DB value as T: DBNull (or null) gives default(T).
        /// </summary>
        public static T SD<T>(object value)
        {
            if (IsDBNull(value))
                return default(T);
            if (value is T typed)
                return typed;
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        #endregion

        #region data access

        /// <summary>
        /// The connection string named DefaultConnection in Web.config.
        /// </summary>
        public static string GetDataSource(string languageCode = "", string xmlParameters = "", string query = "")
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["DefaultConnection"];
            if (settings == null || string.IsNullOrWhiteSpace(settings.ConnectionString))
                throw new ConfigurationErrorsException("Web.config has no connection string named DefaultConnection");
            return settings.ConnectionString;
        }

        /// <summary>
        /// A new (closed) connection to the DefaultConnection database.
        /// </summary>
        public static SqlConnection NewConnection()
        {
            return new SqlConnection(GetDataSource());
        }

        /// <summary>
        /// Runs sql and returns its reader; closing the reader closes the connection.
        /// </summary>
        public static Task<SqlDataReader> V(string sql)
        {
            return V(sql, (SqlParameter[])null);
        }

        /// <summary>
        /// Runs sql with its parameters and returns its reader; closing the reader closes the connection.
        /// </summary>
        public static async Task<SqlDataReader> V(string sql, params SqlParameter[] parameters)
        {
            SqlConnection connection = new SqlConnection(GetDataSource("", "", sql));
            try
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    command.CommandTimeout = 0;
                    if (parameters != null)
                        command.Parameters.AddRange(parameters);
                    return await command.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Runs sql (with no result) and returns how many rows it touched.
        /// </summary>
        public static async Task<int> GetExecAsync(string sql, string languageCode = "", string xmlParameters = "")
        {
            using (SqlConnection connection = new SqlConnection(GetDataSource(languageCode, xmlParameters, sql)))
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    command.CommandTimeout = 0;
                    return await command.ExecuteNonQueryAsync();
                }
            }
        }

        /// <summary>
        /// Runs sql and returns its reader (synchronously); closing the reader closes the connection.
        /// </summary>
        public static SqlDataReader W(string sql)
        {
            SqlConnection connection = new SqlConnection(GetDataSource("", "", sql));
            try
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    command.CommandTimeout = 0;
                    return command.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Runs sql (or the stored procedure named by it) and returns its first result as a DataTable.
        /// </summary>
        public static async Task<DataTable> GetDTAsync(string sql, bool isStoredProcedure = false, string languageCode = "", string xmlParameters = "")
        {
            using (SqlConnection connection = new SqlConnection(GetDataSource(languageCode, xmlParameters, sql)))
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    command.CommandTimeout = 0;
                    command.CommandType = isStoredProcedure ? CommandType.StoredProcedure : CommandType.Text;
                    using (SqlDataReader reader = await command.ExecuteReaderAsync())
                    {
                        return ToDataTable(reader);
                    }
                }
            }
        }

        /// <summary>
        /// The reader's current result as a DataTable (columns of the same name get a number).
        /// </summary>
        public static DataTable ToDataTable(SqlDataReader reader)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                if (string.IsNullOrEmpty(name))
                    name = "Column" + (i + 1).ToString(CultureInfo.InvariantCulture);
                string unique = name;
                for (int n = 1; table.Columns.Contains(unique); n++)
                    unique = name + n.ToString(CultureInfo.InvariantCulture);
                table.Columns.Add(unique, reader.GetFieldType(i));
            }
            object[] values = new object[reader.FieldCount];
            while (reader.Read())
            {
                reader.GetValues(values);
                table.Rows.Add(values);
            }
            return table;
        }

        /// <summary>
        /// Saves a row of table: where the row that where finds exists, it is updated with sets, else columns are
        /// inserted with values. Returns the rows that where finds.
        /// </summary>
        public static async Task<SqlDataReader> I(string table, string columns, string values, string sets, string where)
        {
            SqlConnection connection = new SqlConnection(GetDataSource("", "", table));
            try
            {
                await connection.OpenAsync();
                int found;
                using (SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM " + table + " WHERE " + where, connection))
                {
                    command.CommandTimeout = 0;
                    found = Convert.ToInt32(await command.ExecuteScalarAsync(), CultureInfo.InvariantCulture);
                }
                string save = found > 0
                    ? "UPDATE " + table + " SET " + sets + " WHERE " + where
                    : "INSERT INTO " + table + " (" + columns + ") VALUES (" + values + ")";
                using (SqlCommand command = new SqlCommand(save, connection))
                {
                    command.CommandTimeout = 0;
                    await command.ExecuteNonQueryAsync();
                }
                using (SqlCommand command = new SqlCommand("SELECT * FROM " + table + " WHERE " + where, connection))
                {
                    command.CommandTimeout = 0;
                    return await command.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Updates the rows of table that where finds with sets, and returns them.
        /// </summary>
        public static async Task<SqlDataReader> K(string table, string sets, string where)
        {
            SqlConnection connection = new SqlConnection(GetDataSource("", "", table));
            try
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand("UPDATE " + table + " SET " + sets + " WHERE " + where, connection))
                {
                    command.CommandTimeout = 0;
                    await command.ExecuteNonQueryAsync();
                }
                using (SqlCommand command = new SqlCommand("SELECT * FROM " + table + " WHERE " + where, connection))
                {
                    command.CommandTimeout = 0;
                    return await command.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Deletes the rows of table that where finds; returns how many.
        /// </summary>
        public static async Task<int> M(string table, string where)
        {
            using (SqlConnection connection = new SqlConnection(GetDataSource("", "", table)))
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand("DELETE FROM " + table + " WHERE " + where, connection))
                {
                    command.CommandTimeout = 0;
                    return await command.ExecuteNonQueryAsync();
                }
            }
        }

        /// <summary>
        /// The rows of sql as T objects (columns set the properties of the same name; case ignored), at most pageRows
        /// of them (0: all).
        /// </summary>
        public static async Task<System.Collections.Generic.ICollection<T>> GetModelsAsync<T>(int pageRows, string sql) where T : new()
        {
            System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>();
            System.Collections.Generic.Dictionary<string, System.Reflection.PropertyInfo> properties = new System.Collections.Generic.Dictionary<string, System.Reflection.PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (System.Reflection.PropertyInfo property in typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                if (property.CanWrite && property.GetIndexParameters().Length == 0 && !properties.ContainsKey(property.Name))
                    properties.Add(property.Name, property);
            using (SqlDataReader reader = await V(sql))
            {
                while ((pageRows <= 0 || list.Count < pageRows) && await reader.ReadAsync())
                {
                    T item = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        System.Reflection.PropertyInfo property;
                        if (reader.IsDBNull(i) || !properties.TryGetValue(reader.GetName(i), out property))
                            continue;
                        object value = reader.GetValue(i);
                        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        if (type.IsEnum)
                            value = Enum.ToObject(type, value);
                        else if (!type.IsInstanceOfType(value))
                            value = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                        property.SetValue(item, value);
                    }
                    list.Add(item);
                }
            }
            return list;
        }

        #endregion

        #region constants

        /// <summary>
        /// SQL null, for a value that is missing.
        /// </summary>
        public static string globalv1 = "null";

        /// <summary>
        /// What GetSessionValue gives for a key that has no value.
        /// </summary>
        public static string globalv2 = null;

        /// <summary>
        /// Marks the SQL these helpers send (a comment, taken out again before logging).
        /// </summary>
        public static string QueryTag = "/*ErpWeb*/ ";

        /// <summary>
        /// The query of all registered clients (XSysClient rows), to which a WHERE clause is added.
        /// </summary>
        public static string X_AllClient = "SELECT * FROM XSysClient";

        /// <summary>
        /// The client name that stands for all clients (no one client in the session).
        /// </summary>
        public static string AllUsers = "all";

        /// <summary>
        /// The time now, as SQL takes it.
        /// </summary>
        public static string at
        {
            get { return ToDateString(DateTime.Now); }
        }

        #endregion

        #region text

        /// <summary>
        /// Text trimmed, null as empty text.
        /// </summary>
        public static string valClean(string value)
        {
            return (value ?? "").Trim();
        }

        /// <summary>
        /// Text cut to maxLength characters (0: no limit); null stays null.
        /// </summary>
        public static string TrimToLength(string value, int maxLength)
        {
            if (value == null || maxLength <= 0 || value.Length <= maxLength)
                return value;
            return value.Substring(0, maxLength);
        }

        /// <summary>
        /// The text between the first start and the next end after it (case ignored); empty text when either is missing.
        /// </summary>
        public static string Extract(string text, string start, string end)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            int from = text.IndexOf(start, StringComparison.OrdinalIgnoreCase);
            if (from < 0)
                return "";
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.OrdinalIgnoreCase);
            if (to < 0)
                return "";
            return text.Substring(from, to - from);
        }

        /// <summary>
        /// text with every oldValue replaced by newValue, case ignored.
        /// </summary>
        public static string ReplaceIgnoreCase(string text, string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(oldValue))
                return text;
            return System.Text.RegularExpressions.Regex.Replace(text, System.Text.RegularExpressions.Regex.Escape(oldValue), m => newValue ?? "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// The messages of an exception and of its inner exceptions, one a line.
        /// </summary>
        public static string GetString(Exception ex)
        {
            StringBuilder text = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (text.Length > 0)
                    text.Append(Environment.NewLine);
                text.Append(e.Message);
            }
            return text.ToString();
        }

        public static bool IsNumeric(string value, NumberStyles styles)
        {
            return double.TryParse(value, styles, CultureInfo.InvariantCulture, out _);
        }

        /// <summary>
        /// The whole number in value, or 0.
        /// </summary>
        public static int ParseNativeInt(string value)
        {
            int number;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        /// <summary>
        /// The text of a stream (UTF-8), read from its start.
        /// </summary>
        public static string StreamToString(System.IO.Stream stream)
        {
            stream.Position = 0;
            System.IO.StreamReader reader = new System.IO.StreamReader(stream, Encoding.UTF8, true, 1024, true);
            return reader.ReadToEnd();
        }

        /// <summary>
        /// A list of e-mail addresses separated by commas, with spaces and empty entries taken out.
        /// </summary>
        public static string CleanEmailList(string emails)
        {
            if (string.IsNullOrWhiteSpace(emails))
                return "";
            string[] parts = emails.Split(new char[] { ',', ';', ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            return string.Join(",", parts);
        }

        /// <summary>
        /// A value the database stores encrypted (e.g. tbActiveDirectoryWsUser's user and password), decrypted by Common.DecryptString.
        /// </summary>
        public static string Decrypt(string value)
        {
            return Models.Common.DecryptString(value);
        }

        #endregion

        #region configuration

        /// <summary>
        /// The appSettings value of key in Web.config, or null.
        /// </summary>
        public static string GetConfigValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// The client name of the appSettings key ClientName, for work with no client in the session.
        /// </summary>
        public static string config1
        {
            get { return GetConfigValue("ClientName"); }
        }

        /// <summary>
        /// Base address of the web API (appSettings key WebApiUrl), to which resource paths are added.
        /// </summary>
        public static string webapiurl
        {
            get { return GetConfigValue("WebApiUrl") ?? ""; }
        }

        /// <summary>
        /// Whether the application has one database (one connection string of its own).
        /// </summary>
        public static bool IsSingleDBInstance()
        {
            int count = 0;
            foreach (ConnectionStringSettings settings in ConfigurationManager.ConnectionStrings)
            {
                string source = settings.ElementInformation.Source;
                if (source == null || !source.EndsWith("machine.config", StringComparison.OrdinalIgnoreCase))
                    count++;
            }
            return count <= 1;
        }

        #endregion

        #region logging

        /// <summary>
        /// Folder and name start of the flat log files (one a month).
        /// </summary>
        public static string FlatLogPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Log-");

        public static readonly object flatLogLock = new object();

        /// <summary>
        /// Writes an exception and details to the flat log.
        /// </summary>
        public static void LogError(this Exception ex, string details = "")
        {
            WriteFlatLog(details + Environment.NewLine + (ex == null ? "" : ex.ToString()));
        }

        /// <summary>
        /// Writes a mail that had no recipient left to the flat log, with the recipients it was given.
        /// </summary>
        public static void LogMailWithoutRecipients(System.Net.Mail.MailMessage message, string recipients)
        {
            WriteFlatLog("Mail not sent, no valid recipient: " + (message == null ? "" : message.Subject) + Environment.NewLine + "Recipients: " + recipients);
        }

        private static void WriteFlatLog(string text)
        {
            string entry = DateTime.Now.ToString(CultureInfo.InvariantCulture) + Environment.NewLine + text + Environment.NewLine + Environment.NewLine;
            lock (flatLogLock)
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FlatLogPath));
                System.IO.File.AppendAllText(FlatLogPath + DateTime.Now.ToString("yyyy-MM", CultureInfo.InvariantCulture) + ".txt", entry);
            }
        }

        #endregion

        #region mail

        /// <summary>
        /// Sends a mail through the SMTP server of system.net/mailSettings in Web.config; with an API key, through
        /// SendGrid's SMTP relay login (user apikey).
        /// </summary>
        public static async Task SendGridEmail(System.Net.Mail.MailMessage message, string apiKey = "")
        {
            using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient())
            {
                if (!string.IsNullOrWhiteSpace(apiKey))
                    client.Credentials = new System.Net.NetworkCredential("apikey", apiKey);
                await client.SendMailAsync(message);
            }
        }

        #endregion

        #region HTML

        /// <summary>
        /// The display name of a property of model ([Display(Name)], else [DisplayName], else the property name).
        /// </summary>
        public static string DisplayPropertyName<T, TProperty>(T model, System.Linq.Expressions.Expression<Func<T, TProperty>> property)
        {
            System.Linq.Expressions.Expression body = property.Body;
            if (body is System.Linq.Expressions.UnaryExpression unary)
                body = unary.Operand;
            System.Reflection.MemberInfo member = ((System.Linq.Expressions.MemberExpression)body).Member;
            System.ComponentModel.DataAnnotations.DisplayAttribute display = (System.ComponentModel.DataAnnotations.DisplayAttribute)Attribute.GetCustomAttribute(member, typeof(System.ComponentModel.DataAnnotations.DisplayAttribute));
            if (display != null && !string.IsNullOrEmpty(display.GetName()))
                return display.GetName();
            System.ComponentModel.DisplayNameAttribute displayName = (System.ComponentModel.DisplayNameAttribute)Attribute.GetCustomAttribute(member, typeof(System.ComponentModel.DisplayNameAttribute));
            if (displayName != null && !string.IsNullOrEmpty(displayName.DisplayName))
                return displayName.DisplayName;
            return member.Name;
        }

        /// <summary>
        /// The rows of table as an HTML table, with a header row of its column names.
        /// </summary>
        public static string HtmlTableFromDataTable(DataTable table, string title = "", string style = "")
        {
            if (table == null)
                return "";
            StringBuilder html = new StringBuilder();
            html.Append("<table");
            if (!string.IsNullOrWhiteSpace(style))
                html.Append(" style=\"").Append(HttpUtility.HtmlAttributeEncode(style)).Append('"');
            html.Append('>');
            if (!string.IsNullOrWhiteSpace(title))
                html.Append("<caption>").Append(HttpUtility.HtmlEncode(title)).Append("</caption>");
            html.Append("<tr>");
            foreach (DataColumn column in table.Columns)
                html.Append("<th>").Append(HttpUtility.HtmlEncode(column.ColumnName)).Append("</th>");
            html.Append("</tr>");
            foreach (DataRow row in table.Rows)
            {
                html.Append("<tr>");
                foreach (DataColumn column in table.Columns)
                    html.Append("<td>").Append(HttpUtility.HtmlEncode(Convert.ToString(row[column], CultureInfo.InvariantCulture))).Append("</td>");
                html.Append("</tr>");
            }
            html.Append("</table>");
            return html.ToString();
        }

        /// <summary>
        /// The items of list as an HTML table (see HtmlTableFromDataTable), one column per public property.
        /// </summary>
        public static string HtmlTableFromList<T>(System.Collections.Generic.IEnumerable<T> list, string title = "", string style = "")
        {
            if (list == null)
                return "";
            System.Reflection.PropertyInfo[] properties = typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            DataTable table = new DataTable();
            foreach (System.Reflection.PropertyInfo property in properties)
                table.Columns.Add(property.Name, typeof(object));
            foreach (T item in list)
            {
                DataRow row = table.NewRow();
                foreach (System.Reflection.PropertyInfo property in properties)
                    row[property.Name] = (item == null ? null : property.GetValue(item)) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return HtmlTableFromDataTable(table, title, style);
        }

        #endregion
    }
}
