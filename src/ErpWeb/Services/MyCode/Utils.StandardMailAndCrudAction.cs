/*
 * Sends mail over a direct SMTP connection after filtering recipients and optionally merging the
 * body into a stored template. It also sends one notification mail per matching row from two
 * chained queries. The mail path runs in a fixed order: reject a null message or blank subject,
 * call AddBCCRecepient with the client name, drop To and CC addresses that match two tested texts
 * or fail IsValidEmailAsync, look up the template, then send and dispose the message. Small
 * helpers run id-based queries and fill offLineSession before loading client settings, and
 * CrudAction lists action codes with fixed numbers.
 */
using A;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Serialization;
using System.Collections.Concurrent;
using System.Net.Http.Headers;
using System.Security.Cryptography;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Once the null and subject checks pass, the message is disposed whatever happens, so
        /// callers must not reuse it. Only those two checks, and failures while reading the session
        /// client name, reach the caller as exceptions.
        /// </summary>
        public async static Task SendMailStandard(MailMessage msgMail, string CurrentUser = "")
        {
            try
            {
                if (msgMail == null)
                {
                    throw new Exception(OTWB.B(1489399));
                }
                else if (string.IsNullOrWhiteSpace(msgMail.Subject))
                {
                    throw new Exception(OTWB.B(1489442));
                }
                DataTable dt = null;
                var cn = SingleQuotesNone(GetSessionValue(Sessions.ClientName, ""));

                try
                {
                    await AddBCCRecepient(msgMail, "", cn);
                    // Looping over a ToList copy lets addresses be removed from msgMail.To during
                    // the loop. An address is removed when its lower-cased text contains either of
                    // the two tested texts; otherwise it is kept only if IsValidEmailAsync accepts
                    // it for this client.
                    foreach (MailAddress ma in msgMail.To.ToList())
                    {
                        //Don't do it if email has this text
                        if (ma.Address.ToLower().Contains(OTWB.B(1481791)) || ma.Address.ToLower().Contains(OTWB.B(1489487)))
                        {
                            _ = msgMail.To.Remove(ma);
                            continue;
                        }
                       
                        if (await IsValidEmailAsync(ma.Address, cn) == false)
                        {
                            _ = msgMail.To.Remove(ma);
                        }
                    }

                    // CC gets the same two-step filter; blind-copy addresses are not filtered at
                    // all.
                    foreach (MailAddress ma in msgMail.CC.ToList())
                    {
                        //Don't do it if email has this text
                        if (ma.Address.ToLower().Contains(OTWB.B(1481791)) || ma.Address.ToLower().Contains(OTWB.B(1489487)))
                        {
                            _ = msgMail.CC.Remove(ma);
                            continue;
                        }
                        if (await IsValidEmailAsync(ma.Address, cn) == false)
                        {
                            _ = msgMail.CC.Remove(ma);
                        }
                    }

                    // With no To or CC left, nothing is sent and no error is raised; the finally
                    // block still disposes the message.
                    if (msgMail.To.Count > 0 || msgMail.CC.Count > 0)
                    {
                        // The From address and CurrentUser select the template row, quoted by
                        // different helpers: SingleQuotesNone for From and SingleQuotesExceptNull
                        // for CurrentUser.
                        string strQry = string.Format(OTWB.B(1489534), SingleQuotesNone(msgMail.From?.ToString() ?? ""), SingleQuotesExceptNull(CurrentUser));
                        dt = await GetDTAsync(strQry, false, "", "");

                        //If there is a custom template, apply it
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            string strHtml = dt.Rows[0][OTWB.B(129777)].ToString();
                            if (!string.IsNullOrWhiteSpace(strHtml))
                            {
                                // The body is merged only when the template contains the marker,
                                // compared without case; ReplaceIgnoreCase then puts the current
                                // body in its place. A blank template, or one without the marker,
                                // leaves the body unchanged.
                                if (strHtml.ToLower().Contains(OTWB.B(1489690).ToLower()))
                                {
                                    msgMail.Body = ReplaceIgnoreCase(strHtml, OTWB.B(1489690), msgMail.Body);
                                }
                            }
                        }

                        // The connection uses port 25 with EnableSsl set. SmtpClient.Send is
                        // synchronous, so the thread waits for the server, and the using block
                        // disposes the client after the send or on failure.
                        using (SmtpClient smtpClient = new SmtpClient(OTWB.B(1489707), 25)
                        {
                            EnableSsl = true,
                            UseDefaultCredentials = false
                        })
                        {
                            smtpClient.Credentials = new NetworkCredential(OTWB.B(1489776), OTWB.B(1489817));
                            smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                            smtpClient.Send(msgMail);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in filtering, lookup or sending is logged with the subject and
                    // swallowed; the catch runs before finally, so Subject is still readable when
                    // it is logged.
                    LogError(ex, OTWB.B(1489906) + msgMail.Subject);
                }
                finally
                {
                    msgMail.Dispose();
                }
                return;
            }
            catch (Exception ex)
            {
                // throw; rethrows with the original stack trace kept.
                throw;
            }
        }

        /// <summary>
        /// For each row of the first query, runs a second query with the client id and that row's
        /// value. When the second query returns rows, it builds an HTML body from its first row
        /// plus the whole result as a table and sends one mail; a row whose second query is empty
        /// sends nothing.
        /// </summary>
        public static async Task SendUserNotifications(int clientId)
        {
            var cn = GetClientName();
            #region **Notification
            String strQry = string.Format(OTWB.B(1489931), clientId);
            var dt = await GetDTAsync(strQry, false, "", "");
            if (dt != null && dt.Rows.Count > 0)
            {
                String strEmailTo = "";
                foreach (DataRow dr in dt.Rows)
                {
                    strQry = string.Format(OTWB.B(1490024), clientId, dr[OTWB.B(129268)], at);
                    var dtU = await GetDTAsync(strQry, false, "", "");
                    if (dtU != null && dtU.Rows.Count > 0)
                    {
                        strEmailTo = dtU.Rows[0][OTWB.B(138865)].ToString();

                        String strUserId = dtU.Rows[0][OTWB.B(30928)].ToString();

                        String strBody = OTWB.B(1490117) + strEmailTo + OTWB.B(1490130);
                        strBody += OTWB.B(1490143) + dtU.Rows[0][OTWB.B(129268)].ToString() + OTWB.B(1490130);
                        strBody += OTWB.B(1490200) + dtU.Rows[0][OTWB.B(35665)].ToString() + OTWB.B(1490130);
                        // The timestamp is the server's local time from DateTime.Now.
                        strBody += OTWB.B(1490225) + DateTime.Now.ToString(OTWB.B(1490248)) + OTWB.B(1490251);

                        strBody += Utils.HtmlTableFromDataTable(dtU, OTWB.B(1490340), OTWB.B(1490340)) + OTWB.B(1490534);

                        // Mails go out one after another, each awaited before the next row is
                        // handled; the subject holds the client name upper-cased, so a null name
                        // from GetClientName would throw here.
                        await Utils.SendMail(strUserId, OTWB.B(8368), "", "", strBody, OTWB.B(1490557) + cn.ToUpper() + OTWB.B(1490578), true);
                    }

                }
            }
            #endregion
            return;
        }

        /// <summary>
        /// Both overloads put their int ids into the SQL with string.Format, so the ids appear as
        /// plain numbers; each overload has its own query text and passes the same fixed extra
        /// arguments to GetDTAsync.
        /// </summary>
        public async static Task<DataTable> QueryByIdsAsync(int firstId, int secondId, int thirdId)
        {
            String strQry = string.Format(OTWB.B(1490611), firstId, secondId, thirdId);
            return await GetDTAsync(strQry, false, "", "");
        }

        public async static Task<DataTable> QueryByIdsAsync(int firstId, int secondId)
        {
            String strQry = string.Format(OTWB.B(1490704), firstId, secondId);
            return await GetDTAsync(strQry, false, "", "");
        }

        /// <summary>
        /// The three keys are written to offLineSession before GetClientSettings is awaited with
        /// the same client name, so they are in place even when loading the settings throws.
        /// </summary>
        async public static Task SetSession(string strClientName, string strUserEntryId, String strSessionId)
        {
            offLineSession[Sessions.ClientName] = strClientName;
            offLineSession[Sessions.UserEntryID] = strUserEntryId;
            offLineSession[Sessions.SessionID] = strSessionId;
            await GetClientSettings(strClientName, true);
            return;
        }

        /// <summary>
        /// Every member has an explicit number, so stored values stay the same if members are
        /// reordered. C# names are case-sensitive, so names that differ only in case, such as
        /// Update and UPDATE or Create and CREATE, are distinct members with different numbers.
        /// </summary>
        public enum CrudAction
        {
            Create = 0,
            Edit = 1,
            Delete = 2,
            Update = 3,
            Add = 4,
            new__record = 5,
            update__record = 6,
            delete = 7,
            CreateNew = 8,
            None = 9,
            Read = 10,
            Insert = 11,
            Cancel = 12,
            Unknown = 13,
            List = 14,
            UpdatePost = 15,
            AddPost = 16,
            Undefined = 17,
            Other = 18,
            Others = 19,
            UPDATE = 20,
            APPROVED = 21,
            COMPLETE = 22,
            REJECTED = 23,
            New = 24,
            Post = 25,
            Modify = 26,
            View = 27,
            CREATE = 28,
            Confirm = 29,
            PowerEdit = 30,
            Archive = 31,
            PG_CreateMulti = 32,
        }

    }
}
