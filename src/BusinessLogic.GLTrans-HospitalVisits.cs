/*
 * Sends an email and an SMS about a saved record, with one SendEmailSms overload each for general
 * ledger entries, goods received notes and hospital visits. Each overload asks GetEmailSmsAddress
 * for the recipients of the record's table and EntryID. When an email recipient comes back, it
 * builds an HTML body from the record's fields, HTML-encoding the free-text values, takes the
 * sender from CommonBusinessLogic.GetUserEmail and calls SendMail. When an SMS recipient comes
 * back, it separately calls SendSMS with a fixed text. The goods received notes overload adds
 * links to files in a per-client, per-entry folder under App_Data/Attachments, and the hospital
 * visits overload can suppress both sends with doNotSendEmail.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.ViewModels;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds a list of "Name=value" lines joined by HTML line breaks for a ledger entry and
        /// mails it, then sends the SMS if a number was found.
        /// </summary>
        public static async Task SendEmailSms(CrudAction action, GLTrans ob)
        {
            // The client name goes into the email subject in upper case and into the SMS text
            // unchanged.
            string _clientName = GetClientName();


            // Both recipients start empty and are passed into GetEmailSmsAddress, which looks them
            // up by table name and EntryID; the returned tuple overwrites them.
            string _sendTo = "";
            string _smsTo = "";

            (_sendTo, _smsTo) = await GetEmailSmsAddress(ob._TableName, ob.EntryID, _sendTo, _smsTo);



            // The body is built only when an email recipient was found, so an empty result skips
            // straight to the SMS check.
            if (_sendTo != "")
            {

                string strMsg = "General Ledger (Gl) - Info:<br/><br/>";
                strMsg += "EntryID=";
                strMsg += ob.EntryID.ToString() + " <br/> ";

                // At most one author line is written: Create shows CreatedBy, Edit and Delete both
                // show UpdatedBy, and any other action shows neither.
                if (action == CrudAction.Create)
                    strMsg += "CreatedBy=" + ob.CreatedBy.ToString() + " <br/> ";
                if (action == CrudAction.Edit)
                    strMsg += "UpdatedBy=" + ob.UpdatedBy.ToString() + " <br/> ";
                if (action == CrudAction.Delete)
                    strMsg += "UpdatedBy=" + ob.UpdatedBy.ToString() + " <br/> ";


                // User-entered text is HTML-encoded because the body is sent as HTML, while IDs
                // and numbers are appended as they are.
                strMsg += "TransRef=" + HttpUtility.HtmlEncode(ob.TransRef) + " <br/> ";
                // A null TransDate makes the conditional call yield null, which concatenates as
                // nothing, leaving "TransDate=" with an empty value. The format is a two-digit
                // day, the full month name, a four-digit year and 24-hour time.
                strMsg += "TransDate=" + ob.TransDate?.ToString("dd-MMMM-yyyy HH:mm") + " <br/> ";

                // "0.##" keeps up to two decimals and drops trailing zeros, so 12.5 prints "12.5",
                // 12.346 prints "12.35" and 7 prints "7".
                strMsg += "Amount=" + ob.Amount.ToString("0.##") + " <br/> ";
                // The currency line appears only when a currency is set, and it pairs the key with
                // the name from the related currency object.
                if (ob.CurrencyFK.HasValue)
                    strMsg += "CurrencyFK=" + ob.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(ob.CurrencyCurrencyFK.CurrencyName) + " <br/> ";
                strMsg += "TransTypeFK=" + ob.TransTypeFK.ToString() + " <br/> ";

                strMsg += "AccountDebitFK=" + ob.AccountDebitFK.ToString() + " <br/> ";
                strMsg += "AccountCreditFK=" + ob.AccountCreditFK.ToString() + " <br/> ";
                if (ob.JobFK.HasValue)
                    strMsg += "JobFK=" + ob.JobFK.Value.ToString("0.##") + " <br/> ";

                // Notes is written even when null, producing an empty value, whereas SysRef below
                // is written only when it is not null.
                strMsg += "Notes=" + HttpUtility.HtmlEncode(ob.Notes) + " <br/> ";


                if (ob.Quantity.HasValue)
                    strMsg += "Quantity=" + ob.Quantity.Value.ToString("0.##") + " <br/> ";
                if (ob.UnitsOfMeasureFK.HasValue)
                    strMsg += "UnitsOfMeasureFK=" + ob.UnitsOfMeasureFK.Value.ToString("0.##") + " <br/> ";

                strMsg += "IsDebitDetailsPosted=" + ob.IsDebitDetailsPosted.ToString() + " <br/> ";
                strMsg += "IsCreditDetailsPosted=" + ob.IsCreditDetailsPosted.ToString() + " <br/> ";
                if (ob.ReversalFK.HasValue)
                    strMsg += "ReversalFK=" + ob.ReversalFK.Value.ToString("0.##") + " <br/> ";
                strMsg += "IsMemo=" + ob.IsMemo.ToString() + " <br/> ";

                strMsg += "IsRecurring=" + ob.IsRecurring.ToString() + " <br/> ";
                if (ob.SysRef != null)
                    strMsg += "SysRef=" + HttpUtility.HtmlEncode(ob.SysRef) + " <br/> ";


                string strTextSms = _sendTo;


                // The sender is the current user's email address, not a fixed system address.
                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(strTextSms, fromEmail, "", "", strMsg, "Auto Email - Kintana L.M ( " + _clientName.ToUpper() + " )", true);
                strTextSms = null;
                fromEmail = null;
                strMsg = null;

            }



            // The SMS check does not depend on the email branch, so a text is still sent when only
            // an SMS number was found.
            if (_smsTo != "")
            {
                // The SMS carries only a fixed label with the client name and none of the record's
                // fields.
                await SendSMS(_smsTo, "Auto SMS - Kintana L.M ( " + _clientName + " )", "", "SEND", "", "");
            }
        }

        /// <summary>
        /// Follows the same recipient lookup and send order as the ledger overload, but uses " : "
        /// labels for most lines and appends links to the note's attachment files.
        /// </summary>
        public static async Task SendEmailSms(CrudAction action, GoodsReceivedNotes ob, string UserFrontendUrl, bool doNotSendEmail = false)
        {
            string _clientName = GetClientName();


            string _sendTo = "";
            string _smsTo = "";

            (_sendTo, _smsTo) = await GetEmailSmsAddress(ob._TableName, ob.EntryID, _sendTo, _smsTo);


            if (_sendTo != "")
            {

                string strMsg = "Goods Received Notes (Grn) - Info:<br/><br/>";
                strMsg += "EntryID=";
                strMsg += ob.EntryID.ToString() + " <br/> ";

                // As with ledger entries, Edit and Delete both report UpdatedBy and only Create
                // reports CreatedBy.
                if (action == CrudAction.Create)
                    strMsg += "CreatedBy=" + ob.CreatedBy.ToString() + " <br/> ";
                if (action == CrudAction.Edit)
                    strMsg += "UpdatedBy=" + ob.UpdatedBy.ToString() + " <br/> ";
                if (action == CrudAction.Delete)
                    strMsg += "UpdatedBy=" + ob.UpdatedBy.ToString() + " <br/> ";


                if (ob.InvoiceDetailsFK.HasValue)
                    strMsg += "InvoiceDetailsFK : " + ob.InvoiceDetailsFK.Value.ToString("0.##") + " <br/> ";
                strMsg += "Quantity=" + ob.Quantity.ToString() + " <br/> ";
                if (ob.UnitsOfMeasureFK.HasValue)
                    strMsg += "UnitsOfMeasureFK=" + ob.UnitsOfMeasureFK.Value.ToString("0.##") + " <br/> ";

                // DateReceived is formatted directly, so unlike the nullable dates it always
                // prints a value.
                strMsg += "DateReceived : " + ob.DateReceived.ToString("dd-MMMM-yyyy HH:mm") + " <br/> ";
                strMsg += "ReceivedBy : " + ob.ReceivedBy.ToString() + " <br/> ";

                strMsg += "IsTestedOk : " + ob.IsTestedOk.ToString() + " <br/> ";

                if (ob.WarehouseFK.HasValue)
                    strMsg += "WarehouseFK : " + ob.WarehouseFK.Value.ToString("0.##") + " <br/> ";
                // Optional text and nullable values are written only when present, so a note with
                // no asset data leaves out the whole asset section.
                if (ob.ShelfLocation != null)
                    strMsg += "ShelfLocation : " + HttpUtility.HtmlEncode(ob.ShelfLocation) + " <br/> ";

                if (ob.BatchNo != null)
                    strMsg += "BatchNo : " + HttpUtility.HtmlEncode(ob.BatchNo) + " <br/> ";
                if (ob.ExpiryDate.HasValue)
                    strMsg += "ExpiryDate : " + ob.ExpiryDate.Value.ToString("dd-MMMM-yyyy HH:mm") + " <br/> ";

                if (ob.AssetCode != null)
                    strMsg += "AssetCode : " + HttpUtility.HtmlEncode(ob.AssetCode) + " <br/> ";
                if (ob.SerialNo != null)
                    strMsg += "SerialNo : " + HttpUtility.HtmlEncode(ob.SerialNo) + " <br/> ";
                if (ob.AssetTypeFK.HasValue)
                    strMsg += "AssetTypeFK : " + ob.AssetTypeFK.Value.ToString("0.##") + " <br/> ";

                if (ob.ExpectedLifeSpanMonths.HasValue)
                    strMsg += "ExpectedLifeSpanMonths : " + ob.ExpectedLifeSpanMonths.ToString() + " <br/> ";
                if (ob.DepreciationRate.HasValue)
                    strMsg += "DepreciationRate : " + ob.DepreciationRate.Value.ToString("0.##") + " <br/> ";

                if (ob.PostingChartCostFK.HasValue)
                    strMsg += "PostingChartCostFK : " + ob.PostingChartCostFK.Value.ToString("0.##") + " <br/> ";
                if (ob.PostingChartDepnFK.HasValue)
                    strMsg += "PostingChartDepnFK : " + ob.PostingChartDepnFK.Value.ToString("0.##") + " <br/> ";

                if (ob.Notes != null)
                    strMsg += "Notes=" + HttpUtility.HtmlEncode(ob.Notes) + " <br/> ";
                if (ob.SysRef != null)
                    strMsg += "SysRef=" + HttpUtility.HtmlEncode(ob.SysRef) + " <br/> ";


                // This first query only decides whether any attachment rows exist; the list is
                // fetched again below for the loop.
                var attachments = await ob.GoodsReceivedNotesAttachmentGoodsReceivedNotesFKs("true");

                if (attachments.Any())
                {
                    attachments = null;
                    // Files are expected under App_Data/Attachments/<client name>/<EntryID>, so
                    // two clients with the same EntryID keep separate folders.
                    var _attachmentPath = HttpContext.Current.Server.MapPath(@"/App_Data/Attachments/" + _clientName + "/" + ob.EntryID.ToString());
                    // If rows exist but the folder does not, no "Attachments" heading is written
                    // and the email goes out without links.
                    if (Directory.Exists(_attachmentPath))
                    {
                        strMsg += "Attachments:<br />";
                        var _mapPathRoot = HttpContext.Current.Server.MapPath(@"/App_Data/Attachments");
                        var _https = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // Turns the folder's physical path into a URL by replacing the mapped
                        // attachments root with the current request's scheme and host, then
                        // changing backslashes to forward slashes.
                        var _AttachmentPathUrl = _attachmentPath.Replace(_mapPathRoot, _https).Replace(@"\", "/");

                        var _doc = await ob.GoodsReceivedNotesAttachmentGoodsReceivedNotesFKs("true");
                        foreach (var rec in _doc)
                        {

                            // A row is linked only if its Filename exists in the folder; rows
                            // whose file is missing are skipped without any notice in the body.
                            if (rec != null && File.Exists(Path.Combine(_attachmentPath, rec.Filename)))
                            {
                                // UrlEncode turns spaces into "+", which is then replaced by
                                // "%20", so "my file.pdf" becomes "my%20file.pdf". A literal plus
                                // in a name is already encoded as "%2b" and is not affected.
                                string _uri = _AttachmentPathUrl + "/" + HttpUtility.UrlEncode(rec.Filename).Replace("+", "%20");
                                // The link text is the full URL itself, opened in a new window.
                                strMsg += "<a href = '" + _uri + "' target='_blank'>" + _uri + "</a><br />";
                                _uri = null;
                            }
                        }
                        _doc = null;

                        _mapPathRoot = null;
                        _https = null;
                        _AttachmentPathUrl = null;
                    }
                    _attachmentPath = null;
                }



                string strTextSms = _sendTo;


                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(strTextSms, fromEmail, "", "", strMsg, "Auto Email - Kintana L.M ( " + _clientName.ToUpper() + " )", true);
                strTextSms = null;
                fromEmail = null;
                strMsg = null;

            }



            if (_smsTo != "")
            {
                await SendSMS(_smsTo, "Auto SMS - Kintana L.M ( " + _clientName + " )", "", "SEND", "", "");
            }
        }

        /// <summary>
        /// Sends a hospital-reimbursement form as HTML. Apart from the admission and discharge
        /// dates, the reclaim details, notes, status and author, the form's cells are fixed text
        /// and blanks. A Claim link points to the visit in the user front end.
        /// </summary>
        public static async Task SendEmailSms(CrudAction action, HospitalVisits ob, string UserFrontendUrl, bool doNotSendEmail = false)
        {
            string _clientName = GetClientName();


            string _sendTo = "";
            string _smsTo = "";

            (_sendTo, _smsTo) = await GetEmailSmsAddress(ob._TableName, ob.EntryID, _sendTo, _smsTo);


            if (_sendTo != "")
            {
                // The fixed markup up to the "Additional Info" heading is the same for every
                // visit, except for the two dates filled in below.
                string strMsg = "<div class='woo-container'><p style='text-align: center;'>PRIORITY</p>";

                strMsg += "<h2 style='text-align: center;'>Request For Medical Reimbursement</h2>";
                strMsg += "<div style='mc-hr'></div><table class='table table-responsive'>";
                strMsg += "<tbody><tr><td>Staff Name: </td><td></td></tr>";
                strMsg += "<tr><td>Company No: </td><td></td></tr>";
                // A null admission or discharge date leaves its cell with only the label, because
                // the conditional call yields null.
                strMsg += "<tr><td>Designation: </td><td>Date Hospitalized: " + ob.DateAdmitted?.ToString("dd-MM-yyyy") + "</td></tr>";
                strMsg += "<tr><td>Department: </td><td>Discharge Date: " + ob.DateDischarged?.ToString("dd-MM-yyyy") + "</td></tr>";
                strMsg += "</tbody></table><p style='text-align: center;' class='mc-info'>-ALL INFORMATION MUST BE FILLED IN. INCOMPLETE FORMS WILL NOT BE PROCESSED-</p>";
                strMsg += "<div class='mc-hr'></div><h3 class='mc-info'>Beneficiary's Particulars</h3>";
                strMsg += "<p class='mc-info'>As per Employee Handbook, Family Coverage means for spouse and dependent children (single, dependent, unmarried and under age 25 years, having no source of income, living with and dependent for support upon the employee).</p>";
                strMsg += "<table class='table table-responsive'><tbody><tr><td><span style='font-size: small;'>Patient Name: </span></td><td><span style='font-size: small;'>Paitent's Relationship: </span></td></tr>";
                strMsg += "<tr><td>IC. Number: </td><td>Director:<br>Spouse<br>Daugter<br>Fther*<br>Son<br>Mother*Pelase submit reverse side of IC</td></tr>";
                strMsg += "<tr><td>Date of Birth:</td><td></td></tr>";
                strMsg += "<tr><td>Male<br>Female</td><td></td></tr></tbody></table>";
                strMsg += "<h3 class='mc-info'>Hospitalization ONLY!</h3>";
                strMsg += "<p class='mc-info'>1. ENTITLEMENT: (Exceeding the entitlement will not be entertained under Medical Reimbursement/Medical Panel)<br>*Inclusion: Panel Clinic consultation involves in admission only</p>";
                strMsg += "<table class='table table-responsive'><tbody><tr><td>Staff</td><td>Spouse/Children</td></tr>";
                strMsg += "<tr><td>Room & Board: RM 200.00 </td><td>Room & Board: RM 100.00</td></tr>";
                strMsg += "<tr><td>Limit: RM 3,000.00 (approximate 15 days)</td><td>Limit: RM 1,000.00</td></tr>";
                strMsg += "<tr><td>Above facilities can be renewed once in 3 years after utilization of 15 days, if so diagnosed by doctor</td><td>Above facilities can be renewed once in 3 years after utilization of 15 days, if so diagnosed by doctor</td></tr>";
                strMsg += "</tbody></table><div style='text-align: center;' class='mc-info'> ISSUED BY: J.DOE</div>";
                strMsg += "</div>";
                strMsg += "<hr><h3>Additional Info:</h3>";
                strMsg += "<p class='mc-info'>*Reclaimed</p>";

                // The reason line is written only when a reason exists, but the amount and date
                // lines below always appear, with empty values when they are null.
                if (ob.RefundReclaimReason != null)
                    strMsg += "<p class='mc-info'>Reclaim Reason: " + HttpUtility.HtmlEncode(ob.RefundReclaimReason) + "</p>";

                // "0,0.00" groups thousands and requires at least two integer digits and exactly
                // two decimals, so 1234.5 prints "1,234.50" and 5 prints "05.00" in a culture that
                // uses comma grouping.
                strMsg += "<p class='mc-info'>Reclaimed Amount: " + ob.RefundReclaimAmount?.ToString("0,0.00") + "</p>";

                // ValidatedAtDate is shown as the reclaim date, in 12-hour time with an AM/PM
                // marker.
                strMsg += "<p class='mc-info'>Reclaimed Date: " + ob.ValidatedAtDate?.ToString("dd-MMM-yyyy hh:mm tt") + "</p>";
                strMsg += "<hr>";
                strMsg += "<p class='mc-click-hint'>Click the button to submit your application</p>";
                // The Claim link is UserFrontendUrl followed by "/HospitalVisits/ManageVis/" and
                // the EntryID, with UserFrontendUrl inserted exactly as passed in.
                strMsg += "<p style='text-align: center;'><a href='" + UserFrontendUrl + "/HospitalVisits/ManageVis/" + ob.EntryID + "' id='btn' class='a-btn'>Claim</a></p>";



                // Notes and status come after the Claim link as plain lines; both are HTML-encoded
                // and are written even when empty.
                strMsg += "Notes : " + HttpUtility.HtmlEncode(ob.Notes) + " <br/> ";

                strMsg += "ClaimStatus : " + HttpUtility.HtmlEncode(ob.ClaimStatus) + " <br/> ";

                // Only Create and Edit add an author line here, so a Delete action leaves the
                // author out.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    strMsg += "CreatedBy : " + ob.CreatedBy + " <br/> ";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    strMsg += "UpdatedBy : " + ob.UpdatedBy + " <br/> ";


                // Uses the same per-client, per-entry folder and URL mapping as goods received
                // notes, but checks each row's Path against the files on disk.
                var attachments = await ob.HospitalVisitsAttachmentHospitalVisitsFKs();

                if (attachments.Any())
                {
                    attachments = null;
                    var _attachmentPath = HttpContext.Current.Server.MapPath(@"/App_Data/Attachments/" + _clientName + "/" + ob.EntryID.ToString());
                    if (Directory.Exists(_attachmentPath))
                    {
                        var _mapPathRoot = HttpContext.Current.Server.MapPath(@"/App_Data/Attachments");
                        var _https = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var _AttachmentPathUrl = _attachmentPath.Replace(_mapPathRoot, _https).Replace(@"\", "/");

                        var _doc = await ob.HospitalVisitsAttachmentHospitalVisitsFKs();
                        foreach (var rec in _doc)
                        {

                            if (rec != null && File.Exists(Path.Combine(_attachmentPath, rec.Path)))
                            {
                                string _uri = _AttachmentPathUrl + "/" + HttpUtility.UrlEncode(rec.Path).Replace("+", "%20");

                                _uri = null;
                            }
                        }
                        _doc = null;

                        _mapPathRoot = null;
                        _https = null;
                        _AttachmentPathUrl = null;
                    }
                    _attachmentPath = null;
                }





                // When doNotSendEmail is true, the body is still built but no mail is sent.
                if (!doNotSendEmail)
                {
                    string strTextSms = _sendTo;


                    var fromEmail = await CommonBusinessLogic.GetUserEmail();
                    await SendMail(strTextSms, fromEmail, "", "", strMsg, "Auto Email - Kintana L.M ( " + _clientName.ToUpper() + " )", true);
                    strTextSms = null;
                    fromEmail = null;
                    strMsg = null;
                }
            }



            // The same doNotSendEmail flag also suppresses the SMS, so it turns off both channels,
            // not only email.
            if (_smsTo != "")
                if (!doNotSendEmail)
                    await SendSMS(_smsTo, "Auto SMS - Kintana L.M ( " + _clientName + " )", "", "SEND", "", "");
        }


    }


}
