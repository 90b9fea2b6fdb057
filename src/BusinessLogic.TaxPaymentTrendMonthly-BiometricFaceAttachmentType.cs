/*
 * Sends change notices for four record types after they are saved. Each overload looks up an email
 * and an SMS address from the record's table name and EntryID. If an email address is found, it
 * builds an HTML body from the record's fields and mails it. If an SMS address is found, it sends
 * a fixed text. The face overload also adds a workflow table and links to uploaded files that
 * exist on disk. The attachment overload writes no email of its own and hands the email off to the
 * overload for its parent face record.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notify After Post
        /// </summary>
        /// <param name="TaxPaymentTrendMonthly"></param>
        /// <param name="crudAction">Crud Action</param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(TaxPaymentTrendMonthly TaxPaymentTrendMonthly, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
            // The client name goes into the email subject and the SMS text, and in the face
            // overload it also forms part of the upload folder path.
            var client_Name = MyCode.Utils.GetClientName();
            // Both addresses start empty and are replaced by the lookup result; the checks below
            // treat an empty string as no recipient for that channel.
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(TaxPaymentTrendMonthly._TableName, TaxPaymentTrendMonthly.EntryID, emailAddress, smsAddress);

            // The email body is built only when a recipient address was found.
            if (emailAddress != "")
            {
                string stringforEmail = string.Empty;

                // The label says FK, but the value is the record's own EntryID.
                stringforEmail += "TaxPaymentTrendMonthlyFK: " + TaxPaymentTrendMonthly.EntryID.ToString() + "<br />";
                // At most one audit line is added, chosen by crudAction. A delete reports
                // UpdatedBy under the "DeletedBy" label, and any other action adds none.
                if (crudAction == MyCode.Utils.CrudAction.Create) stringforEmail += "CreateBy: " + TaxPaymentTrendMonthly.CreatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Edit) stringforEmail += "UpdatedBy: " + TaxPaymentTrendMonthly.UpdatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Delete) stringforEmail += "DeletedBy: " + TaxPaymentTrendMonthly.UpdatedBy.ToString() + "<br />";



                // The foreign keys and period values are printed as raw values, with no lookup to
                // names.
                stringforEmail += "CustomerTaxAuthority: " + TaxPaymentTrendMonthly.CustomerTaxAuthorityFK.ToString() + "<br />";

                stringforEmail += "TaxType: " + TaxPaymentTrendMonthly.TaxTypeFK.ToString() + "<br />";

                stringforEmail += "Year: " + TaxPaymentTrendMonthly.pYear.ToString() + "<br />";

                stringforEmail += "Month: " + TaxPaymentTrendMonthly.pMonth.ToString() + "<br />";

                stringforEmail += "TotalPaid: " + TaxPaymentTrendMonthly.TotalPaid.ToString() + "<br />";

                // Free text is HTML-encoded so characters such as "<" show literally in the body,
                // whose lines are joined with "<br />" tags.
                if (TaxPaymentTrendMonthly.Notes != null) stringforEmail += "Notes: " + HttpUtility.HtmlEncode(TaxPaymentTrendMonthly.Notes) + "<br />";

                // In a .NET custom format, "/" is replaced by the current culture's date
                // separator, so the exact output depends on culture; HH gives a 24-hour clock.
                stringforEmail += "LastRefreshDate: " + TaxPaymentTrendMonthly.LastRefreshDate.ToString("yyyy/MM/dd HH:mm:ss") + "<br />";

                if (TaxPaymentTrendMonthly.SysRef != null) stringforEmail += "SysRef: " + HttpUtility.HtmlEncode(TaxPaymentTrendMonthly.SysRef) + "<br />";


                var toEmail = emailAddress;
                // The message goes to the looked-up address, with the current user's email from
                // GetUserEmail as the CC.
                var ccEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject uses the client name in upper case, while the SMS text below uses it
                // as stored.
                await MyCode.Utils.SendMail(toEmail, ccEmail, "", "", stringforEmail, "Import " + client_Name.ToUpper() + " Tax Payment Trend Monthly Notify", true, "", Array.Empty<string>());
                toEmail = null;
                ccEmail = null;
                stringforEmail = null;
            }

            string stringforSms = string.Empty;
            // SMS is handled separately from email, so either, both or neither may be sent.
            if (smsAddress != "")
            {
                // The text carries no field values, only the client name and the record type.
                stringforSms = "Import " + client_Name + " Tax Payment Trend Monthly " + " " + " has been modified.";
                await MyCode.Utils.SendSMS(smsAddress, stringforSms, "", "SENT", "", "");
                stringforSms = null;
            }
        }
        /// <summary>
        /// Notify After Post
        /// </summary>
        /// <param name="BiometricFace"></param>
        /// <param name="crudAction">Crud Action</param>
        /// <param name="tableWhereID1">Parent Where Clause your HTML name of parent  </param>
        /// <param name="hasParent">(Has Parent Key Attributes) Optional:If The record has parent and will manually update table </param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(BiometricFace BiometricFace, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string tableWhereID1, bool hasParent)
        {
            // The client name is also part of the upload folder path built below.
            var client_Name = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(BiometricFace._TableName, BiometricFace.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string stringforEmail = string.Empty;

                stringforEmail += "BiometricFaceFK: " + BiometricFace.EntryID.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Create) stringforEmail += "CreateBy: " + BiometricFace.CreatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Edit) stringforEmail += "UpdatedBy: " + BiometricFace.UpdatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Delete) stringforEmail += "DeletedBy: " + BiometricFace.UpdatedBy.ToString() + "<br />";


                // The key is resolved to a person's name through CustomerFullName and then
                // encoded, unlike the raw keys in the tax overload.
                stringforEmail += "NoncorporateNoncorporate: " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(BiometricFace.NoncorporateNoncorporateFK)) + "<br />";

                stringforEmail += "FacialData: " + HttpUtility.HtmlEncode(BiometricFace.FacialData) + "<br />";

                stringforEmail += "DateEnrolled: " + BiometricFace.DateEnrolled.ToString("yyyy/MM/dd HH:mm:ss") + "<br />";

                stringforEmail += "EmployeeEnrolledBy: " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(BiometricFace.EmployeeEnrolledBy)) + "<br />";

                // The location key is turned into readable text through GetAddressLocation before
                // encoding.
                stringforEmail += "EnrollmentLocation: " + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(BiometricFace.AddressLocationEnrollmentLocationFK)) + "<br />";

                if (BiometricFace.Notes != null) stringforEmail += "Notes: " + HttpUtility.HtmlEncode(BiometricFace.Notes) + "<br />";
                if (BiometricFace.SysRef != null) stringforEmail += "SysRef: " + HttpUtility.HtmlEncode(BiometricFace.SysRef) + "<br />";

                // This opens the workflow table; HtmlTableFromList supplies the header and rows,
                // and the closing tags follow it.
                stringforEmail += "<table>";

                // The filter is built from the face's EntryID; for example, EntryID 42 gives
                // "BiometricFaceFK = 42".
                var biometricFaceProcessingAction = await Models.DTO.BiometricFaceProcessingAction("BiometricFaceFK = " + BiometricFace.EntryID.ToString());
                // This LINQ query is deferred: it keeps its own reference to the fetched sequence
                // and runs when HtmlTableFromList enumerates it.
                var biometricFaceProcessingActionDTO = from item in biometricFaceProcessingAction
                                                       select new
                                                       {
                                                           // The Workflow column joins the referenced entry
                                                           // title and the action with one space; ActionBy
                                                           // shows the action row's EntryID.
                                                           Action = item.RefEntryDTitle + " " + item.Action,
                                                           Status = item.Status,
                                                           ActionBy = item.EntryID,
                                                           Remarks = item.Remarks
                                                       };

                // Clearing this local does not empty the query above, which still holds the
                // sequence it was built on.
                biometricFaceProcessingAction = null;

                // Using the list of anonymous objects.
                stringforEmail += MyCode.Utils.HtmlTableFromList(biometricFaceProcessingActionDTO, "<tr><th>Workflow</th><th>Status</th><th>Action By</th><th>Remarks</th></tr>", "</tr><tr>");
                stringforEmail += "</tr></table>";
                // Attachment rows are fetched with an empty filter only to test whether any exist.
                var BiometricFaceAttachmentBiometricFaceFK = await BiometricFace.BiometricFaceAttachmentBiometricFaceFKs("");

                // The attachment section appears only when at least one attachment row exists.
                if ((BiometricFaceAttachmentBiometricFaceFK.Any()))
                {
                    BiometricFaceAttachmentBiometricFaceFK = null;

                    // The virtual path Uploads\client\BiometricFace\EntryID is mapped to a
                    // physical folder on the server.
                    var biometricFace = System.Web.HttpContext.Current.Server.MapPath(@"\Uploads\" + client_Name + @"\BiometricFace\" + BiometricFace.EntryID.ToString());

                    // If the folder is missing, no attachment rows are added, even when attachment
                    // records exist.
                    if (System.IO.Directory.Exists(biometricFace))
                    {
                        stringforEmail += "<tr><th>Attachment</th></tr>";

                        string targetUploadsPath = System.Web.HttpContext.Current.Server.MapPath(@"\Uploads\");
                        string mainUrl = System.Web.HttpContext.Current.Request.Url.Scheme + @"://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/Uploads\";
                        string newFilePath = biometricFace.Replace(targetUploadsPath, mainUrl).Replace(@"\", @"/");

                        // The attachment rows are fetched again, this time to iterate over them.
                        var BiometricFaceAttachmentBiometricFaceFKAttachment = await BiometricFace.BiometricFaceAttachmentBiometricFaceFKs("");
                        foreach (var item in BiometricFaceAttachmentBiometricFaceFKAttachment)
                        {

                            // Null entries and names with no matching file in the folder are
                            // skipped, so a link is written only for a file that exists.
                            if (item == null) continue;
                            if (!System.IO.File.Exists(System.IO.Path.Combine(biometricFace, item.Filename))) { continue; }

                            // UrlEncode turns spaces into "+", which is then changed to "%20" for
                            // use in a path; for example, "scan 1.jpg" becomes "scan%201.jpg".
                            var fileLink = newFilePath + @"/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", @"%20");
                            // The same link is attribute-encoded for the href and HTML-encoded for
                            // the visible text.
                            stringforEmail += "<tr><td><a href=\"" + HttpUtility.HtmlAttributeEncode(fileLink) + "\">" + HttpUtility.HtmlEncode(fileLink) + "</a></td></tr>";

                            fileLink = null;
                        }

                        targetUploadsPath = null;
                        mainUrl = null;
                        newFilePath = null;
                    }
                    biometricFace = null;
                }


                var toEmail = emailAddress;
                var ccEmail = await CommonBusinessLogic.GetUserEmail();

                // The mail goes out only after the workflow and attachment sections have been
                // added to the body.
                await MyCode.Utils.SendMail(toEmail, ccEmail, "", "", stringforEmail, "Import " + client_Name.ToUpper() + " Biometric Face Notify", true, "", Array.Empty<string>());
                toEmail = null;
                ccEmail = null;
                stringforEmail = null;
            }

            string stringforSms = string.Empty;
            if (smsAddress != "")
            {
                // As in the other overloads, the SMS names only the client and the record type.
                stringforSms = "Import " + client_Name + " Biometric Face " + " " + " has been modified.";
                await MyCode.Utils.SendSMS(smsAddress, stringforSms, "", "SENT", "", "");
                stringforSms = null;
            }
        }

        /// <summary>
        /// Notify After Post
        /// </summary>
        /// <param name="BiometricFaceAttachment"></param>
        /// <param name="crudAction">Crud Action</param>
        /// <param name="tableWhereID1">Parent Where Clause your HTML name of parent  </param>
        /// <param name="hasParent">(Has Parent Key Attributes) Optional:If The record has parent and will manually update table </param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(BiometricFaceAttachment BiometricFaceAttachment, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string tableWhereID1, bool hasParent)
        {
            var client_Name = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(BiometricFaceAttachment._TableName, BiometricFaceAttachment.EntryID, emailAddress, smsAddress);

            // This overload builds no email body itself; email for an attachment is sent only
            // through its parent face record.
            if (emailAddress != "")
            {
                // A parent key of zero or less is treated as having no parent, so no email is
                // sent.
                if (BiometricFaceAttachment.BiometricFaceFK > 0)
                {
                    // The parent overload looks up addresses for the parent face record, so the
                    // parent's recipients get the full face email. It may also send the parent's
                    // own SMS, in addition to the SMS below.
                    await BusinessLogic.NotifyAfterPost(BiometricFaceAttachment.BiometricFaceBiometricFaceFK, crudAction, tableWhereID1, hasParent);
                }
            }

            string stringforSms = string.Empty;
            if (smsAddress != "")
            {
                // The SMS is keyed to the attachment's own lookup, separate from any message the
                // parent sends.
                stringforSms = "Import " + client_Name + " Biometric Face Attachment " + " " + " has been modified.";
                await MyCode.Utils.SendSMS(smsAddress, stringforSms, "", "SENT", "", "");
                stringforSms = null;
            }
        }

        /// <summary>
        /// Notify After Post
        /// </summary>
        /// <param name="BiometricFaceAttachmentType"></param>
        /// <param name="crudAction">Crud Action</param>
        /// <param name="tableWhereID1">Parent Where Clause your HTML name of parent  </param>
        /// <param name="hasParent">(Has Parent Key Attributes) Optional:If The record has parent and will manually update table </param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(BiometricFaceAttachmentType BiometricFaceAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string tableWhereID1, bool hasParent)
        {
            var client_Name = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(BiometricFaceAttachmentType._TableName, BiometricFaceAttachmentType.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string stringforEmail = string.Empty;

                stringforEmail += "BiometricFaceAttachmentTypeFK: " + BiometricFaceAttachmentType.EntryID.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Create) stringforEmail += "CreateBy: " + BiometricFaceAttachmentType.CreatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Edit) stringforEmail += "UpdatedBy: " + BiometricFaceAttachmentType.UpdatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Delete) stringforEmail += "DeletedBy: " + BiometricFaceAttachmentType.UpdatedBy.ToString() + "<br />";



                // Both description fields are HTML-encoded with no null check, unlike Notes and
                // SysRef.
                stringforEmail += "ValuesOrDescription: " + HttpUtility.HtmlEncode(BiometricFaceAttachmentType.ValuesOrDescription) + "<br />";

                stringforEmail += "Description: " + HttpUtility.HtmlEncode(BiometricFaceAttachmentType.Description) + "<br />";

                // The flag is added through default string conversion and is not encoded.
                stringforEmail += "IsInActive: " + BiometricFaceAttachmentType.IsInActive + "<br />";

                if (BiometricFaceAttachmentType.Notes != null) stringforEmail += "Notes: " + HttpUtility.HtmlEncode(BiometricFaceAttachmentType.Notes) + "<br />";

                stringforEmail += "LastRefreshDate: " + BiometricFaceAttachmentType.LastRefreshDate.ToString("yyyy/MM/dd HH:mm:ss") + "<br />";

                if (BiometricFaceAttachmentType.SysRef != null) stringforEmail += "SysRef: " + HttpUtility.HtmlEncode(BiometricFaceAttachmentType.SysRef) + "<br />";


                var toEmail = emailAddress;
                var ccEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject names the attachment type; it is CC'd to the current user like the
                // others.
                await MyCode.Utils.SendMail(toEmail, ccEmail, "", "", stringforEmail, "Import " + client_Name.ToUpper() + " Biometric Face Attachment Type Notify", true, "", Array.Empty<string>());
                toEmail = null;
                ccEmail = null;
                stringforEmail = null;
            }

            string stringforSms = string.Empty;
            if (smsAddress != "")
            {
                // The SMS text is fixed apart from the client name.
                stringforSms = "Import " + client_Name + " Biometric Face Attachment Type " + " " + " has been modified.";
                await MyCode.Utils.SendSMS(smsAddress, stringforSms, "", "SENT", "", "");
                stringforSms = null;
            }
        }
    }
}
