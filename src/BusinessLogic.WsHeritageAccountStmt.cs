/*
 * Sends a change notification for a WsHeritageAccountStmt record to the email address and mobile
 * number looked up for its table and EntryID, each only when it is not empty. The HTML email lists
 * the audit user for the CrudAction and the optional response and balance fields that are set.
 * Unlike the balance notice, this body has no account, date or key fields, and there is no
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
        public static async Task sendWsHeritageAccountStmtEmail(WsHeritageAccountStmt record, ErpWeb.Services.MyCode.Utils.CrudAction ca, string password, bool sendLoginInformation)
        {
            // The client name appears in the sender string, upper-cased, and at the end of the
            // SMS.
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

            //send notification email
            string emailAddr = "";
            string mobileNo = "";
            (emailAddr, mobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddr, mobileNo);
            if (emailAddr != "")
            {
                //send notification email
                string subject = "[ENTRYFORM] ";
                // A verb is added only for the three known actions, for example "[ENTRYFORM] NEW
                // WsHeritageAccountStmt".
                if (ca == CrudAction.Create) subject += "NEW ";
                if (ca == CrudAction.Edit) subject += "UPDATE ";
                if (ca == CrudAction.Delete) subject += "DELETION ";
                subject += "WsHeritageAccountStmt";

                string body = "<b>Entryform: </b> WsHeritageAccountStmt<br/><br/>";
                body += "<b>EntryID: </b>" + record.EntryID.ToString() + "<br/>";
                // One audit line is written, chosen by the action; other actions add none.
                if (ca==ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<b>CreatedBy: </b>" + record.CreatedBy.ToString() + "<br/>";
                if (ca == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<b>UpdatedBy: </b>" + record.UpdatedBy.ToString() + "<br/>";
                if (ca == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<b>DeletedBy: </b>" + record.UpdatedBy.ToString() + "<br/>";

                // Every field below is optional and is added only when it has a value; text is
                // HTML-encoded.
                if (record.BatchId != null) body += "<b>BatchId: </b>" + HttpUtility.HtmlEncode(record.BatchId) + "<br/>";
                if (record.ResponseCode != null) body += "<b>ResponseCode: </b>" + HttpUtility.HtmlEncode(record.ResponseCode) + "<br/>";
                if (record.ResponseMsg != null) body += "<b>ResponseMsg: </b>" + HttpUtility.HtmlEncode(record.ResponseMsg) + "<br/>";
                if (record.ResponseDesc != null) body += "<b>ResponseDesc: </b>" + HttpUtility.HtmlEncode(record.ResponseDesc) + "<br/>";
                // Balances print with exactly two decimals and no grouping, so 1234.5 prints as
                // 1234.50.
                if (record.DrAvailBal.HasValue) body += "<b>DrAvailBal: </b>" + record.DrAvailBal.Value.ToString("0.00") + "<br/>";
                if (record.CrAvailBal.HasValue) body += "<b>CrAvailBal: </b>" + record.CrAvailBal.Value.ToString("0.00") + "<br/>";
                if (record.SysRef != null) body += "<b>SysRef: </b>" + HttpUtility.HtmlEncode(record.SysRef) + "<br/>";
                if (record.DrBookBal.HasValue) body += "<b>DrBookBal: </b>" + record.DrBookBal.Value.ToString("0.00") + "<br/>";
                if (record.CrBookBal.HasValue) body += "<b>CrBookBal: </b>" + record.CrBookBal.Value.ToString("0.00") + "<br/>";
                
                //do send email notification
                string toList = emailAddr;
                string ccList = await CommonBusinessLogic.GetUserEmail();
                // Here the sender string is the fourth argument and the subject built above is the
                // sixth.
                await ErpWeb.Services.MyCode.Utils.SendMail(toList, ccList, "", "ENTRYFORM " + ClientName.ToUpper() + " <noreply@erp.example>", body,
                    subject,
                    true, "", new string[] { });

                toList = null;
                ccList = null;
                subject = null;
                body = null;
            }
            // The SMS is sent independently of the email and holds only the entity and client
            // names.
            if (mobileNo != "")
            {
                //send sms notification 
                string smsMsg = "ERP: New WsHeritageAccountStmt#" + ClientName;
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNo, smsMsg, "", "SMART", "", "");

                smsMsg = null;
            }

            //cleanup
            emailAddr = null;
            mobileNo = null;
        }


    }
}
