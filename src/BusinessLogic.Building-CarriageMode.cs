/*
 * Sends change notifications by email and SMS after a Building, BuildingAttachment,
 * BuildingAttachmentType, BuildingUnits or CarriageMode record is created, edited or deleted. Each
 * NotifyAfterPost overload first asks GetEmailSmsAddress for the email and mobile recipients of
 * the record's table and EntryID. When emails come back, it builds an HTML body of HTML-encoded
 * field values and sends it through SendMail with the logged-in user's address as sender. When
 * mobiles come back, it sends a short fixed SMS. The BuildingAttachment overload builds no body of
 * its own: it hands off to the Building overload for the parent record. The Building overload also
 * lists links to attachment files it finds on disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.IO;

namespace ErpWeb.Services.Models
{
    #region Building

    public partial class BusinessLogic
    {
        /// <summary>
		/// Run some code after an insert, update, or delete on Building
		/// </summary>
		/// <param name="rec">Building record.  Might be null for delete operation</param>
		/// <param name="action">Create, Edit or Delete</param>
		/// <param name="notificationList">Semicolon delimited list of email addresses to notify</param>
		/// <param name="notifyEveryoneExceptLoggedInUser">True to notify everyone except logged in user</param>
		public static async Task NotifyAfterPost(Building rec, CrudAction action, string notificationList, bool notifyEveryoneExceptLoggedInUser)
        {
            // The client name feeds the upload folder path, the upper-cased subject prefix and the
            // SMS text.
            string ClientName = GetClientName();
            string emailList = "";
            // Both lists start empty and are replaced by the lookup's result; an empty string
            // after the lookup means no recipient of that kind, which skips that channel entirely.
            string mobileList = "";
            (emailList, mobileList) = await GetEmailSmsAddress(rec._TableName, rec.EntryID, emailList, mobileList);

            if (emailList != "")
            {
                // The same text serves as the body heading and the end of the subject line.
                const string emailSubject = "Building Changed";

                string emailBody = "<b><p>" + emailSubject + "</p></b>";

                emailBody += @"<b>EntryID: </b> " + rec.EntryID.ToString() + "<br />";

                // Only one of the three audit lines matches a given action; for example, Edit adds
                // just "UpdatedBy: " followed by the encoded user value.
                if (action == CrudAction.Create) emailBody += @"<b>CreatedBy: </b> " + HttpUtility.HtmlEncode(rec.CreatedBy.ToString()) + "<br />";

                if (action == CrudAction.Edit) emailBody += @"<b>UpdatedBy: </b> " + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + "<br />";

                // A delete is reported with the record's UpdatedBy value as the deleter, since the
                // body takes no other field for it.
                if (action == CrudAction.Delete) emailBody += @"<b>DeletedBy: </b> " + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + "<br />";

                emailBody += @"<b>BuildingName: </b> " + HttpUtility.HtmlEncode(rec.BuildingName) + "<br />";
                emailBody += @"<b>PlotFK: </b> " + HttpUtility.HtmlEncode(rec.PlotFK.ToString()) + "<br />";
                // SysRef is the only optional line here; the other fields are always printed, even
                // when empty.
                if (rec.SysRef != null) emailBody += @"<b>SysRef: </b> " + HttpUtility.HtmlEncode(rec.SysRef) + "<br />";

                const string ChildTableName = "BuildingAttachment";
                // Child attachments are fetched by child table name, and this first fetch only
                // decides whether an Attachments section is considered at all.
                ICollection<BuildingAttachment> recBuildingAttachmentBuildingFKs = await rec.BuildingAttachmentBuildingFKs(ChildTableName);
                if (recBuildingAttachmentBuildingFKs.Any())
                {
                    // The collection is dropped here, and the loop below calls the same method
                    // again to enumerate the rows.
                    recBuildingAttachmentBuildingFKs = null;
                    // Attachment files live in a folder named by the building's EntryID under the
                    // client's upload folder, mapped to a physical path; if that folder is absent,
                    // no Attachments heading is written even when rows exist.
                    var tableFolder = System.Web.HttpContext.Current.Server.MapPath($"/Uploads/{ClientName}/" + rec.EntryID.ToString());
                    if (System.IO.Directory.Exists(tableFolder))
                    {
                        emailBody += "<br><p><b>Attachments</b></p>";
                        string serverRoot = System.Web.HttpContext.Current.Server.MapPath("~");
                        string serverUrl = $"{System.Web.HttpContext.Current.Request.Url.Scheme}://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        string imageBaseUrl = tableFolder.Replace(serverRoot, serverUrl).Replace(@"\", "/");

                        foreach (BuildingAttachment r in await rec.BuildingAttachmentBuildingFKs(ChildTableName))
                        {
                            if (r != null)
                            {
                                // Rows whose file is not on disk are skipped silently, so the
                                // email lists only files that currently exist.
                                bool fileExists = System.IO.File.Exists(System.IO.Path.Combine(tableFolder, r.Filename));
                                if (!fileExists) continue;
                                // UrlEncode writes spaces as '+', which is replaced by %20, so
                                // "site plan.pdf" becomes "site%20plan.pdf" in the link.
                                string fileUrl = imageBaseUrl + "/" + HttpUtility.UrlEncode(r.Filename).Replace(@"+", "%20");
                                // The same URL is encoded once for the href attribute and once for
                                // the visible link text.
                                emailBody += $@"<p><a target=""_blank"" href=""{HttpUtility.HtmlAttributeEncode(fileUrl)}"">{HttpUtility.HtmlEncode(fileUrl)}</a></p>";
                                fileUrl = null;
                            }
                        }
                    }
                    tableFolder = null;
                }

                string ToAddress = emailList;
                // The logged-in user's email is passed as the sender address.
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject reads "ERPPORTAL.EXAMPLE", then the upper-cased client name, then
                // the subject text.
                await SendMail(ToAddress, UserEmail, "", "", emailBody, "ERPPORTAL.EXAMPLE " + ClientName.ToUpper() + " " + emailSubject, true);
                ToAddress = null;
                UserEmail = null;
                emailBody = null;
            }

            if (mobileList != "")
            {
                // The SMS carries only a fixed message with the client name, not any record
                // fields.
                await SendSMS(mobileList, "Building Changed - " + ClientName + ".", "", "?", "", "");
            }
        }

        /// <summary>
        /// Run some code after an insert, update, or delete on BuildingAttachment
        /// </summary>
        /// <param name="rec">BuildingAttachment record.  Might be null for delete operations</param>
        /// <param name="action">Create, Edit or Delete</param>
        /// <param name="notificationList">Semicolon delimited list of email addresses to notify</param>
		/// <param name="notifyEveryoneExceptLoggedInUser">True to notify everyone except logged in user</param>
		public static async Task NotifyAfterPost(BuildingAttachment rec, CrudAction action, string notificationList, bool notifyEveryoneExceptLoggedInUser)
        {
            string ClientName = GetClientName();
            string emailList = "";
            string mobileList = "";
            (emailList, mobileList) = await GetEmailSmsAddress(rec._TableName, rec.EntryID, emailList, mobileList);

            if (emailList != "")
            {
                // When the attachment has email recipients and a positive BuildingFK, the parent
                // building is notified with the same action. That call repeats the recipient
                // lookup for the Building table, so the addresses found here only decide whether
                // it runs. The body then shows the building's fields and all of its attachment
                // links.
                if (rec.BuildingFK > 0)
                    await NotifyAfterPost(rec.BuildingBuildingFK, action, notificationList, notifyEveryoneExceptLoggedInUser);
            }

            if (mobileList != "")
            {
                // This SMS goes to the attachment's own mobile list; the parent Building call
                // above may also send its own SMS to the building's list.
                await SendSMS(mobileList, "Building Attachment Changed - " + ClientName + ".", "", "?", "", "");
            }
        }

        /// <summary>
        /// Run some code after an insert, update, or delete on BuildingAttachmentType
        /// </summary>
        /// <param name="rec">BuildingAttachmentType record.  Might be null for delete operations</param>
        /// <param name="action">Create, Edit or Delete</param>
        /// <param name="notificationList">Semicolon delimited list of email addresses to notify</param>
		/// <param name="notifyEveryoneExceptLoggedInUser">True to notify everyone except logged in user</param>
		public static async Task NotifyAfterPost(BuildingAttachmentType rec, CrudAction action, string notificationList, bool notifyEveryoneExceptLoggedInUser)
        {
            string ClientName = GetClientName();
            string emailList = "";
            string mobileList = "";
            (emailList, mobileList) = await GetEmailSmsAddress(rec._TableName, rec.EntryID, emailList, mobileList);

            if (emailList != "")
            {
                const string emailSubject = "Building Attachment Type Changed";

                string emailBody = "<b><p>" + emailSubject + "</p></b>";

                emailBody += @"<b>EntryID: </b> " + rec.EntryID.ToString() + "<br />";

                if (action == CrudAction.Create) emailBody += @"<b>CreatedBy: </b> " + HttpUtility.HtmlEncode(rec.CreatedBy.ToString()) + "<br />";

                if (action == CrudAction.Edit) emailBody += @"<b>UpdatedBy: </b> " + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + "<br />";

                if (action == CrudAction.Delete) emailBody += @"<b>DeletedBy: </b> " + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + "<br />";

                emailBody += @"<b>BuildingAttachmentTypeName: </b> " + HttpUtility.HtmlEncode(rec.BuildingAttachmentTypeName) + "<br />";
                // The boolean prints as "True" or "False".
                emailBody += @"<b>IsRequired: </b> " + HttpUtility.HtmlEncode(rec.IsRequired.ToString()) + "<br />";

                string ToAddress = emailList;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(ToAddress, UserEmail, "", "", emailBody, "ERPPORTAL.EXAMPLE " + ClientName.ToUpper() + " " + emailSubject, true);
                ToAddress = null;
                UserEmail = null;
                emailBody = null;
            }

            if (mobileList != "")
            {
                await SendSMS(mobileList, "Building Attachment Type Changed - " + ClientName + ".", "", "?", "", "");
            }
        }

        /// <summary>
        /// Run some code after an insert, update, or delete on BuildingUnits
        /// </summary>
        /// <param name="rec">BuildingUnits record.  Might be null for delete operations</param>
        /// <param name="action">Create, Edit or Delete</param>
        /// <param name="notificationList">Semicolon delimited list of email addresses to notify</param>
		/// <param name="notifyEveryoneExceptLoggedInUser">True to notify everyone except logged in user</param>
		public static async Task NotifyAfterPost(BuildingUnits rec, CrudAction action, string notificationList, bool notifyEveryoneExceptLoggedInUser)
        {
            string ClientName = GetClientName();
            string emailList = "";
            string mobileList = "";
            (emailList, mobileList) = await GetEmailSmsAddress(rec._TableName, rec.EntryID, emailList, mobileList);

            if (emailList != "")
            {
                const string emailSubject = "Building Units Changed";

                string emailBody = "<b><p>" + emailSubject + "</p></b>";

                emailBody += @"<b>EntryID: </b> " + rec.EntryID.ToString() + "<br />";

                if (action == CrudAction.Create) emailBody += @"<b>CreatedBy: </b> " + HttpUtility.HtmlEncode(rec.CreatedBy.ToString()) + "<br />";

                if (action == CrudAction.Edit) emailBody += @"<b>UpdatedBy: </b> " + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + "<br />";

                if (action == CrudAction.Delete) emailBody += @"<b>DeletedBy: </b> " + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + "<br />";

                // The parent building is shown by its raw key value, not by its name.
                emailBody += @"<b>BuildingFK: </b> " + HttpUtility.HtmlEncode(rec.BuildingFK.ToString()) + "<br />";
                emailBody += @"<b>UnitName: </b> " + HttpUtility.HtmlEncode(rec.UnitName) + "<br />";
                if (rec.SysRef != null) emailBody += @"<b>SysRef: </b> " + HttpUtility.HtmlEncode(rec.SysRef) + "<br />";

                string ToAddress = emailList;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(ToAddress, UserEmail, "", "", emailBody, "ERPPORTAL.EXAMPLE " + ClientName.ToUpper() + " " + emailSubject, true);
                ToAddress = null;
                UserEmail = null;
                emailBody = null;
            }

            if (mobileList != "")
            {
                // As with the other overloads, the SMS only names the kind of change and the
                // client.
                await SendSMS(mobileList, "Building Units Changed - " + ClientName + ".", "", "?", "", "");
            }
        }
        #endregion
        #region CarriageMode

        /// <summary>
        /// Run some code after an insert, update, or delete on CarriageMode
        /// </summary>
        /// <param name="rec">CarriageMode record.  Might be null for delete operations</param>
        /// <param name="action">Create, Edit or Delete</param>
        /// <param name="notificationList">Semicolon delimited list of email addresses to notify</param>
		/// <param name="notifyEveryoneExceptLoggedInUser">True to notify everyone except logged in user</param>
		public static async Task NotifyAfterPost(CarriageMode rec, CrudAction action, string notificationList, bool notifyEveryoneExceptLoggedInUser)
        {
            string ClientName = GetClientName();
            string emailList = "";
            string mobileList = "";
            (emailList, mobileList) = await GetEmailSmsAddress("CarriageMode", rec.EntryID, emailList, mobileList);

            if (emailList != "")
            {
                string emailSubject;
                // Only this overload varies the subject by action; the default branch covers
                // Delete and any other CrudAction value.
                switch (action)
                {
                    case CrudAction.Create:
                        emailSubject = "Carriage Mode Created";
                        break;
                    case CrudAction.Edit:
                        emailSubject = "Carriage Mode Updated";
                        break;
                    default: // CrudAction.Delete
                        emailSubject = "Carriage Mode Deleted";
                        break;
                }

                string emailBody = "<b><p>" + emailSubject + "</p></b>";

                emailBody += @"<b>EntryID: </b> " + rec.EntryID.ToString() + "<br />";

                if (action == CrudAction.Create) emailBody += @"<b>CreatedBy: </b> " + HttpUtility.HtmlEncode(rec.CreatedBy.ToString()) + "<br />";

                if (action == CrudAction.Edit) emailBody += @"<b>UpdatedBy: </b> " + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + "<br />";

                if (action == CrudAction.Delete) emailBody += @"<b>DeletedBy: </b> " + HttpUtility.HtmlEncode(rec.UpdatedBy.ToString()) + "<br />";

                // The CarriageModeName field is labelled "Mode" in the body.
                emailBody += @"<b>Mode: </b> " + HttpUtility.HtmlEncode(rec.CarriageModeName) + "<br />";
                if (rec.SysRef != null) emailBody += @"<b>SysRef: </b> " + HttpUtility.HtmlEncode(rec.SysRef) + "<br />";

                string ToAddress = emailList;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // This overload sends email only and has no SMS step, so mobile recipients
                // returned by the lookup are not contacted.
                await SendMail(ToAddress, UserEmail, "", "", emailBody, "ERPPORTAL.EXAMPLE " + ClientName.ToUpper() + " " + emailSubject, true);
                ToAddress = null;
                UserEmail = null;
                emailBody = null;
            }
        }
        #endregion
    }
}
