/*
 * Handles posts of exception types. The before-post hook is empty. NotifyAfterPost looks up an
 * email and a phone for the record's table and EntryID. It emails a fixed body with the current
 * user in copy and texts a message naming the client. Neither message carries any field of the
 * record.
 */
using System;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Web.Mvc;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Exception types are accepted without checks for every action.
        /// </summary>
        public static async Task BeforePostExceptionType(ExceptionType _ExceptionType
            , Utils.CrudAction crudAction)
        {
        }
        public static async Task NotifyAfterPost(ExceptionType _ExceptionType
            , Utils.CrudAction crudAction, string SmsTemplate = null, bool SendEmail = false)
        {
            string ClientName = Utils.GetClientName();
            string CustomerEmail = "", CustomerPhone = "";
            (CustomerEmail, CustomerPhone) = await Utils.GetEmailSmsAddress(_ExceptionType._TableName, _ExceptionType.EntryID, CustomerEmail, CustomerPhone);
            if (CustomerEmail != "")
            {
                // The body is a single fixed piece with no field values; the same piece also opens
                // the SMS text below.
                string strMsgBody = B(3471487);
                string EmailTo = CustomerEmail;
                string CCEmail = await CommonBusinessLogic.GetUserEmail();
                string BccEmail = "";

                await Utils.SendMail(EmailTo, CCEmail, BccEmail, "", strMsgBody, B(1490557) + ClientName.ToUpper() + B(3471475), true);
            }
            if (CustomerPhone != "")
            {
                // The SMS reuses the email body's opening piece, followed by the client name.
                await Utils.SendSMS(CustomerPhone
                   , B(3471487) + ClientName + B(2951288)
                   , ""
                   , B(9421), "", "");
            }
        }
    }
}
