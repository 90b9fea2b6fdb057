using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;

using ErpWeb.Services.Models;
namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        public static async Task<DataSet> dbQueryExecTuple(string strQuery, string strModules, string strSecColSM)
        {
            (DataSet tupleDsSecSet, string tupleErrorMsg) = await dbGetDataSet(strQuery, strModules, strSecColSM);
            return tupleDsSecSet;
        }

        public static async Task<int> dbQueryExecScalar(string strQuery, string strModules, string strSecColSM)
        {
            (DataTable tupledt, string tupleErrorMsg) = await dbExecutenUpdate(strQuery, strModules, strSecColSM);
            return Convert.ToInt32(tupleErrorMsg);
        }

        public static async Task<DataTable> dbQueryExec(string strQuery, string strModules, string strSecColSM, string strSecSet, string strParam)
        {
            DataTable dt = await GetDTAsync(strQuery, false, "", strModules);
            return dt;
        }

        public static async Task<SqlDataReader> GetDataReaderAsync(string strQuery)
        {
            strQuery = TrimToLength(QueryTag + strQuery, 0);
            if (strQuery.Trim() == "")
                throw new Exception(global::A.OTWB.B(6135));

            if (strQuery.Trim().ToLower().StartsWith(global::A.OTWB.B(3972)))
            {
                if (!strQuery.ToUpper().Contains(global::A.OTWB.B(3987)))
                    strQuery = global::A.OTWB.B(4016) + strQuery;
                if (!strQuery.ToUpper().Contains(global::A.OTWB.B(4047)))
                    strQuery = global::A.OTWB.B(4144) + strQuery;
            }

            string strDataSource = GetDataSource("", "", strQuery);

            string strLog = strQuery;
            strQuery = strQuery.Trim();
            if (strQuery.ToLower().StartsWith(global::A.OTWB.B(5697)) || strQuery.ToLower().StartsWith(global::A.OTWB.B(5702)) || strQuery.ToLower().StartsWith(global::A.OTWB.B(5713)))
                strQuery = global::A.OTWB.B(5722) + strQuery;

            strQuery = strQuery.Replace(global::A.OTWB.B(5733), global::A.OTWB.B(1525));

            try
            {
                SqlConnection prmConn = new SqlConnection(strDataSource);
                if (prmConn.State != ConnectionState.Open)
                    await prmConn.OpenAsync();

                using (SqlCommand objCmd = new SqlCommand(strQuery.Replace(QueryTag, ""), prmConn))
                {
                    objCmd.CommandTimeout = 0;
                    return await objCmd.ExecuteReaderAsync(CommandBehavior.CloseConnection);
                }
            }
            catch (Exception ex)
            {
                SetSessionValue(Sessions.PageStatus, ex.Message + global::A.OTWB.B(3733) + strLog.Replace(QueryTag, "").ToLower().Replace(global::A.OTWB.B(6172), "").Replace(global::A.OTWB.B(6201), "").Replace(global::A.OTWB.B(6232), ""), false);
                LogError(ex, strLog.Replace(QueryTag, ""));
                throw;
            }
        }

#if REPEAT // built in Utils.EmailRecipientsAndErrorLog.cs
        public static async Task SendEmail(string strTo, string strSender, string strCc, string strBcc, string strBody, string strSubject, bool blnIsBodyHtml, string strTemplate, string[] strTemplateArgs)
        {
            if (strBody.Contains(global::A.OTWB.B(1481414)))
                return;

            string strMailBody = strBody;
            if (!string.IsNullOrWhiteSpace(strTemplate))
            {
                strMailBody = File.ReadAllText(HttpContext.Current.Server.MapPath(global::A.OTWB.B(1481584) + strTemplate));
                if (!string.IsNullOrWhiteSpace(strMailBody))
                {
                    if (strTemplate == Sessions.ForgotPasswordTemplate)
                        strMailBody = string.Format(strMailBody, strTemplateArgs[0], strTemplateArgs[1], strTemplateArgs[2]);
                }
            }

            string strClient = SingleQuotesNone(GetSessionValue(Sessions.ClientName, ""));
            MailMessage message = new MailMessage();
            if (string.IsNullOrWhiteSpace(strClient))
                strClient = global::A.OTWB.B(3595);
            message.From = new MailAddress(strClient + global::A.OTWB.B(1481701));

            await AddToAddresses(message, strTo, strClient);
            await AddCcAddresses(message, strCc, strClient);
            await AddCcAddresses(message, strBcc, strClient);

            message.Body = strMailBody;
            message.Subject = strSubject;
            message.IsBodyHtml = blnIsBodyHtml;

            if (message.To.Count < 1 && message.CC.Count < 1)
            {
                LogMailWithoutRecipients(message, strTo + global::A.OTWB.B(3791) + strSender + global::A.OTWB.B(3791) + strCc + global::A.OTWB.B(3791) + strBcc);
                return;
            }

            Exception sendError = null;
            try
            {
                await SendGridEmail(message, "");
            }
            catch (Exception ex)
            {
                sendError = ex;
            }

            if (sendError != null)
            {
                await LogMailErrorAsync(sendError, message);
                if (message != null)
                    message.Dispose();
                DisplayErrorMsg(GetString(sendError));
            }
        }
