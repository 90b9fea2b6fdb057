/*
 * Four static async methods on the partial BusinessLogic class notify staff after a create, edit
 * or delete on a record. Each one reads the client name, asks Utils.GetEmailSmsAddress for an
 * email address and a mobile number tied to the record's table name and EntryID, and builds an
 * HTML-tagged body of bold "label: value" lines. It mails that body with the current user's
 * address as CC, then sends a short SMS if a number came back. The vehicle hackney method also
 * appends links to attachment files that exist on disk, and the methods share no state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Reports a SqlChangeDeleteDetails row. The action picks one user-ID line: Create shows
        /// CreatedBy, while Edit and Delete show UpdatedBy. Any other action value adds no user
        /// line.
        /// </summary>
        public static async Task YourLogicBusinessKB(SqlChangeDeleteDetails Details, Utils.CrudAction Kb)
        {
            string ClientName = Utils.GetClientName();

            //Notifications Email send to staff only
            string Email = "";
            // Both values start as empty strings and are replaced by the tuple the lookup returns.
            // An empty string after the call means that channel has no recipient, and its block
            // below is skipped.
            string MobileNo = "";
            (Email, MobileNo) = await Utils.GetEmailSmsAddress(Details._TableName, Details.EntryID, Email, MobileNo);

            if (Email != "")
            {
                string UserEmail = null, MyMessage = null;

                MyMessage = "";
                MyMessage += "<b>Delete Table ID: " + Details.EntryID + "</b><br>";
                if (Kb == Utils.CrudAction.Create) MyMessage += "<b>Deleter User ID: " + Details.CreatedBy + "</b><br>";
                if (Kb == Utils.CrudAction.Edit) MyMessage += "<b>Delectee User ID: " + Details.UpdatedBy + "</b><br>";
                if (Kb == Utils.CrudAction.Delete) MyMessage += "<b>Deleter User ID: " + Details.UpdatedBy + "</b><br>";

                MyMessage += "<b>SQL Change Page/Delete Object FK: " + Details.SqlChangeDeleteFK + "</b><br>";
                MyMessage += "<b>Source/Target Table FK: " + Details.ObjectsFK + "</b><br>";
                MyMessage += "<b>Source/Target Table Row ID: " + Details.Eid + "</b><br>";
                MyMessage += "<b>FromCentral: " + Details.FromCentral + "</b><br>";
                // Optional fields are added only when present. The "#0" format prints at least one
                // digit and no decimal part, so zero shows as "0".
                if (Details.ParentFK.HasValue) MyMessage += "<b>Parent FK Of Row: " + Details.ParentFK.Value.ToString("#0") + "</b><br>";
                if (Details.ExecutedBy.HasValue) MyMessage += "<b>Delected By User ID: " + Details.ExecutedBy.Value.ToString("#0") + "</b><br>";
                // Free-text fields are HTML-encoded so characters like < and & show as text and do
                // not break the markup. IDs and numbers are concatenated as they are.
                if (Details.ExecutionResult != null) MyMessage += "<b>Row Details Deleted: " + HttpUtility.HtmlEncode(Details.ExecutionResult) + "</b><br>";
                if (Details.ArchiveSql != null) MyMessage += "<b>Undo / SQL: " + HttpUtility.HtmlEncode(Details.ArchiveSql) + "</b><br>";
                if (Details.SysRef != null) MyMessage += "<b>SysRef: " + HttpUtility.HtmlEncode(Details.SysRef) + "</b><br>";

                UserEmail = Email;
                // The signed-in user's address, from CommonBusinessLogic.GetUserEmail, is copied
                // on the mail. The subject starts with the upper-cased client name.
                string MyCC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(UserEmail, MyCC, "", "", MyMessage, ClientName.ToUpper() + ": Changes To Delete Objects Awaiting Action", true);
                UserEmail = null; MyCC = null; MyMessage = null;
            }

            // The SMS branch does not depend on the email branch, so a text still goes out when no
            // email address was found.
            if (MobileNo != "")
            {
                string Sender = null;

                Sender = "";
                // The SMS wording is fixed and does not change with the CRUD action.
                await Utils.SendSMS(MobileNo, "New Create: changes to delete row is pending checkers' review - " + ClientName + " Notification", "", Sender);
            }
        }

        /// <summary>
        /// Sends the same kind of notification for a SqlChangeRequest. The user-ID line follows the
        /// same rule as the delete-details method.
        /// </summary>
        public static async Task YourLogicBusinessAM(SqlChangeRequest Request, Utils.CrudAction Am, string Mode, bool RestorationStatus)
        {
            string ClientName = Utils.GetClientName();

            //Notifications Email send to staff only
            string Email = "";
            string MobileNo = "";
            (Email, MobileNo) = await Utils.GetEmailSmsAddress(Request._TableName, Request.EntryID, Email, MobileNo);

            if (Email != "")
            {
                string UserEmail = null, MyMessage = null;

                MyMessage = "";
                MyMessage += "<b>SqlChangeRequest ID: " + Request.EntryID + "</b><br>";
                if (Am == Utils.CrudAction.Create) MyMessage += "<b>CreatedBy User ID: " + Request.CreatedBy + "</b><br>";
                if (Am == Utils.CrudAction.Edit) MyMessage += "<b>UpdatedBy User ID: " + Request.UpdatedBy + "</b><br>";
                if (Am == Utils.CrudAction.Delete) MyMessage += "<b>UpdatedBy User ID: " + Request.UpdatedBy + "</b><br>";

                MyMessage += "<b>User ID By Requester: " + Request.RequestedBy + "</b><br>";
                // DateRequested is shown as a two-digit day, an abbreviated month name and a
                // four-digit year. The month name follows the current culture.
                MyMessage += "<b>Date Requested / Affected: " + Request.DateRequested.ToString("dd-MMM-yyyy") + "</b><br>";
                MyMessage += "<b>Request Notes: " + HttpUtility.HtmlEncode(Request.RequestNotes) + "</b><br>";
                if (Request.EmailReference != null) MyMessage += "<b>Email Reference: " + HttpUtility.HtmlEncode(Request.EmailReference) + "</b><br>";
                if (Request.ReviewedBy.HasValue) MyMessage += "<b>User ID By Reviewer: " + Request.ReviewedBy.Value.ToString("#0") + "</b><br>";
                if (Request.ApprovedBy.HasValue) MyMessage += "<b>User ID By Approver: " + Request.ApprovedBy.Value.ToString("#0") + "</b><br>";
                if (Request.SysRef != null) MyMessage += "<b>SysRef: " + HttpUtility.HtmlEncode(Request.SysRef) + "</b><br>";
                // The SupportFK value appears under the "TT ID" label when it has a value.
                if (Request.SupportFK.HasValue) MyMessage += "<b>TT ID: " + Request.SupportFK.Value.ToString("#0") + "</b><br>";

                UserEmail = Email;
                string MyCC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(UserEmail, MyCC, "", "", MyMessage, ClientName.ToUpper() + ": Changes To Requests Have Been Affected", true);
                UserEmail = null; MyCC = null; MyMessage = null;
            }

            if (MobileNo != "")
            {
                string Sender = null;

                Sender = "";
                // This text is also fixed, whatever the action.
                await Utils.SendSMS(MobileNo, "A Change Request For A Row Has Been Requested/Recommended - " + ClientName + " Notification", "", Sender);
            }
        }

        /// <summary>
        /// Builds the notification for a VehicleHackney record. Besides the record's fields, it can
        /// list download links for attachment files saved under the client's report output folder.
        /// </summary>
        public static async Task YourLogicBusinessEM(VehicleHackney Hackney, Utils.CrudAction Em, string Mode, bool RestorationStatus)
        {
            string ClientName = Utils.GetClientName();

            //Notifications Email send to staff only
            string Email = "";
            string MobileNo = "";
            (Email, MobileNo) = await Utils.GetEmailSmsAddress(Hackney._TableName, Hackney.EntryID, Email, MobileNo);

            if (Email != "")
            {
                string UserEmail = null, MyMessage = null;

                MyMessage = "";
                MyMessage += "<b>VehicleHackney ID: " + Hackney.EntryID + "</b><br>";
                if (Em == Utils.CrudAction.Create) MyMessage += "<b>CreatedBy User ID: " + Hackney.CreatedBy + "</b><br>";
                if (Em == Utils.CrudAction.Edit) MyMessage += "<b>UpdatedBy User ID: " + Hackney.UpdatedBy + "</b><br>";
                if (Em == Utils.CrudAction.Delete) MyMessage += "<b>UpdatedBy User ID: " + Hackney.UpdatedBy + "</b><br>";

                MyMessage += "<b>Vehicle VIN: " + Hackney.VehicleFK + "</b><br>";
                // Both dates use the same day-month-year format as the other notifications.
                MyMessage += "<b>Hackney Start Date: " + Hackney.HackneyStartDate.ToString("dd-MMM-yyyy") + "</b><br>";
                MyMessage += "<b>Hackney Expiry Date: " + Hackney.HackneyExpiryDate.ToString("dd-MMM-yyyy") + "</b><br>";
                if (Hackney.HackneyNumber != null) MyMessage += "<b>Hackney Number: " + HttpUtility.HtmlEncode(Hackney.HackneyNumber) + "</b><br>";
                if (Hackney.IssuedBy.HasValue) MyMessage += "<b>User ID By IssuedBy: " + Hackney.IssuedBy.Value.ToString("#0") + "</b><br>";
                if (Hackney.BillDetailsFK.HasValue) MyMessage += "<b>BillDetails ID: " + Hackney.BillDetailsFK.Value.ToString("#0") + "</b><br>";
                if (Hackney.SysRef != null) MyMessage += "<b>SysRef: " + HttpUtility.HtmlEncode(Hackney.SysRef) + "</b><br>";

                // This fetch only tests whether any attachment rows exist. The list is requested
                // again for the loop below.
                ICollection<VehicleHackneyAttachment> Attachments = await Hackney.VehicleHackneyAttachmentVehicleHackneyFKs("");
                if (Attachments.Any())
                {
                    Attachments = null;
                    // The folder is ~/Report_Output/<client name>/<EntryID>, mapped to a disk
                    // path. HttpContext.Current must be available, so this branch needs a live web
                    // request.
                    string VehHackneyphysicalPath = HttpContext.Current.Server.MapPath("~/Report_Output/" + ClientName + "/" + Hackney.EntryID);

                    // If the folder is missing, neither the "Attachments Present" line nor any
                    // links are added, and the email is still sent.
                    if (Directory.Exists(VehHackneyphysicalPath))
                    {
                        MyMessage = MyMessage + "<b>Attachments Present: Yes</b><br>";
                        string serverPath = HttpContext.Current.Server.MapPath("~/");
                        string urlPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string VehHackneynewPath = VehHackneyphysicalPath.Replace(serverPath, urlPath).Replace(@"\", "/");
                        foreach (VehicleHackneyAttachment VHA in await Hackney.VehicleHackneyAttachmentVehicleHackneyFKs(""))
                        {
                            // An attachment is linked only when its row is not null and a file
                            // with its Filename exists in the folder. Other rows are skipped
                            // without any note in the email.
                            if (VHA != null && File.Exists(Path.Combine(VehHackneyphysicalPath, VHA.Filename)))
                            {
                                // UrlEncode turns spaces into "+", which is then replaced with
                                // "%20". A file named "my file.pdf" therefore links as
                                // "my%20file.pdf". The same URL is used as both the href and the
                                // visible link text.
                                string VehHackneyfilepath = VehHackneynewPath + "/" + HttpUtility.UrlEncode(VHA.Filename).Replace("+", "%20");
                                MyMessage += "<br/><a href='" + VehHackneyfilepath + "'>" + VehHackneyfilepath + "</a> ";

                                VehHackneyfilepath = null;
                            }
                        }

                        serverPath = null; urlPath = null; VehHackneynewPath = null;
                    }
                    VehHackneyphysicalPath = null;
                }

                UserEmail = Email;
                string MyCC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(UserEmail, MyCC, "", "", MyMessage, ClientName.ToUpper() + ": New Vehicle Hackney Input Update", true);
                UserEmail = null; MyCC = null; MyMessage = null;
            }

            if (MobileNo != "")
            {
                string Sender = null;

                Sender = "";
                // The text mentions a generated bill whatever the action was.
                await Utils.SendSMS(MobileNo, "New Vehicle Hackney With Bill Generated - " + ClientName + " Notification", "", Sender);
            }
        }

        /// <summary>
        /// Notifies staff about a VehicleHackneyFee row. The criteria and unit fee values use their
        /// default string conversion, and the SMS wording depends on the action.
        /// </summary>
        public static async Task YourLogicBusinessKM(VehicleHackneyFee Fee, Utils.CrudAction Km, string Mode, bool RestorationStatus)
        {
            string ClientName = Utils.GetClientName();

            //Notifications Email send to staff only
            string Email = "";
            string MobileNo = "";
            (Email, MobileNo) = await Utils.GetEmailSmsAddress(Fee._TableName, Fee.EntryID, Email, MobileNo);

            if (Email != "")
            {
                string UserEmail = null, MyMessage = null;

                MyMessage = "";
                MyMessage += "<b>VehicleHackneyFee ID: " + Fee.EntryID + "</b><br>";
                if (Km == Utils.CrudAction.Create) MyMessage += "<b>CreatedBy User ID: " + Fee.CreatedBy + "</b><br>";
                if (Km == Utils.CrudAction.Edit) MyMessage += "<b>UpdatedBy User ID: " + Fee.UpdatedBy + "</b><br>";
                if (Km == Utils.CrudAction.Delete) MyMessage += "<b>UpdatedBy User ID: " + Fee.UpdatedBy + "</b><br>";
                MyMessage += "<b>Min Criteria: " + Fee.MinCriteria + "</b><br>";
                MyMessage += "<b>Max Criteria: " + Fee.MaxCriteria + "</b><br>";
                MyMessage += "<b>Unit Fees: " + Fee.UnitFees + "</b><br>";
                if (Fee.SysRef != null) MyMessage += "<b>SysRef: " + HttpUtility.HtmlEncode(Fee.SysRef) + "</b><br>";

                UserEmail = Email;
                string MyCC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(UserEmail, MyCC, "", "", MyMessage, ClientName.ToUpper() + ": Changes To Vehicle Hackney Fee Updated", true);
                UserEmail = null; MyCC = null; MyMessage = null;
            }

            if (MobileNo != "")
            {
                string SmsMsg = null, Sender = null;

                // Each of the three known actions gets its own sentence. Any other value leaves
                // SmsMsg null, and concatenating null adds nothing, so the text becomes " - "
                // followed by the client name.
                switch (Km)
                {
                    case Utils.CrudAction.Create:
                        SmsMsg = "A New Vehicle Hackney Fee Has Been Added";
                        break;
                    case Utils.CrudAction.Edit:
                        SmsMsg = "An Existing Vehicle Hackney Fee Has Been Updated";
                        break;
                    case Utils.CrudAction.Delete:
                        SmsMsg = "An Existing Vehicle Hackney Fee Has Been Deleted";
                        break;
                }
                Sender = "";
                // Unlike the other methods, this text has no " Notification" suffix.
                await Utils.SendSMS(MobileNo, SmsMsg + " - " + ClientName, "", Sender);
            }
        }
    }
}
