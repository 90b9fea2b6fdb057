/*
 * Sends the change notification for a contract. When an email recipient is found, it first
 * cascades to the linked contract party's own notification. It then mails the contract's details
 * with links to uploaded files kept under Uploads/<client>/Contract/<EntryID>. The SMS is sent
 * independently of the email.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(Contract Contract, Utils.CrudAction CrudAction, string PartyName, bool IsForwardMode)
        {
            var ClientName = Utils.GetClientName();
            var EmailAddress = "";
            var MobileNumber = "";
            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(Contract._TableName, Contract.EntryID, EmailAddress, MobileNumber);
            if (EmailAddress != "")
            {
                //Email Details
                var Details = "TRACKABLE REFERENCE (TR) NUMBER  : " + Contract.EntryID + "<br/>";
                if (CrudAction == Utils.CrudAction.Create) Details += "CREATED BY : " + HttpUtility.HtmlEncode(Contract.CreatedBy) + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) Details += "EDITED BY : " + HttpUtility.HtmlEncode(Contract.UpdatedBy) + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) Details += "DELETED BY : " + HttpUtility.HtmlEncode(Contract.UpdatedBy) + "<br/>";
                // ContractParty holds the party's EntryID, as the query below shows, so the email
                // shows that key rather than a name.
                Details += "OWNER/SHIPPER : " + Contract.ContractParty + "<br/>";

                if (Contract.ContractParty > 0) if (IsForwardMode || true)
                    {
                        // The party row is fetched with a parameterised query on its EntryID and
                        // mapped by DTO.ContractParty. Its first result is passed to the party's
                        // NotifyAfterPost with the same action and flags, and this call is awaited
                        // before the contract email goes out.
                        await BusinessLogic.NotifyAfterPost(DTO.ContractParty(await Utils.V("SELECT * FROM dbo.tbContractParty WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", Contract.ContractParty)))[0], CrudAction, PartyName, IsForwardMode);
                    }

                //Email Attachments
                var Attachments = await Contract.ContractAttachmentContractFKs("");
                if (Attachments.Any())
                {
                    // The folder path includes a fixed Contract segment, so contract uploads sit
                    // in a different folder from a ContainerType record with the same EntryID.
                    var BasePath = HttpContext.Current.Server.MapPath("~/Uploads/")
                        + ClientName + "/" + "Contract" + "/" + Contract.EntryID.ToString();

                    if (System.IO.Directory.Exists(BasePath)) //Append Attachment Links if any found
                    {
                        Details += "<br/><span style='font-weight:bold'>Uploaded attachments:</span> ";
                        var PhysicalPath = HttpContext.Current.Server.MapPath("~/Uploads/");
                        var UrlPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Uploads/";
                        var Root = BasePath.Replace(PhysicalPath, UrlPath).Replace(@"\", "/");


                        var AttachmentResults = await Contract.ContractAttachmentContractFKs("");
                        foreach (ContractAttachment ContractAttachment in AttachmentResults)
                        {
                            if (ContractAttachment == null) continue;
                            // Missing files are skipped, and names are URL-encoded with '+' turned
                            // into %20 so spaces survive in the link.
                            if (!System.IO.File.Exists(System.IO.Path.Combine(BasePath, ContractAttachment.Filename))) continue;
                            var AttachmentLink = Root + "/" + HttpUtility.UrlEncode(ContractAttachment.Filename).Replace("+", "%20");
                            Details += " <a href='" + AttachmentLink + "'>" + AttachmentLink + "</a> ";
                        }
                    }
                }

                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailAddress, UserEmail, "", "", Details, "ERP NOTIFICATION FROM " + ClientName.ToUpper() + " (CONTRACT CHANGE)", true);
            }

            if (MobileNumber != "")
            {
                await Utils.SendSMS(MobileNumber, "New update from " + ClientName + " (CONTRACT CHANGE)");
            }
        }
    }
}
