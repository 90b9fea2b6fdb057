/*
 * Builds and sends email and SMS notifications when billboard booking, rate, size and complaint
 * records are created, edited or deleted. Each of the four static methods follows the same path.
 * It reads the client name and asks Utils.GetEmailSmsAddress for an email address and mobile
 * number tied to the record's table and entry ID. If an email address came back, it builds an HTML
 * table of the record's fields and sends it with Utils.SendMail, together with the current user's
 * email from CommonBusinessLogic.GetUserEmail, and if a mobile number came back it sends a short
 * SMS. The booking and size methods also add links to attachment files that exist on disk, turning
 * their physical path into a URL from the current request, so these methods need
 * HttpContext.Current to be set.
 */
using System;
using ErpWeb.Services.MyCode;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.IO;
using System.Net.Mail;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        

        /// <summary>
        /// Builds the booking notification; action decides the audit row: Create shows CreatedBy,
        /// Edit and Delete both show UpdatedBy, and any other value adds no audit row.
        /// </summary>
        public static async Task NotifyBillBoardBooking(BillBoardBooking entryObject, Utils.CrudAction action)
        {
            // The client name is read once because it feeds the attachment folder path, the
            // upper-cased email subject and the SMS text.
            string clientName = Utils.GetClientName();
           



            // Both start as empty strings and are handed to GetEmailSmsAddress, whose returned
            // pair replaces them; an empty result for either one skips that channel below.
            string emailadd = "";
            string mobileNo = "";
            (emailadd, mobileNo) = await Utils.GetEmailSmsAddress(entryObject._TableName, entryObject.EntryID, emailadd, mobileNo);
            // Email and SMS are decided independently, so a record can trigger either one, both or
            // neither.
            if (emailadd != "")
            {
                bool logoVisibility = true;


                // The body is an HTML table built by plain concatenation; values typed by users go
                // through HtmlEncode, while numeric keys are appended as their ToString text.
                string body = "";



                body += "<table>";




                body += "<tr>";

                body += "<th>Entry No</th>";

                body += "<td>" + entryObject.EntryID + "</td>";

                body += "</tr>";

                // Exactly one of these three checks can match, so at most one audit row is added.
                if (action == Utils.CrudAction.Create)

                    body += "<tr><th>Created By </th><td>" + HttpUtility.HtmlEncode(entryObject.CreatedBy) + "</td></tr>";

                if (action == Utils.CrudAction.Edit)

                    body += "<tr><th>Updated By </th><td>" + HttpUtility.HtmlEncode(entryObject.UpdatedBy) + "</td></tr>";

                if (action == Utils.CrudAction.Delete)

                    body += "<tr><th>Updated By </th><td>" + HttpUtility.HtmlEncode(entryObject.UpdatedBy) + "</td></tr>";
                body += "<tr>";

                body += "<th>BillBoard Rate FK</th>";

                body += "<td>" + entryObject.BillBoardRateFK + "</td>";

                body += "</tr>";
                // This reads through CustomerCustomerFK, so the booking's customer navigation must
                // be loaded here; the set key decides whether the corporate or non-corporate full
                // name is shown, and if both keys are set, both rows appear under the same header.
                if (entryObject.CustomerCustomerFK.CorporateFK!=null)

                body += "<tr><th>Customer Customer F K</th><td>" + HttpUtility.HtmlEncode(entryObject.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</td></tr>";
                if (entryObject.CustomerCustomerFK.NoncorporateFK != null)

                body += "<tr><th>Customer Customer F K</th><td>" + HttpUtility.HtmlEncode(entryObject.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</td></tr>";

                body += "<tr>";

                body += "<th>Address Location F K</th>";

                // The address appears as "key/description", for example 12/ followed by the text
                // from CommonBusinessLogic.GetAddressLocation; only the description is
                // HTML-encoded.
                body += "<td>" + entryObject.AddressLocationFK + "/" + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(entryObject.AddressLocationAddressLocationFK)) + "</td>";

                body += "</tr>";

                body += "<tr>";

                body += "<th>Display Start Date</th>";

                // The null-conditional call leaves the cell empty when the start date is null
                // instead of throwing; dates are written day first as dd-MM-yyyy.
                body += "<td>" + entryObject.DisplayStartDate?.ToString("dd-MM-yyyy") + "</td>";

                body += "</tr>";

                body += "<tr>";

                body += "<th>Display End Date</th>";

                body += "<td>" + entryObject.DisplayEndDate?.ToString("dd-MM-yyyy") + "</td>";

                body += "</tr>";

                body += "<tr>";

                body += "<th>Quantity</th>";

                body += "<td>" + entryObject.Quantity + "</td>";

                body += "</tr>";
                // The amount row is added only when a value is present; "#,##0.#####" groups
                // thousands and keeps up to five decimals without trailing zeros, so 1234.5
                // becomes "1,234.5" and 1000 becomes "1,000".
                if (entryObject.AmountDue!=null)
                {

                    body += "<tr>";

                    body += "<th>Amount Due</th>";

                    body += "<td>" + Convert.ToDecimal(entryObject.AmountDue).ToString("#,##0.#####") + "</td>";

                    body += "</tr>";
                }

                body += "<tr>";

                body += "<th>Due Date</th>";

                // DueDate is formatted without a null check, because ToString(format) is called on
                // it directly, which needs a non-nullable date.
                body += "<td>" + entryObject.DueDate.ToString("dd-MM-yyyy") + "</td>";

                body += "</tr>";

                if(entryObject.BillDetailsFK!=null)
                {

                    body += "<tr>";

                    body += "<th>Bill Details FK</th>";

                    // For an integer, the decimal part of the pattern has no effect, so 12345 is
                    // shown as "12,345".
                    body += "<td>" + Convert.ToInt32(entryObject.BillDetailsFK).ToString("#,##0.#####") + "</td>";

                    body += "</tr>";
                }

                if (entryObject.SysRef != null)

                    body += "<tr><th>Sys Ref</th><td>" + HttpUtility.HtmlEncode(entryObject.SysRef) + "</td></tr>";
                // The attachment list is fetched here only to test whether it has any entries; it
                // is fetched again below when links are built.
                var f = await entryObject.BillBoardBookingAttachmentBillBoardBookingFKs("");
                if (f.Any())
                {
                    f = null;
                        // The folder is AttachmentFolder\BillBoardBooking\client/EntryID, mapped
                        // to a physical path; if that directory does not exist, no attachment row
                        // is added even when records exist.
                        string pathstr = HttpContext.Current.Server.MapPath(Utils.AttachmentFolder + @"\BillBoardBooking\" + clientName + "/" + entryObject.EntryID.ToString());
                    if (Directory.Exists(pathstr))
                    {

                        body += "<tr><th>Attachment</th>";

                        string serverPath = HttpContext.Current.Server.MapPath(AppSettingManager.AttachmentPhysicalPath);

                        string rootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        string url = pathstr.Replace(serverPath, rootUrl).Replace(@"\", "/");

                        var attachments = await entryObject.BillBoardBookingAttachmentBillBoardBookingFKs("");

                        foreach (var f1 in attachments)
                        {

                            // Null records and records whose file is missing from the folder are
                            // skipped, so only files present on disk get a link.
                            if (f1 == null) continue;
                            if (!System.IO.File.Exists(Path.Combine(pathstr, f1.Filename))) continue;
                            // UrlEncode turns spaces into '+', which is replaced with %20 so the
                            // link keeps the space, for example "site plan.pdf" becomes
                            // "site%20plan.pdf".
                            string fileUrl = url + "/" + HttpUtility.UrlEncode(f1.Filename).Replace(@"+", "%20");


                            // Each file adds its own cell to the single Attachment row; the href
                            // is attribute-encoded and the visible text is HTML-encoded.
                            body += "<td><a href=\"" + HttpUtility.HtmlAttributeEncode(fileUrl) + "\" >" + HttpUtility.HtmlEncode(fileUrl) + "</a></td>";



                            fileUrl = null;

                        }

                        // Setting these locals to null only drops references; the message content
                        // does not depend on it.
                        serverPath = null;
                        rootUrl = null;
                        url = null;

                        attachments = null;

                    }

                    pathstr = null;
                }




                // The looked-up address and the current user's email are passed as the first two
                // SendMail arguments, with empty strings for the next two.
                var hh = emailadd;

                var userrrrr = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name plus fixed text, the same for every
                // action.
                await Utils.SendMail(hh,userrrrr , "", "", body, clientName.ToUpper()+" - Bill BoardBooking - New entry", logoVisibility, "");
            
                hh = null;
                userrrrr = null;
                body = null;
            }

            // The SMS carries only the client name and a fixed label, with no field values from
            // the record.
            if (mobileNo != "")
            {

                await Utils.SendSMS(mobileNo, clientName+" - BillBoardBooking  -" + "" , "", " N ", "", "");

            }

        }

        /// <summary>
        /// Follows the same lookup and send path as the booking notification but has no attachment
        /// section; action chooses the audit row in the same way.
        /// </summary>
        public static async Task NotifyBillBoardRate(BillBoardRate entryObject, Utils.CrudAction action, string comments, bool staticContent)
        {
            string clientName = Utils.GetClientName();
           



            string emailadd = "";
            string mobileNo = "";
            (emailadd, mobileNo) = await Utils.GetEmailSmsAddress(entryObject._TableName , entryObject.EntryID, emailadd,mobileNo);
            if (emailadd != "")
            {
                bool logoVisibility = true;

              
                string body = "";



                body += "<table>";




                body += "<tr>";

                body += "<th>Entry No</th>";

                body += "<td>" + entryObject.EntryID + "</td>";

                body += "</tr>";

                if (action == Utils.CrudAction.Create)

                    body += "<tr><th>Created By </th><td>" + HttpUtility.HtmlEncode(entryObject.CreatedBy) + "</td></tr>";

                if (action == Utils.CrudAction.Edit)

                    body += "<tr><th>Updated By </th><td>" + HttpUtility.HtmlEncode(entryObject.UpdatedBy) + "</td></tr>";

                if (action == Utils.CrudAction.Delete)

                    body += "<tr><th>Updated By </th><td>" + HttpUtility.HtmlEncode(entryObject.UpdatedBy) + "</td></tr>";
                body += "<tr>";

                body += "<th>Bill Board Size F K</th>";

                body += "<td>" + entryObject.BillBoardSizeFK + "</td>";

                body += "</tr>";
                body += "<tr>";

                body += "<th>Location Type F K</th>";

                body += "<td>" + entryObject.LocationTypeFK + "</td>";

                body += "</tr>";
                body += "<tr>";

                body += "<th>Content Type F K</th>";

                body += "<td>" + entryObject.ContentTypeFK + "</td>";

                body += "</tr>";
                body += "<tr>";

                body += "<th>Bill Type F K</th>";

                body += "<td>" + entryObject.BillTypeFK + "</td>";

                body += "</tr>";
                // The duration row appears only when set and uses the same
                // thousands-and-five-decimals format, so 30 is shown as "30" and 2.25 as "2.25".
                if (entryObject.Duration != null)

                    body += "<tr><th>Duration</th><td>" + Convert.ToDecimal(entryObject.Duration).ToString("#,##0.#####") + "</td></tr>";

                body += "<tr>";

                body += "<th>Rate Start Date</th>";

                // A null start date still gets a row with an empty cell, while the end date row
                // below is left out completely when it is null.
                body += "<td>" + entryObject.RateStartDate?.ToString("dd-MM-yyyy") + "</td>";

                body += "</tr>";

                if (entryObject.RateEndDate != null)

                    body += "<tr><th>Rate End Date</th><td>" + Convert.ToDateTime(entryObject.RateEndDate).ToString("dd-MM-yyyy") + "</td></tr>";
                if (entryObject.RatePerDayPerUnit!=null)
                {

                    body += "<tr>";

                    body += "<th>Rate Per Day Per Unit</th>";

                    body += "<td>" + Convert.ToDecimal(entryObject.RatePerDayPerUnit).ToString("#,##0.#####") + "</td>";

                    body += "</tr>";
                }

                // The currency appears as "key/name"; when CurrencyFK is set, this reads
                // CurrencyCurrencyFK, so that navigation must be loaded.
                if (entryObject.CurrencyFK != null)

                    body += "<tr><th>Currency F K</th><td>" + entryObject.CurrencyFK+"/"+ HttpUtility.HtmlEncode(entryObject.CurrencyCurrencyFK.CurrencyName) + "</td></tr>";


                if (entryObject.SysRef != null)

                    body += "<tr><th>Sys Ref</th><td>" + HttpUtility.HtmlEncode(entryObject.SysRef) + "</td></tr>";
                

               
                var hh = emailadd;

                var userrrrr = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(hh,userrrrr , "", "", body, clientName.ToUpper()+" - Bill BoardRate - New entry", logoVisibility, "");
            
                hh = null;
                userrrrr = null;
                body = null;
            }

            if (mobileNo != "")
            {

                // As with the booking notification, the SMS is sent whenever a mobile number came
                // back, whether or not an email was sent.
                await Utils.SendSMS(mobileNo, clientName+" - BillBoardRate  -" + "" , "", " N ", "", "");

            }

        }

        /// <summary>
        /// Same flow as the booking notification, with attachments looked up under the
        /// BillBoardSize folder for this entry.
        /// </summary>
        public static async Task NotifyBillBoardSize(BillBoardSize entryObject, Utils.CrudAction action, string comments, bool staticContent)
        {
            string clientName = Utils.GetClientName();
           



            string emailadd = "";
            string mobileNo = "";
            (emailadd, mobileNo) = await Utils.GetEmailSmsAddress(entryObject._TableName , entryObject.EntryID, emailadd,mobileNo);
            if (emailadd != "")
            {
                bool logoVisibility = true;

              
                string body = "";



                body += "<table>";




                body += "<tr>";

                body += "<th>Entry No</th>";

                body += "<td>" + entryObject.EntryID + "</td>";

                body += "</tr>";

                if (action == Utils.CrudAction.Create)

                    body += "<tr><th>Created By </th><td>" + HttpUtility.HtmlEncode(entryObject.CreatedBy) + "</td></tr>";

                if (action == Utils.CrudAction.Edit)

                    body += "<tr><th>Updated By </th><td>" + HttpUtility.HtmlEncode(entryObject.UpdatedBy) + "</td></tr>";

                if (action == Utils.CrudAction.Delete)

                    body += "<tr><th>Updated By </th><td>" + HttpUtility.HtmlEncode(entryObject.UpdatedBy) + "</td></tr>";
                body += "<tr>";

                body += "<th>Size Name</th>";

                // The size name is encoded as text, while the height and width below are appended
                // as their ToString text.
                body += "<td>" + HttpUtility.HtmlEncode(entryObject.SizeName) + "</td>";

                body += "</tr>";
                body += "<tr>";

                body += "<th>Height In Cm</th>";

                body += "<td>" + entryObject.HeightInCm + "</td>";

                body += "</tr>";
                body += "<tr>";

                body += "<th>Width In Cm</th>";

                body += "<td>" + entryObject.WidthInCm + "</td>";

                body += "</tr>";


                // The list is fetched only to check for entries; if it is empty, the folder is not
                // checked and no attachment row is added.
                var xx = await entryObject.BillBoardSizeAttachmentBillBoardSizeFKs("");
                if (xx.Any())
                {
                    xx = null;
                    // The folder is AttachmentFolder\BillBoardSize\client/EntryID, mapped to a
                    // physical path; it must exist for any links to be added.
                    var path = HttpContext.Current.Server.MapPath(Utils.AttachmentFolder + @"\BillBoardSize\" + clientName + "/" + entryObject.EntryID.ToString());
                    if (Directory.Exists(path))
                    {

                        body += "<tr><th>Attachment</th>";

                        string serverPath = HttpContext.Current.Server.MapPath(AppSettingManager.AttachmentPhysicalPath);

                        string rootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        string url = path.Replace(serverPath, rootUrl).Replace(@"\", "/");

                        var x = await entryObject.BillBoardSizeAttachmentBillBoardSizeFKs("");

                        foreach (var f in x)
                        {

                            if (f == null) continue;
                            // Only files present on disk get a link; null records and missing
                            // files are skipped silently.
                            if (!System.IO.File.Exists(Path.Combine(path, f.Filename))) continue;
                            // '+' from UrlEncode is turned into %20 so spaces in file names stay
                            // spaces in the link.
                            string fileUrl = url + "/" + HttpUtility.UrlEncode(f.Filename).Replace(@"+", "%20");


                            body += "<td><a href=\"" + HttpUtility.HtmlAttributeEncode(fileUrl) + "\" >" + HttpUtility.HtmlEncode(fileUrl) + "</a></td>";



                            fileUrl = null;

                        }

                        serverPath = null;
                        rootUrl = null;
                        url = null;

                        x = null;

                    }

                    path = null;
                }




                var hh = emailadd;

                var userrrrr = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(hh,userrrrr , "", "", body, clientName.ToUpper()+" - Bill BoardSize - New entry", logoVisibility, "");
            
                hh = null;
                userrrrr = null;
                body = null;
            }

            if (mobileNo != "")
            {

                await Utils.SendSMS(mobileNo, clientName+" - BillBoardSize  -" + "" , "", " N ", "", "");

            }

        }

        /// <summary>
        /// Same lookup and send path, with no attachment section; the category, survey item and
        /// employee rows are added only when their keys are set.
        /// </summary>
        public static async Task NotifyBillComplaints(BillComplaints entryObject, Utils.CrudAction action, string comments, bool staticContent)
        {
            string clientName = Utils.GetClientName();
           



            string emailadd = "";
            string mobileNo = "";
            (emailadd, mobileNo) = await Utils.GetEmailSmsAddress(entryObject._TableName , entryObject.EntryID, emailadd,mobileNo);
            if (emailadd != "")
            {
                bool logoVisibility = true;

              
                string body = "";



                body += "<table>";




                body += "<tr>";

                body += "<th>Entry No</th>";

                body += "<td>" + entryObject.EntryID + "</td>";

                body += "</tr>";

                if (action == Utils.CrudAction.Create)

                    body += "<tr><th>Created By </th><td>" + HttpUtility.HtmlEncode(entryObject.CreatedBy) + "</td></tr>";

                if (action == Utils.CrudAction.Edit)

                    body += "<tr><th>Updated By </th><td>" + HttpUtility.HtmlEncode(entryObject.UpdatedBy) + "</td></tr>";

                if (action == Utils.CrudAction.Delete)

                    body += "<tr><th>Updated By </th><td>" + HttpUtility.HtmlEncode(entryObject.UpdatedBy) + "</td></tr>";
                body += "<tr>";

                body += "<th>Bill Booking F K</th>";

                body += "<td>" + entryObject.BillBookingFK + "</td>";

                body += "</tr>";
                if (entryObject.ComplaintCategoryFK != null)
                {
                    body += "<tr>";

                    body += "<th>Complaint Category F K</th>";

                    body += "<td>" + entryObject.ComplaintCategoryFK + "</td>";

                    body += "</tr>";
                }
                if (entryObject.ServiceItemSurveyFK != null)
                {

                    body += "<tr>";

                    body += "<th>Service Item Survey F K</th>";

                    // The survey key is formatted as an integer with thousands grouping, so 4321
                    // is shown as "4,321".
                    body += "<td>" + Convert.ToInt32(entryObject.ServiceItemSurveyFK).ToString("#,##0.#####") + "</td>";

                    body += "</tr>";
                }

                body += "<tr>";

                body += "<th>Complaint Location Lattitude</th>";

                // Latitude and longitude are treated as text and HTML-encoded, not formatted as
                // numbers.
                body += "<td>" + HttpUtility.HtmlEncode(entryObject.ComplaintLocationLattitude) + "</td>";

                body += "</tr>";
                body += "<tr>";

                body += "<th>Complaint Location Longitude</th>";

                body += "<td>" + HttpUtility.HtmlEncode(entryObject.ComplaintLocationLongitude) + "</td>";

                body += "</tr>";
                body += "<tr>";

                body += "<th>Complaint Details</th>";

                // Complaint details are free text, so they are HTML-encoded before going into the
                // table cell.
                body += "<td>" + HttpUtility.HtmlEncode(entryObject.ComplaintDetails) + "</td>";

                body += "</tr>";
                if (entryObject.EmployeesFK != null)
                {
                    body += "<tr>";

                    body += "<th>Employees F K</th>";

                    body += "<td>" + entryObject.EmployeesFK + "</td>";

                    body += "</tr>";
                }

                body += "<tr>";

                body += "<th>From Talabat</th>";

                // This value is appended as its ToString text without encoding.
                body += "<td>" + entryObject.FromTalabat + "</td>";

                body += "</tr>";




                var hh = emailadd;

                var userrrrr = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(hh,userrrrr , "", "", body, clientName.ToUpper()+" - Bill Complaints - New entry", logoVisibility, "");
            
                hh = null;
                userrrrr = null;
                body = null;
            }

            if (mobileNo != "")
            {

                // The SMS text holds only the client name and a fixed label; it is sent on its own
                // check, separate from the email.
                await Utils.SendSMS(mobileNo, clientName+" - BillComplaints  -" + "" , "", " N ", "", "");

            }

        }

    }
}
