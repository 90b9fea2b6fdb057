/*
 * Validates street address records before they are saved, then sends email and SMS notices after
 * address, affidavit and affidavit-recipient records change. The validator first checks
 * adjoining-street references that are possible only on an existing record. It then reads an
 * access role for the address's town and raises the bar in two steps: below 10, only an
 * administrator or one named account may go on; below 20, Adjoining Street 1 must also pass
 * checks; at 20 or more, both adjoining streets must. The three after-submit methods follow one
 * pattern: look up the email and mobile for the record, build a text message from the record's
 * fields, and send each channel independently.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static System.Collections.Specialized.BitVector32;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region AddressStreet
        /// <summary>
        /// The rules around adding/editing/deleting Addresses, especially on the 'Address Maintenance' screen are incredibly complicated.  
        /// e.g. Locked / read-only fields which can't even be changed programmatically, complex field interdependencies, etc.  
        /// Thus, we're going to relax the rules, and allow privileged users (administrators and the IT department account) to edit any Address record, 
        /// thus, 'overriding' the impacts/consequences of the rules, but these people are aware it's possible to 'muck up' the Addresses, 
        /// will be very judicious about any changes to any Addresses, and are willing to accept personal responsibility for any 'mucking up'.
        /// </summary>
        public async Task AddressStreetBLLValidate(AddressStreet AddressStreet, Utils.CrudAction CrudAction)
        {
            // Check security
            if ((CrudAction == Utils.CrudAction.Create)) { }
            if ((CrudAction == Utils.CrudAction.Edit)) { }
            // Delete returns before any check runs, so no adjoining-street or role rule ever
            // blocks a delete.
            if ((CrudAction == Utils.CrudAction.Delete)) return; // anybody can delete addresses

            // An EntryID above zero marks a record already saved. Only such a record has its own
            // ID to compare, so the self-reference checks below are limited to it.
            if (AddressStreet.EntryID > 0) // Edit or Delete, based on EntryID
            {
                // AdjoiningStreet1 is nullable, so the null test keeps an unset slot from
                // matching. A record with EntryID 7 and AdjoiningStreet1 7 is rejected here.
                if ((AddressStreet.AdjoiningStreet1 != null) && (AddressStreet.AdjoiningStreet1 == AddressStreet.EntryID))
                    throw new Exception(InvalidAdjoiningStreets + @"Adjoining Street 1 can't be identical to the subject address!");

                if ((AddressStreet.AdjoiningStreet2 != null) && (AddressStreet.AdjoiningStreet2 == AddressStreet.EntryID))
                    throw new Exception(InvalidAdjoiningStreets + @"Adjoining Street 2 can't be identical to the subject address!");

                // Slot 1 must be filled before slot 2. Setting both slots to the same ID is
                // rejected, and setting only slot 2 fails through the else branch.
                if ((AddressStreet.AdjoiningStreet1 != null) && (AddressStreet.AdjoiningStreet2 != null))
                {
                    if ((AddressStreet.AdjoiningStreet2 == AddressStreet.AdjoiningStreet1))
                        throw new Exception(InvalidAdjoiningStreets + @"Adjoining Street 1 can't be identical to Adjoining Street 2!");
                }
                else if (AddressStreet.AdjoiningStreet2 != null)
                {
                    throw new Exception(InvalidAdjoiningStreets + @"If Adjoining Street 2 is specified, Adjoining Street 1 must also be specified!");
                }

                // These four checks look one level deeper, at the loaded adjoining-street records,
                // and stop two streets from pointing at each other. If the navigation record is
                // null, the ?. gives null, which never equals the positive EntryID, so that check
                // is skipped.
                if ((AddressStreet.AddressStreetAdjoiningStreet1?.AdjoiningStreet1 == AddressStreet.EntryID))
                    throw new Exception(InvalidAdjoiningStreets + @"The existing Adjoining Street 1 record about-to-be-modified can't have this subject address as *it's* Adjoining Street 1!");
                if ((AddressStreet.AddressStreetAdjoiningStreet1?.AdjoiningStreet2 == AddressStreet.EntryID))
                    throw new Exception(InvalidAdjoiningStreets + @"The existing Adjoining Street 1 record about-to-be-modified can't have this subject address as *it's* Adjoining Street 2!");


                if ((AddressStreet.AddressStreetAdjoiningStreet2?.AdjoiningStreet1 == AddressStreet.EntryID))
                    throw new Exception(InvalidAdjoiningStreets + @"The existing Adjoining Street 2 record about-to-be-modified can't have this subject address as *it's* Adjoining Street 1!");
                if ((AddressStreet.AddressStreetAdjoiningStreet2?.AdjoiningStreet2 == AddressStreet.EntryID))
                    throw new Exception(InvalidAdjoiningStreets + @"The existing Adjoining Street 2 record about-to-be-modified can't have this subject address as *it's* Adjoining Street 2!");

            } // edit or delete

            // The login user is fetched before the role lookup because both role gates below need
            // its IsAdmin flag and Email.
            UserData loginUser = await CommonBusinessLogic.GetLoginUser();

            /// Allow admins to edit/create anything
            int Role = (await MyCode.Utils.GetDT_IntNVAsync(@"select AddressAccessRoleFK from Address where AddressTown.TownName = '" + AddressStreet.AddressTownFK.ToString())) ?? 0;

            // Role comes from the query on the line above and falls back to 0 when it returns
            // null, so a town with no role lands in this strictest gate. An administrator, or the
            // one account matched by lower-cased email, returns here and skips every
            // adjoining-street check below. Any other user is refused.
            if (Role < 10)
            {
                if ((loginUser.IsAdmin) || (loginUser.Email.ToLower() == @"itdept@customer.example"))
                    return;
                throw new Exception(@"You do not have permission to change Address records whose Access Role is less than 'Read Write'" + AddressStreet.ToString());
            }

            // From here on, Role is at least 10, and Adjoining Street 1 is mandatory.
            if ((AddressStreet.AdjoiningStreet1 == null))
                throw new Exception(InvalidAdjoiningStreets + @"Adjoining Street 1 must be defined if the 'Access Role' of the previous Address record is less than 'Manage'");

            if (AddressStreet.AdjoiningStreet1 != null)
            {
                // The AddressStreetAdjoiningStreet1 navigation is read without a null check, so it
                // must be loaded whenever AdjoiningStreet1 is set. Rejects an adjoining street
                // with the same street name as this address, or one in a different town.
                if (AddressStreet.StreetAreaName == AddressStreet.AddressStreetAdjoiningStreet1.StreetAreaName)
                    throw new Exception(InvalidAdjoiningStreets + @"Can't specify the same street as 'Adjoining Street 1' as the 'Street Name'" + AddressStreet.StreetAreaName);

                if (AddressStreet.AddressTownFK != AddressStreet.AddressStreetAdjoiningStreet1.AddressTownFK)
                    throw new Exception(InvalidAdjoiningStreets + @"'Adjoining Street 1'" + CommonBusinessLogic.GetAddressTownFromStreet(AddressStreet.AddressStreetAdjoiningStreet1) + @"' must be in the same Munipality, 'Town Name'" + CommonBusinessLogic.GetAddressTownFromStreet(AddressStreet));
            }

            // Same bypass rule as the first gate, at threshold 20. For a Role of 15, Adjoining
            // Street 1 has already been checked above, and a non-admin user is refused here.
            if (Role < 20)
            {
                if ((loginUser.IsAdmin) || (loginUser.Email.ToLower() == @"itdept@customer.example"))
                    return;
                throw new Exception(@"You do not have permission to change Address records whose Access Role is less than 'Manage'" + AddressStreet.ToString());
            }

            // Reached only when Role is 20 or more, and only then is Adjoining Street 2 required.
            if ((AddressStreet.AdjoiningStreet2 == null))
                throw new Exception(InvalidAdjoiningStreets + @"Adjoining Street 2 must be defined if the 'Access Role' of the  previous Address record is less than 'Manage'");

            if ((AddressStreet.AdjoiningStreet1 != null) && (AddressStreet.AdjoiningStreet2 != null) && (AddressStreet.AdjoiningStreet1 == AddressStreet.AdjoiningStreet2))
                throw new Exception(InvalidAdjoiningStreets + @"'Adjoining Street 1' and 'Adjoining Street 2' can't be the same!");

            // AddressStreetAdjoiningStreet2 must be loaded for the same reason as slot 1. The name
            // and town rules mirror those for Adjoining Street 1.
            if (AddressStreet.AdjoiningStreet2 != null)
            {
                if (AddressStreet.StreetAreaName == AddressStreet.AddressStreetAdjoiningStreet2.StreetAreaName)
                    throw new Exception(InvalidAdjoiningStreets + @"Can't specify the same street as 'Adjoining Street 2' as the 'Street Name'" + AddressStreet.StreetAreaName);

                if (AddressStreet.AddressTownFK != AddressStreet.AddressStreetAdjoiningStreet2.AddressTownFK)
                    throw new Exception(InvalidAdjoiningStreets + @"'Adjoining Street 2'" + CommonBusinessLogic.GetAddressTownFromStreet(AddressStreet.AddressStreetAdjoiningStreet2) + @"' must be in the same Munipality, 'Town Name'" + CommonBusinessLogic.GetAddressTownFromStreet(AddressStreet) + @", due to Address Role configuration.");
            }
        }
        /// <summary>
        /// Sends a change notice for an address record. An email goes out only when the lookup
        /// returns a non-empty address, and an SMS only when it returns a non-empty mobile, so one
        /// change can trigger both, either or neither.
        /// </summary>
        public async Task AddressStreetBLLAfterSubmitEvaluations(AddressStreet AddressStreet, Utils.CrudAction CrudAction, string Source, bool Silent)
        {
            // The client name becomes part of the email subject in upper case and part of the SMS
            // text as returned.
            string eMsg = MyCode.Utils.GetClientName();
            string ToEmail = "";
            string Mobile = "";

            (ToEmail, Mobile) = await MyCode.Utils.GetEmailSmsAddress(AddressStreet._TableName, AddressStreet.EntryID, ToEmail, Mobile);

            if (ToEmail != "")
            {
                if ((CrudAction == Utils.CrudAction.Create)) { }
                if ((CrudAction == Utils.CrudAction.Edit)) { }
                if ((CrudAction == Utils.CrudAction.Delete)) { }

                string Message = "Address";
                Message += @" record #" + AddressStreet.EntryID.ToString() + @". ";

                // The audit field depends on the action: Create reports CreatedBy, while both Edit
                // and Delete report UpdatedBy, under different labels.
                if ((CrudAction == Utils.CrudAction.Create)) Message += @"AuditCreationUserIdentityFK: " + AddressStreet.CreatedBy.ToString() + @". ";
                if ((CrudAction == Utils.CrudAction.Edit)) Message += @"AuditLastChangeUserIdentityFK: " + AddressStreet.UpdatedBy.ToString() + @". ";
                if ((CrudAction == Utils.CrudAction.Delete)) Message += @"AuditDeletionUserIdentityFK: " + AddressStreet.UpdatedBy.ToString() + @". ";

                Message += @"AddressTownFK: " + AddressStreet.AddressTownFK.ToString() + @". ";
                Message += @"StreetName: " + AddressStreet.StreetAreaName + @". ";
                // Optional fields are added only when they are not null, each as "Label: value. ".
                // A record with no ZipCode therefore has no ZipCode label at all.
                if (AddressStreet.GoogleStreetName != null)
                    Message += @"GoogleStreetName: " + AddressStreet.GoogleStreetName + @". ";
                if (AddressStreet.ZipCode != null)
                    Message += @"ZipCode: " + AddressStreet.ZipCode + @". ";
                if (AddressStreet.SysRef != null)
                    Message += @"SysRef: " + AddressStreet.SysRef + @". ";
                if (AddressStreet.AdjoiningStreet1 != null)
                    Message += @"AdjoiningStreet1: " + AddressStreet.AdjoiningStreet1.Value.ToString(@"nv") + @". ";
                if (AddressStreet.AdjoiningStreet2 != null)
                    Message += @"AdjoiningStreet2: " + AddressStreet.AdjoiningStreet2.Value.ToString(@"nv") + @". ";
                if (AddressStreet.PreviousStreetNameFK != null)
                    Message += @"PreviousStreetName: " + AddressStreet.PreviousStreetNameFK.Value.ToString(@"nv") + @". ";
                if (AddressStreet.AdjoiningCount != null)
                    Message += @"AdjoiningCount: " + AddressStreet.AdjoiningCount.Value.ToString(@"nv") + @". ";
                if (AddressStreet.AddressStreetAdjoinFK != null)
                    Message += @"AddressStreetMapBlockLot: " + AddressStreet.AddressStreetAdjoinFK.Value.ToString(@"nv") + @". ";

                // The sender address is set to the looked-up recipient address. The second
                // argument is taken from GetUserEmail and passed through unchanged.
                string FromEmail = ToEmail;
                string FromEmailPassword = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(FromEmail, FromEmailPassword, @"", @"", Message, @"Notification from " + eMsg.ToUpper() + " for 'Address' record change", true);
            }

            if (Mobile != "")
            {
                // The SMS carries only the client name and the table name, none of the record's
                // field values.
                await MyCode.Utils.SendSMS(Mobile, @"Notification from " + eMsg + @" for change in 'Address' record.");
            }

        }
        #endregion
        #region Affidavit
        /// <summary>
        /// Sends a change notice for an affidavit, following the address pattern. When the
        /// affidavit has attachment rows and its folder exists on the web server, the email also
        /// gets an HTML table of links to the attachment files.
        /// </summary>
        public async Task AffidavitBLLAfterSubmitEvaluations(Affidavit Affidavit, Utils.CrudAction CrudAction, string Source, bool Silent)
        {
            string eMsg = MyCode.Utils.GetClientName();
            string ToEmail = "";
            string Mobile = "";

            (ToEmail, Mobile) = await MyCode.Utils.GetEmailSmsAddress(Affidavit._TableName, Affidavit.EntryID, ToEmail, Mobile);

            if (ToEmail != "")
            {
                if ((CrudAction == Utils.CrudAction.Create)) { }
                if ((CrudAction == Utils.CrudAction.Edit)) { }
                if ((CrudAction == Utils.CrudAction.Delete)) { }

                string Message = "Affidavit";
                Message += @" record #" + Affidavit.EntryID.ToString() + @". ";

                if ((CrudAction == Utils.CrudAction.Create)) Message += @"AuditCreationUserIdentityFK: " + Affidavit.CreatedBy.ToString() + @". ";
                if ((CrudAction == Utils.CrudAction.Edit)) Message += @"AuditLastChangeUserIdentityFK: " + Affidavit.UpdatedBy.ToString() + @". ";
                if ((CrudAction == Utils.CrudAction.Delete)) Message += @"AuditDeletionUserIdentityFK: " + Affidavit.UpdatedBy.ToString() + @". ";

                Message += @"AgencyStaffMemberFK: " + Affidavit.Declarant.ToString() + @". ";
                Message += @"Subject: " + Affidavit.Subject + @". ";
                Message += @"AgencyStaffMemberFK2: " + Affidavit.CommissionerForOath.ToString() + @". ";
                // Uses a two-digit year, abbreviated month name and two-digit day, then a 12-hour
                // time with an AM/PM marker.
                Message += @"DateSworn: " + Affidavit.DateSworn.ToString(@"yyMMMdd, hh:mm:ss tt") + @". ";
                Message += @"AffidavitTypeFK: " + Affidavit.AffidavitTypeFK.ToString() + @". ";
                if (Affidavit.BillDetailsFK != null)
                    Message += @"BillDetailsFK: " + Affidavit.BillDetailsFK.Value.ToString(@"nv") + @". ";
                if (Affidavit.Notes != null)
                    Message += @"Notes: " + Affidavit.Notes + @". ";
                if (Affidavit.SysRef != null)
                    Message += @"SysRef: " + Affidavit.SysRef + @". ";

                // Build the 'attachments' link table for emails
                if ((await Affidavit.AffidavitAttachmentAffidavitFKs(@" Affidavit = ")).Any())
                {
                    // The attachments are a record in the database table AffidavitAttachment, 
                    // But one of the fields is the filename of the actual attachment
                    // The file attachments are on the web server (not the database server)

                    string strServerDir = @"~/img/Attachments/" + eMsg + @"/" + Affidavit.EntryID.ToString();
                    // The attachment folder is per client name and per affidavit ID. MapPath and
                    // the host lookups below read HttpContext.Current, so this branch needs a live
                    // ASP.NET request context.
                    string strServerDirMapPath = System.Web.HttpContext.Current.Server.MapPath(strServerDir);

                    // If the folder is missing, no attachment section is added even though
                    // attachment rows exist, and the email is sent without links.
                    if (Directory.Exists(strServerDirMapPath))
                    {
                        Message += (@"<BR/><hr class='mt-5 mb-3 border-top border-5' style='width: 50%; margin: 0 auto;' /><div><h2>File Attachments:<BR/><TABLE border=1>");

                        string FileNamesMapPathNoFilename = System.Web.HttpContext.Current.Server.MapPath(@"~/img/Attachments/");

                        string FileNamesPathNoFilename = System.Web.HttpContext.Current.Request.Url.Scheme + @"://" + System.Web.HttpContext.Current.Request.Url.Authority + "/img/Attachments/";

                        string FileNamesPath = strServerDirMapPath.Replace(FileNamesMapPathNoFilename, FileNamesPathNoFilename).Replace(@"\", "/");

                        // The attachment rows are queried again here rather than reused from the
                        // Any() test above.
                        foreach (AffidavitAttachment AffidavitAttachment in await Affidavit.AffidavitAttachmentAffidavitFKs(@" Affidavit = "))
                        {
                            // Skips null rows, and rows whose file is not on disk, so the table
                            // lists only files that can be fetched.
                            if (AffidavitAttachment == null) continue;
                            if (!File.Exists(Path.Combine(strServerDirMapPath, AffidavitAttachment.Filename))) continue;

                            // UrlEncode turns spaces into '+', which in a path segment would stay
                            // a literal plus. Replacing '+' with %20 makes "my file.pdf" come out
                            // as "my%20file.pdf".
                            var FullURL = FileNamesPath + @"/" + HttpUtility.UrlEncode(AffidavitAttachment.Filename).Replace(@"+", "%20");

                            // Each file becomes one table row whose link text is the full URL,
                            // opened in a new tab.
                            Message += (@"<TR><TD><A HREF='" + FullURL + @"' target='_blank'>" + FullURL + @"</A></TD></TR>");
                        }
                    }
                }

                // The sender is the looked-up recipient address, as in the address notice.
                string FromEmail = ToEmail;
                string FromEmailPassword = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(FromEmail, FromEmailPassword, @"", @"", Message, @"Notification from " + eMsg.ToUpper() + " for 'Affidavit' record change", true);
            } // email

            // The SMS is independent of the email branch and carries no affidavit details.
            if (Mobile != "")
            {
                await MyCode.Utils.SendSMS(Mobile, @"Notification from " + eMsg + @" for change in 'Affidavit' record.");
            }
        }
        #endregion

        #region AffidavitRecipient
        /// <summary>
        /// Sends a change notice for an affidavit recipient. It follows the same lookup-and-send
        /// pattern but builds a looser message format.
        /// </summary>
        public async Task AffidavitRecipientBLLAfterSubmitEvaluations(AffidavitRecipient AffidavitRecipient, Utils.CrudAction CrudAction, string Source, bool Silent)
        {
            string eMsg = MyCode.Utils.GetClientName();
            string ToEmail = "";
            string Mobile = "";

            (ToEmail, Mobile) = await MyCode.Utils.GetEmailSmsAddress(AffidavitRecipient._TableName, AffidavitRecipient.EntryID, ToEmail, Mobile);

            if (ToEmail != "")
            {
                if ((CrudAction == Utils.CrudAction.Create)) { }
                if ((CrudAction == Utils.CrudAction.Edit)) { }
                if ((CrudAction == Utils.CrudAction.Delete)) { }

                // Unlike the other two messages, the fields here are joined with a leading space
                // and no trailing period. For an edit by user 5 with only City set, the text after
                // the prefix reads ". UpdatedBy: 5 City: " followed by the city.
                string Message = "AffidavitRecipient record #" + AffidavitRecipient.EntryID.ToString() + ". Changed: ";

                if ((CrudAction == Utils.CrudAction.Create)) Message += @". CreatedBy: " + AffidavitRecipient.CreatedBy.ToString();
                if ((CrudAction == Utils.CrudAction.Edit)) Message += @". UpdatedBy: " + AffidavitRecipient.UpdatedBy.ToString();
                if ((CrudAction == Utils.CrudAction.Delete)) Message += @". UpdatedBy: " + AffidavitRecipient.UpdatedBy.ToString();

                // Each optional text field is added only when it is not null. An empty string is
                // still added, as a label with no value.
                if (AffidavitRecipient.RecipientType != null)
                    Message += " RecipientType: " + AffidavitRecipient.RecipientType;
                if (AffidavitRecipient.NameAttention != null)
                    Message += " NameAttention: " + AffidavitRecipient.NameAttention;
                if (AffidavitRecipient.NameLine1 != null)
                    Message += " NameLine1: " + AffidavitRecipient.NameLine1;
                if (AffidavitRecipient.NameLine2 != null)
                    Message += " NameLine2: " + AffidavitRecipient.NameLine2;
                if (AffidavitRecipient.Address1 != null)
                    Message += " Address1: " + AffidavitRecipient.Address1;
                if (AffidavitRecipient.Address2 != null)
                    Message += " Address2: " + AffidavitRecipient.Address2;
                if (AffidavitRecipient.City != null)
                    Message += " City: " + AffidavitRecipient.City;
                if (AffidavitRecipient.StateProvince != null)
                    Message += " StateProvince: " + AffidavitRecipient.StateProvince;
                if (AffidavitRecipient.ZipPostcode != null)
                    Message += " ZipPostcode: " + AffidavitRecipient.ZipPostcode;
                if (AffidavitRecipient.Country != null)
                    Message += " Country: " + AffidavitRecipient.Country;
                if (AffidavitRecipient.Phone != null)
                    Message += " Phone: " + AffidavitRecipient.Phone;
                if (AffidavitRecipient.Email != null)
                    Message += " Email: " + AffidavitRecipient.Email;
                if (AffidavitRecipient.Notes != null)
                    Message += " Notes: " + AffidavitRecipient.Notes;
                if (AffidavitRecipient.SysRef != null)
                    Message += " SysRef: " + AffidavitRecipient.SysRef;

                // The sender comes from the same source as the recipient, and the second argument
                // from GetUserEmail, matching the other notices.
                string FromEmail = ToEmail;
                string FromEmailPassword = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(FromEmail, FromEmailPassword, @"", @"", Message, @"Notification from " + eMsg.ToUpper() + " for 'AffidavitRecipient' record change", true);
            }
            // The SMS check is separate from the email one, so a mobile number alone still gets a
            // notice.
            if (Mobile != "")
            {
                await MyCode.Utils.SendSMS(Mobile, @"Notification from " + eMsg + @" for change in 'AffidavitRecipient' record.");
            }
        }
        #endregion

    }
}
