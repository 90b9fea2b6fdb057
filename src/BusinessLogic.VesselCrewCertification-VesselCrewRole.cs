/*
 * Sends notifications after vessel crew certification, attachment, attachment type, qualification
 * and role records are saved. Each NotifyAfterPost overload asks Utils.GetEmailSmsAddress for the
 * email and mobile recipients of the record's table and key. When an email address comes back, it
 * builds an HTML body with the key, the acting user and some field values, and mails it from the
 * current user's address. When a mobile number comes back, it sends a fixed SMS naming the client.
 * The attachment overload builds no body of its own and hands off to the certification overload
 * for its parent record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.IO;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Certification overload, and the only one that adds download links for attachment files
        /// found on disk.
        /// </summary>
        public static async Task NotifyAfterPost(VesselCrewCertification VesselCrewCertification, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string Remarks, bool Flag)
        {
            // The client name is used three times: as the attachment folder name, in the mail
            // subject and in the SMS text.
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

            // Both start empty and are replaced by the lookup's result; an empty string later
            // means no recipient of that kind.
            string StrEmail = "";
            string StrMobileNo = "";

            (StrEmail, StrMobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(VesselCrewCertification._TableName, VesselCrewCertification.EntryID, StrEmail, StrMobileNo);

            // The whole email branch is skipped when no address is configured; the SMS branch
            // below still runs.
            if (StrEmail != "")
            {
                string Body = "<b> An Entry Has Posted ! </b> <br> " + " <br> " + "<b> Please Find Below Details About The Event! : </b> ";

                Body = Body + "<br> " + "Primary Key ( " + VesselCrewCertification.EntryID.ToString() + " ) ";

                // Only one user line is added: Create shows CreatedBy, while Edit and Delete both
                // show UpdatedBy. Any other action adds none.
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Body = Body + "<br> " + " Entry Posted By User ( " + VesselCrewCertification.CreatedBy.ToString() + " ) ";
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Body = Body + "<br> " + " Entry Updated By User ( " + VesselCrewCertification.UpdatedBy.ToString() + " ) ";
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Body = Body + "<br> " + " Entry Deleted By User ( " + VesselCrewCertification.UpdatedBy.ToString() + " ) ";

                // Key and year values are written with ToString and no HTML encoding, unlike the
                // text fields.
                Body = Body + "<br> " + "Non Corporate ( " + VesselCrewCertification.NoncorporateFK.ToString() + " ) ";
                Body = Body + "<br> " + "Vessel Crew Qualification ( " + VesselCrewCertification.VesselCrewQualificationFK.ToString() + " ) ";
                Body = Body + "<br> " + "Year Obtained ( " + VesselCrewCertification.YearObtained.ToString() + " ) ";
                // A null reference adds no line at all, rather than an empty one.
                if (VesselCrewCertification.SysRef != null) Body = Body + "<br> " + "Reference ( " + System.Web.HttpUtility.HtmlEncode(VesselCrewCertification.SysRef) + " ) ";


                // This collection only decides whether to look for files; the loop below fetches
                // it again.
                ICollection<VesselCrewCertificationAttachment> ListOfVesselCrewCertificationAttachment = await VesselCrewCertification.VesselCrewCertificationAttachmentVesselCrewCertificationFKs();

                if (ListOfVesselCrewCertificationAttachment.Any())
                {
                    ListOfVesselCrewCertificationAttachment = null;

                    // Files are looked for under the web root in a folder named after the client
                    // and then the entry key. For example, client Demo and entry 42 give
                    // <root>\Demo\42.
                    string FilePath = HttpContext.Current.Server.MapPath("/" + ClientName + "/" + VesselCrewCertification.EntryID.ToString());

                    // If attachment records exist but the folder does not, the mail carries no
                    // attachment section.
                    if (Directory.Exists(FilePath))
                    {
                        Body = Body + "<br><br>" + " Following Attachments Found : ";

                        string MapPath = HttpContext.Current.Server.MapPath("/");
                        string CurrentUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        string FilePathUrl = FilePath.Replace(MapPath, CurrentUrl).Replace(@"\", "/");

                        foreach (VesselCrewCertificationAttachment item in await VesselCrewCertification.VesselCrewCertificationAttachmentVesselCrewCertificationFKs())
                        {
                            // Null items and records whose file is not on disk are skipped, so
                            // links appear only for files that exist.
                            if (item == null || System.IO.File.Exists(System.IO.Path.Combine(FilePath, item.Filename)) == false)
                            {
                                continue;
                            }
                            else
                            {
                                // UrlEncode writes spaces as "+", which is swapped for %20 so the
                                // path segment keeps its spaces. For example, "crew list.pdf"
                                // becomes "crew%20list.pdf".
                                string EncodedUrl = FilePathUrl + "/" + System.Web.HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");

                                // The URL serves as both href and download value; the visible text
                                // is the HTML-encoded file name.
                                Body = Body + "<br><a href=" + EncodedUrl + " download=" + EncodedUrl + ">" + System.Web.HttpUtility.HtmlEncode(item.Filename) + "</a>";

                                EncodedUrl = null;
                            }
                        }
                    }
                }

                string EmailTo = StrEmail;
                // The sender is the current user's email, not the recipient's.
                string EmailFrom = await CommonBusinessLogic.GetUserEmail();

                // The subject is the client name in upper case plus fixed text, for example "DEMO
                // | An Entry Has Posted !".
                await ErpWeb.Services.MyCode.Utils.SendMail(EmailTo, EmailFrom, "", "", Body, "" + ClientName.ToUpper() + " | An Entry Has Posted !", true, "", new string[] { });

                // Clearing these locals after sending does not change what was sent.
                EmailTo = null;
                EmailFrom = null;
                Body = null;
            }
            // The SMS is sent whether or not an email went out, and it carries no record details.
            if (StrMobileNo != "")
            {
                // The string arguments, including "2", are passed unchanged to the SMS helper.
                await ErpWeb.Services.MyCode.Utils.SendSMS(StrMobileNo, "An Entry Has Posted by " + ClientName + " ! ", "", "2", "", "");
            }
        }


        /// <summary>
        /// The attachment overload mails nothing itself. On an email match it re-notifies the
        /// parent certification, whose mail lists all of that certification's attachment files.
        /// </summary>
        public static async Task NotifyAfterPost(VesselCrewCertificationAttachment VesselCrewCertificationAttachment, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string Remarks, bool Flag)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

            string StrEmail = "";
            string StrMobileNo = "";

            (StrEmail, StrMobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(VesselCrewCertificationAttachment._TableName, VesselCrewCertificationAttachment.EntryID, StrEmail, StrMobileNo);

            // Forwarding depends on the attachment table having an email recipient, not on the
            // certification table having one.
            if (StrEmail != "")
            {
                // A key of zero or below means no parent, so nothing is forwarded.
                if (VesselCrewCertificationAttachment.VesselCrewCertificationFK > 0)
                {
                    // The parent overload does its own recipient lookup for the certification
                    // table and may send its own SMS. One attachment post can therefore produce
                    // two text messages.
                    await BusinessLogic.NotifyAfterPost(VesselCrewCertificationAttachment.VesselCrewCertificationVesselCrewCertificationFK, CrudAction, Remarks, Flag);
                }

            }
            // This SMS uses the mobile number found for the attachment table itself.
            if (StrMobileNo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(StrMobileNo, "An Entry Has Posted by " + ClientName + " ! ", "", "2", "", "");
            }
        }


        /// <summary>
        /// The attachment type overload mails the type name and its required flag; no files are
        /// involved.
        /// </summary>
        public static async Task NotifyAfterPost(VesselCrewCertificationAttachmentType VesselCrewCertificationAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string Remarks, bool Flag)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

            string StrEmail = "";
            string StrMobileNo = "";

            (StrEmail, StrMobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(VesselCrewCertificationAttachmentType._TableName, VesselCrewCertificationAttachmentType.EntryID, StrEmail, StrMobileNo);

            if (StrEmail != "")
            {
                string Body = "<b> An Entry Has Posted ! </b> <br> " + " <br> " + "<b> Please Find Below Details About The Event! : </b> ";

                Body = Body + "<br> " + "Primary Key ( " + VesselCrewCertificationAttachmentType.EntryID.ToString() + " ) ";

                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Body = Body + "<br> " + " Entry Posted By User ( " + VesselCrewCertificationAttachmentType.CreatedBy.ToString() + " ) ";
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Body = Body + "<br> " + " Entry Updated By User ( " + VesselCrewCertificationAttachmentType.UpdatedBy.ToString() + " ) ";
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Body = Body + "<br> " + " Entry Deleted By User ( " + VesselCrewCertificationAttachmentType.UpdatedBy.ToString() + " ) ";

                // The name is HTML-encoded, while the required flag is written with ToString.
                Body = Body + "<br> " + "vessel crew certification attachment type name ( " + System.Web.HttpUtility.HtmlEncode(VesselCrewCertificationAttachmentType.VesselCrewCertificationAttachmentTypeName) + " ) ";
                Body = Body + "<br> " + "is required ( " + VesselCrewCertificationAttachmentType.IsRequired.ToString() + " ) ";

                string EmailTo = StrEmail;
                string EmailFrom = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(EmailTo, EmailFrom, "", "", Body, "" + ClientName.ToUpper() + " | An Entry Has Posted !", true, "", new string[] { });

                EmailTo = null;
                EmailFrom = null;
                Body = null;
            }
            if (StrMobileNo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(StrMobileNo, "An Entry Has Posted by " + ClientName + " ! ", "", "2", "", "");
            }
        }


        /// <summary>
        /// The qualification overload mails the qualification name alongside the key and user line.
        /// </summary>
        public static async Task NotifyAfterPost(VesselCrewQualification VesselCrewQualification, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string Remarks, bool Flag)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

            string StrEmail = "";
            string StrMobileNo = "";

            (StrEmail, StrMobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(VesselCrewQualification._TableName, VesselCrewQualification.EntryID, StrEmail, StrMobileNo);

            if (StrEmail != "")
            {
                string Body = "<b> An Entry Has Posted ! </b> <br> " + " <br> " + "<b> Please Find Below Details About The Event! : </b> ";

                Body = Body + "<br> " + "Primary Key ( " + VesselCrewQualification.EntryID.ToString() + " ) ";

                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Body = Body + "<br> " + " Entry Posted By User ( " + VesselCrewQualification.CreatedBy.ToString() + " ) ";
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Body = Body + "<br> " + " Entry Updated By User ( " + VesselCrewQualification.UpdatedBy.ToString() + " ) ";
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Body = Body + "<br> " + " Entry Deleted By User ( " + VesselCrewQualification.UpdatedBy.ToString() + " ) ";

                // The name is HTML-encoded so markup in it shows as text.
                Body = Body + "<br> " + "vessel crew qualification name ( " + System.Web.HttpUtility.HtmlEncode(VesselCrewQualification.VesselCrewQualificationName) + " ) ";

                string EmailTo = StrEmail;
                string EmailFrom = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(EmailTo, EmailFrom, "", "", Body, "" + ClientName.ToUpper() + " | An Entry Has Posted !", true, "", new string[] { });

                EmailTo = null;
                EmailFrom = null;
                Body = null;
            }
            if (StrMobileNo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(StrMobileNo, "An Entry Has Posted by " + ClientName + " ! ", "", "2", "", "");
            }
        }


        /// <summary>
        /// The role overload's body holds only the key and the acting-user line, with no field
        /// values.
        /// </summary>
        public static async Task NotifyAfterPost(VesselCrewRole VesselCrewRole, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction, string Remarks, bool Flag)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

            string StrEmail = "";
            string StrMobileNo = "";

            (StrEmail, StrMobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(VesselCrewRole._TableName, VesselCrewRole.EntryID, StrEmail, StrMobileNo);

            if (StrEmail != "")
            {
                string Body = "<b> An Entry Has Posted ! </b> <br> " + " <br> " + "<b> Please Find Below Details About The Event! : </b> ";

                Body = Body + "<br> " + "Primary Key ( " + VesselCrewRole.EntryID.ToString() + " ) ";

                // The same rule applies as in the other overloads: Create shows CreatedBy, while
                // Edit and Delete show UpdatedBy.
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Body = Body + "<br> " + " Entry Posted By User ( " + VesselCrewRole.CreatedBy.ToString() + " ) ";
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Body = Body + "<br> " + " Entry Updated By User ( " + VesselCrewRole.UpdatedBy.ToString() + " ) ";
                if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Body = Body + "<br> " + " Entry Deleted By User ( " + VesselCrewRole.UpdatedBy.ToString() + " ) ";

                string EmailTo = StrEmail;
                string EmailFrom = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(EmailTo, EmailFrom, "", "", Body, "" + ClientName.ToUpper() + " | An Entry Has Posted !", true, "", new string[] { });

                EmailTo = null;
                EmailFrom = null;
                Body = null;
            }
            // As elsewhere, the SMS runs independently of whether an email address was found.
            if (StrMobileNo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(StrMobileNo, "An Entry Has Posted by " + ClientName + " ! ", "", "2", "", "");
            }
        }
    }
}
