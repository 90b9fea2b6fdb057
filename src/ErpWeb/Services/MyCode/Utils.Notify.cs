using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// The e-mail addresses and SMS numbers to notify of a change to entry entryID of tableName, from the stored
        /// procedure GetEmailSmsAddress (columns EmailAddress, SmsAddress); where it gives none, the addresses passed in.
        /// </summary>
        public static async Task<(string emailAddress, string smsAddress)> GetEmailSmsAddress(string tableName, int entryID, string emailAddress, string smsAddress)
        {
            using (SqlConnection connection = new SqlConnection(GetDataSource("", "", tableName)))
            {
                await connection.OpenAsync();
                using (SqlCommand command = new SqlCommand("GetEmailSmsAddress", connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandTimeout = 0;
                    command.Parameters.Add("@TableName", SqlDbType.NVarChar, 128).Value = (object)tableName ?? DBNull.Value;
                    command.Parameters.Add("@EntryID", SqlDbType.Int).Value = entryID;
                    using (SqlDataReader reader = await command.ExecuteReaderAsync())
                    {
                        if (await reader.ReadAsync())
                        {
                            emailAddress = GetDBString(reader["EmailAddress"], emailAddress);
                            smsAddress = GetDBString(reader["SmsAddress"], smsAddress);
                        }
                    }
                }
            }
            return (emailAddress ?? "", smsAddress ?? "");
        }

        /// <summary>
        /// Reads url (HTTP GET) and returns its JSON answer as T.
        /// </summary>
        public static async Task<T> ReadUrl<T>(string url)
        {
            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                string json = await response.Content.ReadAsStringAsync();
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
            }
        }

        /// <summary>
        /// Sends message to each number of numbers (separated by commas or semicolons) through the SMS gateway whose
        /// address the appSettings key SmsGatewayUrl gives, with {to}, {message} and {sender} in it; without a gateway
        /// the message is written to the flat log. referenceTable and referenceID name the record the message is about.
        /// </summary>
        public static async Task SendSMS(string numbers, string message, string from = "", string sender = "", string referenceTable = "", string referenceID = "")
        {
            if (string.IsNullOrWhiteSpace(numbers) || string.IsNullOrWhiteSpace(message))
                return;
            string gateway = GetConfigValue("SmsGatewayUrl");
            string[] list = numbers.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in list)
            {
                string number = item.Trim();
                if (number == "")
                    continue;
                if (string.IsNullOrWhiteSpace(gateway))
                {
                    WriteFlatLog("SMS not sent (no SmsGatewayUrl): to " + number + " from " + from + " " + sender + " about " + referenceTable + " " + referenceID + Environment.NewLine + message);
                    continue;
                }
                string url = gateway.Replace("{to}", Uri.EscapeDataString(number)).Replace("{message}", Uri.EscapeDataString(message)).Replace("{sender}", Uri.EscapeDataString(sender ?? ""));
                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage response = await client.GetAsync(url);
                    response.EnsureSuccessStatusCode();
                }
            }
        }
    }
}
