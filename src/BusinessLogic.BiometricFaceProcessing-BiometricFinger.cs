/*
 * Builds and sends change notifications for biometric face-processing and fingerprint records.
 * Each method looks up the email and mobile recipients for the record's table and entry, then
 * builds an HTML body from the record's fields, encoding the free-text values. It adds related
 * data as tables or image links and sends the mail. Separately, it sends a short SMS when a mobile
 * number is present. The two methods share only the Utils and CommonBusinessLogic helpers and run
 * independently of each other.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Email Logic

        /// <summary>
        /// Sends the face-processing change mail, plus a second mail to a responsible address when
        /// related face information is returned; the CRUD action only selects which audit line
        /// appears.
        /// </summary>
        public async Task EmailBiometricFaceProcessingChanges(BiometricFaceProcessing o, Utils.CrudAction a)
        {
            var clientName = Utils.GetClientName();

            // Both start empty and are replaced by the tuple from GetEmailSmsAddress; an empty
            // result skips the mail branch or the SMS branch below.
            var email = "";
            var mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, email, mobile);

            if (email != "")
            {
                var body = "Biometrics Information Changed - Face";
                body += "<br/>ID:" + o.EntryID + "\n";

                if (a == Utils.CrudAction.Create) body += "<br/>Created By:" + HttpUtility.HtmlEncode(o.CreatedBy) + "\n";
                if (a == Utils.CrudAction.Edit) body += "<br/>Updated By:" + HttpUtility.HtmlEncode(o.UpdatedBy) + "\n";
                // Delete also reads UpdatedBy, so the caller must set it to the deleting user
                // before this runs.
                if (a == Utils.CrudAction.Delete) body += "<br/>Deleted By:" + HttpUtility.HtmlEncode(o.UpdatedBy) + "\n";

                body += "<br/>Biometric Face FK:" + o.BiometricFaceFK + "\n";
                body += "<br/>Biometric Face Processing Action FK:" + o.BiometricFaceProcessingActionFK + "\n";
                body += "<br/>Action By:" + HttpUtility.HtmlEncode(o.ActionBy) + "\n";
                // This format prints a 12-hour clock with AM/PM, so 14:05 shows as 02:05PM;
                // DateCompleted is listed only when it has a value.
                body += "<br/>Date Started:" + o.DateStarted.ToString("yyyy-MMM-dd hh:mmtt") + "\n";
                if (o.DateCompleted.HasValue) body += "<br/>Date Completed:" + o.DateCompleted.Value.ToString("yyyy-MMM-dd hh:mmtt") + "\n";
                if (o.Notes != null) body += "<br/>Notes:" + HttpUtility.HtmlEncode(o.Notes) + "\n";
                if (o.SysRef != null) body += "<br/>SysRef:" + HttpUtility.HtmlEncode(o.SysRef) + "\n";

                string content;

                // The same string goes to GetDTAsync twice: the first DataTable feeds the
                // attachment section, the second feeds the face-information section and the extra
                // mail.
                content = "";
                content += "<br/><p style='color:#548096;font-size:20px'><B><HR/>Face Information<HR/></B></p>";
                content += "";
                content += "<table id='EmailTable' style='font-family:calibri;font-size:14px' cellspacing = '0' cellpadding = '3'>";
                content += "<tr style='background-color:#1B4590;color:white;font-weight:bold'>";
                content += "<td>Filename</td>";
                content += "<td>BiometricFaceFK = " + o.BiometricFaceFK + "</td>";
                content += "<td>SourceType</td>";
                content += "<td>BinaryFileFK</td>";
                content += "<td>Date Received</td>";
                content += "<td>Details</td>";
                content += "</tr>";
                content += "</table>";

                var dt = await Utils.GetDTAsync(content, false, "", "");

                // A null table and an empty table both lead to the message instead of an error.
                if (dt == null || dt.Rows.Count == 0)
                {
                    body += "<H4>No file found on BiometricFaceAttachment.</H4>";
                }
                else
                {
                    body += "<br/>Face Attachments:";
                    body += Utils.HtmlTableFromDataTable(dt, "font-family:calibri;font-size:14px", "background-color:#1B4590;color:white;font-weight:bold");
                }

                // Replace changes the string only if that exact heading text occurs in it;
                // otherwise the second call receives the same content as the first.
                content = content.Replace("<H4>Face Information</H4>", "<H4>Face Information (Latest)</H4>" );

                dt = await Utils.GetDTAsync(content, false, "", "");

                if (dt == null || dt.Rows.Count == 0)
                {
                    body += "<H4>Face Information is missing</H4>";
                }
                else
                {
                    body += "<br/>Face Information:";
                    body += Utils.HtmlTableFromDataTable(dt, "font-family:calibri;font-size:14px", "background-color:#1B4590;color:white;font-weight:bold");

                    var hrefSubject = "";

                    hrefSubject += "<H4 style='font-size: 20px; font-family: calibri; text-decoration:underline; color: cornflowerblue!important;font-weight: bold; text-transform: none'>";
                    hrefSubject = hrefSubject + "Biometric Face FK:" + o.BiometricFaceFK + "\n";
                    // Only the first row is read for names and routing; ?. avoids calling ToString
                    // on a null value, and HtmlEncode keeps names from adding markup.
                    hrefSubject = hrefSubject + "<br/>First Name:" + HttpUtility.HtmlEncode(dt.Rows[0]["FirstName"]?.ToString()) + "\n";
                    hrefSubject = hrefSubject + "<br/>Last Name:" + HttpUtility.HtmlEncode(dt.Rows[0]["LastName"]?.ToString()) + "\n";
                    hrefSubject += "</H4>";

                    // A blank or DBNull Responsibility falls back to a fixed default recipient,
                    // because DBNull.ToString() returns an empty string.
                    var emailResponsibility = dt.Rows[0]["Responsibility"].ToString() == ""
                        ? "info@company.example"
                        : dt.Rows[0]["Responsibility"].ToString();
                    var emailHrbp = await CommonBusinessLogic.GetUserEmail();
                    // The OtherUserID column of the first row is passed as a further recipient
                    // argument.
                    await Utils.SendMail(emailResponsibility, emailHrbp, dt.Rows[0]["OtherUserID"].ToString(), "", hrefSubject,
                        "ERP " + clientName.ToUpper() + @" - Biometric Face (" + dt.Rows[0]["LastName"]?.ToString(), true, null, null);
                }

                // The main change mail is sent after the optional responsibility mail, whether or
                // not face information was found.
                var email3 = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, email3, "", "", body,
                    "ERP " + clientName.ToUpper() + " - Biometric Face Updates", true, "", Array.Empty<string>());
            }

            // The SMS does not depend on the email branch and carries only the client name, with
            // no record details.
            if (mobile != "")
            {
                await Utils.SendSMS(mobile, "ERP " + clientName + @" | Biometric Updates", "", "", "", "");
            }
        }

        /// <summary>
        /// Sends the fingerprint record's fields, a table of processing actions and any stored
        /// attachment images by mail, then an SMS when a mobile number is known.
        /// </summary>
        public async Task EmailBiometricFingerChanges(BiometricFinger o, Utils.CrudAction a, string fingerChangeRemarks, bool fullFingerChange = false)
        {
            var clientName = Utils.GetClientName();

            var email = "";
            var mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(o._TableName, o.EntryID, email, mobile);

            if (email != "")
            {
                var body = @"Biometrics Information Changed - Fingerprint";
                body += "<br/>ID:" + o.EntryID + "\n";

                if (a == Utils.CrudAction.Create) body += "<br/>Created By:" + HttpUtility.HtmlEncode(o.CreatedBy) + "\n";
                if (a == Utils.CrudAction.Edit) body += "<br/>Updated By:" + HttpUtility.HtmlEncode(o.UpdatedBy) + "\n";
                if (a == Utils.CrudAction.Delete) body += "<br/>Deleted By:" + HttpUtility.HtmlEncode(o.UpdatedBy) + "\n";

                body += "<br/>NoncorporateFK:" + o.NoncorporateFK + "\n";
                body += "<br/>Left Thumb:" + o.LeftThumb + "\n";
                body += "<br/>Right Thumb:" + o.RightThumb + "\n";
                body += "<br/>Left Finger01:" + o.LeftFinger01 + "\n";
                body += "<br/>Left Finger02:" + o.LeftFinger02 + "\n";
                body += "<br/>Left Finger03:" + o.LeftFinger03 + "\n";
                body += "<br/>Left Finger04:" + o.LeftFinger04 + "\n";
                body += "<br/>Right Finger01:" + o.RightFinger01 + "\n";
                body += "<br/>Right Finger02:" + o.RightFinger02 + "\n";
                body += "<br/>Right Finger03:" + o.RightFinger03 + "\n";
                body += "<br/>Right Finger04:" + o.RightFinger04 + "\n";
                body += "<br/>Date Enrolled:" + o.DateEnrolled.ToString("yyyy-MMM-dd hh:mmtt") + "\n";
                body += "<br/>Enrolled By:" + HttpUtility.HtmlEncode(o.EnrolledBy) + "\n";
                body += "<br/>Enrollment Location FK:" + o.EnrollmentLocationFK + "\n";
                if (o.Notes != null) body += "<br/>Notes:" + HttpUtility.HtmlEncode(o.Notes) + "\n";
                if (o.SysRef != null) body += "<br/>SysRef:" + HttpUtility.HtmlEncode(o.SysRef) + "\n";

                body += @"<br/>";

                // The returned items are projected to text, value and DefaultStatusFK, so
                // HtmlTableFromList renders exactly those three columns.
                var BiometricFingerProcessingAction =
                    await DTO.BiometricFingerProcessingAction(@"<option value='-9'>Select FingerProcessingAction</option>");

                var Actions =
                    BiometricFingerProcessingAction.Select(x => new
                    {
                        text = x.Text,
                        value = x.Value,
                        DefaultStatusFK = x.DefaultStatusFK,
                    });

                body += Utils.HtmlTableFromList(Actions, "font-family:calibri;font-size:14px", "background-color:#1B4590;color:white;font-weight:bold");

                body += "<br/>";

                // The filter fragment limits attachments to RecordStatus '1'; this first fetch
                // only decides whether to look on disk.
                var i = await o.BiometricFingerAttachmentBiometricFingerFKs(" AND a.RecordStatus='1'");

                if (i.Any())
                {
                    // Attachments live under ~/App_Data/upload/<client>/<EntryID>; images are
                    // listed only when an active attachment row and this folder both exist.
                    var fileName = System.Web.HttpContext.Current.Server.MapPath(@"~/App_Data/upload/" +
                                                                                 clientName + "/" + o.EntryID);

                    if (Directory.Exists(fileName))
                    {
                        body += "<br/>Fingerprint Attachments:<br/>";

                        var baseDirectory = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                        var appURL = System.Web.HttpContext.Current.Request.Url.Scheme + "://" +
                                     System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var url = fileName
                            .Replace(baseDirectory, appURL)
                            .Replace(@"\", "/");

                        // The list is fetched again with the same filter so it can be iterated.
                        var files = (await o.BiometricFingerAttachmentBiometricFingerFKs(" AND a.RecordStatus='1'"));

                        foreach (var a2 in files)
                        {
                            if (a2 == null) continue;
                            // Rows whose file is not in the folder are skipped silently.
                            if (!File.Exists(Path.Combine(fileName, a2.Filename))) continue;

                            // UrlEncode writes a space as '+', which is turned back into a space:
                            // 'left thumb.png' becomes 'left+thumb.png', then 'left thumb.png'. A
                            // literal '+' is already encoded as %2B and stays.
                            var link = url + "/" + System.Web.HttpUtility
                                .UrlEncode(a2.Filename)
                                .Replace(@"+", @" ");

                            // Each attachment appears as a 300-pixel-wide image followed by its
                            // link as plain text.
                            body += @"<img width='300' alt='attachment' src='" + link +
                                    @"' /><br/>" + link + @"<br/>";
                        }
                    }
                }

                var email3 = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, email3, "", "", body, "ERP " + clientName.ToUpper() + @" - Biometric Finger", true, "", Array.Empty<string>());
            }

            // The SMS is sent whether or not an email address was found.
            if (mobile != "")
            {
                await Utils.SendSMS(mobile, @"PE-W " + clientName + @" | Biometric Updates", "", "", "", "");
            }
        }

        #endregion
    }
}
