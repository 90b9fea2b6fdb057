/*
 * Validates and sends change notifications for three kinds of corporate child record: industry
 * classifications, links and locations. Each Send…Notify method asks Utils.GetEmailSmsAddress for
 * the addresses registered against the record's table name and EntryID. It then sends an HTML
 * email listing the record's fields, a short SMS, both or neither, depending on which addresses
 * came back non-empty. Each Validate method switches on the same CrudAction and throws a plain
 * Exception at the first rule that fails, so the caller receives that message. Actions with no
 * rules just return. None of the methods keeps state of its own between calls.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region CorporateIndustryClassification

        /// <summary>
        /// Sends an email, an SMS, both or neither for one industry-classification change; the
        /// CrudAction only chooses which author line goes into the email.
        /// </summary>
        public async static Task SendCorporateIndustryClassificationNotify(CorporateIndustryClassification CorporateIndustryClassification, Utils.CrudAction CrudAction)
        {
            // Read once and used twice: upper-cased in the email subject but left as-is in the SMS
            // text.
            string ClientName = Utils.GetClientName();

            // Both addresses start empty and are passed in and returned as a tuple; if a lookup
            // yields nothing, the empty string stays and that channel is skipped.
            string EmailAddress = "";
            string MobileNumber = "";
            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(CorporateIndustryClassification._TableName, CorporateIndustryClassification.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                // The body is HTML: a heading word, then one field per entry, each wrapped in
                // <br/> breaks, starting with EntryID.
                string BodyMessage = "Ibc";
                BodyMessage = BodyMessage + "<br/> " + "<br/> " + "EntryID: " + CorporateIndustryClassification.EntryID.ToString() + "<br/> ";
                // Only one author line is added for Create, Edit or Delete; any other CrudAction
                // value gets no author line at all.
                if (CrudAction == Utils.CrudAction.Create)
                    BodyMessage = BodyMessage + "<br/> " + "Added By: " + WebUtility.HtmlEncode(CorporateIndustryClassification.CreatedBy.ToString()) + "<br/> ";
                if (CrudAction == Utils.CrudAction.Edit)
                    BodyMessage = BodyMessage + "<br/> " + "Updated By: " + WebUtility.HtmlEncode(CorporateIndustryClassification.UpdatedBy.ToString()) + "<br/> ";
                // Delete reports the UpdatedBy value, with the same label as Edit.
                if (CrudAction == Utils.CrudAction.Delete)
                    BodyMessage = BodyMessage + "<br/> " + "Updated By: " + WebUtility.HtmlEncode(CorporateIndustryClassification.UpdatedBy.ToString()) + "<br/> ";
                // Key values are appended without HtmlEncode, while text values such as SysRef are
                // encoded, because the body is assembled as HTML markup.
                BodyMessage = BodyMessage + "<br/> " + "Corporate FK: " + CorporateIndustryClassification.CorporateFK.ToString() + "<br/> ";
                BodyMessage = BodyMessage + "<br/> " + "IndustryClassification FK: " + CorporateIndustryClassification.IndustryClassificationFK.ToString() + "<br/> ";
                // Optional fields are left out entirely when null, so the email lists only the
                // values that are set.
                if (CorporateIndustryClassification.SysRef != null)
                    BodyMessage = BodyMessage + "<br/> " + "SysRef: " + WebUtility.HtmlEncode(CorporateIndustryClassification.SysRef.ToString()) + "<br/> ";

                string ToEmail = EmailAddress;
                // The sender address is looked up only once an email is actually going out.
                string FromEmail = await CommonBusinessLogic.GetUserEmail();
                string CC = "";
                // With a client name of "north", the subject ends "- NORTH - Corporate Industry
                // Classification".
                await Utils.SendMail(ToEmail, FromEmail, CC, "", BodyMessage, "Loyalty Program Management - " + ClientName.ToUpper() + " - Corporate Industry Classification", true, "");
            }

            // The SMS check is independent of the email branch, so one change can trigger both
            // messages.
            if (MobileNumber != "")
            {
                // The SMS carries only the heading and client name; no field values from the
                // record are included.
                string SmsMessage = " Loyalty Program Management - Corporate Industry Classification - " + ClientName + ": \n";
                await Utils.SendSMS(MobileNumber, SmsMessage, "", "0", "", "");
            }
        }

        #endregion CorporateIndustryClassification

        #region CorporateLink

        /// <summary>
        /// Only Edit carries rules for links; Create and Delete pass through unchanged.
        /// </summary>
        public async static Task ValidateCorporateLink(CorporateLink CorporateLink, Utils.CrudAction CrudAction)
        {
            switch (CrudAction)
            {
                case Utils.CrudAction.Create:
                    break;
                case Utils.CrudAction.Edit:
                    {
                        // The corporate customer check runs first, so a failure here stops the
                        // method before any verifier is examined.
                        await CommonBusinessLogic.ValidateCustomer(CorporateLink.CorporateCorporateFK);
                        // The verifier checks apply only once CodeVerifiedBy holds a value; an
                        // unverified link is validated on its corporate customer alone.
                        if (CorporateLink.CodeVerifiedBy.HasValue)
                        {
                            await CommonBusinessLogic.ValidateCustomer(CorporateLink.NoncorporateCodeVerifiedBy);
                            // The verifier must resolve to at least one entry from
                            // EmployeeNoncorporateFKs, called here with an empty string; an empty
                            // result rejects the edit.
                            var EmployeeNoncorporateFKs = (await CorporateLink.NoncorporateCodeVerifiedBy.EmployeeNoncorporateFKs(""));
                            if (EmployeeNoncorporateFKs.Any() == false)
                            {
                                EmployeeNoncorporateFKs = null;
                                throw new Exception("EmployeeNoncorporateFKs cannot be null.");
                            }
                        }
                        break;
                    }
                case Utils.CrudAction.Delete:
                    break;
            }
        }

        /// <summary>
        /// Builds the same kind of email as the industry-classification notifier, with more
        /// optional fields; the SMS path is identical apart from its heading.
        /// </summary>
        public async static Task SendCorporateLinkNotify(CorporateLink CorporateLink, Utils.CrudAction CrudAction, string Message = "", bool IsResend = false)
        {
            string ClientName = Utils.GetClientName();

            string EmailAddress = "";
            string MobileNumber = "";
            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(CorporateLink._TableName, CorporateLink.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string BodyMessage = "Link";
                BodyMessage = BodyMessage + "<br/> " + "<br/> " + "EntryID: " + CorporateLink.EntryID.ToString() + "<br/> ";
                if (CrudAction == Utils.CrudAction.Create)
                    BodyMessage = BodyMessage + "<br/> " + "Added By: " + WebUtility.HtmlEncode(CorporateLink.CreatedBy.ToString()) + "<br/> ";
                if (CrudAction == Utils.CrudAction.Edit)
                    BodyMessage = BodyMessage + "<br/> " + "Updated By: " + WebUtility.HtmlEncode(CorporateLink.UpdatedBy.ToString()) + "<br/> ";
                if (CrudAction == Utils.CrudAction.Delete)
                    BodyMessage = BodyMessage + "<br/> " + "Updated By: " + WebUtility.HtmlEncode(CorporateLink.UpdatedBy.ToString()) + "<br/> ";
                BodyMessage = BodyMessage + "<br/> " + "Corporate FK: " + CorporateLink.CorporateFK.ToString() + "<br/> ";
                BodyMessage = BodyMessage + "<br/> " + "Link Type FK: " + CorporateLink.LinkTypeFK.ToString() + "<br/> ";
                // LinkAddress is always appended, HTML-encoded, with no null check, unlike the
                // optional fields below it.
                BodyMessage = BodyMessage + "<br/> " + "Link Address: " + WebUtility.HtmlEncode(CorporateLink.LinkAddress) + "<br/> ";
                // Notes, ContactName, VerificationCode and the verification dates and user are
                // each printed only when set.
                if (CorporateLink.Notes != null)
                    BodyMessage = BodyMessage + "<br/> " + "Notes: " + WebUtility.HtmlEncode(CorporateLink.Notes) + "<br/> ";
                BodyMessage = BodyMessage + "<br/> " + "Is Active: " + CorporateLink.IsActive.ToString() + "<br/> ";
                BodyMessage = BodyMessage + "<br/> " + "Is Primary: " + CorporateLink.IsPrimary.ToString() + "<br/> ";
                if (CorporateLink.ContactName != null)
                    BodyMessage = BodyMessage + "<br/> " + "Contact Name: " + WebUtility.HtmlEncode(CorporateLink.ContactName) + "<br/> ";
                if (CorporateLink.VerificationCode != null)
                    BodyMessage = BodyMessage + "<br/> " + "Verification Code: " + WebUtility.HtmlEncode(CorporateLink.VerificationCode.ToString()) + "<br/> ";
                // The "f" format writes the date as a long date followed by a short time.
                if (CorporateLink.DateVerificationCodeSent != null)
                    BodyMessage = BodyMessage + "<br/> " + "Date Verification Code Sent: " + CorporateLink.DateVerificationCodeSent.Value.ToString("f") + "<br/> ";
                if (CorporateLink.DateCodeVerified != null)
                    BodyMessage = BodyMessage + "<br/> " + "Date Code Verified: " + CorporateLink.DateCodeVerified.Value.ToString("f") + "<br/> ";
                if (CorporateLink.CodeVerifiedBy != null)
                    BodyMessage = BodyMessage + "<br/> " + "Code Verified By: " + CorporateLink.CodeVerifiedBy.Value.ToString("N") + "<br/> ";
                if (CorporateLink.SysRef != null)
                    BodyMessage = BodyMessage + "<br/> " + "SysRef: " + WebUtility.HtmlEncode(CorporateLink.SysRef.ToString()) + "<br/> ";

                string ToEmail = EmailAddress;
                string FromEmail = await CommonBusinessLogic.GetUserEmail();
                string CC = "";
                // The subject ends with "Corporate Link" after the upper-cased client name.
                await Utils.SendMail(ToEmail, FromEmail, CC, "", BodyMessage, "Loyalty Program Management - " + ClientName.ToUpper() + " - Corporate Link", true, "");
            }

            if (MobileNumber != "")
            {
                string SmsMessage = " Loyalty Program Management - Corporate Link - " + ClientName + ": \n";
                await Utils.SendSMS(MobileNumber, SmsMessage, "", "0", "", "");
            }
        }

        #endregion CorporateLink

        #region CorporateLocation

        /// <summary>
        /// For locations the rules sit under Delete only; Create and Edit return at once.
        /// </summary>
        public async static Task ValidateCorporateLocation(CorporateLocation CorporateLocation, Utils.CrudAction CrudAction)
        {
            switch (CrudAction)
            {
                case Utils.CrudAction.Create:
                    break;
                case Utils.CrudAction.Edit:
                    break;
                case Utils.CrudAction.Delete:
                    {
                        {
                            // The landlord customer is validated only when a LandlordFK is
                            // present.
                            if (CorporateLocation.LandlordFK.HasValue)
                            {
                                await CommonBusinessLogic.ValidateCustomer(CorporateLocation.CustomerLandlordFK);
                            }

                            // An unrecognised address is allowed only with an explanation: unknown
                            // address plus Notes "kiosk inside mall" passes, but Notes that are
                            // null, empty or spaces throw.
                            if (CommonBusinessLogic.UnknownAddress(CorporateLocation.AddressLocationAddressLocationFK))
                            {
                                if (string.IsNullOrWhiteSpace(CorporateLocation.Notes))
                                {
                                    throw new Exception("Location is not recognised and requires explanation in Notes.");
                                }
                            }

                            // When VerifiedBy is set, the verifier must pass the customer check
                            // and resolve to at least one EmployeeNoncorporateFKs entry.
                            if (CorporateLocation.VerifiedBy.HasValue)
                            {
                                await CommonBusinessLogic.ValidateCustomer(CorporateLocation.NoncorporateVerifiedBy);
                                var EmployeeNoncorporateFKs = (await CorporateLocation.NoncorporateVerifiedBy.EmployeeNoncorporateFKs(""));
                                if (EmployeeNoncorporateFKs.Any() == false)
                                {
                                    EmployeeNoncorporateFKs = null;
                                    throw new Exception("EmployeeNoncorporateFKs cannot be null.");
                                }
                                // With a verifier, an unknown address is rejected even when Notes
                                // explain it: the same unknown-address record with Notes "kiosk
                                // inside mall" passes while VerifiedBy is null, and throws this
                                // message once VerifiedBy is set.
                                if (CommonBusinessLogic.UnknownAddress(CorporateLocation.AddressLocationAddressLocationFK))
                                {
                                    throw new Exception("Location is not verified and might be Landlord or unknown.");
                                }
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Emails the location's fields and sends a heading-only SMS, following the same address
        /// lookup and channel rules as the other notifiers.
        /// </summary>
        public async static Task SendCorporateLocationNotify(CorporateLocation CorporateLocation, Utils.CrudAction CrudAction, string Message = "", bool IsResend = false)
        {
            string ClientName = Utils.GetClientName();

            string EmailAddress = "";
            string MobileNumber = "";
            (EmailAddress, MobileNumber) = await Utils.GetEmailSmsAddress(CorporateLocation._TableName, CorporateLocation.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string BodyMessage = "Message";
                BodyMessage = BodyMessage + "<br/> " + "<br/> " + "EntryID: " + CorporateLocation.EntryID.ToString() + "<br/> ";
                if (CrudAction == Utils.CrudAction.Create)
                    BodyMessage = BodyMessage + "<br/> " + "Added By: " + WebUtility.HtmlEncode(CorporateLocation.CreatedBy.ToString()) + "<br/> ";
                if (CrudAction == Utils.CrudAction.Edit)
                    BodyMessage = BodyMessage + "<br/> " + "Updated By: " + WebUtility.HtmlEncode(CorporateLocation.UpdatedBy.ToString()) + "<br/> ";
                if (CrudAction == Utils.CrudAction.Delete)
                    BodyMessage = BodyMessage + "<br/> " + "Updated By: " + WebUtility.HtmlEncode(CorporateLocation.UpdatedBy.ToString()) + "<br/> ";
                BodyMessage = BodyMessage + "<br/> " + "Corporate FK: " + CorporateLocation.CorporateFK.ToString() + "<br/> ";
                // LandlordFK is printed only when present, through the nullable's own ToString.
                if (CorporateLocation.LandlordFK != null)
                    BodyMessage = BodyMessage + "<br/> " + "Landlord FK: " + CorporateLocation.LandlordFK.ToString() + "<br/> ";
                // The address-location key is always printed, even when it points to an address
                // that the validation treats as unknown.
                BodyMessage = BodyMessage + "<br/> " + "AddressLocation FK: " + CorporateLocation.AddressLocationAddressLocationFK.ToString() + "<br/> ";
                if (CorporateLocation.LocationImageFileName != null)
                    BodyMessage = BodyMessage + "<br/> " + "Location Image File Name: " + WebUtility.HtmlEncode(CorporateLocation.LocationImageFileName.ToString()) + "<br/> ";
                // IsBranch and IsActive are always present and printed as their bool text, True or
                // False.
                BodyMessage = BodyMessage + "<br/> " + "Is Branch: " + CorporateLocation.IsBranch.ToString() + "<br/> ";
                BodyMessage = BodyMessage + "<br/> " + "Is Active: " + CorporateLocation.IsActive.ToString() + "<br/> ";
                if (CorporateLocation.Notes != null)
                    BodyMessage = BodyMessage + "<br/> " + "Notes: " + WebUtility.HtmlEncode(CorporateLocation.Notes) + "<br/> ";
                if (CorporateLocation.StoreReferenceNumber != null)
                    BodyMessage = BodyMessage + "<br/> " + "Store Reference Number: " + WebUtility.HtmlEncode(CorporateLocation.StoreReferenceNumber.ToString()) + "<br/> ";
                if (CorporateLocation.VerificationCode != null)
                    BodyMessage = BodyMessage + "<br/> " + "Verification Code: " + WebUtility.HtmlEncode(CorporateLocation.VerificationCode.ToString()) + "<br/> ";
                // VerifiedBy is formatted with "N", the same as CodeVerifiedBy in the link email.
                if (CorporateLocation.VerifiedBy != null)
                    BodyMessage = BodyMessage + "<br/> " + "Verified By: " + CorporateLocation.VerifiedBy.Value.ToString("N") + "<br/> ";
                if (CorporateLocation.SysRef != null)
                    BodyMessage = BodyMessage + "<br/> " + "SysRef: " + WebUtility.HtmlEncode(CorporateLocation.SysRef.ToString()) + "<br/> ";

                string ToEmail = EmailAddress;
                string FromEmail = await CommonBusinessLogic.GetUserEmail();
                string CC = "";
                // The subject ends with "Corporate Location" after the upper-cased client name.
                await Utils.SendMail(ToEmail, FromEmail, CC, "", BodyMessage, "Loyalty Program Management - " + ClientName.ToUpper() + " - Corporate Location", true, "");
            }

            if (MobileNumber != "")
            {
                // As with the other notifiers, the SMS carries no location details.
                string SmsMessage = " Loyalty Program Management - Corporate Location - " + ClientName + ": \n";
                await Utils.SendSMS(MobileNumber, SmsMessage, "", "0", "", "");
            }
        }

        #endregion CorporateLocation

    }
}
