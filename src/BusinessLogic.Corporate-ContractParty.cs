/*
 * Builds and sends change notifications for corporate, contract type and contract party records,
 * and checks corporate records before they are saved. Each notifier looks up an email and an SMS
 * address for the record's table and key through Utils.GetEmailSmsAddress, and sends only on a
 * channel whose address came back non-empty. The email body is an HTML string with one "Name =
 * value<br />" line per field. Text fields are HTML-encoded, and optional fields are left out when
 * null. For corporates, links to attachment files that exist on disk under the client's upload
 * folder are added at the end. CorpValidate throws an Exception on bad input and does no checks on
 * delete.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Email notif

        /// <summary>
        /// Corporate record notification
        /// </summary>
        /// <param name="corporate"></param>
        /// <param name="crudAction"></param>
        /// <param name="remarks"></param>
        /// <param name="isBulk"></param>
        /// <returns></returns>
        public async Task CorpNotif(Corporate corporate, Utils.CrudAction crudAction, string remarks = "", bool isBulk = false)
        {
            // The client name is used in the email subject, the SMS text and the corporate
            // attachment folder path.
            var clientName = Utils.GetClientName();
            // Both addresses start empty. GetEmailSmsAddress returns the pair, and a value that is
            // still empty afterwards means that channel has no recipient.
            var emailAdd = "";
            var smsAdd = "";
            (emailAdd, smsAdd) = await Utils.GetEmailSmsAddress(corporate._TableName, corporate.EntryID, emailAdd, smsAdd);


            // The email and SMS checks are independent, so a change can produce an email, an SMS,
            // both, or neither.
            if (emailAdd != "")
            {
                var body = "There is an update on the record of TaxPro Max with the following details: " + "<br />";

                // After the key, at most one audit line follows: Create writes CreatedBy, Edit
                // writes UpdatedBy, and Delete writes a DeletedBy label filled from UpdatedBy. Any
                // other action adds no audit line.
                body = body + "SourceKey = " + corporate.EntryID + "<br />";
                if (crudAction == Utils.CrudAction.Create)
                    body = body + "CreatedBy = " + HttpUtility.HtmlEncode(corporate.CreatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Edit)
                    body = body + "UpdatedBy = " + HttpUtility.HtmlEncode(corporate.UpdatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Delete)
                    body = body + "DeletedBy = " + HttpUtility.HtmlEncode(corporate.UpdatedBy) + "<br />";

                // Free-text values go through HtmlEncode because the body is HTML markup. Nullable
                // non-text fields are appended only when they have a value.
                body = body + "CorporateFullName = " + HttpUtility.HtmlEncode(corporate.CorporateFullName) + "<br />";
                if (corporate.ParentFK != null)
                    body = body + "ParentFK = " + corporate.ParentFK.Value.ToString("C") + "<br />";
                if (corporate.ShortName != null) body = body + "ShortName = " + HttpUtility.HtmlEncode(corporate.ShortName) + "<br />";
                // The date is written day first, so the fifth of March becomes 05/03 followed by
                // the year.
                if (corporate.IncorpnDate != null)
                    body = body + "IncorpnDate = " +
                           corporate.IncorpnDate.Value.ToString("dd/MM/yyyy") + "<br />";
                if (corporate.RCNo != null) body = body + "RCNo = " + corporate.RCNo.Value.ToString("C") + "<br />";
                if (corporate.YearEndMonth != null) body = body + "YearEndMonth = " + HttpUtility.HtmlEncode(corporate.YearEndMonth) + "<br />";
                if (corporate.AcctOfficer != null)
                    body = body + "AcctOfficer = " + corporate.AcctOfficer.Value.ToString("C") + "<br />";
                if (corporate.IncorporationState != null)
                    body = body + "IncorporationState = " + corporate.IncorporationState.Value.ToString("C") + "<br />";
                if (corporate.IncorporationTypeFK != null)
                    body = body + "IncorporationTypeFK = " + corporate.IncorporationTypeFK.Value.ToString("C") + "<br />";
                if (corporate.Notes != null) body = body + "Notes = " + HttpUtility.HtmlEncode(corporate.Notes) + "<br />";
                if (corporate.SysRef != null) body = body + "SysRef = " + HttpUtility.HtmlEncode(corporate.SysRef) + "<br />";
                // IsFromJtb is written every time, whatever its value.
                body = body + "IsFromJTB = " + corporate.IsFromJtb + "<br />";
                if (corporate.JtbTaxPayerNo != null)
                    body = body + "JtbTaxPayerNo = " + corporate.JtbTaxPayerNo.Value.ToString("C") + "<br />";
                if (corporate.JtbAllocatedTin != null)
                    body = body + "JtbAllocatedTin = " + corporate.JtbAllocatedTin.Value.ToString("C") + "<br />";
                if (corporate.EbsPayerID != null)
                    body = body + "EbsPayerID = " + corporate.EbsPayerID.Value.ToString("C") + "<br />";
                if (corporate.NameClean != null) body = body + "NameClean = " + HttpUtility.HtmlEncode(corporate.NameClean) + "<br />";
                if (corporate.NameCleanCode != null)
                    body = body + "NameCleanCode = " + HttpUtility.HtmlEncode(corporate.NameCleanCode) + "<br />";
                if (corporate.IncorporationCountry != null)
                    body = body + "IncorporationCountry = " + corporate.IncorporationCountry.Value.ToString("C") + "<br />";
                // This first fetch of attachment rows only decides whether a Files section is
                // needed. The list is fetched again below for the loop.
                var corpAtts = await corporate.CorporateAttachmentCorporateFKs("EntryID");
                if (corpAtts.Any())
                {
                    corpAtts = null;
                    // Files are expected under ~/Uploads/CorpAttFiles/{client}/{EntryID}. If that
                    // folder does not exist, no Files section is written even when attachment rows
                    // exist.
                    var uploadedFilesDir = HttpContext.Current.Server
                        .MapPath("~/Uploads/CorpAttFiles/" + clientName + "/" + corporate.EntryID);
                    if (Directory.Exists(uploadedFilesDir))
                    {
                        body += "<br />Files:<br />";
                        var uploadsPhysicalPath = HttpContext.Current.Server.MapPath("~/");
                        var baseUrl = HttpContext.Current.Request.Url.Scheme + "://" +
                                      HttpContext.Current.Request.Url.Authority + "/";
                        var uploadedFilesDirUrl = uploadedFilesDir
                            .Replace(uploadsPhysicalPath, baseUrl).Replace("\\", "/");
                        var incorpatts = await corporate.CorporateAttachmentCorporateFKs("EntryID");
                        foreach (var corpAtt in incorpatts)
                        {
                            // Null rows, and rows whose file is not on disk, are skipped, so links
                            // are written only for files that exist.
                            if (corpAtt == null
                                || !File.Exists(Path.Combine(uploadedFilesDir, corpAtt.Filename)))
                            {
                                continue;
                            }

                            // UrlEncode turns spaces into '+', so each '+' is replaced with %20.
                            // For example, "tax return.pdf" becomes "tax%20return.pdf". A literal
                            // '+' in a file name is already encoded as %2B, so only spaces are
                            // affected.
                            var fullUrl = uploadedFilesDirUrl + "/" +
                                          HttpUtility.UrlEncode(corpAtt.Filename).Replace("+", "%20");
                            body += "<a href='" + fullUrl + "' target=_blank>" + fullUrl + "</a><br />";
                        }
                    }
                }

                // The found address is passed as SendMail's first argument and the current user's
                // email as its second. The two other address slots get empty strings, and the
                // subject is "Notification from " plus the client name in upper case.
                var strFromUserEmail = emailAdd;
                var strThisUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strFromUserEmail, strThisUserEmail, "", "", body, "Notification from " + clientName.ToUpper() +
                                                                                            " TaxPro Max");
            }

            // The SMS is a fixed one-line message naming the module, without any field details.
            if (smsAdd != "")
            {
                await Utils.SendSMS(smsAdd, "" + clientName + " TaxPro Max: Corporate Tax module record updated.", "",
                    "9421", "", "");
            }
        }

        /// <summary>
        /// Contract type record notification
        /// </summary>
        /// <param name="contractType"></param>
        /// <param name="crudAction"></param>
        /// <param name="remarks"></param>
        /// <param name="isBulk"></param>
        /// <returns></returns>
        public async Task ContNotif(ContractType contractType, Utils.CrudAction crudAction, string remarks = "", bool isBulk = false)
        {
            // Uses the same address lookup and send flow as the corporate notifier, but with a
            // much shorter body.
            var clientName = Utils.GetClientName();
            var emailAdd = "";
            var smsAdd = "";
            (emailAdd, smsAdd) = await Utils.GetEmailSmsAddress(contractType._TableName, contractType.EntryID, emailAdd, smsAdd);


            if (emailAdd != "")
            {
                var body = "There is an update on the record of TaxPro Max with the following details: " + "<br />";

                body = body + "SourceKey = " + contractType.EntryID + "<br />";
                if (crudAction == Utils.CrudAction.Create)
                    body = body + "CreatedBy = " + HttpUtility.HtmlEncode(contractType.CreatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Edit)
                    body = body + "UpdatedBy = " + HttpUtility.HtmlEncode(contractType.UpdatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Delete)
                    body = body + "DeletedBy = " + HttpUtility.HtmlEncode(contractType.UpdatedBy) + "<br />";
                // After the audit line, the contract type email carries only the type name.
                body = body + "ContractTypeName = " + HttpUtility.HtmlEncode(contractType.ContractTypeName) + "<br />";
                var strFromUserEmail = emailAdd;
                var strThisUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strFromUserEmail, strThisUserEmail, "", "", body, "Notification from " + clientName.ToUpper() +
                                                                                            " TaxPro Max");
            }

            if (smsAdd != "")
            {
                await Utils.SendSMS(smsAdd, "" + clientName + " TaxPro Max: Lookup (Contract Type) record updated.", "",
                    "9421", "", "");
            }
        }
        /// <summary>
        /// Contract party record notification
        /// </summary>
        /// <param name="contract"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task ContractPartyNotif(ContractParty contract, Utils.CrudAction crudAction)
        {
            // Follows the same lookup, audit line and send sequence as the other notifiers, with
            // the contract party's own fields.
            var clientName = Utils.GetClientName();
            var emailAdd = "";
            var smsAdd = "";
            (emailAdd, smsAdd) = await Utils.GetEmailSmsAddress(contract._TableName, contract.EntryID, emailAdd, smsAdd);


            if (emailAdd != "")
            {
                var body = "There is an update on the record of TaxPro Max with the following details: " + "<br />";

                body = body + "SourceKey = " + contract.EntryID + "<br />";
                if (crudAction == Utils.CrudAction.Create)
                    body = body + "CreatedBy = " + HttpUtility.HtmlEncode(contract.CreatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Edit)
                    body = body + "UpdatedBy = " + HttpUtility.HtmlEncode(contract.UpdatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Delete)
                    body = body + "DeletedBy = " + HttpUtility.HtmlEncode(contract.UpdatedBy) + "<br />";

                // ContractFK, Party and Signatory are always written and HTML-encoded. Witness and
                // SysRef are written only when they are set.
                body = body + "ContractFK = " + HttpUtility.HtmlEncode(contract.ContractFK) + "<br />";
                body = body + "Party = " + HttpUtility.HtmlEncode(contract.Party) + "<br />";
                body = body + "Signatory = " + HttpUtility.HtmlEncode(contract.Signatory) + "<br />";
                if (contract.Witness != null)
                    body = body + "Witness = " + contract.Witness.Value.ToString("C") + "<br />";
                if (contract.SysRef != null) body = body + "SysRef = " + HttpUtility.HtmlEncode(contract.SysRef) + "<br />";
                var strFromUserEmail = emailAdd;
                var strThisUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(strFromUserEmail, strThisUserEmail, "", "", body, "Notification from " + clientName.ToUpper() +
                                                                                            " TaxPro Max");
            }

            if (smsAdd != "")
            {
                // Only the module label in this SMS text differs from the other two notifiers.
                await Utils.SendSMS(smsAdd, "" + clientName + " TaxPro Max: Contract Party record updated.", "",
                    "9421", "", "");
            }
        }
        #endregion

        /// <summary>
        /// Contract type record validation
        /// </summary>
        /// <param name="contractType"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task ContValidate(ContractType contractType, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Corporate record validation
        /// </summary>
        /// <param name="corporate"></param>
        /// <param name="crudAction"></param>
        /// <returns></returns>
        public async Task CorpValidate(Corporate corporate, Utils.CrudAction crudAction)
        {
            // Deletes skip every check, so a record with a bad date or no RC number can still be
            // deleted.
            if (crudAction == Utils.CrudAction.Delete) return;

            if (corporate.IncorpnDate != null)
            {
                // The age check compares calendar years only. If the current year is Y, any date
                // in year Y-50 passes and any date in year Y-51 fails. A date later than the
                // current moment also fails, even one later the same day.
                var incorpYear = corporate.IncorpnDate.Value.Year;
                if (DateTime.Now.Year - incorpYear > 50 || corporate.IncorpnDate.Value > DateTime.Now)
                    throw new Exception("Invalid incorporation date.");
            }

            // RCNo is required on every non-delete action, regardless of the other fields.
            if (corporate.RCNo == null) throw new Exception("RC No is required.");

            // The parent is checked only when a parent key is set. The related CorporateParentFK
            // object is handed to CommonBusinessLogic.ValidateCorporate, and any exception from it
            // stops the save the same way as the checks above.
            if (corporate.ParentFK != null)
                await CommonBusinessLogic.ValidateCorporate(corporate.CorporateParentFK);
        }
    }
}
