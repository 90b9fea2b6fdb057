/*
 * Helpers that build notification recipient lists, send mail over SMTP, and look up the caller's
 * public address and its location. EmailList, RecipientList and SendEmail read data through the
 * shared webapiurl base with GetDTAsync or DTO calls. They build OData-style $filter strings by
 * concatenation, doubling single quotes where a value goes inside a quoted literal. Both list
 * builders gather their entries into one string, and each entry ends in a semicolon. GetIPv4
 * returns either the public address text or the sentinel "not found", and GetCountry checks for
 * that sentinel before it calls the geolocation service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;


namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        public static bool IsValidEmail(dynamic email)
        {
            return email is string && new System.Text.RegularExpressions.Regex(@"\A[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@((([\-\w]+\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\.){3}[0-9]{1,3}))\z").IsMatch(email.Trim()) && email != "" && email != null && email.Trim().Contains("@");
        }
        /// <summary>
        /// Builds a semicolon-terminated address list for a form. Each matching entity form row
        /// supplies a query, that query yields an email filter, and the filter selects rows from
        /// Email.
        /// </summary>
        public static async Task<string> EmailList(string FormData, int ErpFormId)
        {
            string emailList = "";
            // Finds the entity form rows whose EntityFormID equals FormData. Doubling single
            // quotes keeps the value inside the quoted filter literal. When nothing matches, the
            // method returns an empty string.
            DataTable dtEntityFormEmail = await GetDTAsync("EntityForm/0?$filter=EntityFormID eq '" + FormData?.Replace("'", "''") + "'", false, "", "");
            if (dtEntityFormEmail == null || dtEntityFormEmail.Rows.Count == 0)
            {
                return emailList;
            }
            foreach (DataRow dr in dtEntityFormEmail.Rows)
            {
                string queryString = dr["QueryEmail"].ToString();
                if (string.IsNullOrWhiteSpace(queryString)) continue;
                // The record id is appended as "&id=", so the stored QueryEmail must already hold
                // a query string that the extra parameter can follow.
                queryString = queryString + "&id=" + ErpFormId.ToString();
                DataTable dt = await GetDTAsync(webapiurl + queryString, false, "", "");
                if (dt == null || dt.Rows.Count == 0) continue;
                // The table alias is the last space-separated word of EntityTableName, after '>'
                // is trimmed from both ends. Example: "Customers cust" gives lastSpaceIndex 9 and
                // no later space, so nextSpaceIndex becomes 14 and Substring(10, 4) is "cust".
                // With no space at all, lastSpaceIndex is -1 and the whole name is used.
                string dtsqlTable = dr["EntityTableName"].ToString().Trim(new char[] { '>' });
                int lastSpaceIndex = dtsqlTable.LastIndexOf(" ");
                int nextSpaceIndex = dtsqlTable.IndexOf(" ", lastSpaceIndex + 1);
                if (nextSpaceIndex < 0) nextSpaceIndex = dtsqlTable.Length;
                string dtsqlAlias = dtsqlTable.Substring(lastSpaceIndex + 1, nextSpaceIndex - lastSpaceIndex - 1).ToLower();
                // Each of the three filters starts as "1 is null", which keeps the combined "or"
                // expression well-formed. Only the filter matching the alias is replaced, by the
                // EmailFilter of the first result row. An alias other than cust, inv or sup leaves
                // all three as the placeholder.
                string customerEmailFilter = "1 is null";
                string invTransferEmailFilter = "1 is null";
                string supplierEmailFilter = "1 is null";
                if (dtsqlAlias == "cust".ToLower())
                {
                    customerEmailFilter = dt.Rows[0]["EmailFilter"].ToString();
                }
                else if (dtsqlAlias == "inv".ToLower())
                {
                    invTransferEmailFilter = dt.Rows[0]["EmailFilter"].ToString();
                }
                else if (dtsqlAlias == "sup".ToLower())
                {
                    supplierEmailFilter = dt.Rows[0]["EmailFilter"].ToString();
                }
                // Addresses are appended without a duplicate check, so one address can appear once
                // for every form row that selects it.
                var dtEmails = await GetDTAsync("Email?$filter=" + customerEmailFilter + " or " + invTransferEmailFilter + " or " + supplierEmailFilter, false, "", "");
                foreach (DataRow drEmail in dtEmails.Rows)
                {
                    emailList = emailList + drEmail["EmailAddress"].ToString() + ";";
                }
            }
            return emailList;
        }

        /// <summary>
        /// Collects email addresses and phone numbers for an object. Approval-type objects add the
        /// current user, the supervisor and the head of department. Each broadcast entry of the
        /// object that has a customer group adds that group's active emails and/or phones,
        /// depending on its notify flags.
        /// </summary>
        public static async Task RecipientList(string ObjectName, int ErpFormId, string EmailTo, string SmsTo)
        {
            // The object lookup runs before the exclusion checks below, so an excluded name still
            // costs one call.
            List<Objects> allObjects = await DTO.Objects(webapiurl + "Objects?$filter=ObjectName eq '" + ObjectName?.Replace("'", "''") + "'");
            string recipientList = "";
            string phoneList = "";
            // The exclusion checks lower-case both sides and so ignore case. The approval checks
            // below are case-sensitive.
            if (ObjectName.ToLower().EndsWith("ExcludedSuffix".ToLower())) return;
            if (ObjectName.ToLower().StartsWith("ExcludedPrefix1".ToLower())) return;
            if (ObjectName.ToLower().StartsWith("ExcludedPrefix2".ToLower())) return;
            if (ObjectName.ToLower().StartsWith("ExcludedPrefix3".ToLower())) return;
            if (ObjectName.ToLower().Contains("ExcludedText1".ToLower())) return;
            if (ObjectName.ToLower().Contains("ExcludedText2".ToLower())) return;

            if (ObjectName.EndsWith("ApprovalSuffix") || ObjectName.Contains("ApprovalText1") || ObjectName.Contains("ApprovalText2")
                || ObjectName.Contains("ApprovalText3") || ObjectName.Contains("ApprovalText4") || ObjectName.Contains("ApprovalText5")
                || ObjectName.Contains("ApprovalText6") || ObjectName.Contains("ApprovalText7") || ObjectName.Contains("ApprovalText8")
                || ObjectName.Contains("ApprovalText9") || ObjectName.Contains("ApprovalText10") || ObjectName.Contains("ApprovalText11")
                || ObjectName.Contains("ApprovalText12"))
            {
                EmployeeProfile profile = null;
                string supervisorEmail = "";
                string hodEmail = "";
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // A failure loading the employee profile is swallowed. Supervisor and head of
                // department then stay empty, but the current user's address is still added.
                try
                {
                    profile = await CommonBusinessLogic.GetProfileForEmployee(-1);
                }
                catch (Exception)
                {
                }
                if (profile != null) supervisorEmail = profile.SupervisorEmail;
                if (profile != null) hodEmail = profile.HodEmail;
                // The duplicate test is a substring search on the joined string, so an address
                // that appears inside one already listed is not added again.
                if (!recipientList.Contains(userEmail)) recipientList = recipientList + userEmail + ";";
                if (!string.IsNullOrEmpty(supervisorEmail) && !recipientList.Contains(supervisorEmail)) recipientList = recipientList + supervisorEmail + ";";
                if (!string.IsNullOrEmpty(hodEmail) && !recipientList.Contains(hodEmail)) recipientList = recipientList + hodEmail + ";";
            }

            foreach (var item in allObjects)
            {
                List<BroadcastObjects> allBroadcastObjects = await DTO.BroadcastObjects(webapiurl + "BroadcastObjects?$filter=ObjectFK eq " + item.EntryID.ToString());
                foreach (var broadcast in allBroadcastObjects)
                {
                    if (broadcast.NotifyEmail && broadcast.CustomerGroupFK.HasValue)
                    {
                        string queryString = webapiurl + "CustomerGroupEmail?$filter=CustomerGroupFK eq " + broadcast.CustomerGroupFK.Value.ToString() + " and IsActive eq true";
                        List<CustomerEmail> allCustomerEmail = await DTO.CustomerEmail(queryString);
                        if (allCustomerEmail != null)
                        {
                            // The limit applies to each customer group fetch. A group with 11
                            // active addresses throws and ends the whole method, while two groups
                            // of 10 each are accepted.
                            if (allCustomerEmail.Count > 10)
                            {
                                throw new Exception("Too many recipients. Cannot be more than 10 recipients." + allCustomerEmail.Count.ToString());
                            }
                            foreach (var itemEmail in allCustomerEmail)
                            {
                                if (!recipientList.Contains(itemEmail.EmailAddress)) recipientList = recipientList + itemEmail.EmailAddress + ";";
                            }
                        }
                    }

                    if (broadcast.NotifySms && broadcast.CustomerGroupFK.HasValue)
                    {
                        string queryStringPhone = webapiurl + "CustomerGroupPhone?$filter=CustomerGroupFK eq " + broadcast.CustomerGroupFK.Value.ToString() + " and IsActive eq true";
                        List<CustomerPhone> allCustomerPhone = await DTO.CustomerPhone(queryStringPhone);
                        if (allCustomerPhone != null)
                        {
                            // The same per-group rule applies to phones, with a limit of 100.
                            if (allCustomerPhone.Count > 100)
                            {
                                throw new Exception("Too many recipients. Cannot be more than 100 recipients." + allCustomerPhone.Count.ToString());
                            }
                            foreach (var itemPhone in allCustomerPhone)
                            {
                                // Phones without a country code are skipped. Otherwise the code
                                // and the number are joined with no separator, so code 44 and
                                // number 7700900123 give "447700900123".
                                if(itemPhone.AddressCountryPhoneCountryCodeFK.PhoneCountryCode != null)
                                {
                                    string phoneNo = itemPhone.AddressCountryPhoneCountryCodeFK.PhoneCountryCode.ToString() + itemPhone.PhoneNumber.ToString();
                                    if (!phoneList.Contains(phoneNo)) phoneList = phoneList + phoneNo + ";";
                                }
                                
                            }
                        }
                    }
                }
            }
            EmailTo = recipientList;
            SmsTo = phoneList;
        }

        /// <summary>
        /// Sends mm through smtp.office365.com using the login stored for fromEmail. Nothing is
        /// sent when fromEmail is blank.
        /// </summary>
        public static async Task SendEmail(MailMessage mm, string fromEmail)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(fromEmail))
                {
                    Uri denodo = new Uri(webapiurl + "Belrilia_Emails?$filter=Email_Address eq '" + fromEmail.Replace("'", "''") + "'");
                    DataTable dt = await GetDTAsync(denodo.AbsoluteUri, false, "", "");
                    // Uses the first row found for the address. If there is no row, the indexer
                    // throws, and the catch below logs and rethrows the error.
                    string active_username = dt.Rows[0]["username"].ToString();
                    string active_password = dt.Rows[0]["password"].ToString();

                    // Port 587 with EnableSsl makes SmtpClient upgrade the connection through
                    // STARTTLS. Timeout is in milliseconds, so 900000 allows 15 minutes for the
                    // synchronous Send.
                    var smtp = new System.Net.Mail.SmtpClient
                    {
                        Host = "smtp.office365.com",
                        Port = 587,
                        EnableSsl = true,
                        DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network,
                        UseDefaultCredentials = false,

                        // active_username and active_password are the credentials for the mail server
                        Credentials = new System.Net.NetworkCredential(active_username, active_password),
                        Timeout = 900000
                    };
                    // The sender is replaced with a fixed no-reply address whatever mm.From held.
                    // fromEmail therefore only chooses which credentials log in.
                    mm.From = new MailAddress("erp-noreply@company.example");
                    smtp.Send(mm);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so callers still see the failure.
                ex.LogError();
                throw;
            }
        }
        /// <summary>
        /// Returns the response body of the public IP echo service unchanged, or "not found" when
        /// the status is not a success. Network exceptions are not caught here.
        /// </summary>
        public static async Task<string> GetIPv4()
        {
            string ipv4 = "not found";
            var client = new HttpClient();
            HttpResponseMessage response = await client.GetAsync("http://api.ipify.org/");
            if (response.IsSuccessStatusCode)
            {
                ipv4 = await response.Content.ReadAsStringAsync();
            }
            return ipv4;
        }
        /// <summary>
        /// Looks up geolocation for an address and builds a log record from the result. Every
        /// exception is swallowed, so the caller never sees a failure.
        /// </summary>
        public static async Task GetCountry(string IPv4)
        {
            Dictionary<string, object> row;
            Dictionary<string, object> rowSave;
            try
            {
                // Skips the sentinel that GetIPv4 returns when no address was found.
                if (IPv4 != "not found")
                {

                    var client = new HttpClient();
                    HttpResponseMessage response = await client.GetAsync("http://api.ipstack.com/" + IPv4 + "?access_key=YOUR_IPSTACK_ACCESS_KEY");
                    if (response.IsSuccessStatusCode)
                    {
                        string IPv4Json = await response.Content.ReadAsStringAsync();
                        // DeserializeObject without a type gives a JSON token, or null when the
                        // body is the JSON literal null. The null case takes the else branch.
                        var user = JsonConvert.DeserializeObject(IPv4Json);
                        ErpWeb.Services.MyCode.Portal.LogDT log = new ErpWeb.Services.MyCode.Portal.LogDT();
                        if (user != null)
                        {
                            // The row holds the raw response JSON and a local-time timestamp in
                            // "yyyy-MM-dd HH:mm:ss" form. The row is serialized first and stored
                            // as a string under "data", so "data" carries JSON text rather than a
                            // nested object.
                            row = new Dictionary<string, object>();
                            rowSave = new Dictionary<string, object>();
                            row.Add("IP", IPv4Json);
                            row.Add("CreatedDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            var usrRow = JsonConvert.SerializeObject(row);
                            rowSave.Add("data", usrRow);
                            string contentRow = JsonConvert.SerializeObject(rowSave);
                        }
                        else
                        {
                            // Without usable JSON, the row keeps only the bare address, the
                            // timestamp and a "dbaction" of "delete". It is wrapped under "data"
                            // the same way.
                            row = new Dictionary<string, object>();
                            rowSave = new Dictionary<string, object>();
                            row.Add("IP", IPv4);
                            row.Add("CreatedDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            row.Add("dbaction", "delete");
                            var usrRow = JsonConvert.SerializeObject(row);
                            rowSave.Add("data", usrRow);
                            string contentRow = JsonConvert.SerializeObject(rowSave);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
