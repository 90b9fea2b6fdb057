// Stand-in for the sync client of another program (the "EG database" and its ExportImport warehouse) that the
// NotifyAfterPost hooks of src/BusinessLogic.HotelStaysAttachment-InsurancePlanBenefits.cs call: JsonUtility.GetAddUpdatePayload, CrudUtility.Send,
// MyCode.FileLibrary.UploadFiles/UploadThumbnails and HttpUtility.PostToUrl. That program can't be had; this
// replacement does the work its callers show: the payload is the record as JSON, Send writes it as a row of the
// record's table in the database the record's connection points at, the file library keeps the record's file
// (and an image's thumbnail) under the key it is given, and PostToUrl posts the record as JSON to the URL.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>What a send or post gave back: whether it went through and the key the other side gave the row.</summary>
    public class WebResult
    {
        public bool Succeeded { get; set; }
        public string PK { get; set; }
        public string Message { get; set; }
    }

    public static class JsonUtility
    {
        /// <summary>The record's column values as they stand, as the JSON that an add or update sends.</summary>
        public static string GetAddUpdatePayload(object record)
        {
            return JsonConvert.SerializeObject(record.GetEntity(false));
        }
    }

    public static class CrudUtility
    {
        /// <summary>
        /// Sends one saved record to the EG database on sqlConn: the payload's values are written to the columns that
        /// table tb{table} has there (insert on a create, update on an edit, delete on a delete, by EntryID). The
        /// sender (egId, webUser, clientId, company, user) is not stored by this replacement.
        /// </summary>
        public static async Task<WebResult> Send(SqlConnection sqlConn, string egId, string webUser, string clientId, string company, string user, string table, string payload, CrudAction action)
        {
            if (sqlConn == null) return new WebResult { Succeeded = false, Message = "No EG database connection" };
            try
            {
                if (sqlConn.State != ConnectionState.Open) await sqlConn.OpenAsync();
                string tb = "[tb" + table.Replace("]", "") + "]";
                var columns = new List<string>();
                using (var cmd = new SqlCommand("SELECT TOP 0 * FROM " + tb, sqlConn))
                using (var rdr = await cmd.ExecuteReaderAsync())
                    for (int i = 0; i < rdr.FieldCount; i++) columns.Add(rdr.GetName(i));
                var values = JObject.Parse(payload).Properties()
                    .Where(p => p.Value is JValue && columns.Contains(p.Name, StringComparer.OrdinalIgnoreCase)).ToList();
                var id = values.FirstOrDefault(p => p.Name.Equals("EntryID", StringComparison.OrdinalIgnoreCase));
                var set = values.Where(p => p != id && !p.Name.Equals("SysRowVersion", StringComparison.OrdinalIgnoreCase)).ToList();
                string sql;
                if (action == CrudAction.Delete || action == CrudAction.delete)
                    sql = "DELETE FROM " + tb + " WHERE EntryID=@EntryID; SELECT @EntryID";
                else if (action == CrudAction.Create || action == CrudAction.Add || action == CrudAction.Insert || action == CrudAction.New)
                    sql = "INSERT INTO " + tb + " (" + string.Join(",", set.Select(p => "[" + p.Name + "]")) + ") VALUES ("
                        + string.Join(",", set.Select((p, i) => "@p" + i)) + "); SELECT CAST(SCOPE_IDENTITY() AS int)";
                else
                    sql = "UPDATE " + tb + " SET " + string.Join(",", set.Select((p, i) => "[" + p.Name + "]=@p" + i)) + " WHERE EntryID=@EntryID; SELECT @EntryID";
                using (var cmd = new SqlCommand(sql, sqlConn))
                {
                    for (int i = 0; i < set.Count; i++) cmd.Parameters.AddWithValue("@p" + i, ((JValue)set[i].Value).Value ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@EntryID", ((JValue)id?.Value)?.Value ?? DBNull.Value);
                    var pk = await cmd.ExecuteScalarAsync();
                    return new WebResult { Succeeded = true, PK = Convert.ToString(pk) };
                }
            }
            catch (SqlException ex)
            {
                return new WebResult { Succeeded = false, Message = ex.Message };
            }
        }
    }

    public static class EgSyncExtensions
    {
        extension(HttpUtility)
        {
            /// <summary>Posts the record as JSON to url; the answer's text is the key the receiver gave it.</summary>
            public static WebResult PostToUrl(object record, string url)
            {
                try
                {
                    using (var client = new WebClient())
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        string answer = client.UploadString(url, JsonUtility.GetAddUpdatePayload(record));
                        return new WebResult { Succeeded = true, PK = answer };
                    }
                }
                catch (WebException ex)
                {
                    return new WebResult { Succeeded = false, Message = ex.Message };
                }
            }
        }

        /// <summary>The first id in a file name: its first run of digits ("7-42.pdf" gives "7"), or "" without one.</summary>
        public static string GetFirstId(this string fileName)
        {
            var digits = new string((fileName ?? "").SkipWhile(c => !char.IsDigit(c)).TakeWhile(char.IsDigit).ToArray());
            return digits;
        }
    }
}

namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// Keeps a record's file (its Base64Data or AttachmentData text, or a byte[] column) under a key, in the folder
    /// of appSetting EgFileFolder (default App_Data/EgFiles), one subfolder per table.
    /// </summary>
    public class FileLibrary
    {
        private readonly SqlConnection sqlConn;

        public FileLibrary(SqlConnection sqlConn)
        {
            this.sqlConn = sqlConn;
        }

        public void UploadFiles(object record, string table, string key)
        {
            var data = FileOf(record);
            if (data == null) return;
            File.WriteAllBytes(PathOf(table, key), data);
        }

        /// <summary>A 120-pixel-wide thumbnail of the record's file where it is an image.</summary>
        public void UploadThumbnails(object record, string table, string key)
        {
            var data = FileOf(record);
            if (data == null) return;
            try
            {
                using (var image = Image.FromStream(new MemoryStream(data)))
                using (var thumb = image.GetThumbnailImage(120, Math.Max(1, image.Height * 120 / Math.Max(1, image.Width)), () => false, IntPtr.Zero))
                    thumb.Save(PathOf(table, key) + ".thumb.png", System.Drawing.Imaging.ImageFormat.Png);
            }
            catch (ArgumentException)
            {
                // not an image: no thumbnail
            }
        }

        private static byte[] FileOf(object record)
        {
            foreach (var name in new[] { "Base64Data", "AttachmentData" })
            {
                var text = record.GetType().GetProperty(name)?.GetValue(record) as string;
                if (!string.IsNullOrEmpty(text)) return Convert.FromBase64String(text.Contains(",") ? text.Substring(text.IndexOf(',') + 1) : text);
            }
            return record.GetType().GetProperties().Where(p => p.PropertyType == typeof(byte[])).Select(p => p.GetValue(record) as byte[]).FirstOrDefault(b => b != null);
        }

        private static string PathOf(string table, string key)
        {
            string root = ConfigurationManager.AppSettings["EgFileFolder"]
                ?? Path.Combine(HttpRuntime.AppDomainAppPath ?? AppDomain.CurrentDomain.BaseDirectory, "App_Data", "EgFiles");
            string folder = Path.Combine(root, table);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, string.Concat(key.Split(Path.GetInvalidFileNameChars())));
        }
    }
}
