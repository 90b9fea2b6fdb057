using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Convert.ToString turns a null field into an empty string, and HtmlEncode escapes markup,
        /// so a value such as "A &amp; B&lt;x&gt;" arrives as "A &amp;amp; B&amp;lt;x&amp;gt;".
        /// Field values therefore cannot break the "&lt;br&gt;"-separated HTML body, and a null
        /// field still prints its label.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        //##############################################################################################################################
        //                                                        Send User Notifications              
        //##############################################################################################################################


        public static async Task BusinessNotifications(XSysClientMenu SysClientMenu, CrudAction CrudAction, string EmailSpecialRecipient = null, bool CC = false, string EmailSpecialSubject = null)
        {
            // This must not be null, since ToUpper is called on it in the subject, and in the SMS
            // text when that is sent.
            string WebsiteName = GetClientName();

            string ReceiverEmailAddress = "";
            string ReceiverMobileNumber = "";
            (ReceiverEmailAddress, ReceiverMobileNumber) = await GetEmailSmsAddress(SysClientMenu._TableName, SysClientMenu.EntryID, ReceiverEmailAddress, ReceiverMobileNumber);



            if (ReceiverEmailAddress != "")
            {
                string EmailBody = "";
                EmailBody += "A near action occurs <br> ";
                EmailBody += "Entry ID : " + HtmlText(SysClientMenu.EntryID) + " <br> ";
                // At most one "by" line is added. Edit and Delete both read UpdatedBy, so the
                // record must already carry the user who did the change or delete. Any other
                // CrudAction adds no such line.
                if (CrudAction == MyCode.Utils.CrudAction.Create)
                    EmailBody += "Created By : " + HtmlText(SysClientMenu.CreatedBy) + " <br> ";
                if (CrudAction == MyCode.Utils.CrudAction.Edit)
                    EmailBody += "Edited By : " + HtmlText(SysClientMenu.UpdatedBy) + " <br> ";
                if (CrudAction == MyCode.Utils.CrudAction.Delete)
                    EmailBody += "Deleted By : " + HtmlText(SysClientMenu.UpdatedBy) + " <br> ";
                EmailBody += "Client Code : " + HtmlText(SysClientMenu.xSysClientFK) + " <br> ";
                // Optional fields are left out when null instead of printing an empty label. The
                // client code above is printed unconditionally.
                if (SysClientMenu.ObjectMenuFK != null)
                    EmailBody += "Menu : " + HtmlText(SysClientMenu.ObjectMenuFK) + " <br> ";
                if (SysClientMenu.CategoryFK != null)
                    EmailBody += "Category : " + HtmlText(SysClientMenu.CategoryFK) + " <br> ";
                if (SysClientMenu.Notes != null)
                    EmailBody += "Notes : " + HtmlText(SysClientMenu.Notes) + " <br> ";
                if (SysClientMenu.ACLRoleFK != null)
                    EmailBody += "User Role : " + HtmlText(SysClientMenu.ACLRoleFK) + " <br> ";
                if (SysClientMenu.xSysCategoryMenuFK != null)
                    EmailBody += "Category Menu : " + HtmlText(SysClientMenu.xSysCategoryMenuFK) + " <br> ";

                string EmailRecepients = ReceiverEmailAddress;
                // The sender address is looked up per notification, and only when an e-mail is
                // actually sent.
                string SenderEmail = await CommonBusinessLogic.GetUserEmail();
                // SendMail and SendSMS are awaited one after the other, so an exception from the
                // mail step means the SMS step below is never reached.
                await MyCode.Utils.SendMail(EmailRecepients, SenderEmail, "", "", EmailBody,"مؤسسة المثال لإدارة الأعمال  "+ WebsiteName.ToUpper() + " - تنبيه : ", true, "");

            }


            if (ReceiverMobileNumber != "")
            {
                // The SMS carries no record details, only the site name and the short notification
                // link, to keep it short.
                string SmsBody = "<#> نبيه: عمليه لشاشة بموقع " + WebsiteName + " " + MyCode.Utils.ShortNotificationUrl;
                await MyCode.Utils.SendSMS(ReceiverMobileNumber, SmsBody, "", "" , "", "");
            }



        }

        //##############################################################################################################################
        //                              Business Rules for Gateway Maintenance
        //##############################################################################################################################

        public static async Task BusinessRules(XSysGateway xSysGateway, CrudAction CrudAction)
        {
        }

        //##############################################################################################################################
        //                              Send User Notifications for Gateway Maintenance
        //##############################################################################################################################

        public static async Task BusinessNotifications(XSysGateway xSysGateway, CrudAction CrudAction, string EmailSpecialRecipient = null, bool CC = false, string EmailSpecialSubject = null)
        {

            string WebsiteName = GetClientName();

            string ReceiverEmailAddress = "";
            string ReceiverMobileNumber = "";

            (ReceiverEmailAddress, ReceiverMobileNumber) = await GetEmailSmsAddress(xSysGateway._TableName, xSysGateway.EntryID, ReceiverEmailAddress, ReceiverMobileNumber);

            if (ReceiverEmailAddress != "")
            {
                string EmailBody = "";
                EmailBody += "نبيه : عملية لشاشة بيانات بوابات الدفع بموقع<br> ";
                EmailBody += "رقم القيد : " + HtmlText(xSysGateway.EntryID) + " <br> ";
                if (CrudAction == MyCode.Utils.CrudAction.Create)
                    EmailBody += "أنشئ بواسطة : " + HtmlText(xSysGateway.CreatedBy) + " <br> ";
                if (CrudAction == MyCode.Utils.CrudAction.Edit)
                    EmailBody += "عدلت بواسطة : " + HtmlText(xSysGateway.UpdatedBy) + " <br> ";
                if (CrudAction == MyCode.Utils.CrudAction.Delete)
                    EmailBody += "حذفت بواسطة : " + HtmlText(xSysGateway.UpdatedBy) + " <br> ";
                // The gateway name is always printed, and a null name gives an empty entry.
                EmailBody += "اسم البوابة : " + HtmlText(xSysGateway.GatewayName) + " <br> ";
                if (xSysGateway.ProductID != null)
                    EmailBody += "رقم المتجر : " + HtmlText(xSysGateway.ProductID) + " <br> ";
                if (xSysGateway.FullName != null)
                    EmailBody += "الاسم : " + HtmlText(xSysGateway.FullName) + " <br> ";
                if (xSysGateway.HashKey != null)
                    EmailBody += "رمز الدخول : " + "********" + " <br> ";
                if (xSysGateway.MacKey != null)
                    EmailBody += "رمز التشفير : " + "********" + " <br> ";
                if (xSysGateway.SimSerialNumber != null)
                    EmailBody += "الرقم التسلسلي : " + HtmlText(xSysGateway.SimSerialNumber) + " <br> ";
                if (xSysGateway.HeaderValues != null)
                    EmailBody += "قيمة الرأسيات : " + HtmlText(xSysGateway.HeaderValues) + " <br> ";
                if (xSysGateway.PostUrlSample != null)
                    EmailBody += "نموذج POST الروابط : " + HtmlText(xSysGateway.PostUrlSample) + " <br> ";
                if (xSysGateway.GetUrlSample != null)
                    EmailBody += "نموذج GET الروابط : " + HtmlText(xSysGateway.GetUrlSample) + " <br> ";
                if (xSysGateway.DemoPostUrl != null)
                    EmailBody += "نموذج POST الروابط : " + HtmlText(xSysGateway.DemoPostUrl) + " <br> ";
                if (xSysGateway.DemoGetUrl != null)
                    EmailBody += "نموذج GET الروابط : " + HtmlText(xSysGateway.DemoGetUrl) + " <br> ";
                // The live URLs are printed without a null check. A null value shows as an empty
                // entry through HtmlText.
                EmailBody += "رابط تجريبي POST : " + HtmlText(xSysGateway.LivePostUrl) + " <br> ";
                EmailBody += "رابط تجريبي GET : " + HtmlText(xSysGateway.LiveGetUrl) + " <br> ";
                if (xSysGateway.AltPostUrl != null)
                    EmailBody += "رابط بديل POST : " + HtmlText(xSysGateway.AltPostUrl) + " <br> ";
                if (xSysGateway.AltGetUrl != null)
                    EmailBody += "رابط بديل GET : " + HtmlText(xSysGateway.AltGetUrl) + " <br> ";
                if (xSysGateway.CurrencyList != null)
                    EmailBody += "رابط بديل GET : " + HtmlText(xSysGateway.CurrencyList) + " <br> ";
                if (xSysGateway.Key1 != null)
                    EmailBody += "رابط بديل GET : " + HtmlText(xSysGateway.Key1) + " <br> ";
                if (xSysGateway.Value1 != null)
                    EmailBody += "رابط بديل GET : " + HtmlText(xSysGateway.Value1) + " <br> ";
                if (xSysGateway.Key2 != null)
                    EmailBody += "رابط بديل GET : " + HtmlText(xSysGateway.Key2) + " <br> ";
                if (xSysGateway.Value2 != null)
                    EmailBody += "رابط بديل GET : " + HtmlText(xSysGateway.Value2) + " <br> ";
                if (xSysGateway.Key3 != null)
                    EmailBody += "رابط بديل GET : " + HtmlText(xSysGateway.Key3) + " <br> ";
                if (xSysGateway.Value3 != null)
                    EmailBody += "رابط بديل GET : " + HtmlText(xSysGateway.Value3) + " <br> ";
                if (xSysGateway.Notes != null)
                    EmailBody += "ملاحظات : " + HtmlText(xSysGateway.Notes) + " <br> ";
                if (xSysGateway.Key4 != null)
                    EmailBody += "رابط بديل GET : " + HtmlText(xSysGateway.Key4) + " <br> ";
                if (xSysGateway.Value4 != null)
                    EmailBody += "رابط بديل GET : " + HtmlText(xSysGateway.Value4) + " <br> ";

                string EmailRecepients = ReceiverEmailAddress;
                string SenderEmail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(EmailRecepients, SenderEmail, "", "", EmailBody, "مؤسسة المثال لإدارة الأعمال  " + WebsiteName.ToUpper() + " - تنبيه : ", true, "");

            }

            if (ReceiverMobileNumber != "")
            {
                // The SMS is plain text, so no HtmlText encoding is applied to the site name.
                string SmsBody = "نبيه : عملية : لشاشة المكاتب الصحية بموقع" + WebsiteName + " " ;
                await MyCode.Utils.SendSMS(ReceiverMobileNumber, SmsBody, "", "" , "", "");
            }



        }
        //##############################################################################################################################
        //                              Business Rules for Absenteeism
        //##############################################################################################################################

        public static async Task BusinessRules(Absenteeism Absenteeism, CrudAction CrudAction)
        {
        }

        //##############################################################################################################################
        //                              Send User Notifications for Absenteeism
        //##############################################################################################################################

        public static async Task BusinessNotifications(Absenteeism Absenteeism, CrudAction CrudAction, string EmailSpecialRecipient = null, bool CC = false, string EmailSpecialSubject = null)
        {

            string WebsiteName = GetClientName();

            string ReceiverEmailAddress = "";
            string ReceiverMobileNumber = "";

            (ReceiverEmailAddress, ReceiverMobileNumber) = await GetEmailSmsAddress(Absenteeism._TableName, Absenteeism.EntryID, ReceiverEmailAddress, ReceiverMobileNumber);

            if (ReceiverEmailAddress != "")
            {
                string EmailBody = "";
                EmailBody += "نبيه : عملية لشاشة المتغيبيين بموقع<br> ";
                EmailBody += "رقم القيد : " + HtmlText(Absenteeism.EntryID) + " <br> ";
                if (CrudAction == MyCode.Utils.CrudAction.Create)
                    EmailBody += "أنشئ بواسطة : " + HtmlText(Absenteeism.CreatedBy) + " <br> ";
                if (CrudAction == MyCode.Utils.CrudAction.Edit)
                    EmailBody += "عدلت بواسطة : " + HtmlText(Absenteeism.UpdatedBy) + " <br> ";
                if (CrudAction == MyCode.Utils.CrudAction.Delete)
                    EmailBody += "حذفت بواسطة : " + HtmlText(Absenteeism.UpdatedBy) + " <br> ";
                // The specialist link is always printed, even when null, because HtmlText renders
                // null as empty.
                EmailBody += "المتخصص : " + HtmlText(Absenteeism.ClassRegistrationFK) + " <br> ";
                // The date is not passed through HtmlText because this format yields only digits
                // and dashes. The year follows the current culture's calendar, not always the
                // Gregorian one.
                EmailBody += "التاريخ  : " + Absenteeism.Date.ToString("dd-MM-yyyy") + " <br> ";
                EmailBody += "سمح بإستئذان : " + HtmlText(Absenteeism.IsPermitted) + " <br> ";
                if (Absenteeism.Notes != null)
                    EmailBody += "ملاحظات : " + HtmlText(Absenteeism.Notes) + " <br> ";
                if (Absenteeism.SysRef != null)
                    EmailBody += "روابط خارجية : " + HtmlText(Absenteeism.SysRef) + " <br> ";

                string EmailRecepients = ReceiverEmailAddress;
                string SenderEmail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(EmailRecepients, SenderEmail, "", "", EmailBody, "مؤسسة المثال لإدارة الأعمال  " + WebsiteName.ToUpper() + " - تنبيه : ", true, "");

            }

            if (ReceiverMobileNumber != "")
            {
                string SmsBody = "نبيه : عملية : لشاشة المتغيبيين بموقع" + WebsiteName + " ";
                await MyCode.Utils.SendSMS(ReceiverMobileNumber, SmsBody, "", "" , "", "");
            }



        }
        //##############################################################################################################################
        //                              Business Rules for Medical Specialists
        //##############################################################################################################################

        public static async Task BusinessRules(MedicalSpecialists MedicalSpecialists, CrudAction CrudAction)
        {
            // This runs for every CrudAction, Delete included, so a record whose linked customer
            // fails validation stops here before any notification.
            await CommonBusinessLogic.ValidateCustomer(MedicalSpecialists.CustomerSpecialistFK);
        }

        //##############################################################################################################################
        //                              Send User Notifications for Medical Specialists
        //##############################################################################################################################

        public static async Task BusinessNotifications(MedicalSpecialists Absenteeism, CrudAction CrudAction, string EmailSpecialRecipient = null, bool CC = false, string EmailSpecialSubject = null)
        {

            string WebsiteName = GetClientName();

            string ReceiverEmailAddress = "";
            string ReceiverMobileNumber = "";

            // The parameter named Absenteeism holds a MedicalSpecialists record in this overload.
            (ReceiverEmailAddress, ReceiverMobileNumber) = await GetEmailSmsAddress(Absenteeism._TableName, Absenteeism.EntryID, ReceiverEmailAddress, ReceiverMobileNumber);

            if (ReceiverEmailAddress != "")
            {
                string EmailBody = "";
                // The action name is HTML-encoded here for the e-mail body. The SMS text below
                // uses it raw because SMS is plain text.
                EmailBody += "نبيه : عملية " + HtmlText(MyCode.Utils.GetActionName(CrudAction)) + " لشاشة الاختصاصيين بموقع" + HtmlText(WebsiteName.ToUpper()) + "<br> ";
                EmailBody += "رقم القيد : " + HtmlText(Absenteeism.EntryID) + " <br> ";
                if (CrudAction == MyCode.Utils.CrudAction.Create)
                    EmailBody += "أنشئ بواسطة : " + HtmlText(Absenteeism.CreatedBy) + " <br> ";
                if (CrudAction == MyCode.Utils.CrudAction.Edit)
                    EmailBody += "عدلت بواسطة : " + HtmlText(Absenteeism.UpdatedBy) + " <br> ";
                if (CrudAction == MyCode.Utils.CrudAction.Delete)
                    EmailBody += "حذفت بواسطة : " + HtmlText(Absenteeism.UpdatedBy) + " <br> ";

                // The customer check runs again here, after the header lines and before sending,
                // but only when an e-mail address is present. If it throws, neither the e-mail nor
                // the SMS for this record is sent.
                await CommonBusinessLogic.ValidateCustomer(Absenteeism.CustomerSpecialistFK);

                string EmailRecepients = ReceiverEmailAddress;
                string SenderEmail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(EmailRecepients, SenderEmail, "", "", EmailBody, "مؤسسة المثال لإدارة الأعمال  " + WebsiteName.ToUpper() + " - تنبيه : ", true, "");

            }

            if (ReceiverMobileNumber != "")
            {
                string SmsBody = "نبيه : عملية : " + MyCode.Utils.GetActionName(CrudAction) + " لشاشة الاختصاصيين بموقع" + WebsiteName + " ";
                await MyCode.Utils.SendSMS(ReceiverMobileNumber, SmsBody, "", "" , "", "");
            }



        }

    }
}
