/*
 * Builds and sends change notifications for three kinds of records: Deaths entries, departments
 * and department appraisal criteria. Each method gets the client name and asks
 * Utils.GetEmailSmsAddress for an email and an SMS target keyed by the record's table name and
 * EntryID. When the email value is non-empty, the method builds an HTML table of the record's
 * fields, with a row for each optional field that has a value. It sends that table through
 * Utils.SendMail to the address from CommonBusinessLogic.GetUserEmail, then sends a fixed SMS when
 * an SMS target came back. The Deaths variant also lists links to attachment files found on disk,
 * so it needs a live HttpContext.Current to map paths and read the request URL.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region MAIN FUNCTIONS

        /// <summary>
        /// <para>public static async Task</para>
        /// <para></para>
        /// <para>Sends a notification email and SMS about a change to a Deaths record</para>
        /// <para></para> 
        /// <param name="Deaths">Details of the Deaths record</param>
        /// <param name="action">The action performed on the record</param>
        /// </summary>
        /// <returns>Always void</returns>
        public static async Task UpdateHospDeaths(Deaths Deaths, Utils.CrudAction action)
        {
            // The client name is used in three places: the mail subject (upper-cased), the SMS
            // text and the attachment folder path below. A mismatch between this value and the
            // folder name on disk means no attachment links are shown.
            string ClientName = Utils.GetClientName();

            // Both targets start empty and are replaced by the tuple from GetEmailSmsAddress. An
            // empty result for either one suppresses that channel.
            string emailTo = "";
            string mailSMS = "";

            (emailTo, mailSMS) = await Utils.GetEmailSmsAddress(Deaths._TableName, Deaths.EntryID, emailTo, mailSMS);

            // Email and SMS are decided separately: a record with only an SMS target skips this
            // whole block but still reaches the SMS step at the end.
            if (emailTo != "")
            {
                // Opens an 80%-wide table whose first row spans both columns and holds the record
                // type as a heading. Every later row is a 30%/70% label/value pair. The table
                // element itself is not closed in this method.
                string mailBody = "<table style=\"width:80%; border-collapse: collapse;\">" +
                                  "<tr>" +
                                        "<td colspan=\"2\" style=\"text-align:left; border-style:none\"><span style=\"color:grey; font- family:Tahoma; font-size:large\">Deaths</span></td>" +
                                    "</tr>";
                mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Entry ID</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Deaths.EntryID.ToString() + "</span></td></tr>";

                // At most one of these three audit rows is added, chosen by the action. Create
                // shows CreatedBy, while both Edit and Delete show UpdatedBy (labelled "Deleted
                // By" for Delete). Any other action value adds no audit row.
                if (action == Utils.CrudAction.Create) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Created By</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Deaths.CreatedBy.ToString() + "</span></td></tr>";
                if (action == Utils.CrudAction.Edit) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Updated By</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Deaths.UpdatedBy.ToString() + "</span></td></tr>";
                if (action == Utils.CrudAction.Delete) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Deleted By</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Deaths.UpdatedBy.ToString() + "</span></td></tr>";
                
                // These rows are always emitted. Text-like values (hospital, deceased, doctor) go
                // through HtmlEncode, so characters such as '<' or '&' show as text rather than
                // markup. Numeric values and the formatted date are appended as they are.
                mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Original Department</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Deaths.Hospital.ToString()) + "</span></td></tr>" +
                                  "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Deceased</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Deaths.Deceased.ToString()) + "</span></td></tr>" +
                                  "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Date of Death</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Deaths.DateOfDeath.ToString("dd-MMM-yyyy") + "</span></td></tr>" +
                                  "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Cause of Of Death Fk</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Deaths.CauseOfDeathFK.ToString() + "</span></td></tr>" +
                                  "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Primary Doctor</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Deaths.PrimaryDoctor.ToString()) + "</span></td></tr>";
                // PlaceOfBurial and BillDetailsFK are nullable values, so their rows appear only
                // when set, and .Value is read only after the null check.
                if (Deaths.PlaceOfBurial != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Place Of Burial</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Deaths.PlaceOfBurial.Value.ToString() + "</span></td></tr>";
                if (Deaths.Notes != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Notes</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Deaths.Notes) + "</span></td></tr>";
                if (Deaths.BillDetailsFK != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">BillDetailsFK</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Deaths.BillDetailsFK.Value.ToString() + "</span></td></tr>";
                
                // The Applicant row is always added. The Doc Ref row that follows appears only
                // when SysRef is not null, so an empty but non-null SysRef still produces a row
                // with a blank value.
                mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Applicant</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Deaths.Applicant.ToString()) + "</span></td></tr>";
                if (Deaths.SysRef != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Doc Ref</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Deaths.SysRef) + "</span></td></tr>";

                // The query for all attachment records ("ALL") acts only as a gate here. The
                // folder and link work below runs only when at least one record exists.
                var Attachment = await Deaths.DeathsAttachmentDeathsFKs("ALL");
                if (Attachment.Any())
                {
                    Attachment = null;
                    // Maps the virtual path ~/Uploads/Deaths/{client}/{EntryID} to a physical
                    // folder. If that folder does not exist, no link table is written even though
                    // attachment records exist.
                    string AttachmentFolder = HttpContext.Current.Server.MapPath("~/Uploads/Deaths/" + ClientName + "/" + Deaths.EntryID);
                    if (Directory.Exists(AttachmentFolder))
                    {
                        mailBody = mailBody + "<table class=\"style2\">";

                        //  Replace backslashes with forward slashes in the path to a file
                        string RequestFolder = HttpContext.Current.Server.MapPath("~/");
                        // Builds the site's base URL from the current request, which is the
                        // scheme, "://", the host (plus the port when it is not the default), and
                        // a trailing "/".
                        string UrlScheme = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string FullFolder = AttachmentFolder.Replace(RequestFolder, UrlScheme).Replace(@"\", "/");

                        // Attachment records are queried again to drive the loop. Each record
                        // becomes one link row, but only when its file is actually present in the
                        // mapped folder.
                        var AttachmentA = await Deaths.DeathsAttachmentDeathsFKs("ALL");
                        foreach (DeathsAttachment da in AttachmentA)
                        {
                            // Null entries and records whose file is missing on disk are skipped
                            // silently. Path.Combine joins the folder and the stored file name to
                            // form the physical file path.
                            if (da != null && File.Exists(Path.Combine(AttachmentFolder, da.Filename)))
                            {
                                // UrlEncode writes a space as '+', so '+' is replaced with "%20".
                                // For example, "death cert.pdf" becomes "death%20cert.pdf". A
                                // literal '+' in a file name is already encoded as "%2B", so the
                                // replace does not affect it.
                                string FullFile = FullFolder + "/" + HttpUtility.UrlEncode(da.Filename).Replace("+", "%20");
                                // Each file gets one row whose link text and target are both the
                                // full URL.
                                mailBody = mailBody + "<tr>" +
                                                          "<td width=\"30%\" valign=\"bottom\"><a href=\"" + FullFile + "\">" + FullFile + "</a></td>" +
                                                      "</tr>";
                                FullFile = null;
                            }
                        }
                        RequestFolder = null;
                        UrlScheme = null;
                        FullFolder = null;
                    }
                    AttachmentFolder = null;
                }

                // The address returned as emailTo is passed as SendMail's first argument. The
                // second argument is the email that CommonBusinessLogic.GetUserEmail returns, and
                // the subject is the upper-cased client name followed by " Deaths".
                string mailFrom = emailTo;
                string mailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailFrom, mailTo, "", "", mailBody, "" + ClientName.ToUpper() + " Deaths", true);
                mailFrom = null;
                mailTo = null;
                mailBody = null;
            }

            // Sent whether or not an email went out. The text is fixed, contains no record
            // details, and points the reader to the notification email.
            if (mailSMS != "")
            {
                await Utils.SendSMS(mailSMS, "A TA has been updated in " + ClientName + " MRD Portal. Please refer to the notification email for your action.", "", "Information", "", "");
            }
        }

        /// <summary>
        /// <para>public static async Task</para>
        /// <para></para>
        /// <para>Sends a notification email and SMS about a change to a Department</para>
        /// <para></para> 
        /// <param name="Department">Details of the Department</param>
        /// </summary>
        /// <returns>Always void</returns>
        public static async Task UpdateDepartment(Department Department, Utils.CrudAction action, string action1, 
                                                     bool emailSent)
        {
            // Follows the same flow as the Deaths method (address lookup, HTML table, mail, then
            // SMS) but adds no attachment links, so it needs no request paths.
            string ClientName = Utils.GetClientName();

            string emailTo = "";
            string mailSMS = "";

            (emailTo, mailSMS) = await Utils.GetEmailSmsAddress(Department._TableName, Department.EntryID, emailTo, mailSMS);

            // When the lookup yields an empty email value, no table is built and only the SMS
            // check below runs.
            if (emailTo != "")
            {
                string mailBody = "<table style=\"width:80%; border-collapse: collapse;\">" +
                                  "<tr>" +
                                        "<td colspan=\"2\" style=\"text-align:left; border-style:none\"><span style=\"color:grey; font- family:Tahoma; font-size:large\">Department</span></td>" +
                                    "</tr>";
                mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Entry ID</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.EntryID.ToString() + "</span></td></tr>";

                // As in the other methods, Delete reports UpdatedBy under the "Deleted By" label,
                // and at most one audit row is added.
                if (action == Utils.CrudAction.Create) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Created By</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.CreatedBy.ToString() + "</span></td></tr>";
                if (action == Utils.CrudAction.Edit) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Updated By</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.UpdatedBy.ToString() + "</span></td></tr>";
                if (action == Utils.CrudAction.Delete) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Deleted By</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.UpdatedBy.ToString() + "</span></td></tr>";
                // The parent appears only when ParentFK has a value, shown as the raw key number
                // rather than a name.
                if (Department.ParentFK.HasValue) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Parent</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.ParentFK.Value.ToString() + "</span></td></tr>";
                // DepartmentName is always emitted and HTML-encoded. IsInternal, on the next row,
                // prints as the boolean's text form.
                mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Department Name</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Department.DepartmentName) + "</span></td></tr>";
                
                mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Is Internal</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.IsInternal.ToString() + "</span></td></tr>";
                // Each code and email field adds a row only when it is not null. An empty string
                // still yields a row with a blank value cell.
                if (Department.AgencyCode != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Agency Code</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Department.AgencyCode) + "</span></td></tr>";
                if (Department.AltCode != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Alt Code</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Department.AltCode) + "</span></td></tr>";
                if (Department.Abbreviation != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Abbreviation</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Department.Abbreviation) + "</span></td></tr>";
                if (Department.EmailHod != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Email Hod</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Department.EmailHod) + "</span></td></tr>";
                if (Department.EmailDhod != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Email Dhod</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Department.EmailDhod) + "</span></td></tr>";
                if (Department.EmailAll != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Email All</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Department.EmailAll) + "</span></td></tr>";
                
                // This row joins AddressLocationFK and the text that GetAddressLocation returns
                // for AddressLocationAddressLocationFK with a "/". The whole combined string is
                // HTML-encoded, so the lookup text is escaped along with the key.
                mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Address Location</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Department.AddressLocationFK.ToString() + "/" + CommonBusinessLogic.GetAddressLocation(Department.AddressLocationAddressLocationFK)) + "</span></td></tr>";
                // The corporate and job rows show raw key numbers and appear only when the keys
                // have values. Doc Ref sits between them and appears when SysRef is not null.
                if (Department.CorporateFK.HasValue) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Corporate</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.CorporateFK.Value.ToString() + "</span></td></tr>";
                if (Department.SysRef != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Doc Ref</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Department.SysRef) + "</span></td></tr>";
                if (Department.JobFK.HasValue) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Job</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.JobFK.Value.ToString() + "</span></td></tr>";

                // Sent to the address from GetUserEmail, with the subject set to the upper-cased
                // client name followed by " Department".
                string mailFrom = emailTo;
                string mailTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailFrom, mailTo, "", "", mailBody, "" + ClientName.ToUpper() + " Department", true);
                mailFrom = null;
                mailTo = null;
                mailBody = null;
            }

            // The SMS is independent of the email branch and uses a fixed message naming a
            // department update.
            if (mailSMS != "")
            {
                await Utils.SendSMS(mailSMS, "A Department has been updated in " + ClientName + " MRD Portal. Please refer to the notification email for your action.", "", "Information", "", "");
            }
        }

        /// <summary>
        /// <para>public static async Task</para>
        /// <para></para>
        /// <para>Sends a notification email and SMS about a change to a Department Appraisal Criteria</para>
        /// <para></para> 
        /// <param name="Department">Details of the Department Appraisal Criteria</param>
        /// </summary>
        /// <returns>Always void</returns>
        public static async Task UpdateDepartmentAppraisalCriteria(DepartmentAppraisalCriteria Department, Utils.CrudAction action, string action1, 
                                       bool emailSent)
        {
            // Uses the same flow as UpdateDepartment, but the parameter named Department holds a
            // DepartmentAppraisalCriteria record, and its table name drives the address lookup.
            string ClientName = Utils.GetClientName();

            string emailTo = "";
            string mailSMS = "";

            (emailTo, mailSMS) = await Utils.GetEmailSmsAddress(Department._TableName, Department.EntryID, emailTo, mailSMS);

            // An empty email value from the lookup skips the table and mail, leaving only the SMS
            // check.
            if (emailTo != "")
            {
                string mailBody = "<table style=\"width:80%; border-collapse: collapse;\">" +
                                  "<tr>" +
                                        "<td colspan=\"2\" style=\"text-align:left; border-style:none\"><span style=\"color:grey; font- family:Tahoma; font-size:large\">Department Appraisal Criteria</span></td>" +
                                    "</tr>";
                mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Entry ID</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.EntryID.ToString() + "</span></td></tr>";

                if (action == Utils.CrudAction.Create) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Created By</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.CreatedBy.ToString() + "</span></td></tr>";
                if (action == Utils.CrudAction.Edit) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Updated By</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.UpdatedBy.ToString() + "</span></td></tr>";
                if (action == Utils.CrudAction.Delete) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Deleted By</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.UpdatedBy.ToString() + "</span></td></tr>";
                
                // AppraisalCriteriaFK is always shown as a raw key. The department and rank keys
                // that follow appear only when they have values.
                mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Appraisal Criteria</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.AppraisalCriteriaFK.ToString() + "</span></td></tr>";
                if (Department.DepartmentFK.HasValue) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Department</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.DepartmentFK.Value.ToString() + "</span></td></tr>";
                if (Department.RankFK.HasValue) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Rank</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.RankFK.Value.ToString() + "</span></td></tr>";
                // The effective and lapsed dates are each optional and use the same dd-MMM-yyyy
                // format as the Deaths date. An unset date leaves its row out rather than printing
                // an empty cell.
                if (Department.EffectiveDate.HasValue) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Effective Date</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.EffectiveDate.Value.ToString("dd-MMM-yyyy") + "</span></td></tr>";
                if (Department.LapsedDate.HasValue) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Lapsed Date</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.LapsedDate.Value.ToString("dd-MMM-yyyy") + "</span></td></tr>";

                // MaxScore and ExpectedPerformance are always emitted. Only ExpectedPerformance is
                // HTML-encoded, while MaxScore is appended as its plain string form.
                mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Max Score</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + Department.MaxScore.ToString() + "</span></td></tr>" +
                                  "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Expected Performance</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Department.ExpectedPerformance.ToString()) + "</span></td></tr>";
                if (Department.SysRef != null) mailBody = mailBody + "<tr><td width=\"30%\"><span style=\"color:grey; font-family:Tahoma; font-size:11px\">Doc Ref</span></td><td width=\"70%\"><span style=\"font-family:Tahoma; font-size:11px\">" + HttpUtility.HtmlEncode(Department.SysRef) + "</span></td></tr>";

                string mailFrom = emailTo;
                string mailTo = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name followed by " Department Appraisal
                // Criteria", sent to the GetUserEmail address.
                await Utils.SendMail(mailFrom, mailTo, "", "", mailBody, "" + ClientName.ToUpper() + " Department Appraisal Criteria", true);
                mailFrom = null;
                mailTo = null;
                mailBody = null;
            }

            if (mailSMS != "")
            {
                // Sent whenever an SMS target exists, even if the email branch was skipped.
                await Utils.SendSMS(mailSMS, "A Department Appraisal Criteria has been updated in " + ClientName + " MRD Portal. Please refer to the notification email for your action.", "", "Information", "", "");
            }
        }
        #endregion
    }
}
