/*
 * Three overloads of UpdateRecord send a notification about one saved record, one overload each
 * for a BilledPropertyItem, a Births record and a Building record. Each overload asks
 * Utils.GetEmailSmsAddress for an email address and a mobile number tied to the entity's table and
 * entry ID. When an address comes back, it builds an HTML summary of the entity's fields and mails
 * it from that address to the logged-in user. The Births and Building versions add links to
 * attachment files found on disk under the web root. When a mobile number comes back, a short SMS
 * naming the page is sent too; the SMS does not depend on the email.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the notification for a BilledPropertyItem; the action argument only
        /// decides which audit line (Created By or Updated By) goes into the email body.
        /// </summary>
        public async Task UpdateRecord(BilledPropertyItem entity, string _thisPage, MyCode.Utils.CrudAction action)
        {
            try
            {
                // The client name is used upper-cased in the email subject and as returned in the
                // SMS text.
                var _clientName = Utils.GetClientName();
                var emailAddress = "";
                var mobileNumber = "";
                (emailAddress, mobileNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, mobileNumber);
                // GetEmailSmsAddress gets empty strings as starting values; a channel whose value
                // is still empty after the lookup is skipped, so an empty address sends no email
                // and an empty number sends no SMS.
                if (emailAddress != "")
                {
                    string _bodyEntry = "";

                    // The body is plain concatenated HTML: a bold title, then one "<em>label:
                    // </em>value<br/>" line per field.
                    _bodyEntry = "<strong>BilledProperty</strong>";
                    _bodyEntry = _bodyEntry + @"<br/><em>Entry ID: </em>" + entity.EntryID.ToString() + @"<br/>";
                    // Create, Edit and Delete each add exactly one audit line; any other action
                    // value, such as Read, adds neither Created By nor Updated By.
                    if (action == Utils.CrudAction.Create) _bodyEntry = _bodyEntry + @"<em>Created By: </em>" + entity.CreatedBy.ToString() + @"<br/>";
                    if (action == Utils.CrudAction.Edit) _bodyEntry = _bodyEntry + @"<em>Updated By: </em>" + entity.UpdatedBy.ToString() + @"<br/>"; 
                    if (action == Utils.CrudAction.Delete) _bodyEntry = _bodyEntry + @"<em>Updated By: </em>" + entity.UpdatedBy.ToString() + @"<br/>";
                    // Nullable numbers are printed only when set and use the "#" format, which
                    // drops decimals by rounding and prints zero as an empty string: 12.6 shows as
                    // 13 and 0 shows as nothing after the label.
                    if (entity.ParentFK.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Parent FK: </em>" + entity.ParentFK.Value.ToString("#") + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Billed Property Class FK: </em>" + entity.BilledPropertyClassFK.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Bill Group FK: </em>" + entity.BillGroupFK.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Bill Item FK: </em>" + entity.BillItemFK.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Date Started: </em>" + entity.DateStarted.ToString("dd/MM/yyyy HH:mm:sss") + @"<br/>";
                    if (entity.DateStopped.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Date Stopped: </em>" + entity.DateStopped.Value.ToString("dd/MM/yyyy HH:mm:sss") + @"<br/>";
                    if (entity.FixedAmount.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Fixed Amount: </em>" + entity.FixedAmount.Value.ToString("#") + @"<br/>";
                    if (entity.MinAmount.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Min Amount: </em>" + entity.MinAmount.Value.ToString("#") + @"<br/>";
                    if (entity.MaxAmount.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Max Amount: </em>" + entity.MaxAmount.Value.ToString("#") + @"<br/>";
                    // The currency name comes from the CurrencyCurrencyFK navigation and is read
                    // only when CurrencyFK is set; the key and the HTML-encoded name are joined by
                    // "/", for example "3/Euro".
                    if (entity.CurrencyFK.HasValue) _bodyEntry = _bodyEntry + @"<em>Currency FK: </em>" + entity.CurrencyFK.Value + @"/" + HttpUtility.HtmlEncode(entity.CurrencyCurrencyFK.CurrencyName) + @"<br/>";
                    // MeterRate is printed with the nullable's plain ToString and not with "#", so
                    // its decimals stay: 2.75 shows as 2.75 in the current culture's format.
                    if (entity.MeterRate.HasValue) _bodyEntry = _bodyEntry + @"<em>Meter Rate: </em>" + entity.MeterRate.ToString() + @"<br/>";
                    if (entity.ValuationRate.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Valuation Rate: </em>" + entity.ValuationRate.Value.ToString("#") + @"<br/>";
                    if (entity.ParentPercent.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Parent Percent: </em>" + entity.ParentPercent.Value.ToString("#") + @"<br/>";
                    if (entity.PricePerUnit.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Price Per Unit: </em>" + entity.PricePerUnit.Value.ToString("#") + @"<br/>";
                    if (entity.UnitsOfMeasureFK.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Units Of Measure FK: </em>" + entity.UnitsOfMeasureFK.Value.ToString("#") + @"<br/>";
                    // Non-nullable flags are always printed, showing True or False.
                    _bodyEntry = _bodyEntry + @"<em>Is Deduction: </em>" + entity.IsDeduction.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Once At Start: </em>" + entity.IsOnceAtStart.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Once At End: </em>" + entity.IsOnceAtEnd.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Monthly: </em>" + entity.IsMonthly.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Yearly: </em>" + entity.IsYearly.ToString() + @"<br/>";
                    // Each of the twelve month flags is printed whether or not IsMonthly or
                    // IsYearly is set.
                    _bodyEntry = _bodyEntry + @"<em>Is Month01: </em>" + entity.IsMonth01.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Month02: </em>" + entity.IsMonth02.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Month03: </em>" + entity.IsMonth03.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Month04: </em>" + entity.IsMonth04.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Month05: </em>" + entity.IsMonth05.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Month06: </em>" + entity.IsMonth06.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Month07: </em>" + entity.IsMonth07.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Month08: </em>" + entity.IsMonth08.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Month09: </em>" + entity.IsMonth09.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Month10: </em>" + entity.IsMonth10.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Month11: </em>" + entity.IsMonth11.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Month12: </em>" + entity.IsMonth12.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is By Schedule: </em>" + entity.IsBySchedule.ToString() + @"<br/>";
                    if (entity.MinViolationCount.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Min Violation Count: </em>" + entity.MinViolationCount.Value.ToString("#") + @"<br/>";
                    if (entity.MaxViolationCount.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Max Violation Count: </em>" + entity.MaxViolationCount.Value.ToString("#") + @"<br/>";
                    if (entity.PostingChartFK.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Posting Chart FK: </em>" + entity.PostingChartFK.Value.ToString("#") + @"<br/>";
                    // Notes is appended without a null check; a null HtmlEncode result joins as an
                    // empty string, so the label then shows with no text.
                    _bodyEntry = _bodyEntry + @"<em>Notes: </em>" + HttpUtility.HtmlEncode(entity.Notes) + @"<br/>"; 
                    if (entity.SysRef != null) _bodyEntry = _bodyEntry + @"<em>System Ref: </em>" + HttpUtility.HtmlEncode(entity.SysRef) + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Is Renewal Billing Only: </em>" + entity.IsRenewalBillingOnly.ToString() + @"<br/>";

                    // The looked-up address is the sender, and the mail goes to the current user's
                    // address from CommonBusinessLogic.GetUserEmail.
                    string from = emailAddress;
                    string userEmailAddress = await CommonBusinessLogic.GetUserEmail();
                    string to = userEmailAddress;
                    string cc = "";
                    string bcc = "";
                    string body = _bodyEntry;
                    // The subject repeats the page name as a literal, so each overload carries its
                    // own copy of it.
                    string subject = "[ERP] Detailed response from " + _clientName.ToUpper() + @" database webpage: " + "BilledProperty";
                    bool isHtml = true;

                    //email status to logged in user
                    string filename = "";
                    // No files are attached: the filename is empty and the path list has no
                    // entries, so the body carries all the content.
                    string[] documentPath = { };
                    await Utils.SendMail(from, to, cc, bcc, body, subject, isHtml, filename, documentPath);
                    // The body string is cleared once the send has been awaited.
                    _bodyEntry = null;
                }

                // The SMS is decided separately from the email, so a record can produce both, one
                // or neither.
                if (mobileNumber != "")
                {
                    string smsSender = "";
                    string smsTo = mobileNumber;
                    string smsBody = @"Detail response from " + _clientName + @" database webpage: " + "BilledProperty";
                    // The message type is passed to SendSMS as the literal "UNICODE", together
                    // with an empty sender and empty start and end times.
                    string smsType = "UNICODE";
                    string startDateTime = "";
                    string endDateTime = "";
                    await Utils.SendSMS
                    (
                        smsTo,
                        smsBody,
                        smsSender,
                        smsType,
                        startDateTime,
                        endDateTime
                    );
                }
            }
            catch (Exception e)
            {
                // A bare throw rethrows the same exception with its original stack, so callers see
                // the failure from the lookup, the mail or the SMS.
                throw;
            }
        }
        /// <summary>
        /// Same flow as the BilledPropertyItem overload, for a Births record, with links to the
        /// record's attachment files added to the email body.
        /// </summary>
        public async Task UpdateRecord(Births entity, string _thisPage, MyCode.Utils.CrudAction action, bool isCrudAction = false)
        {
            try
            {
                var _clientName = Utils.GetClientName();
                var emailAddress = "";
                var mobileNumber = "";
                (emailAddress, mobileNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, mobileNumber);
                if (emailAddress != "")
                {
                    string _bodyEntry = "";

                    _bodyEntry = "<strong>Births</strong>";
                    _bodyEntry = _bodyEntry + @"<br/><em>Entry ID: </em>" + entity.EntryID.ToString() + @"<br/>";
                    // As in the BilledPropertyItem overload, each of Create, Edit and Delete adds
                    // one audit line and other actions add none.
                    if (action == Utils.CrudAction.Create) _bodyEntry = _bodyEntry + @"<em>Created By: </em>" + entity.CreatedBy.ToString() + @"<br/>";
                    if (action == Utils.CrudAction.Edit) _bodyEntry = _bodyEntry + @"<em>Updated By: </em>" + entity.UpdatedBy.ToString() + @"<br/>"; 
                    if (action == Utils.CrudAction.Delete) _bodyEntry = _bodyEntry + @"<em>Updated By: </em>" + entity.UpdatedBy.ToString() + @"<br/>";
                    // Hospital, Baby, PrimaryDoctor and Applicant are turned to text with ToString
                    // and then HTML-encoded.
                    _bodyEntry = _bodyEntry + @"<em>Hospital: </em>" + HttpUtility.HtmlEncode(entity.Hospital.ToString()) + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Baby: </em>" + HttpUtility.HtmlEncode(entity.Baby.ToString()) + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Method Of Birth FK: </em>" + entity.MethodOfBirthFK.ToString() + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Primary Doctor: </em>" + HttpUtility.HtmlEncode(entity.PrimaryDoctor.ToString()) + @"<br/>";
                    // Unlike the BilledPropertyItem overload, Notes here is skipped entirely when
                    // it is null.
                    if (entity.Notes != null) _bodyEntry = _bodyEntry + @"<em>Notes: </em>" + HttpUtility.HtmlEncode(entity.Notes) + @"<br/>";
                    if (entity.BillDetailsFK.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>BillDetails FK: </em>" + entity.BillDetailsFK.Value.ToString("#") + @"<br/>";
                    _bodyEntry = _bodyEntry + @"<em>Applicant: </em>" + HttpUtility.HtmlEncode(entity.Applicant.ToString()) + @"<br/>";
                    if (entity.SysRef != null) _bodyEntry = _bodyEntry + @"<em>System Ref: </em>" + HttpUtility.HtmlEncode(entity.SysRef) + @"<br/>";

                    // This query only decides whether to look for the folder; its result is
                    // dropped right away, and the loop below runs the query again.
                    var _birthsAttachments = await entity.BirthsAttachmentBirthsFKs();
                    if (_birthsAttachments.Any())
                    {
                        _birthsAttachments = null;
                        // Attachments are stored in one folder per client and per entry ID under
                        // UploadedDocuments, for example UploadedDocuments\Births_Attachments\C/42
                        // for client C and entry 42.
                        var rootPath = @"\UploadedDocuments\Births_Attachments\" + _clientName + @"/" + entity.EntryID.ToString();
                        var physicalPath = HttpContext.Current.Server.MapPath(rootPath);
                        // When the folder is missing, no links are written even though attachment
                        // records exist.
                        if (Directory.Exists(physicalPath))
                        {
                            _bodyEntry += @"<p style='margin: 4px 0 16px 0;'>";
                            // The application root's physical path is taken here so it can be
                            // swapped for the site's base URL.
                            var hostPath = HttpContext.Current.Server.MapPath(@"~/");
                            var baseUrl = HttpContext.Current.Request.Url.Scheme + System.Uri.SchemeDelimiter + HttpContext.Current.Request.Url.Authority + @"/";
                            var attachmentUrl = physicalPath.Replace(hostPath, baseUrl).Replace(@"\", @"/");

                            // The query runs again here because the earlier result was set to
                            // null.
                            foreach (var _birthsAttachment in await entity.BirthsAttachmentBirthsFKs())
                            {
                                // Null records are skipped, and so are records whose file is not
                                // in the folder, so only files that exist get a link.
                                if (_birthsAttachment is null) continue;
                                // Look for the file, not the directory
                                if (!File.Exists(System.IO.Path.Combine(physicalPath, _birthsAttachment.Filename))) continue;
                                // UrlEncode writes spaces as "+", which is then turned into "%20":
                                // "scan 1.pdf" becomes "scan%201.pdf".
                                var url = attachmentUrl + @"/" + HttpUtility.UrlEncode(_birthsAttachment.Filename).Replace(@"+", "%20");
                                // The same URL is encoded for the href attribute and separately
                                // for the visible link text.
                                _bodyEntry += @"<div>" + @"<a href='" + HttpUtility.HtmlAttributeEncode(url) + @"'>" + HttpUtility.HtmlEncode(url) + @"</a>" + @"</div>";
                                url = null;
                            }
                            hostPath = null;
                            baseUrl = null;
                            attachmentUrl = null;
                        }
                        rootPath = null;
                        physicalPath = null;
                    }

                    string from = emailAddress;
                    string userEmailAddress = await CommonBusinessLogic.GetUserEmail();
                    string to = userEmailAddress;
                    string cc = "";
                    string bcc = "";
                    string body = _bodyEntry;
                    // The subject names the Births page; the SMS text below uses the same page
                    // name.
                    string subject = "[ERP] Detailed response from " + _clientName.ToUpper() + @" database webpage: " + "Births";
                    bool isHtml = true;

                    //email status to logged in user
                    string filename = "";
                    string[] documentPath = { };
                    await Utils.SendMail(from, to, cc, bcc, body, subject, isHtml, filename, documentPath);
                    _bodyEntry = null;
                }

                if (mobileNumber != "")
                {
                    string smsSender = "";
                    string smsTo = mobileNumber;
                    string smsBody = @"Detail response from " + _clientName + @" database webpage: " + "Births";
                    string smsType = "UNICODE";
                    string startDateTime = "";
                    string endDateTime = "";
                    await Utils.SendSMS
                    (
                        smsTo, 
                        smsBody, 
                        smsSender, 
                        smsType, 
                        startDateTime, 
                        endDateTime
                    );
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }
        /// <summary>
        /// Same flow for a Building record, with an "Attachments" heading and links to files in the
        /// building's attachment folder.
        /// </summary>
        public async Task UpdateRecord(Building entity, string _thisPage, MyCode.Utils.CrudAction action, bool isCrudAction = false)
        {
            try
            {
                var _clientName = Utils.GetClientName();
                var emailAddress = "";
                var mobileNumber = "";
                (emailAddress, mobileNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, mobileNumber);
                if (emailAddress != "")
                {
                    string _bodyEntry = "";

                    _bodyEntry = "<strong>Building</strong>";
                    _bodyEntry = _bodyEntry + @"<br/><em>Entry ID: </em>" + entity.EntryID.ToString() + @"<br/>";
                    // The audit lines here use != tests: Create gives only Created By, Read gives
                    // only Updated By, and Edit gives both lines.
                    if (action != Utils.CrudAction.Read) _bodyEntry = _bodyEntry + @"<em>Created By: </em>" + entity.CreatedBy.ToString() + @"<br/>";
                    if (action != Utils.CrudAction.Create) _bodyEntry = _bodyEntry + @"<em>Updated By: </em>" + entity.UpdatedBy.ToString() + @"<br/>"; 
                    if (action == Utils.CrudAction.Delete) _bodyEntry = _bodyEntry + @"<em>Updated By: </em>" + entity.UpdatedBy.ToString() + @"<br/>";
                    // Each text field is added only when it is not null and is HTML-encoded;
                    // labels follow the page wording, so BuildingRef shows as "Property Ref" and
                    // BuildingName as "Property Name".
                    if (entity.BuildingRef != null) _bodyEntry = _bodyEntry + @"<em>Property Ref: </em>" + HttpUtility.HtmlEncode(entity.BuildingRef) + @"<br/>";
                    if (entity.BuildingName != null) _bodyEntry = _bodyEntry + @"<em>Property Name: </em>" + HttpUtility.HtmlEncode(entity.BuildingName) + @"<br/>";
                    if (entity.Address1 != null) _bodyEntry = _bodyEntry + @"<em>Address1: </em>" + HttpUtility.HtmlEncode(entity.Address1) + @"<br/>";
                    if (entity.Address2 != null) _bodyEntry = _bodyEntry + @"<em>Address2: </em>" + HttpUtility.HtmlEncode(entity.Address2) + @"<br/>";
                    if (entity.Address3 != null) _bodyEntry = _bodyEntry + @"<em>Address3: </em>" + HttpUtility.HtmlEncode(entity.Address3) + @"<br/>";
                    if (entity.City != null) _bodyEntry = _bodyEntry + @"<em>City: </em>" + HttpUtility.HtmlEncode(entity.City) + @"<br/>";
                    if (entity.Postcode != null) _bodyEntry = _bodyEntry + @"<em>Postcode: </em>" + HttpUtility.HtmlEncode(entity.Postcode) + @"<br/>";
                    // CountryFK and NumberUnits use the "#" format, so 0 prints as an empty value.
                    if (entity.CountryFK.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Country FK: </em>" + entity.CountryFK.Value.ToString("#") + @"<br/>";
                    // The currency key and name are joined by ":" here, for example "3:Euro",
                    // where the BilledPropertyItem overload uses "/".
                    if (entity.CurrencyFK.HasValue) _bodyEntry = _bodyEntry + @"<em>Currency FK: </em>" + entity.CurrencyFK.Value + @":" + HttpUtility.HtmlEncode(entity.CurrencyCurrencyFK.CurrencyName) + @"<br/>";
                    if (entity.PropertyType != null) _bodyEntry = _bodyEntry + @"<em>Property Type: </em>" + HttpUtility.HtmlEncode(entity.PropertyType) + @"<br/>";
                    if (entity.GrossBuildingArea != null) _bodyEntry = _bodyEntry + @"<em>Gross Building Area: </em>" + HttpUtility.HtmlEncode(entity.GrossBuildingArea) + @"<br/>";
                    if (entity.Measures != null) _bodyEntry = _bodyEntry + @"<em>Measures: </em>" + HttpUtility.HtmlEncode(entity.Measures) + @"<br/>";
                    if (entity.NumberUnits.HasValue)
                        _bodyEntry = _bodyEntry + @"<em>Number Units: </em>" + entity.NumberUnits.Value.ToString("#") + @"<br/>";
                    if (entity.Status != null) _bodyEntry = _bodyEntry + @"<em>Status: </em>" + HttpUtility.HtmlEncode(entity.Status) + @"<br/>";
                    if (entity.Notes != null) _bodyEntry = _bodyEntry + @"<em>Notes: </em>" + HttpUtility.HtmlEncode(entity.Notes) + @"<br/>";
                    if (entity.SysRef != null) _bodyEntry = _bodyEntry + @"<em>System Ref: </em>" + HttpUtility.HtmlEncode(entity.SysRef) + @"<br/>";

                    var _buildingAttachments = await entity.BuildingAttachmentBuildingFKs();
                    if (_buildingAttachments.Any())
                    {
                        // The heading is added whenever attachment records exist, before it is
                        // known whether the folder is on disk, so it can appear with no links
                        // under it.
                        _bodyEntry = _bodyEntry + @"<p style='margin: 16px 0 4px 0;'><strong>Attachments </strong></p>";

                        _buildingAttachments = null;
                        // Unlike the Births path, this path uses backslashes between client name
                        // and entry ID, for example \UploadedDocuments\Building_Attachments\C\42.
                        var rootPath = @"\UploadedDocuments\Building_Attachments\" + _clientName + @"\" + entity.EntryID.ToString();
                        var physicalPath = HttpContext.Current.Server.MapPath(rootPath);
                        if (Directory.Exists(physicalPath))
                        {
                            _bodyEntry += @"<p style='margin: 4px 0 16px 0;'>";
                            // The root is mapped through Request.MapPath here, while the Births
                            // overload uses Server.MapPath.
                            var hostPath = HttpContext.Current.Request.MapPath(@"~/");
                            var baseUrl = HttpContext.Current.Request.Url.Scheme + System.Uri.SchemeDelimiter + HttpContext.Current.Request.Url.Authority + @"/";
                            // The same root-to-URL swap as in the Births overload turns the folder
                            // path into a web address.
                            var attachmentUrl = physicalPath.Replace(hostPath, baseUrl).Replace(@"\", @"/");

                            // The attachment query runs again because the first result was set to
                            // null after the Any() check.
                            foreach (var _buildingAttachment in await entity.BuildingAttachmentBuildingFKs())
                            {
                                if (_buildingAttachment is null) continue;
                                // Look for the file, not the directory
                                if (!File.Exists(System.IO.Path.Combine(physicalPath, _buildingAttachment.Filename))) continue;
                                // Spaces in the filename end up as "%20" and not "+" in the link.
                                var url = attachmentUrl + @"/" + HttpUtility.UrlEncode(_buildingAttachment.Filename).Replace(@"+", "%20");
                                _bodyEntry += @"<div>" + @"<a href='" + HttpUtility.HtmlAttributeEncode(url) + @"'>" + HttpUtility.HtmlEncode(url) + @"</a>" + @"</div>";
                                url = null;
                            }
                            // This closes the paragraph opened before the links; with no matching
                            // files the paragraph is left empty.
                            _bodyEntry += @"</p>";
                            hostPath = null;
                            baseUrl = null;
                            attachmentUrl = null;
                        }
                        rootPath = null;
                        physicalPath = null;
                    }

                    // The sender and recipient are chosen as in the other overloads: from the
                    // looked-up address to the logged-in user.
                    string from = emailAddress;
                    string userEmailAddress = await CommonBusinessLogic.GetUserEmail();
                    string to = userEmailAddress;
                    string cc = "";
                    string bcc = "";
                    string body = _bodyEntry;
                    string subject = "[ERP] Detailed response from " + _clientName.ToUpper() + @" database webpage: " + "Building";
                    bool isHtml = true;

                    //email status to logged in user
                    string filename = "";
                    string[] documentPath = { };
                    var task = Utils.SendMail(from, to, cc, bcc, body, subject, isHtml, filename, documentPath);
                    _bodyEntry = null;
                }

                if (mobileNumber != "")
                {
                    string smsSender = "";
                    string smsTo = mobileNumber;
                    // The SMS text names the Building page and uses the client name as returned,
                    // not upper-cased.
                    string smsBody = @"Detail response from " + _clientName + @" database webpage: " + "Building";
                    string smsType = "UNICODE";
                    string startDateTime = "";
                    string endDateTime = "";
                    var taskSendSms = Utils.SendSMS
                    (
                        smsTo, 
                        smsBody, 
                        smsSender, 
                        smsType, 
                        startDateTime, 
                        endDateTime
                    );
                }
            }
            catch (Exception e)
            {
                // The exception is rethrown unchanged, keeping its original stack.
                throw;
            }
        }
    }
}
