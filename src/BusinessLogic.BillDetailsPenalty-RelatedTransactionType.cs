using System;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region BillDetailsPenalty

        public async Task PostBillDetailsPenalty(BillDetailsPenalty entity, Utils.CrudAction action)
        {
        }

        //functionality of Db management team :-when a Bill Detail Penalty is created, updated or deleted a mail is sent to relevant email adddress and SMS is sent to the relevant cellphone numbers.....
        public async Task PostBillDetailsPenalty(BillDetailsPenalty entity, Utils.CrudAction action, string machineName, bool batchMode)
        {
            //This section is useful when sending email Alerts via email messaging or via SMS messaging .
            string ClientName = Utils.GetClientName();
            string Email = ""; //someone must be notified via email of a new Record creation....
            string Mobile = "";//someone must be notified via SMS of a new Record creation....
            // Email and SMS are handled independently below, so one call may send either, both or
            // neither.
            (Email, Mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, Mobile);
            if (Email != "")//someone must be notified of new Record creation
            {
                string EmailBody;

                EmailBody = "<b>New Bill Details Penalty Notification. A new Record has been added in the table <font color='red'>Bill Details Penalty</font></b>\n";
                EmailBody += "<br> <b>Entry ID :" + entity.EntryID.ToString() + "</font></br>";
                // Exactly one actor line is added per action. Delete shows UpdatedBy, so that
                // field should hold the deleting user when this runs.
                if (action == Utils.CrudAction.Create) EmailBody += "<br> <b>Created by: <font color='red'>" + HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + "</font></br>";
                if (action == Utils.CrudAction.Edit) EmailBody += "<br> <b>Updated by: <font color='red'>" + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "</font></br>";
                if (action == Utils.CrudAction.Delete) EmailBody += "<br> <b>DELETED by: <font color='red'>" + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "</font></br>";
                // Keys are printed as raw values, not looked up, so the reader sees IDs rather
                // than names.
                EmailBody += "<br> <b>*Bill Details : <font color='blue'>" + entity.BillDetailsFK.ToString() + "</font></br>";
                // Day comes first, with two digits each: day 5 of month 3 prints as 05/03 followed
                // by the four-digit year. The '/' becomes the current culture's date separator.
                EmailBody += "<br> <b>*Penalty Date : <font color='blue'>" + entity.PenaltyDate.ToString("dd/MM/yyyy") + "</font></br>";
                // N2 follows the current culture. For example, 1234.5 prints as 1,234.50 where the
                // group separator is a comma.
                EmailBody += "<br> <b>*Penalty Amount : <font color='blue'>" + entity.PenaltyAmount.ToString("N2") + "</font></br>";
                // HasValue guards .Value, which throws on an empty nullable. With no posting chart
                // the line is left out.
                if (entity.PostingChartFK.HasValue) EmailBody += "<br> <b>Posting Chart : <font color='blue'>" + entity.PostingChartFK.Value.ToString("N2") + "</font></br>";
                // A null note drops the line, but an empty string still prints an empty Notes
                // line. The text is encoded because users type it.
                if (entity.Notes != null) EmailBody += "<br> <b>Notes : <font color='blue'>" + HttpUtility.HtmlEncode(entity.Notes) + "</font></br>";
                if (entity.SysRef != null) EmailBody += "<br> <b>System Reference : <font color='blue'>" + HttpUtility.HtmlEncode(entity.SysRef) + "</font></br>";
                string MailTo = Email;
                string userMail = await CommonBusinessLogic.GetUserEmail();
                // ClientName must not be null or ToUpper throws. The subject names the table so
                // alerts from different tables can be told apart.
                await Utils.SendMail(MailTo, userMail, "", "", EmailBody, "" + ClientName.ToUpper() + " Database Information - Bill Details Penalty", true);
                MailTo = null; userMail = null; EmailBody = null;
            }
            // This is reached only after the awaited mail, so an exception there skips the SMS.
            if (Mobile != "")//someone must be notified via SMS of new Record creation
            {
                string SMSTextBody;
                // The text is the same for create, edit and delete; only the email shows which
                // action happened.
                SMSTextBody = "A new Bill Details Penalty Notification. A Record was added in " + ClientName + " in Table Bill Details Penalty.";
                await Utils.SendSMS(Mobile, SMSTextBody, "", "Message", "", "");
            }
        }
        #endregion Bill Details Penalty
        #region BillDetailsTax

        public async Task PostBillDetailsTax(BillDetailsTax entity, Utils.CrudAction action)
        {
        }

        //functionality of Db management team :-when a Bill Detail Tax is created, updated or deleted a mail is sent to relevant email adddress and SMS is sent to the relevant cellphone numbers.....
        public async Task PostBillDetailsTax(BillDetailsTax entity, Utils.CrudAction action, string machineName, bool batchMode)
        {
            //This section is useful when sending email Alerts via email messaging or via SMS messaging .
            string ClientName = Utils.GetClientName();
            string Email = ""; //someone must be notified via email of a new Record creation....
            string Mobile = "";//someone must be notified via SMS of a new Record creation....
            // Email and SMS are independent below, so one call may send either, both or neither.
            (Email, Mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, Mobile);
            if (Email != "")//someone must be notified of new Record creation
            {
                string EmailBody;

                EmailBody = "<b>New Bill Details Tax Notification. A new Record has been added in the table <font color='red'>Bill Details Tax</font></b>\n";
                EmailBody += "<br> <b>Entry ID :" + entity.EntryID.ToString() + "</font></br>";
                // One actor line per action. Delete shows UpdatedBy, so that field should name the
                // deleting user.
                if (action == Utils.CrudAction.Create) EmailBody += "<br> <b>Created by: <font color='red'>" + HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + "</font></br>";
                if (action == Utils.CrudAction.Edit) EmailBody += "<br> <b>Updated by: <font color='red'>" + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "</font></br>";
                if (action == Utils.CrudAction.Delete) EmailBody += "<br> <b>DELETED by: <font color='red'>" + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "</font></br>";
                EmailBody += "<br> <b>*Bill Details : <font color='blue'>" + entity.BillDetailsFK.ToString() + "</font></br>";
                // Tax type is shown as its key value, not a name.
                EmailBody += "<br> <b>*Tax Type : <font color='blue'>" + entity.TaxTypeFK.ToString() + "</font></br>";
                EmailBody += "<br> <b>*Tax Amount : <font color='blue'>" + entity.TaxAmount.ToString("N2") + "</font></br>";
                // HasValue guards .Value, which throws when empty; with no posting chart the line
                // is omitted.
                if (entity.PostingChartFK.HasValue) EmailBody += "<br> <b>Posting Chart : <font color='blue'>" + entity.PostingChartFK.Value.ToString("N2") + "</font></br>";
                // Null notes drop the line; an empty string still prints it. Free text is encoded
                // because the body is HTML.
                if (entity.Notes != null) EmailBody += "<br> <b>Notes : <font color='blue'>" + HttpUtility.HtmlEncode(entity.Notes) + "</font></br>";
                if (entity.SysRef != null) EmailBody += "<br> <b>System Reference : <font color='blue'>" + HttpUtility.HtmlEncode(entity.SysRef) + "</font></br>";
                string MailTo = Email;
                string userMail = await CommonBusinessLogic.GetUserEmail();
                // ClientName must not be null or ToUpper throws. The subject suffix identifies the
                // table.
                await Utils.SendMail(MailTo, userMail, "", "", EmailBody, "" + ClientName.ToUpper() + " Database Information - Bill Details Tax", true);
                MailTo = null; userMail = null; EmailBody = null;
            }
            // Runs after the mail is awaited, so a mail exception skips the SMS.
            if (Mobile != "")//someone must be notified via SMS of new Record creation
            {
                string SMSTextBody;
                // The same text is sent for every action.
                SMSTextBody = "A new Bill Details Tax Notification. A Record was added in " + ClientName + " in Table Bill Details Tax.";
                await Utils.SendSMS(Mobile, SMSTextBody, "", "Message", "", "");
            }
        }


        #endregion Bill Details Tax

        #region CustomerTaxAgent

        public async Task PostCustomerTaxAgent(CustomerTaxAgent entity, Utils.CrudAction action)
        {
        }

        //functionality of Db management team :-when a Customer Tax Agent is created, updated or deleted a mail is sent to relevant email adddress and SMS is sent to the relevant cellphone numbers.....
        public async Task PostCustomerTaxAgent(CustomerTaxAgent entity, Utils.CrudAction action, string machineName, bool batchMode)
        {
            //This section is useful when sending email Alerts via email messaging or via SMS messaging .
            string ClientName = Utils.GetClientName();
            string Email = ""; //someone must be notified via email of a new Record creation....
            string Mobile = "";//someone must be notified via SMS of a new Record creation....
            // Email and SMS are independent below; either, both or neither may be sent.
            (Email, Mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, Mobile);
            if (Email != "")//someone must be notified of new Record creation
            {
                string EmailBody;

                EmailBody = "<b>New Customer Tax Agent Notification. A new Record has been added in the table <font color='red'>Customer Tax Agent</font></b>\n";
                EmailBody += "<br> <b>Entry ID :" + entity.EntryID.ToString() + "</font></br>";
                // One actor line per action. Delete shows UpdatedBy.
                if (action == Utils.CrudAction.Create) EmailBody += "<br> <b>Created by: <font color='red'>" + HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + "</font></br>";
                if (action == Utils.CrudAction.Edit) EmailBody += "<br> <b>Updated by: <font color='red'>" + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "</font></br>";
                if (action == Utils.CrudAction.Delete) EmailBody += "<br> <b>DELETED by: <font color='red'>" + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "</font></br>";
                EmailBody += "<br> <b>*Tax Agent : <font color='blue'>" + entity.TaxAgentFK.ToString() + "</font></br>";
                EmailBody += "<br> <b>*Customer Tax Authority : <font color='blue'>" + entity.CustomerTaxAuthorityFK.ToString() + "</font></br>";
                // Day first with two digits each, so day 5 of month 3 prints as 05/03 and then the
                // year.
                EmailBody += "<br> <b>*Date Appointed : <font color='blue'>" + entity.DateAppointed.ToString("dd/MM/yyyy") + "</font></br>";
                // Only a terminated agent gets this line. The HasValue check keeps .Value from
                // throwing on an open appointment.
                if (entity.DateTerminated.HasValue) EmailBody += "<br> <b>Date Terminated : <font color='blue'>" + entity.DateTerminated.Value.ToString("dd/MM/yyyy") + "</font></br>";
                if (entity.SysRef != null) EmailBody += "<br> <b>System Reference : <font color='blue'>" + HttpUtility.HtmlEncode(entity.SysRef) + "</font></br>";
                string MailTo = Email;
                string userMail = await CommonBusinessLogic.GetUserEmail();
                // ClientName must not be null or ToUpper throws.
                await Utils.SendMail(MailTo, userMail, "", "", EmailBody, "" + ClientName.ToUpper() + " Database Information - Customer Tax Agent", true);
                MailTo = null; userMail = null; EmailBody = null;
            }
            // Runs after the mail is awaited, so a mail exception skips the SMS.
            if (Mobile != "")//someone must be notified via SMS of new Record creation
            {
                string SMSTextBody;
                // The same text is sent for create, edit and delete.
                SMSTextBody = "A new Customer Tax Agent Notification. A Record was added in " + ClientName + " in Table Customer Tax Agent.";
                await Utils.SendSMS(Mobile, SMSTextBody, "", "Message", "", "");
            }
        }


        #endregion Customer Tax Agent

        #region RelatedTransactionType

        public async Task PostRelatedTransactionType(RelatedTransactionType entity, Utils.CrudAction action)
        {
        }

        #endregion 
    }
}
