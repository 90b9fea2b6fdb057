/*
 * Sends a change notification for a WsHeritageAccountBalance record to the email address and
 * mobile number looked up for its table and EntryID, skipping whichever is empty. The HTML email
 * shows the audit user for the CrudAction, the fixed keys and request date, and then each optional
 * response or balance field that has a value. Unlike the chat records, this record has no
 * attachment section.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Dynamic;

using System.Net.Mail;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task sendWsHeritageAccountBalanceEmail(WsHeritageAccountBalance record, ErpWeb.Services.MyCode.Utils.CrudAction ca, string password, bool sendLoginInformation)
        {
            // The client name goes into the sender display name in upper case and is appended to
            // the SMS text.
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

            //send notification email
            string emailAddr = "";
            string mobileNo = "";
            (emailAddr, mobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddr, mobileNo);
            if (emailAddr != "")
            {
                //send notification email
                string subject = "[ENTRYFORM] ";
                // Only Create, Edit and Delete add a verb, for example "[ENTRYFORM] DELETION
                // WsHeritageAccountBalance".
                if (ca == CrudAction.Create) subject += "NEW ";
                if (ca == CrudAction.Edit) subject += "UPDATE ";
                if (ca == CrudAction.Delete) subject += "DELETION ";
                subject += "WsHeritageAccountBalance";

                string body = "<b>Entryform: </b> WsHeritageAccountBalance<br/><br/>";
                body += "<b>EntryID: </b>" + record.EntryID.ToString() + "<br/>";
                // A single audit line is written for the three known actions, and none for others.
                if (ca==ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<b>CreatedBy: </b>" + record.CreatedBy.ToString() + "<br/>";
                if (ca == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<b>UpdatedBy: </b>" + record.UpdatedBy.ToString() + "<br/>";
                if (ca == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<b>DeletedBy: </b>" + record.UpdatedBy.ToString() + "<br/>";
                
                // WsHeritageAuthorizationTokenFK, CustomerBankAccountFK and RequestDate are always
                // present; every other field is added only when it is not null.
                body += "<b>WsHeritageAuthorizationTokenFK: </b>" + record.WsHeritageAuthorizationTokenFK.ToString() + "<br/>";
                if (record.BatchId != null) body += "<b>BatchId: </b>" + HttpUtility.HtmlEncode(record.BatchId) + "<br/>";
                body += "<b>CustomerBankAccountFK: </b>" + record.CustomerBankAccountFK.ToString() + "<br/>";
                // Both dates use the yyyy-MM-dd pattern and leave out the time of day.
                body += "<b>RequestDate: </b>" + record.RequestDate.ToString("yyyy-MM-dd") + "<br/>";
                if (record.ResponseDate.HasValue) body += "<b>ResponseDate: </b>" + record.ResponseDate.Value.ToString("yyyy-MM-dd") + "<br/>";
                // Text values such as the currency, account number and sort code are HTML-encoded
                // before being placed in the HTML body.
                if (record.Ccy != null) body += "<b>Ccy: </b>" + HttpUtility.HtmlEncode(record.Ccy) + "<br/>";
                if (record.AccountNumber != null) body += "<b>AccountNumber: </b>" + HttpUtility.HtmlEncode(record.AccountNumber) + "<br/>";
                if (record.BankSortcode != null) body += "<b>BankSortcode: </b>" + HttpUtility.HtmlEncode(record.BankSortcode) + "<br/>";
                // Balances use format "0.00": always two decimals and no thousands separator, so
                // 1234.5 prints as 1234.50, with the current culture's decimal mark.
                if (record.DrAvailBal.HasValue) body += "<b>DrAvailBal: </b>" + record.DrAvailBal.Value.ToString("0.00") + "<br/>";
                if (record.CrAvailBal.HasValue) body += "<b>CrAvailBal: </b>" + record.CrAvailBal.Value.ToString("0.00") + "<br/>";
                if (record.ResponseCode != null) body += "<b>ResponseCode: </b>" + HttpUtility.HtmlEncode(record.ResponseCode) + "<br/>";
                if (record.ResponseMsg != null) body += "<b>ResponseMsg: </b>" + HttpUtility.HtmlEncode(record.ResponseMsg) + "<br/>";
                if (record.ResponseDesc != null) body += "<b>ResponseDesc: </b>" + HttpUtility.HtmlEncode(record.ResponseDesc) + "<br/>";
                if (record.SysRef != null) body += "<b>SysRef: </b>" + HttpUtility.HtmlEncode(record.SysRef) + "<br/>";
                // The book balances come after SysRef and use the same two-decimal format as the
                // available balances.
                if (record.DrBookBal.HasValue) body += "<b>DrBookBal: </b>" + record.DrBookBal.Value.ToString("0.00") + "<br/>";
                if (record.CrBookBal.HasValue) body += "<b>CrBookBal: </b>" + record.CrBookBal.Value.ToString("0.00") + "<br/>";
                
                //do send email notification
                string toList = emailAddr;
                // The address from CommonBusinessLogic.GetUserEmail is copied on the notice.
                string ccList = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(toList, ccList, "", "", body,
                    "ENTRYFORM " + ClientName.ToUpper() + " <noreply@erp.example>",
                    true, "", new string[] { });

                toList = null;
                ccList = null;
                subject = null;
                body = null;
            }
            // The SMS goes out whenever a number was found, whether or not an email was sent, and
            // contains no balance values.
            if (mobileNo != "")
            {
                //send sms notification 
                string smsMsg = "ERP: New WsHeritageAccountBalance#" + ClientName;
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNo, smsMsg, "", "SMART", "", "");

                smsMsg = null;
            }

            //cleanup
            emailAddr = null;
            mobileNo = null;
        }


    }
}
