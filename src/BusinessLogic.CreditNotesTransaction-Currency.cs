/*
 * Builds and sends email and SMS notifications after a record of one of four kinds (credit note
 * transaction, crime report, crime victim, currency) is created, edited or deleted, through four
 * overloads of AddNotification in the partial BusinessLogic class. Each overload asks
 * Utils.GetEmailSmsAddress for the email and SMS targets configured for the record's table and
 * entry, and treats an empty string as "send nothing on this channel". When an email target
 * exists, it builds an HTML body from AppHtmlText header and row fragments plus the record's
 * fields and sends it from the current user's address. The crime report and crime victim overloads
 * also append links to attachment files stored under the site's Content folder, which needs a live
 * HttpContext.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web;
    using ErpWeb.Services.MyCode;
    
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a credit note transaction; unlike the other overloads it takes no HTML
        /// root or email-ignore flag, but it follows the same lookup, body-building and send
        /// sequence.
        /// </summary>
        public async Task AddNotification(CreditNotesTransaction CreditNotesTransaction, Utils.CrudAction _Action)
        {
            // _Email and _SMS start as empty strings and are passed into the lookup, which returns
            // the pair as a tuple; the client name from Utils.GetClientName is reused later in
            // both the mail subject and the SMS text.
            string _ArchAppliesTo = Utils.GetClientName(), _Email = "", _SMS = "";
            (_Email, _SMS) = await Utils.GetEmailSmsAddress(CreditNotesTransaction._TableName, CreditNotesTransaction.EntryID, _Email, _SMS);

            // The email and SMS branches are independent, so a record can trigger email only, SMS
            // only, both or neither depending on which targets the lookup returned.
            if (_Email != "")
            {
                string _CreatedBy = "", _UpdatedBy = "";

                // The body is plain string concatenation: a header fragment, then one line per
                // field, each closed by AppHtmlText.TableRow.
                string _Body = AppHtmlText.NewRecordHeader;
                _Body += "Entry ID: " + CreditNotesTransaction.EntryID.ToString() + AppHtmlText.TableRow;
                // Only the line matching the action is added; Create shows CreatedBy, while Edit
                // and Delete both read UpdatedBy. The Create and Edit lines are prefixed by
                // _CreatedBy or _UpdatedBy, which are empty here, so only the value is written.
                if (_Action == Utils.CrudAction.Create) _Body += _CreatedBy + CreditNotesTransaction.CreatedBy.ToString() + AppHtmlText.TableRow;
                if (_Action == Utils.CrudAction.Edit) _Body += _UpdatedBy + CreditNotesTransaction.UpdatedBy.ToString() + AppHtmlText.TableRow;
                if (_Action == Utils.CrudAction.Delete) _Body += "Deleted By: " + CreditNotesTransaction.UpdatedBy.ToString() + AppHtmlText.TableRow;

                // Nullable fields are listed only when they have a value; "#,##0.00" uses group
                // separators and two decimals, so 1234.5 prints as 1,234.50 with the current
                // culture's separators.
                if (CreditNotesTransaction.Debit != null) _Body += "Debit: " + CreditNotesTransaction.Debit.Value.ToString("#,##0.00") + AppHtmlText.TableRow;
                // Dates use a two-digit day, abbreviated month name, four-digit year and 24-hour
                // time with seconds.
                _Body += "Transaction Date: " + CreditNotesTransaction.TransDate.ToString("dd MMM yyyy, HH:mm:ss") + AppHtmlText.TableRow;
                // Free-text fields go through HtmlEncode before entering the HTML body, so
                // characters such as < or & show up as text rather than being read as markup.
                _Body += "Transaction Ref.: " + HttpUtility.HtmlEncode(CreditNotesTransaction.TransRef) + AppHtmlText.TableRow;
                if (CreditNotesTransaction.JobFK != null) _Body += "Job fk: " + CreditNotesTransaction.JobFK.Value.ToString("#,##0.00") + AppHtmlText.TableRow;
                _Body += "Amount: " + CreditNotesTransaction.Amount.ToString("#,##0.00") + AppHtmlText.TableRow;
                if (CreditNotesTransaction.ValueDate != null) _Body += "Value Date: " + CreditNotesTransaction.ValueDate.Value.ToString("dd MMM yyyy, HH:mm:ss") + AppHtmlText.TableRow;
                if (CreditNotesTransaction.Credit != null) _Body += "Credit: " + CreditNotesTransaction.Credit.Value.ToString("#,##0.00") + AppHtmlText.TableRow;
                if (CreditNotesTransaction.Quantity != null) _Body += "Quantity: " + CreditNotesTransaction.Quantity.Value.ToString("#,##0.00") + AppHtmlText.TableRow;
                if (CreditNotesTransaction.UnitsOfMeasureFK != null) _Body += "Units Of  Measure fk: " + CreditNotesTransaction.UnitsOfMeasureFK.Value.ToString("#,##0.00") + AppHtmlText.TableRow;
                if (CreditNotesTransaction.PostingChartFK != null) _Body += "Posting Chart fk: " + CreditNotesTransaction.PostingChartFK.Value.ToString("#,##0.00") + AppHtmlText.TableRow;
                if (CreditNotesTransaction.Notes != null) _Body += "Notes: " + HttpUtility.HtmlEncode(CreditNotesTransaction.Notes) + AppHtmlText.TableRow;
                if (CreditNotesTransaction.SysRef != null) _Body += "Sys. Ref.: " + HttpUtility.HtmlEncode(CreditNotesTransaction.SysRef) + AppHtmlText.TableRow;

                string _ToAddress = _Email;
                string _Sender = await CommonBusinessLogic.GetUserEmail();
                // The subject joins a title prefix, the client name in upper case and a title
                // suffix; the recipient is the looked-up address and the sender is the current
                // user's email.
                await Utils.SendMail(_ToAddress, _Sender, "", "", _Body, AppHtmlText.MessageTitleName + _ArchAppliesTo.ToUpper() + AppHtmlText.CrimeAttachMessageTitleName, true);
            }

            // The SMS text carries only title fragments and the client name, not the record's
            // field values.
            if (_SMS != "")
            {
                await Utils.SendSMS(_SMS, AppHtmlText.CrimeSmsMessageTitleName + _ArchAppliesTo + AppHtmlText.SmsMessageTitleName);
            }
        }

        /// <summary>
        /// Notifies about a crime report; beyond the shared field rows, it adds links to attachment
        /// files that are listed for the report and actually present on disk.
        /// </summary>
        public async Task AddNotification(CrimeReporting CrimeReporting, Utils.CrudAction _Action, string _HtmlRoot, bool _IgnoreEmailSending)
        {
            string _ArchAppliesTo = Utils.GetClientName(), _Email = "", _SMS = "";
            (_Email, _SMS) = await Utils.GetEmailSmsAddress(CrimeReporting._TableName, CrimeReporting.EntryID, _Email, _SMS);

            if (_Email != "")
            {
                string _CreatedBy = "", _UpdatedBy = "";

                string _Body = AppHtmlText.NewCrimeHeader;
                _Body += "Entry ID: " + CrimeReporting.EntryID.ToString() + AppHtmlText.TableRow;
                if (_Action == Utils.CrudAction.Create) _Body += _CreatedBy + CrimeReporting.CreatedBy.ToString() + AppHtmlText.TableRow;
                if (_Action == Utils.CrudAction.Edit) _Body += _UpdatedBy + CrimeReporting.UpdatedBy.ToString() + AppHtmlText.TableRow;
                if (_Action == Utils.CrudAction.Delete) _Body += "Deleted By: " + CrimeReporting.UpdatedBy.ToString() + AppHtmlText.TableRow;

                // CrimeScene and Victim are converted with ToString before encoding, while
                // TypeOfCrimeFK and CrimeReportingFK are written without encoding because they are
                // not free text.
                _Body += "Crime Scene: " + HttpUtility.HtmlEncode(CrimeReporting.CrimeScene.ToString()) + AppHtmlText.TableRow;
                _Body += "Type Of Crime fk: " + CrimeReporting.TypeOfCrimeFK.ToString() + AppHtmlText.TableRow;
                _Body += "Date Of Crime: " + CrimeReporting.DateOfCrime.ToString("dd MMM yyyy, HH:mm:ss") + AppHtmlText.TableRow;
                if (CrimeReporting.DateReportedPolice != null) _Body += "Date Reported Police: " + CrimeReporting.DateReportedPolice.Value.ToString("dd MMM yyyy, HH:mm:ss") + AppHtmlText.TableRow;
                if (CrimeReporting.PoliceStationReportedTo != null) _Body += "Police Station Reported To fk: " + CrimeReporting.PoliceStationReportedTo.Value.ToString("#,##0.00") + AppHtmlText.TableRow;
                if (CrimeReporting.LegalProceedingFK != null) _Body += "Legal Proceeding fk: " + CrimeReporting.LegalProceedingFK.Value.ToString("#,##0.00") + AppHtmlText.TableRow;
                if (CrimeReporting.SysRef != null) _Body += "Sys. Ref.: " + HttpUtility.HtmlEncode(CrimeReporting.SysRef) + AppHtmlText.TableRow;

                // The attachment list is loaded once only to test whether any exist; the links
                // section is considered only when it is non-empty.
                var _Attachments = await CrimeReporting.CrimeReportingAttachmentCrimeReportingFKs();
                if (_Attachments.Any())
                {
                    _Attachments = null;

                    // Attachments live in a folder per client and per entry, for example
                    // /Content/Attachments/Crimes/clientA/42 for client clientA and entry 42,
                    // mapped to a physical path on the server.
                    string _FullPath = HttpContext.Current.Server.MapPath("/Content/Attachments/Crimes/" + _ArchAppliesTo + "/" + CrimeReporting.EntryID.ToString());
                    // If that folder is missing, the attachment header and all links are left out
                    // even though attachment records exist.
                    if (System.IO.Directory.Exists(_FullPath))
                    {
                        _Body += AppHtmlText.NewCrimeAttachmentHeader;

                        var _Root = HttpContext.Current.Server.MapPath("/");
                        var _Scheme = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var _ParentFolder = _FullPath.Replace(_Root, _Scheme).Replace(@"\", "/");

                        _Attachments = await CrimeReporting.CrimeReportingAttachmentCrimeReportingFKs();
                        foreach (var _Att in _Attachments)
                        {
                            // Null entries are skipped, and so are records whose file is not on
                            // disk, so the links list only files that exist at send time.
                            if (_Att == null) continue;
                            if (!System.IO.File.Exists(System.IO.Path.Combine(_FullPath, _Att.Filename))) continue;

                            // UrlEncode writes spaces as + and a literal plus as %2b, so replacing
                            // + with %20 changes only spaces: "my file.pdf" becomes
                            // "my%20file.pdf". The same encoded URL is used both as the href and
                            // as the visible link text.
                            var _LocalFileName = _ParentFolder + "/" + HttpUtility.UrlEncode(_Att.Filename).Replace("+", "%20");
                            _Body += "<a href='" + _LocalFileName + "'>" + _LocalFileName + "</a><br>";
                            _LocalFileName = null;
                        }
                        _Attachments = null;
                        _Root = null;
                        _Scheme = null;
                        _ParentFolder = null;
                    }
                    _FullPath = null;
                }
                _Attachments = null;

                string _ToAddress = _Email;
                string _Sender = await CommonBusinessLogic.GetUserEmail();
                // Sent only after the attachment section, so links are part of the same email as
                // the field rows.
                await Utils.SendMail(_ToAddress, _Sender, "", "", _Body, AppHtmlText.MessageTitleName + _ArchAppliesTo.ToUpper() + AppHtmlText.NewCrimeMessageTitleName, true);
            }

            if (_SMS != "")
            {
                await Utils.SendSMS(_SMS, AppHtmlText.NewCrimeSmsMessageTitleName + _ArchAppliesTo + AppHtmlText.SmsMessageTitleName);
            }
        }

        /// <summary>
        /// Notifies about a crime victim record using the crime report pattern, with attachments
        /// read from the CrimeVictims folder instead of the Crimes folder.
        /// </summary>
        public async Task AddNotification(CrimeVictims CrimeVictims, Utils.CrudAction _Action, string _HtmlRoot, bool _IgnoreEmailSending)
        {
            string _ArchAppliesTo = Utils.GetClientName(), _Email = "", _SMS = "";
            (_Email, _SMS) = await Utils.GetEmailSmsAddress(CrimeVictims._TableName, CrimeVictims.EntryID, _Email, _SMS);

            if (_Email != "")
            {
                string _CreatedBy = "", _UpdatedBy = "";

                string _Body = AppHtmlText.NewCrimeEvidenceHeader;
                _Body += "Entry ID: " + CrimeVictims.EntryID.ToString() + AppHtmlText.TableRow;
                if (_Action == Utils.CrudAction.Create) _Body += _CreatedBy + CrimeVictims.CreatedBy.ToString() + AppHtmlText.TableRow;
                if (_Action == Utils.CrudAction.Edit) _Body += _UpdatedBy + CrimeVictims.UpdatedBy.ToString() + AppHtmlText.TableRow;
                if (_Action == Utils.CrudAction.Delete) _Body += "Deleted By: " + CrimeVictims.UpdatedBy.ToString() + AppHtmlText.TableRow;

                _Body += "Crime Reporting fk: " + CrimeVictims.CrimeReportingFK.ToString() + AppHtmlText.TableRow;
                _Body += "Victim: " + HttpUtility.HtmlEncode(CrimeVictims.Victim.ToString()) + AppHtmlText.TableRow;
                if (CrimeVictims.Notes != null) _Body += "Notes: " + HttpUtility.HtmlEncode(CrimeVictims.Notes) + AppHtmlText.TableRow;
                if (CrimeVictims.SysRef != null) _Body += "Sys. Ref.: " + HttpUtility.HtmlEncode(CrimeVictims.SysRef) + AppHtmlText.TableRow;

                var _Attachments = await CrimeVictims.CrimeVictimsAttachmentCrimeVictimsFKs();
                if (_Attachments.Any())
                {
                    _Attachments = null;

                    // Folder layout mirrors the crime report one:
                    // /Content/Attachments/CrimeVictims/<client>/<entry id>.
                    string _FullPath = HttpContext.Current.Server.MapPath("/Content/Attachments/CrimeVictims/" + _ArchAppliesTo + "/" + CrimeVictims.EntryID.ToString());
                    if (System.IO.Directory.Exists(_FullPath))
                    {
                        _Body += AppHtmlText.NewCrimeAttachmentHeader;

                        var _Root = HttpContext.Current.Server.MapPath("/");
                        var _Scheme = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var _ParentFolder = _FullPath.Replace(_Root, _Scheme).Replace(@"\", "/");

                        // The list is fetched again here, after the folder check, and only
                        // existing, non-null files become links.
                        _Attachments = await CrimeVictims.CrimeVictimsAttachmentCrimeVictimsFKs();
                        foreach (var _Att in _Attachments)
                        {
                            if (_Att == null) continue;
                            if (!System.IO.File.Exists(System.IO.Path.Combine(_FullPath, _Att.Filename))) continue;

                            var _LocalFileName = _ParentFolder + "/" + HttpUtility.UrlEncode(_Att.Filename).Replace("+", "%20");
                            _Body += "<a href='" + _LocalFileName + "'>" + _LocalFileName + "</a><br>";
                            _LocalFileName = null;
                        }
                        _Attachments = null;
                        _Root = null;
                        _Scheme = null;
                        _ParentFolder = null;
                    }
                    _FullPath = null;
                }
                _Attachments = null;

                string _ToAddress = _Email;
                string _Sender = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix and SMS title differ from the crime report ones, while the
                // attachment header fragment is shared.
                await Utils.SendMail(_ToAddress, _Sender, "", "", _Body, AppHtmlText.MessageTitleName + _ArchAppliesTo.ToUpper() + AppHtmlText.NewCrimeEvidenceMessageTitleName, true);
            }

            if (_SMS != "")
            {
                await Utils.SendSMS(_SMS, AppHtmlText.NewCrimeEvidenceSmsMessageTitleName + _ArchAppliesTo + AppHtmlText.SmsMessageTitleName);
            }
        }

        /// <summary>
        /// Notifies about a currency record; it has no attachments, so the body holds only the
        /// action line, description, abbreviated description and system reference.
        /// </summary>
        public async Task AddNotification(Currency Currency, Utils.CrudAction _Action, string _HtmlRoot, bool _IgnoreEmailSending)
        {
            string _ArchAppliesTo = Utils.GetClientName(), _Email = "", _SMS = "";
            (_Email, _SMS) = await Utils.GetEmailSmsAddress(Currency._TableName, Currency.EntryID, _Email, _SMS);

            if (_Email != "")
            {
                string _CreatedBy = "", _UpdatedBy = "";

                string _Body = AppHtmlText.NewRecordHeader;
                _Body += "Entry ID: " + Currency.EntryID.ToString() + AppHtmlText.TableRow;
                if (_Action == Utils.CrudAction.Create) _Body += _CreatedBy + Currency.CreatedBy.ToString() + AppHtmlText.TableRow;
                if (_Action == Utils.CrudAction.Edit) _Body += _UpdatedBy + Currency.UpdatedBy.ToString() + AppHtmlText.TableRow;
                if (_Action == Utils.CrudAction.Delete) _Body += "Deleted By: " + Currency.UpdatedBy.ToString() + AppHtmlText.TableRow;

                // Description is always written, while AbbreviatedDescription and SysRef appear
                // only when not null.
                _Body += "Description: " + HttpUtility.HtmlEncode(Currency.Description) + AppHtmlText.TableRow;
                if (Currency.AbbreviatedDescription != null) _Body += "Abbreviated Description: " + HttpUtility.HtmlEncode(Currency.AbbreviatedDescription) + AppHtmlText.TableRow;
                if (Currency.SysRef != null) _Body += "Sys. Ref.: " + HttpUtility.HtmlEncode(Currency.SysRef) + AppHtmlText.TableRow;

                string _ToAddress = _Email;
                string _Sender = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_ToAddress, _Sender, "", "", _Body, AppHtmlText.MessageTitleName + _ArchAppliesTo.ToUpper() + AppHtmlText.CrimeAttachMessageTitleName, true);
            }

            if (_SMS != "")
            {
                // Here the SMS text starts with SmsMessageTitleName and ends with
                // CrimeSmsMessageTitleName, with the client name between them.
                await Utils.SendSMS(_SMS, AppHtmlText.SmsMessageTitleName + _ArchAppliesTo + AppHtmlText.CrimeSmsMessageTitleName);
            }
        }
    }
}
