/*
 * Sends email and SMS notices after menu roles, birth methods, missing item reports, their
 * attachments and attachment types are created, edited or deleted. Most handlers first look up the
 * addresses registered for the record's table and ID. They then build an HTML body with the record
 * ID, who created or updated it and its fields, and mail it with the current user's address in the
 * second slot. An SMS follows when a number is registered. The menu role handler skips the lookup,
 * and the attachment handler passes its email step to the parent report's handler.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;

using System.Web;
using System.Web.UI;
using System.Linq.Expressions;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Unlike the other handlers, this one does no address lookup, so it always sends. It
        /// passes a fixed address first, where the others pass the looked-up recipient, and the
        /// current user's address second.
        /// </summary>
        public static async System.Threading.Tasks.Task CallAfterPost(MenuRole mr, Utils.CrudAction crudAction, string emailMessage = "", bool isMobileSubmitment = false)
        {
            string theMessage = "";

            theMessage = "The Details are as Follows:-";
            theMessage += "</br>MenuRoleID: " + mr.EntryID.ToString() + "</br>";
            // Create prints CreatedBy, while Edit and Delete both print UpdatedBy. Any other
            // action adds neither line, so the body then holds only the ID and the name.
            if (crudAction == Utils.CrudAction.Create) theMessage += "CreatedBy: " + mr.CreatedBy.ToString() + "</br>";
            if (crudAction == Utils.CrudAction.Edit) theMessage += "UpdatedBy: " + mr.UpdatedBy.ToString() + "</br>";
            if (crudAction == Utils.CrudAction.Delete) theMessage += "UpdatedBy: " + mr.UpdatedBy.ToString() + "</br>";
  
            // The body is HTML built with </br> breaks, so free text such as names is HtmlEncoded
            // to keep its characters from being read as markup. Numeric IDs are appended as they
            // are.
            theMessage += "MenuRoleName: " + HttpUtility.HtmlEncode(mr.MenuRoleName) + "</br>";

            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailString = "";
          
            emailString = await CommonBusinessLogic.GetUserEmail();      

            // The subject joins a fixed prefix to the upper-cased client name. For example, a
            // client name of "north" gives "The Menu Role Was NORTH".
            await Utils.SendMail("notify@mailer.example", emailString, "", "", theMessage, "The Menu Role Was " + clientName.ToUpper() + "", true, "", new string[] { });
            emailString = null;
        
        }
        public static async System.Threading.Tasks.Task CallCrudAction(MethodOfBirth mr, Utils.CrudAction crudAction, string emailMessage = "", bool isMobileSubmitment = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailString = "";
            string smsString = "";
            (emailString, smsString) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(mr._TableName, mr.EntryID, emailString, smsString);
            if (emailString != "")
            { 
                string theMessage = "";

                theMessage = "The Details are as Follows:-";
                theMessage += "</br>MenuRoleID: " + mr.EntryID.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Create) theMessage += "CreatedBy: " + mr.CreatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Edit) theMessage += "UpdatedBy: " + mr.UpdatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Delete) theMessage += "UpdatedBy: " + mr.UpdatedBy.ToString() + "</br>";
                theMessage += "MethodOfBirthName: " + HttpUtility.HtmlEncode(mr.MethodOfBirthName) + "</br>";

                var emailTo = emailString;
                // The current user is looked up only when a mail is actually sent, and that
                // address goes in the second slot of SendMail.
                var cc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, cc, "", "", theMessage, "The MethodOfBirth Was " + clientName.ToUpper() + "", true, "", new string[] { });
                emailTo = null;
                cc = null;
                theMessage = null;
            }
            if (smsString != "")
            {
                // The SMS text is fixed apart from the client name and carries no field values
                // from the record. The remaining arguments are passed through to SendSMS
                // unchanged.
                await Utils.SendSMS(smsString, "When data in the " + clientName + " was created, modified or deleted. The Details are as Follows: The methodOfBirth was:",
                       "", "9421", "", "");
            }
        }

        public static async System.Threading.Tasks.Task CallAfterPost(MissingItemReportAttachment mr, Utils.CrudAction crudAction, string emailMessage = "", bool isMobileSubmitment = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailString = "";
            string smsString = "";
            (emailString, smsString) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(mr._TableName, mr.EntryID, emailString, smsString);
            if (emailString != "")
            {
                // A key of zero or less is taken as no parent report, so no report email is built.
                if (mr.MissingItemReportFK > 0)
                {

                    // The returned task is discarded rather than awaited. The SMS step below
                    // therefore runs without waiting for the report email, and errors from that
                    // call are not seen here. The report handler then does its own address lookup
                    // for the parent report's table and ID.
                    _ = BusinessLogic.CallCrudAction(mr.MissingItemReportMissingItemReportFK, crudAction, emailMessage, isMobileSubmitment);

                }
               
            }
            if (smsString != "")
            {
                await Utils.SendSMS(
                       smsString,
                       "When data in the " + clientName + " was created, modified or deleted. The Details are as Follows: The Missing Item has some attachment and the Attachment was:",
                       "", "9421", "", ""          
                );
            }
        }


        public static async System.Threading.Tasks.Task CallAfterPost(MissingItemReportAttachmentType missingitemreportattachmenttype, Utils.CrudAction crudAction, string emailMessage = "", bool isMobileSubmitment = false)
        {

            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailString = "";
            string smsString = "";
            (emailString, smsString) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(missingitemreportattachmenttype._TableName, missingitemreportattachmenttype.EntryID, emailString, smsString);
            if (emailString != "")
            {

                string theMessage = "";

                theMessage = "The Details are as Follows:-";
                theMessage += "</br>MissingItemReportAttachmentTypeID: " + missingitemreportattachmenttype.EntryID.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Create) theMessage += "CreatedBy: " + missingitemreportattachmenttype.CreatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Edit) theMessage += "UpdatedBy: " + missingitemreportattachmenttype.UpdatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Delete) theMessage += "UpdatedBy: " + missingitemreportattachmenttype.UpdatedBy.ToString() + "</br>";

                theMessage += "MissingItemReportAttachmentTypeName: " + HttpUtility.HtmlEncode(missingitemreportattachmenttype.MissingItemReportAttachmentTypeName) + "</br>";
                // IsRequired is printed with its default ToString form, without the Yes/No mapping
                // used for Active in the report body.
                theMessage += "IsRequired: " + missingitemreportattachmenttype.IsRequired.ToString() + "</br>";

                var emailTo = emailString;
                var cc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, cc, "", "", theMessage, "The MissingItemReportAttachmentType Was " + clientName.ToUpper() + "", true, "", new string[] { });
                theMessage = null;
                emailTo = null;
                cc = null;
            }
            if (smsString != "")
            {
                await Utils.SendSMS(
               smsString,
               "When data in the " + clientName + " was created, modified or deleted. The Details are as Follows: The Details were:",
               "", "9421", "", ""
                );
            }
        }



        /// <summary>
        /// For reports, this post handler sends nothing itself and only runs customer validation on
        /// the NoncorporateReportedBy value. The report email and SMS come from CallCrudAction
        /// below.
        /// </summary>
        public static async System.Threading.Tasks.Task CallAfterPost(MissingItemReport missingitemreport, Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(missingitemreport.NoncorporateReportedBy, false, false);
        }
        public static async System.Threading.Tasks.Task CallCrudAction(MissingItemReport mr, Utils.CrudAction crudAction, string emailMessage = "", bool isMobileSubmitment = false)
        {
            string strLastID = "";

            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailString = "";
            string smsString = "";
            (emailString, smsString) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(mr._TableName, mr.EntryID, emailString, smsString);
            if (emailString != "")
            {
               
                string theMessage = "";

                theMessage = "The Details are as Follows:-";
                theMessage += "</br>MissingItemReportID: " + mr.EntryID.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Create) theMessage += "CreatedBy: " + mr.CreatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Edit) theMessage += "UpdatedBy: " + mr.UpdatedBy.ToString() + "</br>";
                if (crudAction == Utils.CrudAction.Delete) theMessage += "UpdatedBy: " + mr.UpdatedBy.ToString() + "</br>";

                // The date is written as a two-digit day, an abbreviated month name and a
                // four-digit year, separated by spaces.
                theMessage += "DateMissingItemReported: " + mr.DateMissingItemReported.ToString("dd MMM yyyy") + "</br>";
                theMessage += "NoncorporateReportedBy: " + mr.NoncorporateReportedBy.ToString() + "</br>";
                theMessage += "LocationFk: " + mr.LocationFk.ToString() + "</br>";
                theMessage += "RecoveredBy: " + mr.RecoveredBy.ToString() + "</br>";
                // The image and file fields are turned to strings and encoded before being placed
                // in the HTML body.
                theMessage += "ThumbImage: " + HttpUtility.HtmlEncode(mr.ThumbImage.ToString()) + "</br>";
                theMessage += "DisplayImage: " + HttpUtility.HtmlEncode(mr.DisplayImage.ToString()) + "</br>";
                theMessage += "OriginalImage: " + HttpUtility.HtmlEncode(mr.OriginalImage.ToString()) + "</br>";
                theMessage += "DownloadFile: " + HttpUtility.HtmlEncode(mr.DownloadFile.ToString()) + "</br>";
                theMessage += "MissingItemName: " + HttpUtility.HtmlEncode(mr.MissingItemName) + "</br>";
                theMessage += "MissingItemReportDescription: " + HttpUtility.HtmlEncode(mr.MissingItemReportDescription) + "</br>";
                theMessage += "TelephoneNumber: " + HttpUtility.HtmlEncode(mr.TelephoneNumber) + "</br>";
                theMessage += "EmailAddress: " + HttpUtility.HtmlEncode(mr.EmailAddress) + "</br>";
                // Only a value equal to true prints Yes, and anything else prints No.
                theMessage += "Active: " + (mr.Active == true ? "Yes" : "No") + "</br>";
               


                var emailTo = emailString;
                var cc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, cc, "", "", theMessage, "The MissingItemReport Was " + clientName.ToUpper() + "", true, "", new string[] { });
                strLastID = null;
                theMessage = null;
                emailTo = null;
                cc = null;
            }
            if (smsString != "")
            {
                // This SMS is the only one that adds a record value, appending DisplayImage after
                // the fixed text and ending with a full stop.
                await Utils.SendSMS(smsString, "When data in the " + clientName + " was created, modified or deleted. The Details are as Follows: The DisplayImage for Missing Item Report was:" + mr.DisplayImage + ".",
                       "", "9421", "", "");
              
                emailString = null;
                smsString = null;
            }
        }



    }
}
