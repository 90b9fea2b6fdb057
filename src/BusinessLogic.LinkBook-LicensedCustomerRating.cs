using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task ValidateBeforePost(LinkBook e, MyCode.Utils.CrudAction action)
        { 
            // The education check runs only when a verifier is set, so a record with no verifier
            // passes.
            if (e.CodeVerifiedBy.HasValue)
            {
                //check if the employe is validated to give a liecnse
                await CommonBusinessLogic.ValidateCustomer(e.NoncorporateCodeVerifiedBy, false, false);
                //get the educated employees only
                var employees = await e.NoncorporateCodeVerifiedBy.EmployeeNoncorporateFKs(
                    $@"EmployeeQualification == ""{Lib.Code.EmployeeQualification.Secondary}""");
                // If no employee with secondary education is found, the save is aborted by the
                // exception, and its message reaches the caller.
                if (!employees.Any())
                {
                    employees = null;
                    throw new Exception($@"A verification cannot be given by this customer because they did not passed the secondary education level.");
                }
            }
        }

        public static async Task ValidateBeforePost(LicensedCustomer e, MyCode.Utils.CrudAction action)
        {
            // This uses ValidateCustomer's default flags, unlike the verifier check, which passes
            // false for both.
            await CommonBusinessLogic.ValidateCustomer(e.CustomerCustomerFK);
        }

        public static async Task NotifyAfterPost(LicensedCustomer e, MyCode.Utils.CrudAction action, string method, bool isClient)
        {
            var cname = MyCode.Utils.GetClientName();

            var email = "";
            var phone = "";

            (email, phone) = await MyCode.Utils.GetEmailSmsAddress(e._TableName, e.EntryID, email, phone);

            //send email to personnel if any
            if (email != "")
            {
                string body = "";
                body += "Entry ID : " + e.EntryID + "<br/>";

                // Create shows the creator, while Edit and Delete both show UpdatedBy. Any other
                // action adds neither line.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "CreatedBy : " + HtmlText(e.CreatedBy) + "<br/>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "UpdatedBy : " + HtmlText(e.UpdatedBy) + "<br/>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "UpdatedBy : " + HtmlText(e.UpdatedBy) + "<br/>";

                // The corporate and noncorporate lines are independent, so a customer with both
                // keys set gets both lines.
                if (e.CustomerCustomerFK.CorporateFK != null) body += "Corporate : " + HtmlText(e.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br/>";
                if (e.CustomerCustomerFK.NoncorporateFK != null) body += "Noncorporate Customer : " + HtmlText(e.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br/>";
                body += "LicensedActivityTypeFK : " + HtmlText(e.LicensedActivityTypeFK) + "<br/>";
                if (e.ActivityLocationFK != null) body += "ActivityLocation : " + e.ActivityLocationFK.Value.ToString() + "<br/>";
                if (e.LicenseID != null) body += "LicenseID : " + HtmlText(e.LicenseID) + "<br/>";
                if (e.Notes != null) body += "Notes : " + HtmlText(e.Notes) + "<br/>";
                if (e.SysRef != null) body += "SysRef : " + HtmlText(e.SysRef) + "<br/>";
                // StartDate is always listed. "hh" is a 12-hour clock, so "tt" keeps 14:05 apart
                // from 02:05 by showing it as "02:05 PM".
                body += "StartDate : " + e.StartDate.ToString("dd-MM-yyyy hh:mm tt") + "<br/>";
                if (e.EndDate.HasValue) body += "EndDate : " + e.EndDate.Value.ToString("dd-MM-yyyy hh:mm tt") + "<br/>";


                var toName = email;
                var user = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(
                    toName,
                    user,
                    "",
                    "",
                    body,
                    "Item " + cname.ToUpper() + " Updated",
                    true
                    );

                toName = null;
                user = null;
                body = null;
            }

            //send sms to personnel if any
            if (phone != "") await MyCode.Utils.SendSMS(phone, "Item " + cname + " Updated", "", "0713244399", "", "");
        }

        /// <summary>
        /// This type has no rules of its own, so every save passes.
        /// </summary>
        public static async Task ValidateBeforePost(LicensedCustomerAttachment e, MyCode.Utils.CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(LicensedCustomerAttachment e, MyCode.Utils.CrudAction action, string method, bool isClient)
        {
            // An attachment change is reported as a change to its parent licensed customer. A key
            // of zero or less counts as no parent, and then nothing is sent.
            if (e.LicensedCustomerFK > 0) await NotifyAfterPost(e.LicensedCustomerLicensedCustomerFK, action, method, isClient);
        }

        /// <summary>
        /// This type has no rules of its own, so every save passes.
        /// </summary>
        public static async Task ValidateBeforePost(LicensedCustomerAttachmentType e, MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Unlike the other notifications, this one always sends to fixed recipients without
        /// looking any up.
        /// </summary>
        public static async Task NotifyAfterPost(LicensedCustomerAttachmentType e, MyCode.Utils.CrudAction action, string method, bool isClient)
        {
            var body = "";
            body += "Entry ID : " + e.EntryID + "<br/>";

            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "CreatedBy : " + HtmlText(e.CreatedBy) + "<br/>";
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "UpdatedBy : " + HtmlText(e.UpdatedBy) + "<br/>";
            if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "UpdatedBy : " + HtmlText(e.UpdatedBy) + "<br/>";

            body += "LicensedCustomerAttachmentTypeName : " + HtmlText(e.LicensedCustomerAttachmentTypeName) + "<br/>";

            body += "IsRequired : " + e.IsRequired + "<br/>";

            var cname = MyCode.Utils.GetClientName();

            var user = await CommonBusinessLogic.GetUserEmail();

            await MyCode.Utils.SendMail(
                "ELVILOR",
                user,
                "nortavio@elvilorug.com",
                "",
                body,
                "Item " + cname.ToUpper() + " Updated",
                true
                );

            user = null;
        }

        /// <summary>
        /// This method takes no method or isClient arguments, unlike the other NotifyAfterPost
        /// overloads.
        /// </summary>
        public static async Task NotifyAfterPost(LicensedCustomerRating e, MyCode.Utils.CrudAction action)
        {
            var cname = MyCode.Utils.GetClientName();

            string email = "";
            string phone = "";

            (email, phone) = await MyCode.Utils.GetEmailSmsAddress(e._TableName, e.EntryID, email, phone);

            //send email to personnel if any
            if (email != "")
            {
                string body = "";

                body += "Entry ID : " + e.EntryID + "<br/>";

                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "CreatedBy : " + HtmlText(e.CreatedBy) + "<br/>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "UpdatedBy : " + HtmlText(e.UpdatedBy) + "<br/>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "UpdatedBy : " + HtmlText(e.UpdatedBy) + "<br/>";

                body += "LicensedCustomerFK : " + HtmlText(e.LicensedCustomerFK) + "<br/>";
                body += "LicensedActivityTypeFK : " + HtmlText(e.LicensedActivityTypeFK) + "<br/>";
                body += "RatedBy : " + HtmlText(e.RatedBy) + "<br/>";
                body += "Rating : " + HtmlText(e.Rating) + "<br/>";
                if (e.SysRef != null) body += "SysRef : " + HtmlText(e.SysRef) + "<br/>";

                var toName = email;
                var user = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(
                    toName,
                    user,
                    "",
                    "",
                    body,
                    "Item " + cname.ToUpper() + " Updated",
                    true
                    );

                toName = null;
                user = null;
                body = null;
            }

            //send sms to personnel if any
            if (phone != "") await MyCode.Utils.SendSMS(phone, "Item " + cname + " Updated", "", "0713244399", "", "");
        }

        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            // Values are HTML-encoded because the mail body is built as HTML with <br/>
            // separators. A null value becomes an empty field, since appending a null string adds
            // nothing.
            return WebUtility.HtmlEncode(value?.ToString());
        }
        #endif
    }
}
