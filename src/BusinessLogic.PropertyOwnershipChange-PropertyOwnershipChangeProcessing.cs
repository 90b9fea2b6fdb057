#pragma warning disable
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    /// <summary>
    /// These are per-entity hooks. ValidateBeforePost runs before a record is saved and
    /// NotifyAfterPost runs after. Each overload is chosen by the entity type passed in.
    /// </summary>
    public partial class BusinessLogic
    { 
        public static async Task ValidateBeforePost(PropertyOwnershipChange PropertyOwnershipChange, ErpWeb.Services.MyCode.Utils.CrudAction DoAction)
        {

            // Before a change is saved, only the applicant customer is checked.
            await CommonBusinessLogic.ValidateCustomer(PropertyOwnershipChange.CustomerApplicant);

        }
        public static async Task NotifyAfterPost(PropertyOwnershipChange PropertyOwnershipChange, ErpWeb.Services.MyCode.Utils.CrudAction DoAction,
        string CustomerEmail, bool CustomerSMS)
        {

            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
                string mobileNumber = "";
          var s = ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(PropertyOwnershipChange._TableName, PropertyOwnershipChange.EntryID, emailAddress, mobileNumber);
                await s;

            if (emailAddress != "")
            {
                var emailBody = "<h2>A Water Account Property Transfer Event Notification</h2><br/>" + "<b>Audit Required - Property Ownership Change</b>";

                emailBody += "<br/><b>Property Ownership Change ID</b> : " + PropertyOwnershipChange.EntryID + "<br/>";
                // Only one "by" line appears, picked by the action. A delete reports UpdatedBy,
                // like an edit.
                if (DoAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) emailBody += "<b>Created By</b> : " + System.Web.HttpUtility.HtmlEncode(PropertyOwnershipChange.CreatedBy) + "<br/>";
                if (DoAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) emailBody += "<b>Updated By</b> : " + System.Web.HttpUtility.HtmlEncode(PropertyOwnershipChange.UpdatedBy) + "<br/>";
                if (DoAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) emailBody += "<b>Updated By</b> : " + System.Web.HttpUtility.HtmlEncode(PropertyOwnershipChange.UpdatedBy) + "<br/>";
                emailBody += "<b>Property</b> : " + PropertyOwnershipChange.PropertyFK + "<br/>";
                // The day and month names follow the current culture.
                emailBody += "<b>Transfer Date</b> : " + PropertyOwnershipChange.TransferDate.ToString("dddd, dd MMMM yyyy") + "<br/>";
                emailBody += "<b>Submitted</b> : " + PropertyOwnershipChange.DateSubmitted.ToString("dddd, dd MMMM yyyy") + "<br/>";
                if (PropertyOwnershipChange.DateCompleted != null)
                    emailBody += "<b>Completed</b> : " + PropertyOwnershipChange.DateCompleted.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";
                // User-entered text is HTML-encoded so that it cannot break the mail's markup.
                // Optional fields are left out when null rather than shown empty.
                if (PropertyOwnershipChange.Notes != null) emailBody += "<b>Notes</b> : " + System.Web.HttpUtility.HtmlEncode(PropertyOwnershipChange.Notes) + "<br/>";
                if (PropertyOwnershipChange.BillDetailsFK != null)
                    emailBody += "<b>Bill Details</b> : " + PropertyOwnershipChange.BillDetailsFK.Value.ToString() + "<br/>";
                emailBody += "<b>Applicant</b> : " + System.Web.HttpUtility.HtmlEncode(PropertyOwnershipChange.Applicant) + "<br/>";
                if (PropertyOwnershipChange.SysRef != null) emailBody += "<b>SysRef</b> : " + System.Web.HttpUtility.HtmlEncode(PropertyOwnershipChange.SysRef) + "<br/>";
                if (PropertyOwnershipChange.ConsiderationAmount != null)
                    emailBody += "<b>Consideration Amount</b> : " + PropertyOwnershipChange.ConsiderationAmount.Value.ToString() + "<br/>";
                if (PropertyOwnershipChange.CurrencyFK != null)
                    emailBody += "<b>Currency</b> : " + PropertyOwnershipChange.CurrencyFK + "/" + System.Web.HttpUtility.HtmlEncode(PropertyOwnershipChange.CurrencyCurrencyFK.CurrencyName) + "<br/>";

                emailBody += "<br/><h3>Processing Actions</h3>";

               var PropertyOwnershipChangeProcessingActionFKs = await DTO.PropertyOwnershipChangeProcessingAction("Where PropertyOwnershipChange= " + PropertyOwnershipChange.EntryID);

                // This query captured the fetched list when it was built, so setting the variable
                // to null below does not empty it. The rows are read when HtmlTableFromList
                // enumerates them.
                var PropertyOwnershipChangeProcessingActionCSV = from P in PropertyOwnershipChangeProcessingActionFKs
                                           select new MyCode.A<string, string, int, string>
                                           {
                           A = P.PropertyOwnershipChangeProcessingActionTypePropertyOwnershipChangeProcessingActionTypeFKPropertyOwnershipChangeProcessingActionType.PropertyOwnershipChangeProcessingActionType1,

                           B = P.Result,

                           C = P.PropertyOwnershipChangeProcessingActionType,

                           D = P.Notes                               };

                PropertyOwnershipChangeProcessingActionFKs = null;
                // Both header lists hold four comma-separated names, in the same order as fields
                // A, B, C and D above. A column added there needs a name added to each list.
                emailBody += ErpWeb.Services.MyCode.Utils.HtmlTableFromList(PropertyOwnershipChangeProcessingActionCSV, "PropertyOwnershipChange-ProcessingAction Type.Name,PropertyOwnershipChange-ProcessingAction.Result,PropertyOwnershipChange-ProcessingAction.ProcessingAction Type,PropertyOwnershipChange-ProcessingAction.Notes", "PropertyOwnershipChangeProcessingAction.ProcessingAction,PropertyOwnershipChangeProcessingAction.Result,PropertyOwnershipChangeProcessingAction.ProcessingAction Type,PropertyOwnershipChangeProcessingAction.Notes");

                emailBody += "<br/><h3>Attachments</h3>";
                var PropertyOwnershipChangeAttachmentFKs = await PropertyOwnershipChange.PropertyOwnershipChangeAttachmentPropertyOwnershipChangeFKs("");

                // The attachment section gets a link list only when at least one attachment record
                // exists and the folder is present. Otherwise only the heading appears.
                if (PropertyOwnershipChangeAttachmentFKs.Any())
                {
                    PropertyOwnershipChangeAttachmentFKs = null;
                    // Files for a change live in ~/ClientFiles/ERP_<client>/<EntryID>.
                    // HttpContext.Current is only set inside a request, so this hook must run
                    // within one.
                    var pathClientFiles = System.Web.HttpContext.Current.Server.MapPath("~/ClientFiles/ERP_" + clientName + "/" + PropertyOwnershipChange.EntryID);

                    if (System.IO.Directory.Exists(pathClientFiles))
                    {
                        emailBody += "<br/><br/><b>ANY ATTCHMENTS ARE AVAILABLE BY CLICKING THE FILENAME STRING BELOW.</b>";
                        string mapPath = System.Web.HttpContext.Current.Server.MapPath("~");
                        string url = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var urlPath = pathClientFiles.Replace(mapPath, url).Replace("\\", "/");

                        var PropertyOwnershipChangeAttachmentFKs1 = await PropertyOwnershipChange.PropertyOwnershipChangeAttachmentPropertyOwnershipChangeFKs("");
                        foreach (var PropertyOwnershipChangeAttachment1 in PropertyOwnershipChangeAttachmentFKs1)
                        {
                            if (PropertyOwnershipChangeAttachment1 != null)
                            {
                                // A record is linked only if its file is on disk. Records without
                                // a file are left out without notice.
                                if (System.IO.File.Exists(System.IO.Path.Combine(pathClientFiles, PropertyOwnershipChangeAttachment1.Filename)))
                                {
                                    // UrlEncode writes spaces as "+", which a path keeps as a
                                    // literal plus, so they become %20. For example, "site
                                    // plan.pdf" becomes "site%20plan.pdf".
                                    var urlRemotePath = urlPath + "/" + System.Web.HttpUtility.UrlEncode(PropertyOwnershipChangeAttachment1.Filename).Replace("+", "%20");
                                    emailBody += "<br><a href=\"" + urlRemotePath + "\">" + urlRemotePath + "</a>";
                                    urlRemotePath = null;
                                }
                            }//End If
                        }
                        PropertyOwnershipChangeAttachmentFKs1 = null;
                        mapPath = null;
                        url = null;
                        urlPath = null;
                    }
                    pathClientFiles = null;
                }
                var rEmailAddress = await CommonBusinessLogic.GetUserEmail();


               // The subject upper-cases the client name, but the SMS text keeps it as returned.
               await ErpWeb.Services.MyCode.Utils.SendMail(emailAddress, rEmailAddress, "", "", emailBody, "Water - ERP - " + clientName.ToUpper() + " - Audit - Property Ownership Change", true,
                                               "", Array.Empty<string>());


                emailAddress = null;
                rEmailAddress = null;
                emailBody = null;
                PropertyOwnershipChangeProcessingActionCSV = null;
            }
            // The SMS is decided apart from the mail, so either one can go out without the other.
            // It names only the client, with no record details.
            if (mobileNumber != "")
            {
               await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNumber, "Water - ERP - " + clientName + " new Property Ownership Change action!", "", System.Convert.ToString("DONOTREPLY"), "", "");
            }

            clientName = null;
            emailAddress = null;
            mobileNumber = null;

        }
        #if REPEAT // built in BusinessLogic.ClientServiceManager-WsBrarerexAccountStmt.cs
        public static async Task ValidateBeforePost(PropertyOwnershipChangeAttachment PropertyOwnershipChangeAttachment, ErpWeb.Services.MyCode.Utils.CrudAction DoAction)
        {

        }
        #endif
        public static async Task NotifyAfterPost(PropertyOwnershipChangeAttachment PropertyOwnershipChangeAttachment, ErpWeb.Services.MyCode.Utils.CrudAction DoAction,
       string CustomerEmail, bool CustomerSMS)
        {

            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string mobileNumber = "";

            var s =  ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(PropertyOwnershipChangeAttachment._TableName, PropertyOwnershipChangeAttachment.EntryID, emailAddress, mobileNumber);
            await s;

            if (emailAddress != "")
            {
                // An attachment carries no detail of its own in the mail. A key above zero means
                // it has a parent, and the parent's full audit mail is sent instead. This relies
                // on the parent navigation being loaded.
                if ( PropertyOwnershipChangeAttachment.PropertyOwnershipChangeFK > 0 )
                {

                       await BusinessLogic.NotifyAfterPost(PropertyOwnershipChangeAttachment.PropertyOwnershipChangePropertyOwnershipChangeFK,
                            DoAction, CustomerEmail, CustomerSMS);
                }
            }

            if (mobileNumber != "")
            {
               await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNumber, "Water - ERP - " + clientName + " new Property Ownership Change with Attachment!", "", System.Convert.ToString("DONOTREPLY"), "", "");
            }
            clientName = null;
            emailAddress = null;
                mobileNumber = null;

        }
        #if REPEAT // built in BusinessLogic.ClientServiceManager-WsBrarerexAccountStmt.cs
        public static async Task ValidateBeforePost(PropertyOwnershipChangeAttachmentType PropertyOwnershipChangeAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction DoAction)
        {

        }
        #endif
        public static async Task NotifyAfterPost(PropertyOwnershipChangeAttachmentType PropertyOwnershipChangeAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction DoAction,
       string CustomerEmail, bool CustomerSMS)
        {
           
            var clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailAddress = "";
            string mobileNumber = "";

            var s = ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(PropertyOwnershipChangeAttachmentType._TableName, PropertyOwnershipChangeAttachmentType.EntryID, emailAddress, mobileNumber);
            await s;

            if (emailAddress != "")
            {
                var emailBody = "<h2>A Water Account Property Transfer Event Notification</h2><br/>" + "<b>Audit Required - Property Ownership Change Attachment Type</b>";

                emailBody += "<br/><b>Property Ownership Change Attachment Type ID</b> : " + PropertyOwnershipChangeAttachmentType.EntryID + "<br/>";
                if (DoAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) emailBody += "<b>Created By</b> : " + System.Web.HttpUtility.HtmlEncode(PropertyOwnershipChangeAttachmentType.CreatedBy) + "<br/>";
                if (DoAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) emailBody += "<b>Updated By</b> : " + System.Web.HttpUtility.HtmlEncode(PropertyOwnershipChangeAttachmentType.UpdatedBy) + "<br/>";
                if (DoAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) emailBody += "<b>Updated By</b> : " + System.Web.HttpUtility.HtmlEncode(PropertyOwnershipChangeAttachmentType.UpdatedBy) + "<br/>";
                emailBody += "<b>Name</b> : " + System.Web.HttpUtility.HtmlEncode(PropertyOwnershipChangeAttachmentType.PropertyOwnershipChangeAttachmentTypeName) + "<br/>";
                // A bool prints as "True" or "False".
                emailBody += "<b>Is Required</b> : " + PropertyOwnershipChangeAttachmentType.IsRequired + "<br/>";

               var rEmailAddress = await CommonBusinessLogic.GetUserEmail();


               await ErpWeb.Services.MyCode.Utils.SendMail(emailAddress, rEmailAddress, "", "", emailBody, "Water - ERP - " + clientName.ToUpper() + " - Audit - Property Ownership Change Attachment Type", true,
                                               "", Array.Empty<string>());


                emailAddress = null;
                rEmailAddress = null;
                emailBody = null;
            }
            if (mobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNumber, "Water - ERP - " + clientName + " new Property Ownership Change Attachment Type action!", "", System.Convert.ToString("DONOTREPLY"), "", "");
            }
            clientName = null;
            emailAddress = null;
            mobileNumber = null;

        }
        #if REPEAT // built in BusinessLogic.ClientServiceManager-WsBrarerexAccountStmt.cs
        public static async Task ValidateBeforePost(PropertyOwnershipChangeProcessing PropertyOwnershipChangeProcessing, ErpWeb.Services.MyCode.Utils.CrudAction DoAction)
        {

        }
        #endif
    }
}
