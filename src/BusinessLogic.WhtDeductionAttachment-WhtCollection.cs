/*
 * Sends notifications after withholding-tax records are saved. Each four-argument NotifyAfterPost
 * overload looks up an email and a mobile number for the record's table and EntryID. When an email
 * is found it builds an HTML summary of the record's fields and mails it. When a mobile is found
 * it sends a short SMS. For the types that also have a two-argument overload, a call passing only
 * item and action binds to that overload, because C# prefers the candidate that needs no default
 * arguments; only the WhtCollection one does any work, validating both customer fields.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region WhtDeductionAttachment

        /// <summary>
        /// This type has no two-argument overload, so calls with just item and action also land
        /// here. It builds no mail of its own. When an email is found and WhtDeductionFK is
        /// positive, it forwards to the overload for WhtDeductionWhtDeductionFK's type with the
        /// same action, emailAddress and sendSMS. A key of zero or less skips the mail step.
        /// </summary>
        public static async Task NotifyAfterPost(WhtDeductionAttachment item, Utils.CrudAction action, string emailAddress = "", bool sendSMS = false)
        {
            var clientName = Utils.GetClientName();
            string Email = "";
            string Mobile = "";

            (Email, Mobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, Email, Mobile);
            if (Email != "")
            {
                if (item.WhtDeductionFK > 0)
                {
                    await NotifyAfterPost(item.WhtDeductionWhtDeductionFK, action, emailAddress, sendSMS);
                }
            }

            if (Mobile != "")
            {
                // Every overload in this region set sends this same SMS text, whatever the record
                // type or action.
                await Utils.SendSMS(Mobile, "New Wht Added by " + clientName + ".");
            }

        }
        #endregion
        #region WhtDeductionAttachmentType

        public static async Task NotifyAfterPost(WhtDeductionAttachmentType item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }
        }


        /// <summary>
        /// For a type that also has the two-argument overload, this one is reached only when
        /// emailAddress or sendSMS is passed explicitly.
        /// </summary>
        public static async Task NotifyAfterPost(WhtDeductionAttachmentType item, Utils.CrudAction action, string emailAddress = "", bool sendSMS = false)
        {
            var clientName = Utils.GetClientName();
            string Email = "";
            string Mobile = "";

            (Email, Mobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, Email, Mobile);
            if (Email != "")
            {
                // body
                string strBody = "";
                // The body is a run of HTML paragraphs, one per field, starting with the record's
                // EntryID as its reference.
                strBody += "<p><strong>Reference :</strong> " + item.EntryID.ToString() + "</p>";
                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy. Any other
                // CrudAction value adds neither line.
                if (action == Utils.CrudAction.Create) strBody += "<p><strong>Created By :</strong> " + item.CreatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Edit) strBody += "<p><strong>Updated By :</strong> " + item.UpdatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Delete) strBody += "<p><strong>Updated By :</strong> " + item.UpdatedBy.ToString() + "</p>";
                strBody += "<p><strong>Wht Deduction Attachment Type :</strong> " + item.WhtDeductionAttachmentTypeName + "</p>";
                // IsRequired is rendered with ToString, so a bool shows as True or False.
                strBody += "<p><strong>File Required  :</strong> " + item.IsRequired.ToString() + "</p>";
                string strTo = Email;

                // The sender is the current user's address from CommonBusinessLogic, and the two
                // empty strings leave the following SendMail parameters blank.
                string strFrom = await CommonBusinessLogic.GetUserEmail();

                // The client name is upper-cased in the subject, so a client name "north" gives
                // "New Wht Deduction Attachment Type - NORTH.".
                await Utils.SendMail(strTo, strFrom, "", "", strBody, "New Wht Deduction Attachment Type - " + clientName.ToUpper() + ".", true);
            }

            if (Mobile != "")
            {
                await Utils.SendSMS(Mobile, "New Wht Added by " + clientName + ".");
            }

        }
        #endregion
        #region WhtRate

        /// <summary>
        /// Empty branches for each action; this overload completes without side effects.
        /// </summary>
        public static async Task NotifyAfterPost(WhtRate item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }
        }


        public static async Task NotifyAfterPost(WhtRate item, Utils.CrudAction action, string emailAddress = "", bool sendSMS = false)
        {
            var clientName = Utils.GetClientName();
            string Email = "";
            string Mobile = "";
            (Email, Mobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, Email, Mobile);
            if (Email != "")
            {
                // body
                string strBody = "";
                strBody += "<p><strong>Reference :</strong> " + item.EntryID.ToString() + "</p>";
                if (action == Utils.CrudAction.Create) strBody += "<p><strong>Created By :</strong> " + item.CreatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Edit) strBody += "<p><strong>Updated By :</strong> " + item.UpdatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Delete) strBody += "<p><strong>Updated By :</strong> " + item.UpdatedBy.ToString() + "</p>";
                // Shows the raw WhtTypeFK key value rather than a type name.
                strBody += "<p><strong>Wht Type FK :</strong> " + item.WhtTypeFK.ToString() + "</p>";
                strBody += "<p><strong>Applied Rate :</strong> " + item.AppliedRate.ToString() + "</p>";
                // Dates are written day first in dd/MM/yyyy form, independent of the server's date
                // settings.
                strBody += "<p><strong>Start Date :</strong> " + item.StartDate.ToString("dd/MM/yyyy") + "</p>";
                // EndDate and SysRef are optional, and their paragraphs are added only when
                // non-null, so an open-ended rate has no End Date line.
                if (item.EndDate != null) strBody += "<p><strong>End Date :</strong> " + item.EndDate.Value.ToString("dd/MM/yyyy") + "</p>";
                if (item.SysRef != null) strBody += "<p><strong>Sys Ref :</strong> " + item.SysRef + "</p>";
                strBody += "<p><strong>Is Corporate :</strong> " + item.IsCorporate.ToString() + "</p>";
                string strTo = Email;
                string strFrom = await CommonBusinessLogic.GetUserEmail();

                // Same send pattern as the other types; only the subject text and body fields
                // differ.
                await Utils.SendMail(strTo, strFrom, "", "", strBody, "New Wht Rate - " + clientName.ToUpper() + ".", true);
            }

            if (Mobile != "")
            {
                await Utils.SendSMS(Mobile, "New Wht Added by " + clientName + ".");
            }

        }
        #endregion
        #region WhtType

        public static async Task NotifyAfterPost(WhtType item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }
        }


        public static async Task NotifyAfterPost(WhtType item, Utils.CrudAction action, string emailAddress = "", bool sendSMS = false)
        {
            var clientName = Utils.GetClientName();
            string Email = "";
            string Mobile = "";

            (Email, Mobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, Email, Mobile);
            if (Email != "")
            {
                // body
                string strBody = "";
                strBody += "<p><strong>Reference :</strong> " + item.EntryID.ToString() + "</p>";
                if (action == Utils.CrudAction.Create) strBody += "<p><strong>Created By :</strong> " + item.CreatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Edit) strBody += "<p><strong>Updated By :</strong> " + item.UpdatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Delete) strBody += "<p><strong>Updated By :</strong> " + item.UpdatedBy.ToString() + "</p>";
                // The body for this type carries just the reference, the author line and
                // WhtTypeName.
                strBody += "<p><strong>Wht Type Name :</strong> " + item.WhtTypeName + "</p>";


                string strTo = Email;

                string strFrom = await CommonBusinessLogic.GetUserEmail();


                await Utils.SendMail(strTo, strFrom, "", "", strBody, "New Wht Type - " + clientName.ToUpper() + ".", true);
            }

            if (Mobile != "")
            {
                await Utils.SendSMS(Mobile, "New Wht Added by " + clientName + ".");
            }

        }
        #endregion
        #region WhtCollection

        /// <summary>
        /// The action checks do nothing, so the two validations below run identically for Create,
        /// Edit and Delete.
        /// </summary>
        public static async Task NotifyAfterPost(WhtCollection item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }

            if (action == Utils.CrudAction.Edit)
            {
            }

            if (action == Utils.CrudAction.Delete)
            {
            }

            // Each validation is awaited in turn, CustomerCollectedBy before
            // CustomerCollectedFrom, so an exception from the first stops the second from running.
            await CommonBusinessLogic.ValidateCustomer(item.CustomerCollectedBy);

            await CommonBusinessLogic.ValidateCustomer(item.CustomerCollectedFrom);
        }

        public static async Task NotifyAfterPost(WhtCollection item, Utils.CrudAction action, string emailAddress = "", bool sendSMS = false)
        {
            var clientName = Utils.GetClientName();
            string Email = "";
            string Mobile = "";

            (Email, Mobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, Email, Mobile);
            if (Email != "")
            {
                // body
                string strBody = "";
                strBody += "<p><strong>Reference :</strong> " + item.EntryID.ToString() + "</p>";
                if (action == Utils.CrudAction.Create) strBody += "<p><strong>Created By :</strong> " + item.CreatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Edit) strBody += "<p><strong>Updated By :</strong> " + item.UpdatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Delete) strBody += "<p><strong>Updated By :</strong> " + item.UpdatedBy.ToString() + "</p>";
                // Both customer fields are joined with +, under which C# renders a null string as
                // empty text, so the label still appears with no value.
                strBody += "<p><strong>Customer Collected By :</strong> " + item.CustomerCollectedBy + "</p>";
                strBody += "<p><strong>Customer Collected From :</strong> " + item.CustomerCollectedFrom + "</p>";
                string strTo = Email;

                string strFrom = await CommonBusinessLogic.GetUserEmail();

                // Unlike the two-argument WhtCollection overload, this path does not validate the
                // customers; it only mails and texts.
                await Utils.SendMail(strTo, strFrom, "", "", strBody, "New Wht Collection - " + clientName.ToUpper() + ".", true);
            }

            if (Mobile != "")
            {
                await Utils.SendSMS(Mobile, "New Wht Added by " + clientName + ".");
            }

        }

        #endregion
    }
}
