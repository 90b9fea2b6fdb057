/*
 * Sends the email and SMS for a licensed activity after a create, edit or delete. After looking up
 * the record's email and SMS addresses, it picks a subject and an opening for the body. The choice
 * depends on the action and, for Create, on IsNextLevel. It then appends the caller's QueryStr and
 * a closing signature block. The SMS text is chosen by the action alone. Unlike the table-style
 * notifiers, SendMail here receives a separate subject and body.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(LicensedActivity obj, ErpWeb.Services.MyCode.Utils.CrudAction action, string QueryStr, bool IsNextLevel)
        {
            string _UrlParams = "";
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            // Get Email & SMS

            (EmailAddress, SMSAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                string EmailSubject = "";
                string EmailBody = "";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                {
                    // A first-level create uses the localized template 41 in the user's culture. A
                    // create passed on to a next level instead names the application by its
                    // reference number.
                    if (IsNextLevel == false)
                    {
                        EmailSubject = cNotify.GetEmailSubjectL10(41, null, DataSources.UserCulture); // "New Application Submitted";
                        EmailBody = "<h4>" + cNotify.GetEmailBodyL10(41, null, DataSources.UserCulture); // Dear applicant, your application has been sumitted for processing. 
                    }
                    else
                    {
                        // These branches read ReferenceNo through
                        // LicenseApplicationFKLicenseApplication, so that navigation must be
                        // non-null on obj for Edit, Delete and next-level Create.
                        EmailSubject = cs.LDB._022 + obj.LicenseApplicationFKLicenseApplication.ReferenceNo;
                        EmailBody = "<h4>" + cs.LDB._023 + " " + obj.LicenseApplicationFKLicenseApplication.ReferenceNo + " " + cs.LDB._024;
                    }
                }
                else if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                {
                    EmailSubject = cs.LDB._033 + obj.LicenseApplicationFKLicenseApplication.ReferenceNo;
                    EmailBody = "<h4>" + cs.LDB._034 + " " + obj.LicenseApplicationFKLicenseApplication.ReferenceNo + " " + cs.LDB._024;
                }
                else if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                {
                    EmailSubject = cs.LDB._043 + obj.LicenseApplicationFKLicenseApplication.ReferenceNo;
                    EmailBody = "<h4>" + cs.LDB._044 + " " + obj.LicenseApplicationFKLicenseApplication.ReferenceNo + " " + cs.LDB._024;
                }

                // For an action other than Create, Edit or Delete, the subject stays empty and the
                // body holds only this text and the signature.
                EmailBody += "<br/><br/><u>" + QueryStr + "</u>";

                EmailBody += "<br/><br/>" + cs.LDB._038 + "<br/>" + ClientName.ToUpper() + "<br/>www.portal.example</h4>";

                string _Sender = await CommonBusinessLogic.GetUserEmail();

                // Send Email

                await ErpWeb.Services.MyCode.Utils.SendMail(EmailAddress, _Sender, "", "", EmailSubject, EmailBody, true, _UrlParams, null);
            }

            if (SMSAddress != "")
            {
                // Stays null if the action is none of the three, and SendSMS is still called with
                // it.
                string _Message = null;

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    _Message = ClientName + cs.LDB._039;
                else if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    _Message = ClientName + cs.LDB._040;
                else if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    _Message = ClientName + cs.LDB._041;

                // Send SMS

                await ErpWeb.Services.MyCode.Utils.SendSMS(SMSAddress, _Message, "", cDefaults.Value_From_AppConfig("SMSUserName"), "", "");
            }
        }
    }
}
