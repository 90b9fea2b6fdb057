/*
 * Validation and save-notification steps for three non-corporate record kinds: identification
 * attachment types, links and locations, as part of the shared BusinessLogic class. Each Validate
 * method rejects a row by throwing an Exception whose message is meant for the user, and returns
 * normally when the row is acceptable. Each Save method asks GetEmailSmsAddress for the recipients
 * configured for the row's table and entry. It then builds an HTML email listing the row's fields
 * and sends it with the current user's email. Separately, it sends a short SMS when a mobile
 * number comes back.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;
using File = System.IO.File;
 
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region _Non-Corporate

        /// <summary>
        /// Has no checks, so every row and action completes without throwing.
        /// </summary>
        public async Task NoncorporateIdentificationAttachmentTypeValidate(
            [CanBeNull] NoncorporateIdentificationAttachmentType row,
            CrudAction action)
        {
        }

        public async Task NoncorporateIdentificationAttachmentTypeSave(
            NoncorporateIdentificationAttachmentType row,
            CrudAction action,
            string remarks,
            bool isSystem)
        {
            // The client name appears upper-cased in the email subject and as-is at the end of the
            // SMS text.
            string EmailBare = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both start empty and are handed to GetEmailSmsAddress, which returns the pair; an
            // empty string afterwards means no recipient of that kind.
            string EmailAddress = "";
            string MobileNumber = "";

            (EmailAddress, MobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(
                row._TableName, row.EntryID, EmailAddress, MobileNumber);

            // Email goes out only when a non-empty address was returned; the SMS step below is
            // decided on its own, so both, either or neither may be sent.
            if (EmailAddress != "")
            {
                string EmailSubject =
                    "Non-Corporate Identification Attachment Type Action Notification :: Emailed from " + EmailBare.ToUpper() +
                    "";

                string EmailBody = "Notification of a Non-Corporate Identification Attachment Type:<br><br>";

                // The body is HTML, so each field ends with a line break tag; numeric and boolean
                // values go in as ToString output, while free-text fields are HTML-encoded.
                EmailBody = EmailBody + "<b>Non-Corporate Identification Attachment Type ID:</b> "
                                      + row.EntryID.ToString() + "<br>";

                // The three action checks are independent; for Delete the deleter is read from
                // UpdatedBy, and any other action adds no by-line.
                if (action == CrudAction.Create)
                    EmailBody = EmailBody + "<b>Created By:</b> " + row.CreatedBy.ToString() + "<br>";

                if (action == CrudAction.Edit)
                    EmailBody = EmailBody + "<b>Updated By:</b> " + row.UpdatedBy.ToString() + "<br>";

                if (action == CrudAction.Delete)
                    EmailBody = EmailBody + "<b>Deleted By:</b> " + row.UpdatedBy.ToString() + "<br>";

                EmailBody = EmailBody + "<b>Non-Corporate Identification Attachment Type Name:</b> " +
                            WebUtility.HtmlEncode(row.NoncorporateIdentificationAttachmentTypeName) + "<br>";

                EmailBody = EmailBody + "<b>Is Required:</b> " + row.IsRequired.ToString() + "<br>";


                string ToEmail = EmailAddress;
                string CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The recipient comes first and the current user's email second, with two empty
                // strings between them and the body before the subject.
                await ErpWeb.Services.MyCode.Utils.SendMail(ToEmail, CurrentUserEmail, "", "", EmailBody, EmailSubject,
                    true);

                ToEmail = null;
                CurrentUserEmail = null;
                EmailBody = null;
            }

            if (MobileNumber != "")
            {
                // The SMS carries only a fixed phrase and the client name, with no field values
                // from the row.
                string Sms = "An " + "E-Commerce Payment " + "action has been performed on " + EmailBare;

                await ErpWeb.Services.MyCode.Utils.SendSMS(MobileNumber, Sms);
            }
        }

        #endregion

        #region _Non-Corporate Link

        public async Task NoncorporateLinkValidate(
            [CanBeNull] NoncorporateLink row,
            CrudAction action)
        {
            // The linked non-corporate is checked with ValidateCustomer before any verification
            // rule, so a failure there is reported first.
            await CommonBusinessLogic.ValidateCustomer(row.NoncorporateNoncorporateFK, false, false);

            //Validations for Verification Code
            if (row.CodeVerifiedBy != null)
            {
                // Verification rules apply only once a verifier is recorded; the verifier must
                // itself pass ValidateCustomer with the same two flags.
                await CommonBusinessLogic.ValidateCustomer(row.NoncorporateCodeVerifiedBy, false, false);

                // The verifier must have at least one employee record; an empty result rejects the
                // row.
                var Y = await row.NoncorporateCodeVerifiedBy.EmployeeNoncorporateFKs();

                if (!Y.Any())
                {
                    Y = null;
                    throw new Exception("A valid employee record not found.");
                }

                // Compares the linked non-corporate with the verifier to block self-verification;
                // because the employee check runs first, a non-employee verifying their own code
                // gets the employee message instead.
                if (row.NoncorporateNoncorporateFK == row.NoncorporateCodeVerifiedBy)
                {
                    throw new Exception(
                        "You are not authorised to perform this action. You can't verify your own code.");
                }
            }
        }

        public async Task NoncorporateLinkSave(
            NoncorporateLink row,
            CrudAction action,
            string remarks,
            bool isSystem)
        {
            string EmailBare = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string MobileNumber = "";

            (EmailAddress, MobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(
                row._TableName, row.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string EmailSubject = "Non-Corporate Link Action Notification :: Emailed from " +
                                      EmailBare.ToUpper() +
                                      "";

                string EmailBody = "Notification of a Non-Corporate_LinkLocation Link:<br><br>";

                EmailBody = EmailBody + "<b>Non-Corporate Link ID:</b> "
                                      + row.EntryID.ToString() + "<br>";

                if (action == CrudAction.Create)
                    EmailBody = EmailBody + "<b>Created By:</b> " + row.CreatedBy.ToString() + "<br>";

                if (action == CrudAction.Edit)
                    EmailBody = EmailBody + "<b>Updated By:</b> " + row.UpdatedBy.ToString() + "<br>";

                if (action == CrudAction.Delete)
                    EmailBody = EmailBody + "<b>Deleted By:</b> " + row.UpdatedBy.ToString() + "<br>";

                // Link type and non-corporate are printed as their raw key values, not as names.
                EmailBody = EmailBody + "<b>Non-Corporate:</b> " + row.NoncorporateFK.ToString() + "<br>";
                EmailBody = EmailBody + "<b>Link Type:</b> " + row.LinkTypeFK.ToString() + "<br>";
                EmailBody = EmailBody + "<b>Link Address:</b> " + WebUtility.HtmlEncode(row.LinkAddress) + "<br>";

                // Optional fields are added only when set, so a null note, code, date, verifier or
                // reference leaves its line out entirely.
                if (row.Notes != null)
                    EmailBody = EmailBody + "<b>Notes:</b> " + WebUtility.HtmlEncode(row.Notes) + "<br>";

                EmailBody = EmailBody + "<b>Is Active:</b> " + row.IsActive.ToString() + "<br>";
                EmailBody = EmailBody + "<b>Is Primary:</b> " + row.IsPrimary.ToString() + "<br>";

                if (row.VerificationCode != null)
                    EmailBody = EmailBody + "<b>Verification Code:</b> " + WebUtility.HtmlEncode(row.VerificationCode) + "<br>";

                // The format gives a two-digit day, abbreviated month name, four-digit year and
                // 24-hour time; the month name follows the current culture.
                if (row.DateVerificationCodeSent != null)
                    EmailBody = EmailBody + "<b>Date Verification Code Sent:</b> " +
                                row.DateVerificationCodeSent.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";

                if (row.DateCodeVerified != null)
                    EmailBody = EmailBody + "<b>Date Verified:</b> " +
                                row.DateCodeVerified.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";

                // N0 prints the verifier key with group separators and no decimals, for example
                // 12345 becomes 12,345 under an English culture.
                if (row.CodeVerifiedBy != null)
                    EmailBody = EmailBody + "<b>Verification Code : Verified By:</b> " +
                                row.CodeVerifiedBy.Value.ToString("N0") + "<br>";

                if (row.SysRef != null)
                    EmailBody = EmailBody + "<b>System Ref. No._:</b> " + WebUtility.HtmlEncode(row.SysRef) + "<br>";


                string ToEmail = EmailAddress;
                string CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(ToEmail, CurrentUserEmail, "", "", EmailBody, EmailSubject,
                    true);

                ToEmail = null;
                CurrentUserEmail = null;
                EmailBody = null;
            }

            if (MobileNumber != "")
            {
                string Sms = "A " + "Non-Corporate Link" + " Action has been performed on " + EmailBare;

                await ErpWeb.Services.MyCode.Utils.SendSMS(MobileNumber, Sms);
            }
        }

        #endregion

        #region _Non-Corporate Location

        public async Task NoncorporateLocationValidate(
            [CanBeNull] NoncorporateLocation row,
            CrudAction action)
        {
            //Validate Fields
            if (row.LandlordFK != null)
            {
                // A landlord is validated only when it belongs to a different non-corporate than
                // the location's own, so a self-owned landlord skips the check.
                if (row.CustomerLandlordFK.NoncorporateFK != row.NoncorporateFK)
                    await CommonBusinessLogic.ValidateCustomer(row.CustomerLandlordFK);
            }

            // The cost payer is validated whenever one is set, with no such same-owner exemption.
            if (row.CostPaidBy != null)
                await CommonBusinessLogic.ValidateCustomer(row.CustomerCostPaidBy);

            // An unknown address is allowed only with a note; a null, empty or whitespace-only
            // note is rejected.
            if (CommonBusinessLogic.UnknownAddress(row.AddressLocationAddressLocationFK))
            {
                if (string.IsNullOrWhiteSpace(row.Notes))
                {
                    throw new Exception("Please provide a note for this " +
                                        CommonBusinessLogic.UnknownAddressText + " Location.");
                }
            }

            // Verifying a location requires the verifier to be an employee and the address to be
            // known, so an unknown-address location can be saved with a note but not verified.
            if (row.VerifiedBy != null)
            {
                await CommonBusinessLogic.ValidateCustomer(row.NoncorporateVerifiedBy, false, false);

                var Y = await row.NoncorporateVerifiedBy.EmployeeNoncorporateFKs();

                if (!Y.Any())
                {
                    Y = null;
                    throw new Exception("A valid employee record not found.");
                }

                //Check primary Address
                if (CommonBusinessLogic.UnknownAddress(row.AddressLocationAddressLocationFK))
                {
                    throw new Exception(
                        "Please edit the Non-Corporate Location Details prior to this action.  The selected " +
                        CommonBusinessLogic.UnknownAddressText + " Address is not allowed.");
                }
            }
        }

        public async Task NoncorporateLocationSave(
            NoncorporateLocation row,
            CrudAction action,
            string remarks,
            bool isSystem)
        {
            string EmailBare = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string MobileNumber = "";

            (EmailAddress, MobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(
                row._TableName, row.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                // The verb is reused in the heading and the by-line; for any action other than the
                // three listed it stays empty, leaving a blank word in the heading and no by-line.
                string Action = "";

                if (action == CrudAction.Create) Action = "Created";
                if (action == CrudAction.Edit) Action = "Updated";
                if (action == CrudAction.Delete) Action = "Deleted";

                string EmailSubject = "Non-Corporate Location Action Notification :: Emailed from " +
                                      EmailBare.ToUpper() +
                                      "";

                string EmailBody = "Notification of a " + Action + " Non-Corporate_LinkLocation Location:<br><br>";

                EmailBody = EmailBody + "<b>Non-Corporate Location ID:</b> "
                                      + row.EntryID.ToString() + "<br>";

                if (action == CrudAction.Create)
                    EmailBody = EmailBody + "<b>" + Action + " By:</b> " + row.CreatedBy.ToString() + "<br>";

                if (action == CrudAction.Edit)
                    EmailBody = EmailBody + "<b>" + Action + " By:</b> " + row.UpdatedBy.ToString() + "<br>";

                if (action == CrudAction.Delete)
                    EmailBody = EmailBody + "<b>" + Action + " By:</b> " + row.UpdatedBy.ToString() + "<br>";

                if (row.CostPaidBy != null)
                    EmailBody = EmailBody + "<b>Cost Paid By:</b> " + row.CostPaidBy.ToString() + "<br>";

                // The location key is printed raw here, while the next lines show the landlord key
                // and the encoded text of the address record.
                EmailBody = EmailBody + "<b>Location ID:</b> " + row.AddressLocationFK.ToString() + "<br>";

                if (row.LandlordFK != null)
                    EmailBody = EmailBody + "<b>Landlord:</b> " + row.LandlordFK.ToString() + "<br>";

                EmailBody = EmailBody + "<b>Address:</b> " + WebUtility.HtmlEncode(row.AddressLocationAddressLocationFK.ToString()) + "<br>";

                if (row.Notes != null)
                    EmailBody = EmailBody + "<b>Notes:</b> " + WebUtility.HtmlEncode(row.Notes) + "<br>";

                EmailBody = EmailBody + "<b>Is Active:</b> " + row.IsActive.ToString() + "<br>";
                EmailBody = EmailBody + "<b>Is Primary:</b> " + row.IsPrimary.ToString() + "<br>";

                if (row.DateVerified != null)
                    EmailBody = EmailBody + "<b>Date Verified:</b> " +
                                row.DateVerified.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";

                // The verifier key uses the same N0 grouping as the link notification, for example
                // 1000 becomes 1,000.
                if (row.VerifiedBy != null)
                    EmailBody = EmailBody + "<b>Verified By:</b> " + row.VerifiedBy.Value.ToString("N0") + "<br>";

                string ToEmail = EmailAddress;
                string CurrentUserEmail = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(ToEmail, CurrentUserEmail, "", "", EmailBody, EmailSubject,
                    true);

                ToEmail = null;
                CurrentUserEmail = null;
                EmailBody = null;
            }

            if (MobileNumber != "")
            {
                // The SMS names the record kind and the client but includes no location details.
                string Sms = "A " + "Non-Corporate Location" + " Action has been performed on " + EmailBare;

                await ErpWeb.Services.MyCode.Utils.SendSMS(MobileNumber, Sms);

            }
        }

        #endregion
    }
}
