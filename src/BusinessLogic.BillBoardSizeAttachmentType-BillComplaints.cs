/*
 * Carries per-record hooks for four entity types, and overload resolution on the entity argument
 * picks which DataChecker, BeforePost or AfterPost runs. DataChecker's action branches and every
 * BeforePost are empty, so the only check here is the customer validation for BillComplaints. For
 * BillBoardSizeAttachmentType, BillComplaintNotes and BillComplaintType, AfterPost looks up email
 * and SMS addresses by table name and entry ID. It then mails an HTML summary of the record from
 * the current user's address and sends a fixed SMS text. AfterPost for BillComplaints has no body,
 * so it sends nothing.
 */
using System.Web;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        ////=================================== DataChecker (BillBoardSizeAttachmentType) START ==========================================
        public async Task DataChecker(BillBoardSizeAttachmentType aBillBoardSizeAttachmentType, MyCode.Utils.CrudAction aCrudAction)
        {
            // Each CrudAction branch has no body, so this overload returns without checking
            // anything for Create, Edit or Delete; a rule placed in a branch runs only for that
            // action.
            if (aCrudAction == MyCode.Utils.CrudAction.Create)
            {
            }
            if (aCrudAction == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (aCrudAction == MyCode.Utils.CrudAction.Delete)
            {
            }

        }

        ////=================================== DataChecker (BillBoardSizeAttachmentType) ENDs ==========================================


        ////=================================== BeforePost (BillBoardSizeAttachmentType) STARTS ==========================================
        public async Task BeforePost(BillBoardSizeAttachmentType aBillBoardSizeAttachmentType, MyCode.Utils.CrudAction aCrudAction)
        {
        }
        ////=================================== BeforePost (BillBoardSizeAttachmentType) ENDS ==========================================


        ////=================================== AfterPost (BillBoardSizeAttachmentType) STARTS ==========================================
        public async Task AfterPost(BillBoardSizeAttachmentType aBillBoardSizeAttachmentType, MyCode.Utils.CrudAction aCrudAction, string aEmailsHeader = "", bool aSendOnlyToHeaderEmail = false)
        {
            // The client name is used twice: upper-cased in the mail subject and as-is in the SMS
            // text.
            string ClientName_ = MyCode.Utils.GetClientName();
            // Both locals start as empty strings and are handed to GetEmailSmsAddress, whose
            // returned tuple overwrites them through the deconstruction below.
            string Email_ = "";
            string Sms_ = "";
            (Email_, Sms_) = await MyCode.Utils.GetEmailSmsAddress(aBillBoardSizeAttachmentType._TableName, aBillBoardSizeAttachmentType.EntryID, Email_, Sms_);

            // An empty address string skips the mail entirely, and the SMS check below is
            // independent, so a record can trigger mail, SMS, both or neither.
            if (Email_ != "")
            {
                // The body is built by appending HTML fragments separated by <br>, starting with
                // the type name; for entry 7 it begins "BillBoardSizeAttachmentType ID: 7<br>".
                String mailHtml = "BillBoardSizeAttachmentType";
                mailHtml = mailHtml + " ID: " + aBillBoardSizeAttachmentType.EntryID + "<br>";
                // At most one of these three lines is added because the actions are exclusive.
                // Delete reports UpdatedBy, the same field as Edit, so only the label differs.
                if (aCrudAction == MyCode.Utils.CrudAction.Create) mailHtml = mailHtml + "Record Created By: " + aBillBoardSizeAttachmentType.CreatedBy + "<br>";
                if (aCrudAction == MyCode.Utils.CrudAction.Edit) mailHtml = mailHtml + "Record Updated By: " + aBillBoardSizeAttachmentType.UpdatedBy + "<br>";
                if (aCrudAction == MyCode.Utils.CrudAction.Delete) mailHtml = mailHtml + "Record Deleted By: " + aBillBoardSizeAttachmentType.UpdatedBy + "<br>";
                mailHtml = mailHtml + "BillBoardSizeAttachmentTypeName: " + aBillBoardSizeAttachmentType.BillBoardSizeAttachmentTypeName + "<br>";
                // A bool concatenates as "True" or "False", giving for example "IsRequired:
                // True<br>".
                mailHtml = mailHtml + "IsRequired: " + aBillBoardSizeAttachmentType.IsRequired + "<br>";
                // The looked-up address string goes to SendMail unchanged, so a list of several
                // recipients reaches SendMail in whatever format GetEmailSmsAddress produced.
                String finalEmails = Email_;
                // The address returned by GetUserEmail is passed as SendMail's second argument,
                // after the recipients.
                String mailForm = await CommonBusinessLogic.GetUserEmail();
                // The subject combines the upper-cased client name with the type; a client name
                // "demo" gives "Data Entry - DEMO (BillBoardSizeAttachmentType)".
                await MyCode.Utils.SendMail(finalEmails, mailForm, "", "", mailHtml, "Data Entry - " + ClientName_.ToUpper() + " (BillBoardSizeAttachmentType)", true, "");
            }
            if (Sms_ != "")
            {
                // The SMS text carries only the client name and no record details, so all three
                // types send the same message.
                await MyCode.Utils.SendSMS(Sms_, "New Data Entry in " + ClientName_ + " System. If item not known please call ERP System.");
            }
        }
        ////=================================== AfterPost (BillBoardSizeAttachmentType) ENDs ==========================================


        ////=================================== DataChecker (BillComplaintNotes) STARTS ==========================================
        public async Task DataChecker(BillComplaintNotes aBillComplaintNotes, MyCode.Utils.CrudAction aCrudAction)
        {
            // As with the other overloads, all three action branches are empty and no check runs.
            if (aCrudAction == MyCode.Utils.CrudAction.Create)
            {
            }
            if (aCrudAction == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (aCrudAction == MyCode.Utils.CrudAction.Delete)
            {
            }

        }

        ////=================================== DataChecker (BillComplaintNotes) ENDs ==========================================


        ////=================================== BeforePost (BillComplaintNotes) STARTS ==========================================
        public async Task BeforePost(BillComplaintNotes aBillComplaintNotes, MyCode.Utils.CrudAction aCrudAction)
        {
        }
        ////=================================== BeforePost (BillComplaintNotes) ENDS ==========================================


        ////=================================== AfterPost (BillComplaintNotes) STARTS ==========================================
        public async Task AfterPost(BillComplaintNotes aBillComplaintNotes, MyCode.Utils.CrudAction aCrudAction, string aEmailsHeader = "", bool aSendOnlyToHeaderEmail = false)
        {
            string ClientName_ = MyCode.Utils.GetClientName();
            string Email_ = "";
            string Sms_ = "";
            (Email_, Sms_) = await MyCode.Utils.GetEmailSmsAddress(aBillComplaintNotes._TableName, aBillComplaintNotes.EntryID, Email_, Sms_);

            if (Email_ != "")
            {
                String mailHtml = "BillComplaintNotes";
                // The ID line has the form "BillComplaintNotes ID: 12<br>" for entry 12.
                mailHtml = mailHtml + " ID: " + aBillComplaintNotes.EntryID + "<br>";
                if (aCrudAction == MyCode.Utils.CrudAction.Create) mailHtml = mailHtml + "Record Created By: " + aBillComplaintNotes.CreatedBy + "<br>";
                if (aCrudAction == MyCode.Utils.CrudAction.Edit) mailHtml = mailHtml + "Record Updated By: " + aBillComplaintNotes.UpdatedBy + "<br>";
                // For Delete the author shown is UpdatedBy, matching the Edit line.
                if (aCrudAction == MyCode.Utils.CrudAction.Delete) mailHtml = mailHtml + "Record Deleted By: " + aBillComplaintNotes.UpdatedBy + "<br>";
                // These three labels are followed directly by the value with no separator; a
                // foreign key of 5 yields "BillComplaintsFK5<br>".
                mailHtml = mailHtml + "BillComplaintsFK" + aBillComplaintNotes.BillComplaintsFK + "<br>";
                mailHtml = mailHtml + "ComplaintTitle" + aBillComplaintNotes.ComplaintTitle + "<br>";
                mailHtml = mailHtml + "ComplaintDetails" + aBillComplaintNotes.ComplaintDetails + "<br>";
                // The SysRef line is appended only when SysRef is non-null, so a null SysRef
                // leaves no line at all in the body.
                if (aBillComplaintNotes.SysRef != null) mailHtml = mailHtml + "SysRef: " + aBillComplaintNotes.SysRef + "<br>";
                String finalEmails = Email_;
                String mailForm = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with "(BillComplaintNotes)" so recipients can tell which table
                // the entry came from.
                await MyCode.Utils.SendMail(finalEmails, mailForm, "", "", mailHtml, "Data Entry - " + ClientName_.ToUpper() + " (BillComplaintNotes)", true, "");
            }
            if (Sms_ != "")
            {
                // The SMS goes out whenever the looked-up SMS string is non-empty, regardless of
                // whether an email was sent.
                await MyCode.Utils.SendSMS(Sms_, "New Data Entry in " + ClientName_ + " System. If item not known please call ERP System.");
            }
        }
        ////=================================== AfterPost (BillComplaintNotes) ENDs ==========================================


        ////=================================== DataChecker (BillComplaintType) STARTS ==========================================
        public async Task DataChecker(BillComplaintType aBillComplaintType, MyCode.Utils.CrudAction aCrudAction)
        {
            // No validation runs for BillComplaintType on any action.
            if (aCrudAction == MyCode.Utils.CrudAction.Create)
            {
            }
            if (aCrudAction == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (aCrudAction == MyCode.Utils.CrudAction.Delete)
            {
            }

        }

        ////=================================== DataChecker (BillComplaintType) ENDs ==========================================


        ////=================================== BeforePost (BillComplaintType) STARTS ==========================================
        public async Task BeforePost(BillComplaintType aBillComplaintType, MyCode.Utils.CrudAction aCrudAction)
        {
        }
        ////=================================== BeforePost (BillComplaintType) ENDs ==========================================


        ////=================================== AfterPost (BillComplaintType) STARTS ==========================================
        public async Task AfterPost(BillComplaintType aBillComplaintType, MyCode.Utils.CrudAction aCrudAction, string aEmailsHeader = "", bool aSendOnlyToHeaderEmail = false)
        {
            string ClientName_ = MyCode.Utils.GetClientName();
            string Email_ = "";
            string Sms_ = "";
            (Email_, Sms_) = await MyCode.Utils.GetEmailSmsAddress(aBillComplaintType._TableName, aBillComplaintType.EntryID, Email_, Sms_);

            if (Email_ != "")
            {
                String mailHtml = "BillComplaintType";
                mailHtml = mailHtml + " ID: " + aBillComplaintType.EntryID + "<br>";
                // Exactly one author line is added per action; an action outside Create, Edit and
                // Delete adds none and the body goes straight to the name.
                if (aCrudAction == MyCode.Utils.CrudAction.Create) mailHtml = mailHtml + "Record Created By: " + aBillComplaintType.CreatedBy + "<br>";
                if (aCrudAction == MyCode.Utils.CrudAction.Edit) mailHtml = mailHtml + "Record Updated By: " + aBillComplaintType.UpdatedBy + "<br>";
                if (aCrudAction == MyCode.Utils.CrudAction.Delete) mailHtml = mailHtml + "Record Deleted By: " + aBillComplaintType.UpdatedBy + "<br>";
                // The only field reported for this type is ComplaintTypeName.
                mailHtml = mailHtml + "ComplaintTypeName: " + aBillComplaintType.ComplaintTypeName + "<br>";
                String finalEmails = Email_;
                String mailForm = await CommonBusinessLogic.GetUserEmail();
                // Mail is sent with the same fixed trailing arguments as the other AfterPost
                // overloads; only the body and subject differ.
                await MyCode.Utils.SendMail(finalEmails, mailForm, "", "", mailHtml, "Data Entry - " + ClientName_.ToUpper() + " (BillComplaintType)", true, "");
            }
            if (Sms_ != "")
            {
                // The SMS text is identical to the other types' messages.
                await MyCode.Utils.SendSMS(Sms_, "New Data Entry in " + ClientName_ + " System. If item not known please call ERP System.");
            }
        }
        ////=================================== AfterPost (BillComplaintType) ENDs ==========================================


        ////=================================== DataChecker (BillComplaints) STARTS ==========================================
        public async Task DataChecker(BillComplaints aBillComplaints, MyCode.Utils.CrudAction aCrudAction)
        {
            // The three branches are empty; the only check in this overload sits after them.
            if (aCrudAction == MyCode.Utils.CrudAction.Create)
            {
            }
            if (aCrudAction == MyCode.Utils.CrudAction.Edit)
            {
            }
            if (aCrudAction == MyCode.Utils.CrudAction.Delete)
            {
            }

            // Because this call sits outside the action branches, the complaint's
            // CustomerComplainantFK is validated on Create, Edit and Delete alike.
            await CommonBusinessLogic.ValidateCustomer(aBillComplaints.CustomerComplainantFK);
        }

        ////=================================== DataChecker (BillComplaints) ENDs ==========================================


        ////=================================== BeforePost (BillComplaints) STARTS ==========================================
        public async Task BeforePost(BillComplaints aBillComplaints, MyCode.Utils.CrudAction aCrudAction)
        {
        }
        ////=================================== BeforePost (BillComplaints) ENDs ==========================================


        ////=================================== AfterPost (BillComplaints) STARTS ==========================================
        public async Task AfterPost(BillComplaints aBillComplaints, MyCode.Utils.CrudAction aCrudAction, string aEmailsHeader = "", bool aSendOnlyToHeaderEmail = false)
        {
        }
    }
}
