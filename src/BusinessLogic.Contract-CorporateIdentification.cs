/*
 * Builds and sends change notifications for contract, corporate and corporate-identification rows.
 * Each method asks Utils.GetEmailSmsAddress for an email address and an SMS number keyed by the
 * row's table name and entry ID, and treats each channel separately, so a change can produce an
 * email, an SMS, both or neither. The email body is HTML, built by appending paragraphs for the
 * row's fields and then links to attachment files found on disk under the site's StringAttachments
 * folder. The mail goes from the looked-up address to the current user's address. All three
 * methods read HttpContext.Current, so they need an active web request.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the contract notification; the action picks which "by" line appears, and the
        /// attachment folder is StringAttachments/contracts/&lt;clientName&gt;/&lt;EntryID&gt;.
        /// </summary>
        public async Task SendNotification_ContractOrAppendix(Contract row, Utils.CrudAction action)
        {
            //Send Email or/and SMS
            var clientName = GetClientName();
            // Both start empty, and after the lookup an empty value means that channel is skipped
            // below.
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, smsNumber);

            // The email branch runs whether or not an SMS number was also found.
            if (emailAddress != "")
            {
                var msgBody = "<h3>CONTRACT NOTIFICATION</h3>";
                msgBody += $"<p>Entry ID:&nbsp;{row.EntryID}</p>";
                // Only one of these three lines can match a given action; for Delete the name
                // comes from UpdatedBy, because the row has no separate field for who deleted it.
                if (action == Utils.CrudAction.Create) msgBody += $"<p>Created By:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.CreatedBy)}</p>";
                if (action == Utils.CrudAction.Edit) msgBody += $"<p>Updated By:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.UpdatedBy)}</p>";
                if (action == Utils.CrudAction.Delete) msgBody += $"<p>Deleted By:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.UpdatedBy)}</p>";
                // Free-text fields pass through HtmlEncode so their characters cannot break the
                // markup; IDs and dates are inserted as they are. A null start date prints an
                // empty value through the ?. operator instead of dropping the line.
                msgBody += $"<p>Contract Subject:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.ContractSubject)}</p>" +
                    $"<p>Contract Type:&nbsp;{row.ContractTypeFK}</p>" +
                    $"<p>Contract Start Date:&nbsp;{row.ContractStartDate?.ToString("yyyy-MM-dd")}</p>";
                // Unlike the start date, the end date line is left out entirely when it is null,
                // and the format gives, for example, 2024-03-07 for 7 March 2024.
                if (row.ContractEndDate != null) msgBody += $"<p>Contract End Date:&nbsp;{row.ContractEndDate.Value.ToString("yyyy-MM-dd")}</p>";
                msgBody += $"<p>Contract Sum:&nbsp;{row.ContractSum}</p>";
                // When CurrencyFK is set, the CurrencyCurrencyFK navigation is read for the name
                // and joined as code/name before encoding.
                if (row.CurrencyFK != null) msgBody += $"<p>Currency:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.CurrencyFK + "/" + row.CurrencyCurrencyFK.CurrencyName)}</p>";
                msgBody += $"<p>Contract Execution Date:&nbsp;{row.ContractExecutionDate?.ToString("yyyy-MM-dd")}</p>";
                // N0 takes effect when the value is numeric, giving group separators and no
                // decimals (12345 becomes 12,345 under an English culture).
                if (row.Location != null) msgBody += $"<p>Location:&nbsp;{row.Location:N0}</p>";
                if (row.RenewalFrequency != null) msgBody += $"<p>Renewal Frequency:&nbsp;{row.RenewalFrequency:N0}</p>";
                if (row.CertifiedBy != null) msgBody += $"<p>Certified By:&nbsp;{row.CertifiedBy:N0}</p>";
                if (row.SysRef != null) msgBody += $"<p>SysRef:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.SysRef)}</p>";

                // Links are listed only when three checks pass: the row has attachment records,
                // the entry's folder exists, and each named file exists inside it.
                var attachments = await row.ContractAttachmentContractFKs("");
                if (attachments.Any())
                {
                    // The physical folder path comes from the virtual path, so the later string
                    // swap with the root path turns it into a URL.
                    var attmFilePath = System.Web.HttpContext.Current.Server.MapPath("~/StringAttachments/contracts/" + clientName + "/" + row.EntryID);
                    if (System.IO.Directory.Exists(attmFilePath))
                    {
                        msgBody = msgBody + "<h3>ATTACHMENTS</h3>";
                        var _mapPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        // The base URL is built from the current request's scheme and host, so the
                        // links point at the host that served this request.
                        var _baseUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var attmFileURL = attmFilePath.Replace(_mapPath, _baseUrl).Replace(@"\", @"/");

                        // The attachment rows are fetched again here and then walked with an
                        // explicit enumerator, which the using block disposes.
                        var attachmentsCollection = await row.ContractAttachmentContractFKs("");
                        using (var attachments1 = attachmentsCollection.GetEnumerator())
                        {
                            while (attachments1.MoveNext())
                            {
                                var row1 = attachments1.Current;
                                // Records whose file is not present on disk are skipped silently,
                                // so the email can list fewer links than there are attachment
                                // rows.
                                if (row1 != null && System.IO.File.Exists(System.IO.Path.Combine(attmFilePath, row1.Filename)))
                                {
                                    // UrlEncode turns a space into "+", and the Replace turns that
                                    // into %20, so "my file.pdf" becomes my%20file.pdf; a real
                                    // plus sign was already encoded as %2B, so the Replace does
                                    // not touch it.
                                    string fullFileURL = attmFileURL + "/" + System.Web.HttpUtility.UrlEncode(row1.Filename).Replace("+", "%20");
                                    msgBody = $"{msgBody}<p><a href=\"{fullFileURL}\">{fullFileURL}</a>";
                                }
                            }
                        }
                    }
                }

                // The looked-up address is the sender, and the recipient is the address of the
                // user behind the current request.
                var sendFrom = emailAddress;
                var sendTo = await CommonBusinessLogic.GetUserEmail();
                // The third argument to SendMail is the HTML body. The subject uses &nbsp;
                // entities and the client name in upper case.
                await Utils.SendMail(sendFrom, sendTo, "", "", msgBody,
                    $"ERP:&nbsp;{clientName.ToUpper()}&nbsp;CONTRACT NOTIFICATION",
                    true);
            }

            // The SMS is a fixed line naming only the client, with no row details, so it reads the
            // same for create, edit and delete.
            if (smsNumber != "")
            {
                //send SMS
                var msgBody = "ERP - CONTRACT HAS BEEN CHANGED BY " + clientName + " ERP";

                await Utils.SendSMS(smsNumber, msgBody);
            }
        }

        /// <summary>
        /// Follows the same order of steps as the contract method, with corporate fields and the
        /// folder StringAttachments/corporates/&lt;clientName&gt;/&lt;EntryID&gt;; the subject is
        /// fixed, and emailSubject and rtnBit are not read.
        /// </summary>
        public async Task SendNotification_Corporate(Corporate row, Utils.CrudAction action, string emailSubject, bool rtnBit)
        {
            //Send Email or/and SMS
            var clientName = GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, smsNumber);

            // The email is built only when an address came back from the lookup.
            if (emailAddress != "")
            {
                var msgBody = "<h3>Corporate Notification</h3>";
                msgBody += $"<p>Entry ID:&nbsp;{row.EntryID}</p>";
                if (action == Utils.CrudAction.Create) msgBody += $"<p>Created By:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.CreatedBy)}</p>";
                if (action == Utils.CrudAction.Edit) msgBody += $"<p>Updated By:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.UpdatedBy)}</p>";
                if (action == Utils.CrudAction.Delete) msgBody += $"<p>Deleted By:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.UpdatedBy)}</p>";
                msgBody += $"<p>Corporate Name:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.CorporateFullName)}</p>";
                // Each optional field gets a line only when it is non-null, so the body's length
                // varies with how much of the record is filled in.
                if (row.ParentFK != null) msgBody += $"<p>Parent Corporate:&nbsp;{row.ParentFK:N0}</p>";
                if (row.ShortName != null) msgBody += $"<p>Short Name:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.ShortName)}</p>";
                if (row.IncorpnDate != null) msgBody += $"<p>Incorporation Date:&nbsp;{row.IncorpnDate.Value.ToString("yyyy-MM-dd")}</p>";
                if (row.RCNo != null) msgBody += $"<p>RC Number:&nbsp;{row.RCNo:N0}</p>";
                if (row.YearEndMonth != null) msgBody += $"<p>Year-End Month:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.YearEndMonth)}</p>";
                if (row.AcctOfficer != null) msgBody += $"<p>Account Officer:&nbsp;{row.AcctOfficer:N0}</p>";
                if (row.IncorporationState != null) msgBody += $"<p>Incorporation State:&nbsp;{row.IncorporationState:N0}</p>";
                if (row.IncorporationTypeFK != null) msgBody += $"<p>Incorporation Type:&nbsp;{row.IncorporationTypeFK:N0}</p>";
                if (row.Notes != null) msgBody += $"<p>Notes:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.Notes)}</p>";
                if (row.SysRef != null) msgBody += $"<p>SysRef:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.SysRef)}</p>";
                // IsFromJtb is written unconditionally, so its value, even a default one, always
                // appears.
                msgBody += $"<p>IsFromJtb:&nbsp;{row.IsFromJtb}</p>";
                if (row.JtbTaxPayerNo != null) msgBody += $"<p>JtbTaxPayerNo:&nbsp;{row.JtbTaxPayerNo:N0}</p>";
                if (row.JtbAllocatedTin != null) msgBody += $"<p>JtbAllocatedTin:&nbsp;{row.JtbAllocatedTin:N0}</p>";
                if (row.EbsPayerID != null) msgBody += $"<p>EbsPayerID:&nbsp;{row.EbsPayerID:N0}</p>";
                if (row.NameClean != null) msgBody += $"<p>NameClean:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.NameClean)}</p>";
                if (row.NameCleanCode != null) msgBody += $"<p>NameCleanCode:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.NameCleanCode)}</p>";
                if (row.IncorporationCountry != null) msgBody += $"<p>IncorporationCountry:&nbsp;{row.IncorporationCountry:N0}</p>";

                // The same three checks (attachment records, folder, each file) decide whether
                // links are listed here.
                var attachments = await row.CorporateAttachmentCorporateFKs("");
                if (attachments.Any())
                {
                    // The path layout matches the contract one, with the entity folder before the
                    // client name.
                    var attmFilePath = System.Web.HttpContext.Current.Server.MapPath("~/StringAttachments/corporates/" + clientName + "/" + row.EntryID);
                    if (System.IO.Directory.Exists(attmFilePath))
                    {
                        msgBody = msgBody + "<h3>ATTACHMENTS</h3>";
                        var _mapPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        var _baseUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var attmFileURL = attmFilePath.Replace(_mapPath, _baseUrl).Replace(@"\", @"/");

                        var attachmentsCollection = await row.CorporateAttachmentCorporateFKs("");
                        using (var attachments1 = attachmentsCollection.GetEnumerator())
                        {
                            while (attachments1.MoveNext())
                            {
                                var row1 = attachments1.Current;
                                if (row1 != null && System.IO.File.Exists(System.IO.Path.Combine(attmFilePath, row1.Filename)))
                                {
                                    string fullFileURL = attmFileURL + "/" + System.Web.HttpUtility.UrlEncode(row1.Filename).Replace("+", "%20");
                                    msgBody = $"{msgBody}<p><a href=\"{fullFileURL}\">{fullFileURL}</a>";
                                }
                            }
                        }
                    }
                }

                var sendFrom = emailAddress;
                var sendTo = await CommonBusinessLogic.GetUserEmail();
                // The subject line is built from the client name in upper case and the fixed word
                // CORPORATE.
                await Utils.SendMail(sendFrom, sendTo, "", "", msgBody, $"ERP:&nbsp;{clientName.ToUpper()}&nbsp;CORPORATE NOTIFICATION", true);
            }

            // As with the email, the SMS is sent only when the lookup returned a number.
            if (smsNumber != "")
            {
                //send SMS
                var msgBody = @"ERP - CORPORATE STRUCTURE HAS BEEN CHANGED BY " + clientName + " ERP";

                await Utils.SendSMS(smsNumber, msgBody);
            }
        }

        /// <summary>
        /// Unlike the other two methods, the header and the SMS text state the action, and the
        /// subject comes from the caller through emailSubject.
        /// </summary>
        public async Task SendNotification_CorpIdent(CorporateIdentification row, Utils.CrudAction action, string emailSubject, bool rtnBit)
        {
            //Send Email or/and SMS
            var clientName = GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                // The nested conditional maps Create to "Created" and Edit to "Updated", and every
                // other action, Delete included, to "Deleted". When clientName is "vgl", the "By"
                // line puts the row's CreatedBy in brackets before the upper-cased notifying user;
                // for other clients it shows only that user. The corporate-name, country and TIN
                // lines are written without null checks, and the two navigation properties are
                // read directly.
                var msgBody = $"<h3>Corporate Identification Has Been {(action == Utils.CrudAction.Create ? "Created" : action == Utils.CrudAction.Edit ? "Updated" : "Deleted")}</h3>" +
                    $"<p>By:&nbsp;{(clientName == "vgl" ? $"({System.Web.HttpUtility.HtmlEncode(row.CreatedBy)})&nbsp;{System.Web.HttpUtility.HtmlEncode(CommonBusinessLogic.GetUserForEmailNotification().ToUpper())}" : System.Web.HttpUtility.HtmlEncode(CommonBusinessLogic.GetUserForEmailNotification().ToUpper()))}</p>" +
                    $"<p>Corporate Name:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.CorporateFkCorpNameFkCorporate.CorporateFullName)}</p>" +
                    $"<p>Country Code:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.CountryCodeFk + " (" + row.CorporateCountryCodeFkCountry.Country1 + ")")}</p>" +
                    $"<p>TIN Number:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.TinNo)}</p>";
                if (row.DateEstablished != null) msgBody += $"<p>Date Established:&nbsp;{row.DateEstablished.Value.ToString("yyyy-MM-dd")}</p>";
                if (row.DateRegistered != null) msgBody += $"<p>Date Registered:&nbsp;{row.DateRegistered.Value.ToString("yyyy-MM-dd")}</p>";
                // Reference fields with a lookup are written as the key and then the name in
                // brackets, for example 12 (name); the navigation property is read only when the
                // key is non-null.
                if (row.JurisdictionFk != null) msgBody += $"<p>Jurisdiction:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.JurisdictionFk + " (" + row.CorporateJurisdictionFkEntity.JurisdictionName + ")")}</p>";
                if (row.CbamaRegNo != null) msgBody += $"<p>CBAMA Registration No.:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.CbamaRegNo)}</p>";
                if (row.RccNo != null) msgBody += $"<p>RCC Number/Reference No.:&nbsp;{row.RccNo:N0}</p>";
                if (row.RccCategoryCode != null) msgBody += $"<p>RCC Code:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.RccCategoryCode)}</p>";
                if (row.IsStamped != null) msgBody += $"<p>Is Stamped Certificate:&nbsp;{row.IsStamped}</p>";
                // The legal form line follows the same key (name) pattern and uses the
                // incorporation type's Typename.
                if (row.IncorporationTypeFk != null) msgBody += $"<p>Legal Form:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.IncorporationTypeFk + " (" + row.CorporateIncorporationTypeFkUncrtypees.Typename + ")")}</p>";

                if (row.IdentityValidityDate != null) msgBody += $"<p>Identity Validity Date:&nbsp;{row.IdentityValidityDate.Value.ToString("yyyy-MM-dd")}</p>";
                if (row.IdstatusCode != null) msgBody += $"<p>Identity Status:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.IdstatusCode)}</p>";
                if (row.InterpolQueryFillInDescription != null) msgBody += $"<p>Interpol Query Fill In Description:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.InterpolQueryFillInDescription)}</p>";
                if (row.NationalityOrRegistrationNo != null) msgBody += $"<p>Nationality Or Registration No:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.NationalityOrRegistrationNo)}</p>";
                if (row.RiskLevel != null) msgBody += $"<p>Risk Level:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.RiskLevel)}</p>";
                if (row.SecurityCommisionList != null) msgBody += $"<p>Security Commision List:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.SecurityCommisionList)}</p>";
                if (row.SecurityCommissionLevel != null) msgBody += $"<p>Security Commission Level:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.SecurityCommissionLevel)}</p>";
                if (row.StakeHolderCategory != null) msgBody += $"<p>Stake Holder Category:&nbsp;{System.Web.HttpUtility.HtmlEncode(row.StakeHolderCategory)}</p>";

                var attachments = await row.CorporateIdentificationAttachmentCorporateIdentificationFks("");
                if (attachments.Any())
                {
                    // The layout here differs from the other two methods: the client name comes
                    // first, then corporate_identifications, then the entry ID. Code that stores
                    // these files must use the same order, or the directory check fails and no
                    // links are listed.
                    var attmFilePath = System.Web.HttpContext.Current.Server.MapPath("~/StringAttachments/" + clientName + "/corporate_identifications/" + row.EntryID);
                    if (System.IO.Directory.Exists(attmFilePath))
                    {
                        msgBody = msgBody + "<h3>ATTACHMENTS</h3>";
                        var _mapPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        var _baseUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var attmFileURL = attmFilePath.Replace(_mapPath, _baseUrl).Replace(@"\", @"/");

                        var attachmentsCollection = await row.CorporateIdentificationAttachmentCorporateIdentificationFks("");
                        using (var attachments1 = attachmentsCollection.GetEnumerator())
                        {
                            while (attachments1.MoveNext())
                            {
                                var row1 = attachments1.Current;
                                if (row1 != null && System.IO.File.Exists(System.IO.Path.Combine(attmFilePath, row1.Filename)))
                                {
                                    string fullFileURL = attmFileURL + "/" + System.Web.HttpUtility.UrlEncode(row1.Filename).Replace("+", "%20");
                                    // Each link is appended with the URL as both the href and the
                                    // visible text, in the order the attachment records are
                                    // returned.
                                    msgBody = $"{msgBody}<p><a href=\"{fullFileURL}\">{fullFileURL}</a>";
                                }
                            }
                        }
                    }
                }

                var sendFrom = emailAddress;
                var sendTo = await CommonBusinessLogic.GetUserEmail();
                // The caller's emailSubject follows the upper-cased client name; it is not
                // encoded, so any markup in it is passed through as it is.
                await Utils.SendMail(sendFrom, sendTo, "", "", msgBody,
                    $"ERP:&nbsp;{clientName.ToUpper()}&nbsp;{emailSubject}",
                    true);
            }

            // The SMS text uses the same action mapping as the email header, so any action other
            // than Create or Edit reads DELETED.
            if (smsNumber != "")
            {
                //send SMS
                var msgBody = @"ERP - CORPORATE IDENTIFICATION HAS BEEN " + (action == Utils.CrudAction.Create ? "CREATED" : action == Utils.CrudAction.Edit ? "UPDATED" : "DELETED") + " BY " + clientName + " ERP";

                await Utils.SendSMS(smsNumber, msgBody);
            }
        }
    }
}
