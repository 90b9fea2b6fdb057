/*
 * Four handlers send a notification after a vehicle accident report, vehicle inspection,
 * inspection frequency rule or vehicle license record is created, edited or deleted. Each one
 * looks up the recipient email and phone for the record's table and entry id, then builds an HTML
 * email body field by field from the record. The accident, inspection and license handlers also
 * append links to attachment files that exist on disk under a per-client folder. The email is sent
 * with the current user's address from CommonBusinessLogic.GetUserEmail, and a short fixed SMS
 * follows whenever a phone number was found. The link-building reads HttpContext.Current, so those
 * three handlers need a live web request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{

    public partial class BusinessLogic
    {

        /// <summary>
        /// handle VehicleAccidentReport table's InsertUpdateDelete event
        /// </summary>
        public async Task VehicleAccidentReportInsertUpdateDelete(VehicleAccidentReport drv, Utils.CrudAction crudaction, string rowfilter, bool canUpdate)
        {
            // The client name goes into the attachment folder path, the email subject and the SMS
            // text.
            string _UserPortal = Utils.GetClientName();
            //Get the EmailAddresses and or mobile number by reference. for example Reference.TransactionCode = 'DataEntryFrequency' & Reference.TransactionNumber = '1'
            string toemail = "", tophone = "";
            (toemail, tophone) = await Utils.GetEmailSmsAddress(drv._TableName, drv.EntryID, toemail, tophone);

            //if the toemail address is not empty... send an email
            if (toemail != "")
            {
                // The body is HTML with a <br /> after each field, so free-text values pass
                // through HtmlEncode and characters such as < or & are not read as markup.
                string emailbody = @"Vehicle Accident Report<br />";
                // The ticket number is "T" followed by the entry id, so an EntryID of 42 shows as
                // "T42".
                emailbody += @"Ticket No: T" + drv.EntryID + @"<br />";
                // Only one by-line is added, chosen by crudaction. Create shows CreatedBy, while
                // Edit and Delete both show UpdatedBy. Any other action adds no by-line.
                if (crudaction == Utils.CrudAction.Create) emailbody += @"Created By: " + HttpUtility.HtmlEncode(drv.CreatedBy) + @"<br />";
                if (crudaction == Utils.CrudAction.Edit) emailbody += @"Updated By: " + HttpUtility.HtmlEncode(drv.UpdatedBy) + @"<br />";
                if (crudaction == Utils.CrudAction.Delete) emailbody += @"Deletedted By: " + HttpUtility.HtmlEncode(drv.UpdatedBy) + @"<br />";
                emailbody += @"Vehicle Accident Location: " + HttpUtility.HtmlEncode(drv.AccidentLocation) + @"<br />";
                // The date is printed as two-digit day, two-digit month and four-digit year,
                // separated by dots.
                emailbody += @"Date: " + drv.DateOfAccident.ToString("dd.MM.yyyy") + @"<br />";
                emailbody += @"Notes: " + HttpUtility.HtmlEncode(drv.Notes) + @"<br />";
                // The Sys. Ref. line is skipped only when the value is null. An empty string still
                // prints the label.
                if (drv.SysRef != null) emailbody += @"Sys. Ref.: " + HttpUtility.HtmlEncode(drv.SysRef) + @"<br />";

                // This first attachment query only decides whether to look on disk at all. The
                // collection is not used after the Any check.
                ICollection<VehicleAccidentReportAttachment> AccidentReports = await drv.VehicleAccidentReportAttachmentVehicleAccidentReportFKs("");

                //check if any files are attached
                if (AccidentReports.Any())
                {
                    //form attachment folder full path
                    AccidentReports = null;
                    // MapPath turns the site-relative folder
                    // /DatasetFiles/Datasets/VehicleAccidentReport/{client}/{EntryID} into a
                    // physical path. File checks below run against that physical path.
                    string AccidentReportfilepath = HttpContext.Current.Server.MapPath(@"/DatasetFiles/Datasets/VehicleAccidentReport/" + _UserPortal + "/" + drv.EntryID);

                    // If attachment records exist but the folder does not, the email goes out with
                    // no Documents section.
                    if (System.IO.Directory.Exists(AccidentReportfilepath))
                    {
                        // The heading is written once, before any link. It stays even if no file
                        // passes the existence check below.
                        emailbody = emailbody + @"Documents:<br />";

                        //form application root
                        string applicationpath = HttpContext.Current.Server.MapPath("~");

                        //covert application root to remote address
                        string applicationpathweb = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + @"/";

                        //covert attachment folder path into remote address
                        string _AccidentReportfilepath = AccidentReportfilepath.Replace(applicationpath, applicationpathweb).Replace(@"\", @"/");


                        //retrieve attachments
                        ICollection<VehicleAccidentReportAttachment> _AccidentReports = await drv.VehicleAccidentReportAttachmentVehicleAccidentReportFKs("");


                        foreach (VehicleAccidentReportAttachment ar in _AccidentReports)
                        {
                            //form attachment filename
                            if (ar == null || !System.IO.File.Exists(System.IO.Path.Combine(AccidentReportfilepath, ar.Filename))) continue;

                            // UrlEncode writes spaces as "+", which is replaced with %20 so the
                            // name works in a URL path. For example, "crash photo.jpg" becomes
                            // "crash%20photo.jpg".
                            string AccidentReportfilepath1 = _AccidentReportfilepath + "/" + HttpUtility.UrlEncode(ar.Filename).Replace(@"+", @"%20");

                            //add attachment addresses to email body
                            emailbody = emailbody + @"<a href='" + AccidentReportfilepath1 + "' target='_blank'>" + AccidentReportfilepath1 + @"</a><br />";

                        }
                    }
                }

                // The subject upper-cases the client name, giving for example "New ABC ERP
                // Notification...". The email is sent whether or not any links were added, and the
                // SMS step after it does not depend on this send.
                await Utils.SendMail(toemail, await CommonBusinessLogic.GetUserEmail(), "", "", emailbody, "New " + _UserPortal.ToUpper() + " ERP Notification...", true, "");
            }

            //if the tophone address is not empty... send an sms
            if (tophone != "") await Utils.SendSMS(tophone, "New " + _UserPortal + " ERP Notification...", "", "ERP", "", "");
        }

        /// <summary>
        /// handle VehicleInspection table's InsertUpdateDelete event
        /// </summary>
        public async Task VehicleInspectionInsertUpdateDelete(VehicleInspection drv, Utils.CrudAction crudaction, string rowfilter, bool canUpdate)
        {
            // Same flow as the accident report handler, with inspection fields and the
            // VehicleInspection attachment folder.
            string _UserPortal = Utils.GetClientName();
            //Get the EmailAddresses and or mobile number by reference. for example Reference.TransactionCode = 'DataEntryFrequency' & Reference.TransactionNumber = '1'
            string toemail = "", tophone = "";
            (toemail, tophone) = await Utils.GetEmailSmsAddress(drv._TableName, drv.EntryID, toemail, tophone);

            //if the toemail address is not empty... send an email
            if (toemail != "")
            {
                // The by-line, date format and Sys. Ref. rules match the accident report body.
                string emailbody = @"Vehicle Inspection<br />";
                emailbody += @"Ticket No: T" + drv.EntryID + @"<br />";
                if (crudaction == Utils.CrudAction.Create) emailbody += @"Created By: " + HttpUtility.HtmlEncode(drv.CreatedBy) + @"<br />";
                if (crudaction == Utils.CrudAction.Edit) emailbody += @"Updated By: " + HttpUtility.HtmlEncode(drv.UpdatedBy) + @"<br />";
                if (crudaction == Utils.CrudAction.Delete) emailbody += @"Deletedted By: " + HttpUtility.HtmlEncode(drv.UpdatedBy) + @"<br />";
                // The vehicle and inspection type keys are HTML-encoded as they stand. No names
                // are looked up for them.
                emailbody += @"Vehicle: " + HttpUtility.HtmlEncode(drv.VehicleFK) + @"<br />";
                emailbody += @"Vehicle Inspection Type: " + HttpUtility.HtmlEncode(drv.VehicleInspectionTypeFK) + @"<br />";
                emailbody += @"Inspection Date: " + drv.InspectionDate.ToString("dd.MM.yyyy") + @"<br />";
                emailbody += @"Inspection Garage: " + HttpUtility.HtmlEncode(drv.InspectionGarage) + @"<br />";
                // The "#" custom format prints the number with no group separators. A value of
                // zero prints as an empty string, so the label then shows nothing after it.
                if (drv.BillDetailsFK != null) emailbody += @"Bill Details: " + drv.BillDetailsFK.Value.ToString("#") + @"<br />";
                if (drv.SysRef != null) emailbody += @"Sys. Ref.: " + HttpUtility.HtmlEncode(drv.SysRef) + @"<br />";

                // As in the accident handler, this query only gates the disk lookup.
                ICollection<VehicleInspectionAttachment> InspectionReports = await drv.VehicleInspectionAttachmentVehicleInspectionFKs("");

                //check if any files are attached
                if (InspectionReports.Any())
                {
                    //form attachment folder full path
                    InspectionReports = null;
                    // The folder layout is
                    // /DatasetFiles/Datasets/VehicleInspection/{client}/{EntryID}, with the table
                    // name placed before the client name.
                    string InspectionReportfilepath = HttpContext.Current.Server.MapPath(@"/DatasetFiles/Datasets/VehicleInspection/" + _UserPortal + "/" + drv.EntryID);

                    // A missing folder means no Documents section, even when attachment records
                    // exist.
                    if (System.IO.Directory.Exists(InspectionReportfilepath))
                    {
                        // The heading is added before any file is checked, so it can appear with
                        // no links under it.
                        emailbody = emailbody + @"Documents:<br />";

                        //form application root
                        string applicationpath = HttpContext.Current.Server.MapPath("~");

                        //covert application root to remote address
                        string applicationpathweb = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + @"/";

                        //covert attachment folder path into remote address
                        string _InspectionReportfilepath = InspectionReportfilepath.Replace(applicationpath, applicationpathweb).Replace(@"\", @"/");


                        //retrieve attachments
                        ICollection<VehicleInspectionAttachment> _InspectionReports = await drv.VehicleInspectionAttachmentVehicleInspectionFKs("");


                        // Attachments are fetched again here. A link is added only when the record
                        // is not null and its file exists in the physical folder.
                        foreach (VehicleInspectionAttachment ir in _InspectionReports)
                        {
                            //form attachment filename
                            if (ir == null || !System.IO.File.Exists(System.IO.Path.Combine(InspectionReportfilepath, ir.Filename))) continue;

                            // Replacing "+" with %20 keeps spaces in file names valid in the link
                            // path.
                            string InspectionReportfilepath1 = _InspectionReportfilepath + "/" + HttpUtility.UrlEncode(ir.Filename).Replace(@"+", @"%20");

                            //add attachment addresses to email body
                            emailbody = emailbody + @"<a href='" + InspectionReportfilepath1 + "' target='_blank'>" + InspectionReportfilepath1 + @"</a><br />";

                        }
                    }
                }

                // The email is sent with the same subject pattern as the other handlers. The SMS
                // is independent of it.
                await Utils.SendMail(toemail, await CommonBusinessLogic.GetUserEmail(), "", "", emailbody, "New " + _UserPortal.ToUpper() + " ERP Notification...", true, "");
            }

            //if the tophone address is not empty... send an sms
            if (tophone != "") await Utils.SendSMS(tophone, "New " + _UserPortal + " ERP Notification...", "", "ERP", "", "");
        }

        /// <summary>
        /// handle VehicleInspectionFrequency table's InsertUpdateDelete event
        /// </summary>
        public async Task VehicleInspectionFrequencyInsertUpdateDelete(VehicleInspectionFrequency drv, Utils.CrudAction crudaction, string rowfilter, bool canUpdate)
        {
            // This handler has no attachment section. It sends only the field summary and the
            // optional SMS.
            string _UserPortal = Utils.GetClientName();
            //Get the EmailAddresses and or mobile number by reference. for example Reference.TransactionCode = 'DataEntryFrequency' & Reference.TransactionNumber = '1'
            string toemail = "", tophone = "";
            (toemail, tophone) = await Utils.GetEmailSmsAddress(drv._TableName, drv.EntryID, toemail, tophone);

            //if the toemail address is not empty... send an email
            if (toemail != "")
            {
                // The by-line choice and Sys. Ref. rule follow the other handlers.
                string emailbody = @"Vehicle Inspection Frequency<br />";
                emailbody += @"Ticket No: T" + drv.EntryID + @"<br />";
                if (crudaction == Utils.CrudAction.Create) emailbody += @"Created By: " + HttpUtility.HtmlEncode(drv.CreatedBy) + @"<br />";
                if (crudaction == Utils.CrudAction.Edit) emailbody += @"Updated By: " + HttpUtility.HtmlEncode(drv.UpdatedBy) + @"<br />";
                if (crudaction == Utils.CrudAction.Delete) emailbody += @"Deletedted By: " + HttpUtility.HtmlEncode(drv.UpdatedBy) + @"<br />";
                // The numeric and boolean fields are appended through their default string form
                // without HtmlEncode. A boolean shows as True or False.
                emailbody += @"Vehicle Class ID: " + drv.VehicleClassFK + @"<br />";
                emailbody += @"Age In Years From: " + drv.AgeInYearsFrom + @"<br />";
                emailbody += @"Age In Years To: " + drv.AgeInYearsTo + @"<br />";
                emailbody += @"Mileage From: " + drv.MileageFrom + @"<br />";
                emailbody += @"Mileage To: " + drv.MileageTo + @"<br />";
                emailbody += @"Is Commerical Use: " + drv.IsCommericalUse + @"<br />";
                // When FrequencyFK is set, the line shows the id, a slash and FrequencyName read
                // from the related FrequencyFrequencyFK object. That object is therefore
                // dereferenced whenever the key is non-null.
                if (drv.FrequencyFK != null) emailbody += @"Frequency ID1: " + drv.FrequencyFK + "/" + HttpUtility.HtmlEncode(drv.FrequencyFrequencyFK.FrequencyName) + @"<br />";
                // The fee prints through its default string form, so decimals and separators
                // follow the current culture.
                emailbody += @"Inspection Fee: " + drv.InspectionFee + @"<br />";
                // With the "#" format, a zero posting chart key prints as an empty value.
                if (drv.PostingChartFK != null) emailbody += @"Posting Chart: " + drv.PostingChartFK.Value.ToString("#") + @"<br />";
                if (drv.SysRef != null) emailbody += @"Sys. Ref.: " + HttpUtility.HtmlEncode(drv.SysRef) + @"<br />";

                // The subject and sender match the other handlers, but no attachment links are
                // ever added here.
                await Utils.SendMail(toemail, await CommonBusinessLogic.GetUserEmail(), "", "", emailbody, "New " + _UserPortal.ToUpper() + " ERP Notification...", true, "");
            }

            //if the tophone address is not empty... send an sms
            if (tophone != "") await Utils.SendSMS(tophone, "New " + _UserPortal + " ERP Notification...", "", "ERP", "", "");
        }

        /// <summary>
        /// handle VehicleLicense table's InsertUpdateDelete event
        /// </summary>
        public async Task VehicleLicenseInsertUpdateDelete(VehicleLicense drv, Utils.CrudAction crudaction, string rowfilter, bool canUpdate)
        {
            // Same flow as the accident and inspection handlers. The license body has no title
            // line, and the folder layout and SMS sender differ.
            string _UserPortal = Utils.GetClientName();
            //Get the EmailAddresses and or mobile number by reference. for example Reference.TransactionCode = 'DataEntryFrequency' & Reference.TransactionNumber = '1'
            string toemail = "", tophone = "";
            (toemail, tophone) = await Utils.GetEmailSmsAddress(drv._TableName, drv.EntryID, toemail, tophone);

            //if the toemail address is not empty... send an email
            if (toemail != "")
            {
                // The ticket number embeds the client name and the table name. For a client "abc"
                // and an EntryID of 7 it reads "Tabc/VehicleLicense/7".
                string emailbody = "Ticket No: T" + HttpUtility.HtmlEncode(_UserPortal) + @"/VehicleLicense/" + drv.EntryID + @"<br />";
                // Only the by-line matching crudaction is added. Delete reports UpdatedBy, like
                // Edit.
                if (crudaction == Utils.CrudAction.Create) emailbody += @"Created By: " + HttpUtility.HtmlEncode(drv.CreatedBy) + @"<br />";
                if (crudaction == Utils.CrudAction.Edit) emailbody += @"Updated By: " + HttpUtility.HtmlEncode(drv.UpdatedBy) + @"<br />";
                if (crudaction == Utils.CrudAction.Delete) emailbody += @"Deletedted By: " + HttpUtility.HtmlEncode(drv.UpdatedBy) + @"<br />";
                emailbody += @"Vehicle Ref: " + HttpUtility.HtmlEncode(drv.TransactionReferenceFK) + @"<br />";
                // The insurance key is printed with "#", so zero shows as an empty value and null
                // skips the line.
                if (drv.InsuranceCoverageFK != null) emailbody += @"Insurance Policy: " + drv.InsuranceCoverageFK.Value.ToString("#") + @"<br />";
                emailbody += @"Vehicle Plate Code: " + HttpUtility.HtmlEncode(drv.VehiclePlateCodeFK) + @"<br />";
                emailbody += @"Car No: " + HttpUtility.HtmlEncode(drv.CarNo) + @"<br />";
                // Both license dates use the dot-separated day.month.year format.
                emailbody += @"Date Issued: " + drv.IssuedDate.ToString("dd.MM.yyyy") + @"<br />";
                emailbody += @"Expiry Date: " + drv.ExpiryDate.ToString("dd.MM.yyyy") + @"<br />";
                emailbody += @"Model Year: " + HttpUtility.HtmlEncode(drv.ModelYear) + @"<br />";
                emailbody += @"Country of Origin: " + HttpUtility.HtmlEncode(drv.CountryOfOriginFK) + @"<br />";
                emailbody += @"Engine No: " + HttpUtility.HtmlEncode(drv.EngineNo) + @"<br />";
                // The weight and the two flags use their default string form without encoding. The
                // flags show True or False.
                emailbody += @"Maximum Laden Weight: " + drv.MaximumLadenWeight + @"<br />";
                emailbody += @"Family/Taxi/Rental: " + drv.IsFamily + @"<br />";
                emailbody += @"In Dubai: " + drv.IsInDubai + @"<br />";
                // This label differs slightly from the other handlers: "Sys Ref" has no dots.
                if (drv.SysRef != null) emailbody += @"Sys Ref: " + HttpUtility.HtmlEncode(drv.SysRef) + @"<br />";

                // This query only decides whether to look for the license folder on disk.
                ICollection<VehicleLicenseAttachment> VehicleLicenseReports = await drv.VehicleLicenseAttachmentVehicleLicenseFKs("");

                //check if any files are attached
                if (VehicleLicenseReports.Any())
                {
                    //form attachment folder full path
                    VehicleLicenseReports = null;
                    // The folder layout here puts the client name plus a fixed suffix first and
                    // VehicleLicense after it:
                    // /DatasetFiles/Datasets/{client}{suffix}/VehicleLicense/{EntryID}. It is not
                    // the table-then-client order used above.
                    string VehicleLicenseReportfilepath = HttpContext.Current.Server.MapPath(@"/DatasetFiles/Datasets/" + _UserPortal + "GALVEVIK" + "/VehicleLicense/" + drv.EntryID);

                    // When the folder is absent, the Documents section and all links are left out.
                    if (System.IO.Directory.Exists(VehicleLicenseReportfilepath))
                    {
                        // The heading is written once and is not removed if every file check
                        // fails.
                        emailbody = emailbody + @"Documents:<br />";

                        //form application root
                        string applicationpath = HttpContext.Current.Server.MapPath("~");

                        //covert application root to remote address
                        string applicationpathweb = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + @"/";

                        //covert attachment folder path into remote address
                        string _VehicleLicenseReportfilepath = VehicleLicenseReportfilepath.Replace(applicationpath, applicationpathweb).Replace(@"\", @"/");


                        //retrieve attachments
                        ICollection<VehicleLicenseAttachment> _VehicleLicenseReports = await drv.VehicleLicenseAttachmentVehicleLicenseFKs("");


                        // Attachments are queried again. Null records and files not present in the
                        // physical folder are skipped.
                        foreach (VehicleLicenseAttachment vlr in _VehicleLicenseReports)
                        {
                            //form attachment filename
                            if (vlr == null || !System.IO.File.Exists(System.IO.Path.Combine(VehicleLicenseReportfilepath, vlr.Filename))) continue;

                            // The file name is URL-encoded and "+" is turned into %20, so a name
                            // like "front plate.png" links as "front%20plate.png".
                            string VehicleLicenseReportfilepath1 = _VehicleLicenseReportfilepath + "/" + HttpUtility.UrlEncode(vlr.Filename).Replace(@"+", @"%20");

                            //add attachment addresses to email body
                            emailbody = emailbody + @"<a href='" + VehicleLicenseReportfilepath1 + "' target='_blank'>" + VehicleLicenseReportfilepath1 + @"</a><br />";

                        }
                    }
                }

                // After this email, the SMS for this handler takes its sender from the Global
                // resource entry PasswordSender rather than the fixed "ERP" used by the other
                // three handlers.
                await Utils.SendMail(toemail, await CommonBusinessLogic.GetUserEmail(), "", "", emailbody, "New " + _UserPortal.ToUpper() + " ERP Notification...", true, "");
            }

            //if the tophone address is not empty... send an sms
            if (tophone != "") await Utils.SendSMS(tophone, "New " + _UserPortal + " ERP Notification...", "", Utils.GetRes("Global", "PasswordSender"), "", "");
        }

    }

}
