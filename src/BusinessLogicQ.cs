/*
 * Notifies about a compliance visit record after a create, edit or delete, and embeds links to the
 * visit's photos when they exist. After looking up an email address and a phone number by table
 * name and entry ID, it builds an HTML body from the visit's fields. It then loads the visit's
 * attachments. If there are any and the folder for this client and entry exists on disk, each
 * attachment file found there becomes a URL on the current site and is added as an image. The body
 * is mailed when an address was found, and a fixed SMS is sent when a number was found.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using DataTable = System.Data.DataTable;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Photo links depend on HttpContext.Current for both the physical path and the request's
        /// scheme and host.
        /// </summary>
        public static async Task MsgInsertComplianceVisit(ComplianceVisit ComplianceVisit, Utils.CrudAction crudAction, string CrudActionBy = "", bool IsSystemUser = false)
        {
            string ClientName = Utils.GetClientName();
            string Recipient = "";
            string MobilePhone = "";
            (Recipient, MobilePhone) = await Utils.GetEmailSmsAddress(ComplianceVisit._TableName, ComplianceVisit.EntryID, "", "");

            if (Recipient != "")
            {
                string Body = "Compliance Visit Data Posted ";
                Body += "<hr />ID: " + ComplianceVisit.EntryID + "<br />";
                // Only one audit line is written, chosen by crudAction. Edit and Delete both use
                // UpdatedBy.
                if (crudAction == Utils.CrudAction.Create) Body += "Created By: " + HttpUtility.HtmlEncode(ComplianceVisit.CreatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Edit) Body += "Last Updated By: " + HttpUtility.HtmlEncode(ComplianceVisit.UpdatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Delete) Body += "Deleted By: " + HttpUtility.HtmlEncode(ComplianceVisit.UpdatedBy) + "<br />";

                Body += "Visitor Corporate Name:: " + HttpUtility.HtmlEncode(ComplianceVisit.VisitorCorporateName) + "<br />";
                if (ComplianceVisit.VisitorCorporateAddress != null)
                    Body += "Visitor Corporate Address:: " + HttpUtility.HtmlEncode(ComplianceVisit.VisitorCorporateAddress) + "<br />";
                Body += "Visited Company Name:: " + HttpUtility.HtmlEncode(ComplianceVisit.VisitedCompanyName) + "<br />";
                Body += "Visited Address:: " + HttpUtility.HtmlEncode(ComplianceVisit.VisitedAddress) + "<br />";
                // VisitStartDate is formatted with no null check. The end and follow-up dates are
                // read through .Value only after their null checks.
                Body += "Visit Start Date:: " + ComplianceVisit.VisitStartDate.ToString("dd MMM yyyy hh:mm tt") + "<br />";
                if (ComplianceVisit.VisitEndDate != null)
                    Body += "Visit End Date:: " + ComplianceVisit.VisitEndDate.Value.ToString("dd MMM yyyy hh:mm tt") + "<br />";
                Body += "Visit Purpose:: " + HttpUtility.HtmlEncode(ComplianceVisit.VisitPurpose) + "<br />";
                if (ComplianceVisit.NextFollowUpVisitDate != null)
                    Body += "Next Follow Up Visit Date:: " + ComplianceVisit.NextFollowUpVisitDate.Value.ToString("dd MMM yyyy hh:mm tt") + "<br />";
                if (ComplianceVisit.LastComplianceVisit != null)
                    Body += "Last Compliance Visit:: " + ComplianceVisit.LastComplianceVisit.Value.ToString("d") + "<br />";
                if (ComplianceVisit.SysRef != null) Body += "REF: " + HttpUtility.HtmlEncode(ComplianceVisit.SysRef) + "<br />";

                //Add photos/attachments
                ICollection<ComplianceVisitAttachment> Photos = await ComplianceVisit.ComplianceVisitAttachmentComplianceVisitFKs("");
                // This first fetch only tests whether any attachments exist. The list is fetched
                // again below, after the folder check passes.
                if (Photos.Any())
                {
                    Photos = null;
                    // The folder path is built from the client name and the entry ID, so each
                    // visit's photos sit in their own directory under WebDocs.
                    string AttachmentLink = HttpContext.Current.Server.MapPath("/WebDocs/ComplianceVisitAttachment/" + ClientName + "/" + ComplianceVisit.EntryID.ToString());
                    // If the folder is missing, no photo section is added and the email still goes
                    // out without it.
                    if (Directory.Exists(AttachmentLink))
                    {
                        Body += "View Photos: <br />";
                        // The physical WebDocs root is replaced by the request's scheme, host and
                        // /WebDocs/, and backslashes become forward slashes. This turns the
                        // folder's disk path into a URL on the same site.
                        string SearchValue = HttpContext.Current.Server.MapPath("/WebDocs/");
                        string ReplaceWith = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/WebDocs/";
                        string NewLink = AttachmentLink.Replace(SearchValue, ReplaceWith).Replace("\\", "/");

                        Photos = await ComplianceVisit.ComplianceVisitAttachmentComplianceVisitFKs("");
                        foreach (ComplianceVisitAttachment A in Photos)
                        {
                            // Null entries, and attachments whose file is not in the folder, are
                            // skipped. Only files present on disk are linked.
                            if (A == null || !File.Exists(Path.Combine(AttachmentLink, A.Filename))) continue;
                            // UrlEncode turns spaces into '+', and the Replace changes them to
                            // '%20' for a path segment. For example, 'site photo.jpg' becomes
                            // 'site%20photo.jpg'.
                            string mylink = NewLink + "/" + HttpUtility.UrlEncode(A.Filename).Replace("+", "%20");
                            // Each image is centred and followed by a rule. The URL is
                            // attribute-encoded for both src and alt.
                            Body += "<center>"; Body += "<img src='" + HttpUtility.HtmlAttributeEncode(mylink) + "' alt='" + HttpUtility.HtmlAttributeEncode(mylink) + "' ></img>"; Body += "</center>"; Body += "<hr />";
                            mylink = null;
                        }
                        Photos = null; SearchValue = null; ReplaceWith = null; NewLink = null;
                    }
                    AttachmentLink = null;
                }

                // The looked-up address is passed first to SendMail and the current user's email
                // second. The subject upper-cases the client name.
                string Sender = Recipient;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(Sender, UserEmail, "", "", Body, "For " + ClientName.ToUpper() + ", Compliance Visit WebForm Posted");
            }
            // The SMS is decided separately from the email. Its text is fixed apart from the
            // client name.
            if (MobilePhone != "")
            {
                await Utils.SendSMS(MobilePhone, "Compliance Visit WebForm Posted.\n\nRegards, \n" + ClientName, "", "254", "", "");
            }
        }
    }
}
