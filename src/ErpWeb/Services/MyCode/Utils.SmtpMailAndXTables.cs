/*
 * Database lookup helpers and an HTML mail sender that work against the current web session. The
 * lookups build SQL text from their arguments, wrap string values with Utils.SingleQuotes, and run
 * it through GetDTAsync or GetExecAsync. Most of them return an empty string unless a query gives
 * exactly one row. _SendMailSMTP builds a MailMessage from comma-separated recipient lists and
 * file paths, then passes it to SendGridEmail, logging failures instead of throwing.
 * SetupSessionClient writes the ClientName and UserDataBase session values; _SendMailSMTP reads
 * ClientName back, and LogUserActionAsync and GetUserSettingAsync read the user and session ids
 * from the same session.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using System.Xml.Serialization;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Looks up Name in vPatMstxRef for a code and reference value pair, and returns "" unless
        /// exactly one row matches.
        /// </summary>
        public static async Task<string> GetPatMstXref_PmiName(string prefix, string num)
        {
            // Nothing is looked up when the prefix is blank or globalv1 and num is exactly empty;
            // a blank prefix with a non-empty num still runs the query, e.g. prefix "" with num
            // "123" goes on with prefix set to globalv1.
            if ((string.IsNullOrWhiteSpace(prefix) || prefix == globalv1 || prefix == globalv1) && num == "")
            {
                return "";
            }
            else
            {
                // Only an exact empty string is replaced by globalv1 here; a whitespace-only value
                // is kept and quoted below.
                if (num == "") num = globalv1;
                if (prefix == "") prefix = globalv1;

                // A value equal to globalv1 goes into the SQL unquoted, anything else is wrapped
                // by Utils.SingleQuotes, so each column is compared either with globalv1 as SQL
                // text or with a quoted literal.
                string prefixSql = (prefix == globalv1 || prefix == globalv1) ? prefix : Utils.SingleQuotes(prefix);
                string numSql = (num == globalv1 || num == globalv1) ? num : Utils.SingleQuotes(num);
                string sql = "Select Name from vPatMstxRef Where code = " + prefixSql + " and RefValue = " + numSql;
                DataTable dt = await GetDTAsync(sql);
                // Zero matches and several matches both give "", so an ambiguous code and
                // reference pair reads the same as a missing one.
                if (dt != null && dt.Rows.Count == 1)
                {
                    string data = dt.Rows[0][0].ToString();
                    // A DBNull Name becomes "" through ToString, and a whitespace-only name is
                    // also returned as "".
                    if (string.IsNullOrWhiteSpace(data))
                    {
                        return "";
                    }
                    return data;
                }
                return "";
            }
        }
        // Method: _SendMailSMTP
        // Use: sends an email through the mail service
        //
        // Params:
        //  string toEmail - to email address
        //  string ccEmail - cc email address
        //  string bccEmail - bcc email address
        //  string fromEmail - sender email address, added as bcc
        //  string body - body of email
        //  string title - subject and title of email
        //  string files - files to be sent, comma seperated (path+fileName)
        //  string compName - company name used for the sender address
        //
        // Returns: nothing
        public static async Task _SendMailSMTP(string toEmail, string ccEmail, string bccEmail,
            string fromEmail, string body, string title, string files, string compName,
            string senderName, int? refId, int flag)
        {
            MailMessage Mail_Msg = null;
            // A mail whose body (case-sensitive) or subject (case-insensitive) contains this text
            // is dropped without logging; body and title must not be null, since Contains and
            // ToLower are called on them directly.
            if (body.Contains("Unknown channel or view") || title.ToLower().Contains("Unknown channel or view".ToLower()))
            {
                return;
            }
            if (System.Web.HttpContext.Current != null)
            {
                if (!String.IsNullOrWhiteSpace(compName))
                {
                    compName = Utils.SingleQuotesNone(Utils.GetSessionValue(Models.Sessions.ClientName, ""));
                }
            }

            Mail_Msg = new MailMessage();
            // An empty compName falls back to ERP, and the From address is always compName at the
            // fixed mailer domain, e.g. compName "" gives ERP at that domain.
            if (string.IsNullOrWhiteSpace(compName)) compName = "ERP";
            Mail_Msg.From = new MailAddress(compName + "@mailer.example");

            // Each Add helper takes the message and compName and returns the message, which is
            // assigned back; fromEmail goes through the same blind-copy helper as bccEmail, after
            // it.
            Mail_Msg = await AddToAddresses(Mail_Msg, toEmail, compName);
            Mail_Msg = await AddCcAddresses(Mail_Msg, ccEmail, compName);
            Mail_Msg = await AddBCCRecepient(Mail_Msg, bccEmail, compName);
            Mail_Msg = await AddBCCRecepient(Mail_Msg, fromEmail, compName);
            Mail_Msg.Body = body;

            Mail_Msg.Subject = title;
            Mail_Msg.IsBodyHtml = true;

            // Only To and CC count: a mail whose only recipients are blind copies, the sender copy
            // included, is not sent. Instead the four raw address strings, joined with ", ", are
            // logged, and the method returns before any file is opened.
            if (Mail_Msg.To.Count < 1 && Mail_Msg.CC.Count < 1)
            {
                LogMailWithoutRecipients(Mail_Msg, toEmail + ", " + ccEmail + ", " + bccEmail + ", " + fromEmail);
                return;
            }

            // attach the files
            string[] ss = files.Split(',');
            foreach (string s in ss)
            {
                if (!string.IsNullOrWhiteSpace(s))
                {
                    string filePath = s;
                    // A path that does not exist is skipped silently, with no note in the body.
                    if (File.Exists(filePath))
                    {
                        FileInfo attachedfile = new FileInfo(filePath);
                        Attachment attachment = new Attachment(filePath);
                        attachment.Name = attachedfile.Name;
                        // The limit is 1,000,000 bytes: a file of 1,000,001 bytes is left off, and
                        // a note with its full path is appended to the HTML body instead.
                        if (attachment.ContentStream.Length > 1000000)
                        {
                            Mail_Msg.Body += "<br/> File attachment " + filePath + " is too large<br/>";
                        }
                        else
                        {
                            Mail_Msg.Attachments.Add(attachment);
                        }
                        // Every existing file, attached or too large, adds its name without
                        // extension to the subject, e.g. title "Report" and file May.pdf give
                        // "Report May"; Replace removes every occurrence of the extension text in
                        // the name.
                        Mail_Msg.Subject += " " + attachedfile.Name.Replace(attachedfile.Extension, "");
                        attachedfile = null;
                        attachment = null;
                    }
                    filePath = null;
                }
            }
            ss = null;

            // On a send failure the message is logged, disposed and shown through DisplayErrorMsg;
            // nothing is rethrown, so an awaiting caller sees the call complete normally.
            try
            {
                await SendGridEmail(Mail_Msg);
            }
            catch (Exception ex)
            {
                await SaveErrorLog(ex, Mail_Msg);
                Mail_Msg.Dispose();
                DisplayErrorMsg(GetString(ex));
            }
        }

        /// <summary>
        /// Returns the GetDTAsync result as it is, with no row check; XTableID enters the SQL as a
        /// number and both strings go through Utils.SingleQuotes.
        /// </summary>
        public static async Task<DataTable> GetXTableEntriesAsync(int XTableID, String EntryID, String ID)
        {
            string sql = "select * from XTable where XTableID = " + XTableID.ToString() + " and EntryID = " + Utils.SingleQuotes(EntryID) + " and ID = " + Utils.SingleQuotes(ID);
            DataTable dt = await GetDTAsync(sql);
            return dt;
        }

        /// <summary>
        /// Writes an entry through spUserLog and returns the result of GetExecAsync.
        /// </summary>
        public static async Task<int> LogUserActionAsync(String action, String details)
        {
            // The user id and session id go into the exec text unquoted, so both fall back to
            // globalv1: the user id when it is empty, the session id when it is the literal text
            // "null". Action and details are quoted, and details go through valClean first.
            string userEntryId = Utils.valNull(Utils.GetSessionValue(Models.Sessions.UserEntryID, globalv1), true);
            if (userEntryId == "") userEntryId = globalv1;
            string sessionId = Utils.GetSessionValue(Models.Sessions.SessionID, globalv1);
            if (sessionId == "null") sessionId = globalv1;

            string sql = "exec spUserLog " + userEntryId + ", " + sessionId + ", " + Utils.SingleQuotes(action) + ", " + Utils.SingleQuotes(Utils.valClean(details));
            int result = await GetExecAsync(sql, "", "");
            return result;
        }

        /// <summary>
        /// Because the method is async, the throw does not happen at the call itself: every call
        /// returns a faulted task, and the exception surfaces where that task is awaited.
        /// </summary>
        public static async Task<string> ValidateClientAsync(string client)
        {
            throw new System.Exception("Client validation is not available");
        }

        /// <summary>
        /// Checks a client name, stores it in the session, looks up its XSysClient record and
        /// stores that record's DbName as the session's UserDataBase; keep is passed to both
        /// SetSessionValue calls.
        /// </summary>
        public static async Task<Models.XSysClient> SetupSessionClient(String email, Boolean keep)
        {
            // email must not be null, since Trim is called on it. After trimming, any of ' / space
            // ! @ + - or a length over 50 raises an exception, so names such as "a-b" or "a@b"
            // never reach the query.
            email = TrimToLength(email.Trim(), 0);
            if (email == "") throw new System.Exception("Missing user");
            if (email.Contains("'")) throw new System.Exception("Invalid user '");
            if (email.Contains("/")) throw new System.Exception("Invalid user /");
            if (email.Contains(" ")) throw new System.Exception("Invalid user");
            if (email.Contains("!")) throw new System.Exception("Invalid user: .");
            if (email.Contains("@")) throw new System.Exception("Invalid user: @");
            if (email.Contains("+")) throw new System.Exception("Invalid user: +");
            if (email.Contains("-")) throw new System.Exception("Invalid user: -");
            if (email.Length > 50) throw new System.Exception("Invalid user: Length");

            // ClientName is written to the session before the lookup, so it stays set even when
            // the lookup below throws; a name equal to Utils.AllUsers (compared lower-cased) is
            // not stored.
            if (email.ToLower() != Utils.AllUsers) Utils.SetSessionValue(Models.Sessions.ClientName, email, keep);

            // The match uses LIKE, and % and _ are not among the characters rejected above, so
            // they act as wildcards; when several records match, the first one returned is used.
            List<Models.XSysClient> lx = await XSysClient(X_AllClient + " Where email like  " + Utils.SingleQuotes(email));
            if (lx == null || lx.Count() == 0)
            {
                throw new System.Exception("Unregistered user " + email);
            }

            var xmap = lx.FirstOrDefault();

            Utils.SetSessionValue(Models.Sessions.UserDataBase, xmap.DbName, keep);

            return xmap;
        }

        /// <summary>
        /// Reverse lookup in XTable: returns the EntryID of the row whose ID equals id. XTableID
        /// below 1, a blank id, or anything other than exactly one row gives "".
        /// </summary>
        public static async Task<String> _GetValueFromTableAsync(int XTableID, String id)
        {
            if (XTableID < 1 || string.IsNullOrWhiteSpace(id))
            {
                return "";
            }
            DataTable DT = await Utils.GetDTAsync("select * from XTable where XTableID = " + XTableID.ToString() + " and ID = " + Utils.SingleQuotes(id));
            if (DT == null || DT.Rows.Count != 1) return "";
            return DT.Rows[0]["EntryID"].ToString();
        }

        /// <summary>
        /// Filters the ID column by the EntryID argument and returns that row's EntryID; XTableID
        /// below 1, a blank EntryID, or anything other than exactly one row gives "".
        /// </summary>
        public static async Task<String> _GetValueFromTableEntryIDAsync(int XTableID, String EntryID, String ID)
        {
            if (XTableID < 1 || string.IsNullOrWhiteSpace(EntryID))
            {
                return "";
            }
            DataTable DT = await Utils.GetDTAsync("select * from XTable where XTableID = " + XTableID.ToString() + " and ID = " + Utils.SingleQuotes(EntryID));
            if (DT == null || DT.Rows.Count != 1) return "";
            ID = DT.Rows[0]["ID"].ToString();
            return DT.Rows[0]["EntryID"].ToString();
        }

        /// <summary>
        /// Returns the caller's default when the current user has no UserSetting row; otherwise
        /// returns value1 from the first row, where a DBNull value becomes "" through
        /// Convert.ToString.
        /// </summary>
        public static async Task<string> GetUserSettingAsync(string defaultValue)
        {
            string value = defaultValue;
            // UserID goes into the SQL unquoted, as globalv1 when the session has none, while
            // SessionID sits inside single quotes; a row qualifies by user and session together or
            // by user alone.
            string sql = string.Format($"select top 1 value1 from X_Sys where prefix = 'UserSetting' and ((UserID = {Utils.GetSessionValue(Models.Sessions.UserEntryID, globalv1)} and SessionID = '{Utils.GetSessionValue(Models.Sessions.SessionID, (string)null)}') or UserID = {Utils.GetSessionValue(Models.Sessions.UserEntryID, globalv1)})");
            DataTable dt = await GetDTAsync(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                value = Convert.ToString(dt.Rows[0]["value1"]);
            }
            return value;
        }
    }
}
