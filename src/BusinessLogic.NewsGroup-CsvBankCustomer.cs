/*
 * Sends email and SMS alerts when NewsGroup, NewsMenu, PaymentLogging or CsvBankCustomer records
 * are created, edited or deleted, and holds per-type checks that run before a create or edit. Each
 * CreateNotification overload passes the record's table name and EntryID to GetEmailSmsAddress to
 * get the recipient email and mobile. It then builds an HTML list of the record's fields, sends
 * mail only when an email came back, and sends an SMS only when a mobile came back. The
 * TranCreateEdit overloads are the validation hooks, and only the PaymentLogging one rejects a
 * record. Exceptions from any step go back to the caller.
 */
using System;
using System.Linq;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region "User"

        /// <summary>
        /// Notifies about a NewsGroup change. The action picks the "by" line: Create shows
        /// CreatedBy, Edit and Delete show UpdatedBy, and any other action shows none.
        /// </summary>
        async public static Task CreateNotification(NewsGroup news, CrudAction a, string where, bool flag)
        {
            try
            {
                string clientName = GetClientName();
                // Both channels start empty and the tuple returned by GetEmailSmsAddress replaces
                // them. If a channel is still empty after the lookup, that channel is skipped.
                string email = "";
                string mobile = "";
                (email, mobile) = await GetEmailSmsAddress(news._TableName, news.EntryID, email, mobile);

                if (email != "")
                {
                    // Each field becomes one <li> item. Fields that can be null, such as SysRef
                    // here, are added only when they are set, so the mail lists only what has a
                    // value.
                    string body = "<ul>";
                    body += "<li>entryid :" + news.EntryID + "</li>";
                    if (a == CrudAction.Create) body += "<li>created by :" + news.CreatedBy + "</li>";
                    if (a == CrudAction.Edit) body += "<li>edited by :" + news.UpdatedBy + "</li>";
                    if (a == CrudAction.Delete) body += "<li>deleted by :" + news.UpdatedBy + "</li>";
                    body += "<li>news category fk :" + news.NewsCategoryFK + "</li>";
                    body += "<li>news fk :" + news.NewsFK + "</li>";
                    if (news.SysRef != null) body += "<li>sys ref :" + news.SysRef + "</li>";

                    string to = email;
                    // The current user's email is passed to SendMail as its second argument, next
                    // to the looked-up recipient.
                    string userEmail = await CommonBusinessLogic.GetUserEmail();
                    // The subject is "NOTIFICATION ", then the upper-cased client name, then the
                    // record kind. For example, client name "demo" gives "NOTIFICATION DEMO -
                    // NEWS".
                    await SendMail(to, userEmail, "", "", body, "NOTIFICATION " + clientName.ToUpper() + " - NEWS");
                }

                if (mobile != "")
                {
                    // The SMS carries only the client name and no record details, so it points the
                    // reader to the email or the system.
                    await SendSMS(mobile, "Notification alert from " + clientName + ".", "", "takme", "", "");
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Same flow as the NewsGroup overload, with NewsMenu fields and a "NEWS MENU" subject
        /// suffix.
        /// </summary>
        async public static Task CreateNotification(NewsMenu doc, CrudAction a, string where, bool flag)
        {
            try
            {
                string clientName = GetClientName();
                string email = "";
                string mobile = "";
                (email, mobile) = await GetEmailSmsAddress(doc._TableName, doc.EntryID, email, mobile);

                if (email != "")
                {
                    string body = "<ul>";
                    body += "<li>entryid :" + doc.EntryID + "</li>";
                    if (a == CrudAction.Create) body += "<li>created by :" + doc.CreatedBy + "</li>";
                    if (a == CrudAction.Edit) body += "<li>edited by :" + doc.UpdatedBy + "</li>";
                    if (a == CrudAction.Delete) body += "<li>deleted by :" + doc.UpdatedBy + "</li>";
                    body += "<li>menu name :" + doc.MenuName + "</li>";
                    // ParentFK is listed only when it has a value. It is formatted with the "0"
                    // pattern, so no decimal places appear.
                    if (doc.ParentFK.HasValue) body += "<li>parent fk :" + doc.ParentFK.Value.ToString("0") + "</li>";
                    if (doc.SysRef != null) body += "<li>sys ref :" + doc.SysRef + "</li>";

                    string to = email;
                    string userEmail = await CommonBusinessLogic.GetUserEmail();
                    await SendMail(to, userEmail, "", "", body, "NOTIFICATION " + clientName.ToUpper() + " - NEWS MENU");
                }

                if (mobile != "")
                {
                    await SendSMS(mobile, "Notification alert from " + clientName + ".", "", "takme", "", "");
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Same flow for PaymentLogging records. The gateway key, reference and status are always
        /// listed, and the method key, notes and response fields only when present.
        /// </summary>
        async public static Task CreateNotification(PaymentLogging l, CrudAction a, string where, bool flag)
        {
            try
            {
                string clientName = GetClientName();
                string email = "";
                string mobile = "";
                (email, mobile) = await GetEmailSmsAddress(l._TableName, l.EntryID, email, mobile);

                if (email != "")
                {
                    string body = "<ul>";
                    body += "<li>entryid :" + l.EntryID + "</li>";
                    if (a == CrudAction.Create) body += "<li>created by :" + l.CreatedBy + "</li>";
                    if (a == CrudAction.Edit) body += "<li>edited by :" + l.UpdatedBy + "</li>";
                    if (a == CrudAction.Delete) body += "<li>deleted by :" + l.UpdatedBy + "</li>";
                    body += "<li>web guid :" + l.WebGuid + "</li>";
                    body += "<li>payment reference :" + l.PaymentReference + "</li>";
                    // The transaction date is shown day-first in 24-hour time. For example, 5
                    // March 2024 at 2:07:09 pm prints as 05/03/2024 14:07:09.
                    body += "<li>transaction date :" + l.TransactionDate.ToString("dd/MM/yyyy HH:mm:ss") + "</li>";
                    // The status is shown through its ToString form, not through a lookup.
                    body += "<li>transaction status :" + l.TransactionStatus.ToString() + "</li>";
                    body += "<li>payment gateway fk :" + l.PaymentGatewayFK + "</li>";
                    if (l.PaymentMethodFK.HasValue) body += "<li>payment method fk :" + l.PaymentMethodFK.Value.ToString("0") + "</li>";
                    if (l.Notes != null) body += "<li>notes :" + l.Notes + "</li>";
                    if (l.ResponseCode != null) body += "<li>response code :" + l.ResponseCode + "</li>";
                    if (l.ResponseDescription != null) body += "<li>response description :" + l.ResponseDescription + "</li>";
                    if (l.SysRef != null) body += "<li>sys ref :" + l.SysRef + "</li>";

                    string to = email;
                    string userEmail = await CommonBusinessLogic.GetUserEmail();
                    await SendMail(to, userEmail, "", "", body, "NOTIFICATION " + clientName.ToUpper() + " - PAYMENT LOGGING");
                }

                if (mobile != "")
                {
                    await SendSMS(mobile, "Notification alert from " + clientName + ".", "", "takme", "", "");
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Same flow for CsvBankCustomer records. Unlike the other overloads, the subject has no
        /// record-kind suffix and the SMS text has no trailing period.
        /// </summary>
        async public static Task CreateNotification(CsvBankCustomer c, CrudAction a, string where, bool flag)
        {
            try
            {
                string clientName = GetClientName();
                string email = "";
                string mobile = "";
                (email, mobile) = await GetEmailSmsAddress(c._TableName, c.EntryID, email, mobile);

                if (email != "")
                {
                    string body = "<ul>";
                    body += "<li>csv bank customer entryid :" + c.EntryID + "</li>";
                    if (a == CrudAction.Create) body += "<li>created by :" + c.CreatedBy + "</li>";
                    if (a == CrudAction.Edit) body += "<li>edited by :" + c.UpdatedBy + "</li>";
                    if (a == CrudAction.Delete) body += "<li>deleted by :" + c.UpdatedBy + "</li>";
                    body += "<li>account type :" + c.AccountType + "</li>";
                    // EntryDate and DueDate are shown date-only as dd/MM/yyyy, with no time part.
                    body += "<li>entry date :" + c.EntryDate.ToString("dd/MM/yyyy") + "</li>";
                    body += "<li>account :" + c.Account + "</li>";
                    body += "<li>customer acc :" + c.CustomerAcc + "</li>";
                    if (c.CustomerName != null) body += "<li>customer name :" + c.CustomerName + "</li>";
                    if (c.DueFrom != null) body += "<li>due from :" + c.DueFrom + "</li>";
                    body += "<li>due date :" + c.DueDate.ToString("dd/MM/yyyy") + "</li>";
                    if (c.ChargeCode != null) body += "<li>charge code :" + c.ChargeCode + "</li>";
                    // Amounts and transaction counts are appended in their default string form,
                    // with no fixed number format.
                    body += "<li>amount out :" + c.AmountOut + "</li>";
                    body += "<li>amount in :" + c.AmountIn + "</li>";
                    body += "<li>low amount :" + c.LowAmount + "</li>";
                    body += "<li>high amount :" + c.HighAmount + "</li>";
                    body += "<li>trans count low :" + c.TransCountLow + "</li>";
                    body += "<li>trans count high :" + c.TransCountHigh + "</li>";
                    if (c.SysRef != null) body += "<li>sys ref :" + c.SysRef + "</li>";

                    string to = email;
                    string userEmail = await CommonBusinessLogic.GetUserEmail();
                    await SendMail(to, userEmail, "", "", body, "NOTIFICATION " + clientName.ToUpper());
                }

                if (mobile != "")
                {
                    await SendSMS(mobile, "Notification alert from " + clientName, "", "takme", "", "");
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        #endregion

        #region "NewsMenu"

        /// <summary>
        /// Validation hook for NewsMenu. Its body is empty, so every record passes for every
        /// action.
        /// </summary>
        async public static Task TranCreateEdit(NewsMenu doc, CrudAction a)
        {
            try
            {
                #region "NewsMenu"

                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region "PaymentLogging"

        /// <summary>
        /// Validation hook for PaymentLogging, run for any action. A record with no PaymentMethodFK
        /// fails with the message "payment method not selected", and the catch block passes that
        /// exception on to the caller.
        /// </summary>
        async public static Task TranCreateEdit(PaymentLogging l, CrudAction a)
        {
            try
            {
                #region "PaymentLogging"
                // This is the only check in this hook, and the rest of the record is not
                // inspected.
                if (!l.PaymentMethodFK.HasValue)
                {
                    throw new Exception("payment method not selected");
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region "CsvBankCustomer"

        /// <summary>
        /// Validation hook for CsvBankCustomer. Its body is empty, so every record passes for every
        /// action.
        /// </summary>
        async public static Task TranCreateEdit(CsvBankCustomer c, CrudAction a)
        {
            try
            {
                #region "CsvBankCustomer"

                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
