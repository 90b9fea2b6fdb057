#pragma warning disable
using System;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {


        /// <summary>
        /// Do checks and request user confirmation before AffidavitPayment is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(AffidavitPayment cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of AffidavitPayment action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(AffidavitPayment cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Every NotifyAfterPost below follows the same order: client name, contact lookup,
            // optional email, optional text message. The email goes out before the text, so a
            // throw from SendMail means the text is not sent for that record.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // Email and text are each gated on their own variable, so a record can get an email
            // only, a text only, both or neither.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                // The client name is upper-cased with the current culture, so the greeting and
                // subject can differ between servers with different culture settings.
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                // In C#, concatenating a null value adds nothing, so a missing field shows as an
                // empty label such as "Customer: " rather than throwing.
                strBody += "<br> Customer: " + cc.CustomerFK;
                
                // A date is written with its default ToString, which follows the server's current
                // culture, so the same record can read differently on another host.
                strBody += "<br> Date Of Payment: " + cc.DateOfPayment;
                
                // The amount is also written with its default ToString. There is no currency
                // symbol, and the decimal separator follows the server culture.
                strBody += "<br> Amount Paid: " + cc.AmountPaid;
                
                // The title key is looked up in the titles value list. When it matches, the
                // title's text and a space go before the name. When the key is not in the list,
                // FirstOrDefault gives null, null + " " gives " ", and the name is shown with a
                // leading space. When the title is null, only the name is shown.
                strBody += "<br> Applicant Name: " + (cc.ApplicantNameTitle != null ? ErpWeb.Services.Models.ValueList.Titles_List_ValueList.Where(q => q.Key == cc.ApplicantNameTitle).FirstOrDefault()?.Value + " " : "") + cc.ApplicantName;
                
                strBody += "<br> Applicant Postal Address: " + cc.ApplicantPostalAddress;
                
                strBody += "<br> Applicant Residential Address: " + cc.ApplicantResidentialAddress;
                
                strBody += "<br> Telephone Number: " + cc.TelephoneNumber;
                
                strBody += "<br> Mobile Number: " + cc.MobileNumber;
                
                strBody += "<br> Email Address: " + cc.EmailAddress;
                
                strBody += "<br> Reference Number: " + cc.ReferenceNumber;
                
                strBody += "<br> Receipt Number: " + cc.ReceiptNumber;
                
                strBody += "<br> Service: " + cc.Service;
                
                
                // The system reference line is added only when SysRef is not null, so records
                // without one show no empty label for it.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The signed-in user's email is fetched only inside the email block, so no user
                // lookup happens when there is no address.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-AffidavitPayment Notification", true, "");

                // These locals go out of scope when the method returns.
                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text message is the same fixed wording for every record type and every
                // action. It carries only the client name and none of the record's fields.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        /// <summary>
        /// Do checks and request user confirmation before BirthRegistrationFee is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(BirthRegistrationFee cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of BirthRegistrationFee action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(BirthRegistrationFee cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same notification flow as for AffidavitPayment, with only the fee summary fields in
            // the body.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The table name and EntryID identify the record whose contact details are looked up.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                // A null customer key adds nothing after the label.
                strBody += "<br> Customer: " + cc.CustomerFK;
                
                // The timestamp uses the server culture's default date format.
                strBody += "<br> Date Time Stamp: " + cc.DateTimeStamp;
                
                strBody += "<br> Total Amount: " + cc.TotalAmount;
                
                
                // The system reference line appears only when SysRef is set.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is looked up only when an email is being built.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-BirthRegistrationFee Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed and does not depend on the action.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for BirthRegistrationPayment---------

        /// <summary>
        /// Do checks and request user confirmation before BirthRegistrationPayment is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(BirthRegistrationPayment cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of BirthRegistrationPayment action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(BirthRegistrationPayment cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow as the other notifications. The body lists the customer, the measurement
            // key, the paid flag and the receipt number.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup is keyed by this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Customer: " + cc.CustomerFK;
                
                strBody += "<br> Customer Measurement: " + cc.CustomerMeasurementFK;
                
                // A bool prints as "True" or "False". If IsPaid is a nullable bool with no value,
                // it prints as empty.
                strBody += "<br> Is Paid: " + cc.IsPaid;
                
                strBody += "<br> Receipt Number: " + cc.ReceiptNumber;
                
                
                // The system reference is added only when present.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only inside the email block.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-BirthRegistrationPayment Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The same fixed text as every other record type.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for DeathRegistrationFee---------

        /// <summary>
        /// Do checks and request user confirmation before DeathRegistrationFee is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(DeathRegistrationFee cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of DeathRegistrationFee action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(DeathRegistrationFee cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow as BirthRegistrationFee, with the same three summary fields.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Customer: " + cc.CustomerFK;
                
                // The timestamp prints in the server culture's format.
                strBody += "<br> Date Time Stamp: " + cc.DateTimeStamp;
                
                strBody += "<br> Total Amount: " + cc.TotalAmount;
                
                
                // SysRef is added only when not null.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only when an email is sent.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-DeathRegistrationFee Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for DeathRegistrationPayment---------

        /// <summary>
        /// Do checks and request user confirmation before DeathRegistrationPayment is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(DeathRegistrationPayment cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of DeathRegistrationPayment action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(DeathRegistrationPayment cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow as the other payment notifications. Here the measurement key is read from
            // CustomerMesurementFK, as spelled on this type.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Customer: " + cc.CustomerFK;
                
                strBody += "<br> Customer Mesurement: " + cc.CustomerMesurementFK;
                
                // A bool prints as "True" or "False"; an unset nullable bool prints as empty.
                strBody += "<br> Is Paid: " + cc.IsPaid;
                
                strBody += "<br> Receipt Number: " + cc.ReceiptNumber;
                
                
                // SysRef is added only when present.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only inside the email block.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-DeathRegistrationPayment Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for DivorceRegistrationFee---------

        /// <summary>
        /// Do checks and request user confirmation before DivorceRegistrationFee is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(DivorceRegistrationFee cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of DivorceRegistrationFee action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(DivorceRegistrationFee cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow as the other fee notifications: customer, timestamp and total.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Customer: " + cc.CustomerFK;
                
                // The timestamp prints in the server culture's format.
                strBody += "<br> Date Time Stamp: " + cc.DateTimeStamp;
                
                strBody += "<br> Total Amount: " + cc.TotalAmount;
                
                
                // SysRef is added only when not null.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only when an email is sent.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-DivorceRegistrationFee Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for DivorceRegistrationPayment---------

        /// <summary>
        /// Do checks and request user confirmation before DivorceRegistrationPayment is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(DivorceRegistrationPayment cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of DivorceRegistrationPayment action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(DivorceRegistrationPayment cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow as the other payment notifications, using CustomerMeasurementFK.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Customer: " + cc.CustomerFK;
                
                strBody += "<br> Customer Measurement: " + cc.CustomerMeasurementFK;
                
                // A bool prints as "True" or "False"; an unset nullable bool prints as empty.
                strBody += "<br> Is Paid: " + cc.IsPaid;
                
                strBody += "<br> Receipt Number: " + cc.ReceiptNumber;
                
                
                // SysRef is added only when present.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only inside the email block.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-DivorceRegistrationPayment Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for ProbateApplicationFee---------

        /// <summary>
        /// Do checks and request user confirmation before ProbateApplicationFee is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(ProbateApplicationFee cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of ProbateApplicationFee action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(ProbateApplicationFee cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow. The body lists the probate file details, the estate value and the
            // applicant.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Customer: " + cc.CustomerFK;
                
                strBody += "<br> File Number: " + cc.FileNumber;
                
                // The application date prints in the server culture's format.
                strBody += "<br> Date Applied: " + cc.DateApplied;
                
                // The estate value prints with its default ToString. There is no currency symbol,
                // and the separator follows the server culture.
                strBody += "<br> Estate Value: " + cc.EstateValue;
                
                strBody += "<br> Category: " + cc.Category;
                
                // This line uses the same title lookup as the affidavit email. A title key missing
                // from the list leaves a leading space before the name, and a null title shows the
                // name alone.
                strBody += "<br> Applicant Name Title: " + (cc.ApplicantNameTitle != null ? ErpWeb.Services.Models.ValueList.Titles_List_ValueList.Where(q => q.Key == cc.ApplicantNameTitle).FirstOrDefault()?.Value + " " : "") + cc.ApplicantName;
                
                strBody += "<br> Administration Type: " + cc.AdministrationType;
                
                
                // SysRef is added only when not null.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only when an email is sent.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-ProbateApplicationFee Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for ProbateBeneficiary---------

        /// <summary>
        /// Do checks and request user confirmation before ProbateBeneficiary is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(ProbateBeneficiary cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of ProbateBeneficiary action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(ProbateBeneficiary cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow. A beneficiary has no customer key, so the body starts from the probate
            // application key.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Probate Application: " + cc.ProbateApplicationFK;
                
                // The raw BeneficiaryNameTitle value is printed directly here, with no lookup in
                // the titles list.
                strBody += "<br> Beneficiary: " + cc.BeneficiaryNameTitle;
                
                strBody += "<br> Identity Number: " + cc.IdentityNumber;
                
                strBody += "<br> Telephone: " + cc.Telephone;
                
                
                // SysRef is added only when present.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only inside the email block.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-ProbateBeneficiary Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for ProbateRegistrationPayment---------

        /// <summary>
        /// Do checks and request user confirmation before ProbateRegistrationPayment is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(ProbateRegistrationPayment cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of ProbateRegistrationPayment action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(ProbateRegistrationPayment cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow as the other payment notifications. Here the measurement key is read from
            // CustomerMeasumentFK, as spelled on this type.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Customer: " + cc.CustomerFK;
                
                strBody += "<br> Customer Measument: " + cc.CustomerMeasumentFK;
                
                // A bool prints as "True" or "False"; an unset nullable bool prints as empty.
                strBody += "<br> Is Paid: " + cc.IsPaid;
                
                strBody += "<br> Receipt Number: " + cc.ReceiptNumber;
                
                
                // SysRef is added only when not null.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only when an email is sent.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-ProbateRegistrationPayment Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for PropertyValuationCode---------

        /// <summary>
        /// Do checks and request user confirmation before PropertyValuationCode is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(PropertyValuationCode cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of PropertyValuationCode action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(PropertyValuationCode cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow for a lookup-table row. The body lists its name, label and order.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Valuation Name: " + cc.ValuationName;
                
                strBody += "<br> Label: " + cc.Label;
                
                // The order value prints as a plain number with its default format.
                strBody += "<br> Order: " + cc.Order;
                
                
                // SysRef is added only when present.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only inside the email block.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-PropertyValuationCode Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for RegistrationType---------

        /// <summary>
        /// Do checks and request user confirmation before RegistrationType is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(RegistrationType cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of RegistrationType action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(RegistrationType cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow for a registration type row: name, label and order.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Registration Name: " + cc.RegistrationName;
                
                strBody += "<br> Label: " + cc.Label;
                
                // The order prints with its default number format.
                strBody += "<br> Order: " + cc.Order;
                
                
                // SysRef is added only when not null.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only when an email is sent.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-RegistrationType Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for RegistryFees---------

        /// <summary>
        /// Do checks and request user confirmation before RegistryFees is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(RegistryFees cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of RegistryFees action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(RegistryFees cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow for a registry fee row: fee name, label and order.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Registration Fee Name: " + cc.RegistrationFeeName;
                
                strBody += "<br> Label: " + cc.Label;
                
                // The order prints with its default number format.
                strBody += "<br> Order: " + cc.Order;
                
                
                // SysRef is added only when present.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only inside the email block.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-RegistryFees Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for WeddingRegistrationFee---------

        /// <summary>
        /// Do checks and request user confirmation before WeddingRegistrationFee is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(WeddingRegistrationFee cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of WeddingRegistrationFee action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(WeddingRegistrationFee cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow as the other fee notifications: customer, timestamp and total.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Customer: " + cc.CustomerFK;
                
                // The timestamp prints in the server culture's format.
                strBody += "<br> Date Time Stamp: " + cc.DateTimeStamp;
                
                // The total prints with its default format and no currency symbol.
                strBody += "<br> Total Amount: " + cc.TotalAmount;
                
                
                // SysRef is added only when not null.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only when an email is sent.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-WeddingRegistrationFee Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

        //------------------------for WeddingRegistrationPayment---------

        /// <summary>
        /// Do checks and request user confirmation before WeddingRegistrationPayment is posted back to server
        /// </summary>
        /// <param name="cc">The Record</param>
        /// <param name="action">View's intended action (Create, Edit, Details, Delete)</param>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task ValidateBeforePost(WeddingRegistrationPayment cc, Utils.CrudAction action)
        {
        }//method ValidateBeforePost

        /// <summary>
        /// Send notification of WeddingRegistrationPayment action to interested parties
        /// </summary>
        /// <param name="cc">The record</param>
        /// <param name="action">Action performed e.g. Create, Edit, Delete</param>
        /// <returns></returns>
        public static async Task NotifyAfterPost(WeddingRegistrationPayment cc, Utils.CrudAction action, string newUrlPath, bool isPopup)
        {
            
            // Same flow as the other payment notifications, using CustomerMeasurementFK.
            string strClientName = Utils.GetClientName();

            // email and sms added from person record
            string strEmail = "";   //email
            string strSms = "";     //full cell phone number
            // The contact lookup uses this record's table name and EntryID.
            (strEmail, strSms) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, strEmail, strSms);  //method all data is nullable


            //email block
            if (strEmail != "")
            {
                string strBody = "Kind Regards,<br> " + strClientName.ToUpper() + ".";

                //add record details even if controller does not know field names
                strBody += "<pre>"; //open pre block for neatly spaced fixed pitch font presentation 
                
                strBody += "<br> Customer: " + cc.CustomerFK;
                
                strBody += "<br> Customer Measurement: " + cc.CustomerMeasurementFK;
                
                // A bool prints as "True" or "False"; an unset nullable bool prints as empty.
                strBody += "<br> Is Paid: " + cc.IsPaid;
                
                strBody += "<br> Receipt Number: " + cc.ReceiptNumber;
                
                
                // SysRef is added only when present.
                if (cc.SysRef != null) strBody += "<br>system reference: " + cc.SysRef;

                //sender
                string strSenderEmail = strEmail;
                // The user email is fetched only inside the email block.
                string strSenderName = await CommonBusinessLogic.GetUserEmail();  //email user is sender

                //Call method IN Utils that sends email  
                await Utils.SendMail(strSenderEmail, strSenderName, "", "", strBody, strClientName.ToUpper() + "-WeddingRegistrationPayment Notification", true, "");

                strSenderEmail = null; strSenderName = null; strBody = null;

            }//email

            if (strSms != "")
            {
                // The text wording is fixed and is the same for every record type.
                await Utils.SendSMS(strSms, "Update from " + strClientName + ". Your order has been updated successfully.", "", "0", "", "");
            }

            
        }

    }


}
