/*
 * Builds outgoing mail and sends it through SendGridEmail. SendEmail skips messages carrying
 * marker tags and can fill a template file with positional arguments. It takes the sender name
 * from the session when a request context exists and passes every recipient list through
 * IsValidEmailAsync, which runs database lookups per address. A failed send is written to the
 * error log table by SaveErrorLog. GetRegisteredVariable chains several stored-procedure lookups
 * and returns one text value, throwing whenever a step does not return the expected row count.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Splits the cleaned list on commas and semicolons and keeps only addresses that
        /// IsValidEmailAsync accepts. Unlike the To and CC helpers, it does not skip addresses
        /// already present on the message.
        /// </summary>
        public static async Task<MailMessage> AddBCCRecepient(MailMessage msgMail, string bccEmails, string clientName)
        {
            bccEmails = CleanEmailList(bccEmails);
            string[] s = bccEmails.Split(new char[] { ',', ';' });
            string bccAddress = null;
            for (int i = 0; i < s.Length; i++)
            {
                bccAddress = s[i];
                bool result = await IsValidEmailAsync(bccAddress, clientName);
                if (result)
                    msgMail.Bcc.Add(bccAddress);
            }
            return msgMail;
        }

        private static async Task<MailMessage> AddReplyToRecepient(MailMessage msgMail, string replyToEmails, string clientName)
        {
            // Same filtering for Reply-To. Blank entries produced by the split are rejected by
            // IsValidEmailAsync, which returns false for whitespace.
            replyToEmails = CleanEmailList(replyToEmails);
            foreach (string replyToAddress in replyToEmails.Split(new char[] { ',', ';' }))
            {
                if (await IsValidEmailAsync(replyToAddress, clientName))
                    msgMail.ReplyToList.Add(replyToAddress);
            }
            return msgMail;
        }

        public static async Task SendEmail(string toEmails, string ccEmails, string bccEmails, string replyToEmails, string body, string subject, bool isHTML = false,
            string templatePath = null, string[] templateParsingParameters = null)
        {
            // The body marker check is case-sensitive, while both subject markers are compared in
            // lower case. A matching message returns silently without logging.
            if (body.Contains("[NO-EMAIL]")) return;
            if (subject.ToLower().Contains("[NO-EMAIL]".ToLower())) return;
            if (subject.ToLower().Contains("[NO-SEND]".ToLower())) return;

            #region Check For Parameters Values
            // This fallback name is used when there is no HttpContext. It also matters because
            // IsValidEmailAsync throws on an empty client name.
            string clientName = "Example Enterprise";
            if (HttpContext.Current != null)
            {
                clientName = SingleQuotesNone(GetSessionValue(Sessions.ClientName, ""));
            }
            #endregion Check For Parameters Values

            string str = body;
            HttpContext context = null;
            // A template is read only when a request context exists, since MapPath needs it.
            // Without a context, the body argument is sent as given.
            if (!String.IsNullOrWhiteSpace(templatePath))
            {
                if (HttpContext.Current != null) context = HttpContext.Current;
                if (context != null)
                {
                    str = File.ReadAllText(context.Server.MapPath("~/" + templatePath));
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        // Each known template expects a fixed number of arguments for
                        // string.Format: 3, 6, 6, 5 and 2 in turn. Fewer array entries throw
                        // IndexOutOfRangeException, and unmatched braces in the file throw
                        // FormatException.
                        if (templatePath == Sessions.RegisterConfirmEmailTemplate)
                        {
                            str = string.Format(str, templateParsingParameters[0], templateParsingParameters[1], templateParsingParameters[2]);
                        }

                        if (templatePath == Sessions.RegistrationCompletedTemplate)
                        {
                            str = string.Format(str, templateParsingParameters[0], templateParsingParameters[1], templateParsingParameters[2], templateParsingParameters[3],
                                templateParsingParameters[4], templateParsingParameters[5]);
                        }

                        if (templatePath == Sessions.ForgotPasswordChangedTemplate)
                        {
                            str = string.Format(str, templateParsingParameters[0], templateParsingParameters[1], templateParsingParameters[2], templateParsingParameters[3],
                                templateParsingParameters[4], templateParsingParameters[5]);
                        }

                        if (templatePath == Sessions.ChangeEmailPwdTemplate)
                        {
                            str = string.Format(str, templateParsingParameters[0], templateParsingParameters[1], templateParsingParameters[2], templateParsingParameters[3],
                                templateParsingParameters[4]);
                        }

                        if (templatePath == Sessions.BankerCodeVerificationTemplate)
                        {
                            str = string.Format(str, templateParsingParameters[0], templateParsingParameters[1]);
                        }
                    }
                }
            }
            string fromMail = GetConfigValue("EmailVerificationFrom");
            int smtpPort = ParseNativeInt(GetConfigValue("SMTPPort"));
            string smtpClient = GetConfigValue("SMTPClient");
            string smtpcrd = GetConfigValue("SMTPCRD");
            MailMessage msgMail = new MailMessage();
            if (string.IsNullOrWhiteSpace(clientName)) clientName = "Example Enterprise";
            // The sender display text is the client name plus " - System", with the configured
            // address in angle brackets. For example, client "Client" gives "Client - System".
            msgMail.From = new MailAddress(clientName + " - System" + "<" + fromMail + ">");
            // CC is filled before To. Because AddToAddresses skips addresses already in To or CC,
            // an address listed in both ends up only in CC.
            msgMail = await AddCcAddresses(msgMail, ccEmails, clientName);

            #region Add Recepient E-mail addresses
            msgMail = await AddToAddresses(msgMail, toEmails, clientName);
            #endregion Add Recepient E-mail addresses

            msgMail = await AddBCCRecepient(msgMail, bccEmails, clientName);
            msgMail = await AddReplyToRecepient(msgMail, replyToEmails, clientName);

            msgMail.Body = str;
            msgMail.Subject = subject;
            msgMail.IsBodyHtml = isHTML;
            // If neither To nor CC has a valid address, nothing is sent and the raw lists are
            // logged, joined by commas. A BCC-only message is therefore never sent.
            if (msgMail.To.Count < 1 && msgMail.CC.Count < 1) { LogMailWithoutRecipients(msgMail, toEmails + "," + ccEmails + "," + bccEmails + "," + replyToEmails); return; }

            try
            {
                // A send failure is logged to the database, the message is disposed, and the error
                // text goes to DisplayErrorMsg instead of being rethrown.
                await SendGridEmail(msgMail, "");
            }
            catch (Exception ex)
            {
                await SaveErrorLog(ex, msgMail);
                if (msgMail != null) msgMail.Dispose();
                DisplayErrorMsg(GetString(ex));
            }
        }

        public static async Task SaveErrorLog(Exception errorSave, MailMessage msgMail)
        {
            try
            {
                // Single quotes in the error message, sender, subject and body are doubled so each
                // value stays inside its quoted procedure argument.
                string sqlErrorLog = "ERP_InsertErrorLog "
                    + "@codeMessage = '" + errorSave.Message.Replace("'", "''") + "', "
                    + "@codeMessage2 = '', "
                    + "@processFlag = '" + msgMail.From.ToString().Replace("'", "''") + "',"
                    + "@subject = '" + msgMail.Subject.Replace("'", "''") + "',"
                    + "@bodyMessage = '" + msgMail.Body.Replace("'", "''") + "'";

                // The whole EXEC text is cut to at most 4000 characters. Any exception, including
                // one from a null message, is swallowed, so logging never fails the caller.
                int inserted = await GetExecAsync("EXEC " + sqlErrorLog.Substring(0, Math.Min(4000, sqlErrorLog.Length)), "", "");
            }
            catch (Exception ex)
            {

            }
        }

        #region GetRegisteredVariable

        public static async Task<string> GetRegisteredVariable(string tableName, int configID, int primaryID, int revisionNo, string variableType, string textKey,
            short flag, string userNo)
        {
            // userNo must be empty or numeric under NumberStyles.Any; any other value throws
            // before any query runs.
            if (!(userNo == "") && !IsNumeric(userNo, NumberStyles.Any))
                throw new Exception("Incorrect user number");
            string variableValue = "";
            string sqlConfiguration = QueryTag + string.Format("exec ERP_GetConfigurationBasic {0}", configID);
            DataTable configDT = await GetDTAsync(sqlConfiguration, false, "", "");
            // The configuration lookup must return exactly one row; its department_id drives the
            // later record queries.
            if (configDT == null || !(configDT.Rows.Count == 1))
                throw new Exception("No Configurations Found for Config ID");
            string deptID = configDT.Rows[0]["department_id"].ToString();

            string sqlRecord = QueryTag + string.Format("exec ERP_GetLastRevisionNo '{0}', {1}, {2}", tableName.Replace("'", "''"), deptID, primaryID);
            DataTable recordDT = await GetDTAsync(sqlRecord, false, "", "");
            // The revision lookup must return exactly one row for this table, department and
            // primary ID, otherwise the method throws.
            if (recordDT == null || !(recordDT.Rows.Count == 1))
                throw new Exception(string.Format("Error loading record {0} for department {1}", primaryID, deptID));

            // MATNACCOUNT, RMATNACCOUNT, PORTTYPECODE and any type ending in "CATEGORY" skip this
            // block. For them, variableValue stays empty in the final query.
            if (variableType != "MATNACCOUNT" && variableType != "RMATNACCOUNT" && variableType != "PORTTYPECODE" && !variableType.EndsWith("CATEGORY"))
            {
                string sqlVaribale = string.Format("exec ERP_GetRegisteredVariable '{0}', {1}, {2}, {3}", tableName.Replace("'", "''"), configID, primaryID, revisionNo);
                DataTable variableDT = await GetDTAsync(sqlVaribale, false, "", "");
                if (variableDT == null) throw new Exception("Error loading system variable, system variable not found");
                // Exactly one registered-variable row is required; its variable_on value is passed
                // to the replication lookup.
                if (!(variableDT.Rows.Count == 1)) throw new Exception("Error loading system variable, number of matches found is not one");
                variableValue = variableDT.Rows[0]["variable_on"].ToString();

                string sqlVariableCheck = QueryTag + string.Format("exec ERP_CheckRegisteredVariable '{0}', {1}, {2}", tableName.Replace("'", "''"), deptID, primaryID);
                DataTable variableCheckDT = await GetDTAsync(sqlVariableCheck, false, "", "");
                // The registration check only needs at least one row, unlike the earlier lookups
                // that require exactly one.
                if (variableCheckDT == null || variableCheckDT.Rows.Count == 0)
                    throw new Exception(string.Format("Error record {0} for department {1} is not registered for {2}", primaryID, deptID, variableType));
            }

            string storeName = "ERP_StoreInformation";
            // Only 0 or 1 is accepted. Outside a request context, flag is forced to 0 unless
            // IsSingleDBInstance reports a single instance.
            if (flag > 1 || flag < 0) throw new Exception("Error [Invalid Flag value]");
            if (HttpContext.Current == null)
                if (!IsSingleDBInstance()) flag = 0;

            string recordStatus = "A";
            string sqlReplicationRecord = QueryTag + string.Format("exec ERP_GetReplicationChange '{0}', '{1}', {2}, '{3}', '{4}', '{5}'",
                variableType.Replace("'", "''"), textKey.Replace("'", "''"), flag, recordStatus, variableValue.Replace("'", "''"), userNo);

            DataTable dtEmail = await GetDTAsync(sqlReplicationRecord, false, "", "");
            if (dtEmail == null) throw new Exception("Error Store information not found for " + variableType + ", " + textKey + ", " + flag.ToString() + " in " + storeName);
            if (dtEmail.Rows.Count == 0) throw new Exception("Error Store information returned no records for " + variableType + ", " + textKey + ", " + flag.ToString() + " in " + storeName);
            // Zero rows, several rows or a null table each throw a separate message. Only a single
            // row yields its text_value.
            if (dtEmail.Rows.Count > 1) throw new Exception("Error Process information return Multiple records for " + variableType + ", " + textKey + ", " + flag.ToString() + " in " + storeName);

            return dtEmail.Rows[0]["text_value"].ToString();
        }

        #endregion GetRegisteredVariable
    }
}