#endif

        private static async Task<bool> IsValidEmailAsync(string strEmail, string strClientDb)
        {
            if (string.IsNullOrEmpty(strClientDb))
                throw new Exception(global::A.OTWB.B(1481730));

            if (!strClientDb.ToLower().StartsWith(global::A.OTWB.B(3621)))
                strClientDb = global::A.OTWB.B(3621) + strClientDb;

            if (string.IsNullOrWhiteSpace(strEmail))
                return false;

            if (strEmail.ToLower().Contains(global::A.OTWB.B(1481791)) || strEmail.ToLower().Contains(global::A.OTWB.B(1481806)))
                return false;

            if (strEmail.ToLower().Contains(global::A.OTWB.B(1481817)))
                return true;

            string strSafeEmail = strEmail.Replace("'", "''");

            string strQuery = global::A.OTWB.B(5722) + strClientDb + global::A.OTWB.B(1481850) + strSafeEmail + global::A.OTWB.B(1537);
            DataTable dtBlocked = await GetDTAsync(strQuery, false, "", "");
            if (dtBlocked != null && dtBlocked.Rows.Count > 0)
                return false;

            string strQueryUnsubscribed = QueryTag + global::A.OTWB.B(1481915) + strSafeEmail + global::A.OTWB.B(1537);
            DataTable dtUnsubscribed = await GetDTAsync(strQueryUnsubscribed, false, "", "");
            if (dtUnsubscribed != null && dtUnsubscribed.Rows.Count > 0)
                return false;

            List<CustomerEmail> customerEmails = await DTO.CustomerEmail(QueryTag + global::A.OTWB.B(1482040) + strSafeEmail + global::A.OTWB.B(1537));
            if (customerEmails.Count > 0)
            {
                CustomerEmail customerEmail = customerEmails.FirstOrDefault();
                if (customerEmail.IsDeleted || customerEmail.IsSuspended)
                    return false;
                if (customerEmail.DateUsageStopped.HasValue)
                    return false;
            }

            return true;
        }

        private static async Task<MailMessage> AddToAddresses(MailMessage message, string strEmails, string strClient)
        {
            if (string.IsNullOrWhiteSpace(strEmails))
                return message;

            strEmails = CleanEmailList(strEmails);
            if (string.IsNullOrWhiteSpace(strEmails))
                return message;

            foreach (string strEmail in strEmails.Split(new char[] { ',', ';' }))
            {
                if (string.IsNullOrWhiteSpace(strEmail))
                    continue;

                if (!await IsValidEmailAsync(strEmail, strClient))
                    continue;

                MailAddress address = new MailAddress(strEmail);
                if (message.To.Contains(address) || message.CC.Contains(address))
                    continue;

                message.To.Add(address);
            }

            return message;
        }

        private static async Task<MailMessage> AddCcAddresses(MailMessage message, string strEmails, string strClient)
        {
            if (string.IsNullOrWhiteSpace(strEmails))
                return message;

            strEmails = CleanEmailList(strEmails);
            if (string.IsNullOrWhiteSpace(strEmails))
                return message;

            foreach (string strEmail in strEmails.Split(new char[] { ',', ';' }))
            {
                if (string.IsNullOrWhiteSpace(strEmail))
                    continue;

                if (!await IsValidEmailAsync(strEmail, strClient))
                    continue;

                if (strEmail.ToLower() == global::A.OTWB.B(1481817))
                    continue;

                MailAddress address = new MailAddress(strEmail);
                if (message.To.Contains(address) || message.CC.Contains(address))
                    continue;

                message.CC.Add(address);
            }

            return message;
        }
    }
}
