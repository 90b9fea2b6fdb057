using System;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region VerifyResource

        //functionality of Db management team :-when a new resource is created a mail is sent to relevant email adddress and SMS is sent to all users with the App... cellphone numbers.....
        public async Task PostVerifyResource(VerifyResource entity, Utils.CrudAction action)
        {
            //This section is useful when sending email Alerts via email messaging or via SMS messaging .

            //First determine whether you want to send an email Alert first and send it .:-these details must have been created earlier on on creation or updateof the entity object form
            string ClientName = Utils.GetClientName();
            string Email = ""; //someone must be notified via eamil of a new Record creation....
            string Mobile = "";//someone must be notified via SMS of a new Record creation....
            // Both addresses are looked up for this table and entry before either message is
            // built, so the email and SMS branches below act on the same lookup.
            (Email, Mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, Email, Mobile);
            if (Email != "")//someone must be notifiedof new Record creation
            {
                string EmailBody;

                EmailBody = "<b>New Verify Resource Notification.A new Record has been added in Brilebex Web Business Suite exactly  in the table <font color='red'>Verify Resource </font>from  machine <font color='blue'>{PC}</font></\n";
                EmailBody += "<br> <b>Entry ID :" + entity.EntryID.ToString() + "</font></br>";
                // Only one of these three lines is added, matching the action. Any other action
                // value leaves the actor out, and a delete shows UpdatedBy.
                if (action == Utils.CrudAction.Create) EmailBody += "<br> <b>Created by: <font color='red'>" + HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + "</font></br>";
                if (action == Utils.CrudAction.Edit) EmailBody += "<br> <b>Updated by: <font color='red'>" + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "</font></br>";
                if (action == Utils.CrudAction.Delete) EmailBody += "<br> <b>DELETED by: <font color='red'>" + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "</font></br>";
                // Free text is HTML-encoded because the body is built as markup. A name containing
                // < or & would otherwise break the layout.
                EmailBody += "<br> <b>*Verify Resource Name : <font color='blue'>" + HttpUtility.HtmlEncode(entity.VerifyResourceName) + "</font></br>";
                string MailTo = Email;
                string userMail = await CommonBusinessLogic.GetUserEmail();
                // ClientName must not be null here, or ToUpper throws before the mail goes out.
                await Utils.SendMail(MailTo, userMail, "", "", EmailBody, "" + ClientName.ToUpper() + " Database Information", true);
                MailTo = null;  EmailBody = null; userMail = null;
            }
            // This runs only after the email has been awaited, so an exception from SendMail stops
            // the SMS as well.
            if (Mobile != "")//someone must be notified via SMS of new Record creation
            {
                string SMSTextBody;
                SMSTextBody = "A new Verify Resource Notification. A Record was added in " + ClientName + " in Table Verify Resource.";
                await Utils.SendSMS(Mobile, SMSTextBody, "", "Message", "", "");
            }  
        }
       
        #endregion
    }
}
