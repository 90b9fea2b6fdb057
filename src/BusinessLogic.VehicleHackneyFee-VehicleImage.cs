/*
 * Sends notifications for vehicle hackney fee, hackney attachment, attachment type, plate license
 * rate and image records after they are posted, with before-post hooks that are empty except for
 * the plate license rate, which validates its issuing company. Each after-post method asks
 * Utils.GetEmailSmsAddress for an email address and a phone number, keyed by the record's table
 * name and EntryID. If an address comes back, it builds an HTML-style body of field lines joined
 * with <br/> and sends it with Utils.SendMail. If a phone number comes back, it sends a fixed SMS
 * text that names the client. The attachment handler sends no email of its own and instead reuses
 * the overload that fits its related record.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //=============== VehicleHackneyFee ====================
        public static async Task NotifyBeforePost(VehicleHackneyFee JunkModel, Utils.CrudAction Action)
        {
        }
        /// <summary>
        /// Builds a "Field = value&lt;br/&gt;" line for each fee field and emails it, then sends a
        /// short SMS; either channel is skipped when its address is empty.
        /// </summary>
        public static async Task NotifyAfterPost(VehicleHackneyFee JunkModel, Utils.CrudAction Action, string Description, bool IsRequired)
        {
            // The client name goes into the mail subject in upper case and into the SMS as it is.
            string ClientName = Utils.GetClientName();

            // Both targets start as empty strings, so if the lookup leaves either one empty, the
            // matching email or SMS block below does nothing.
            string tel = "";
            string HODFinanceAcct = "";
            (HODFinanceAcct, tel) = await Utils.GetEmailSmsAddress(JunkModel._TableName, JunkModel.EntryID, HODFinanceAcct, tel);


            // EMAIL //
            if (HODFinanceAcct != "")
            {
                // The body is plain concatenation, so every appended field must already be a
                // string or be converted; null reference fields are guarded one by one below.
                string body = "Dear  User<br/> New Vehicle has been created Vehicle Hackney with the following details. <br/>";

                body = body + "EntryID = " + JunkModel.EntryID.ToString() + "<br/>";
                // At most one of these three lines applies: Create adds CreatedBy, while Edit and
                // Delete both add UpdatedBy. Any other action adds neither.
                if (Action == Utils.CrudAction.Create) body = body + "CreatedBy = " + JunkModel.CreatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Edit) body = body + "UpdatedBy = " + JunkModel.UpdatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Delete) body = body + "UpdatedBy = " + JunkModel.UpdatedBy.ToString() + "<br/>";


                body = body + "VehicleClassFK = " + JunkModel.VehicleClassFK.ToString() + "<br/>";
                body = body + "HackneyFee = " + JunkModel.HackneyFee.ToString() + "<br/>";
                // CurrencyCurrencyFK is dereferenced whenever CurrencyFK is set, so it must
                // already be loaded for such records, or CurrencyName throws.
                if (JunkModel.CurrencyFK != null)
                    body = body + "CurrencyFK = " + JunkModel.CurrencyFK.ToString() + " (" + JunkModel.CurrencyCurrencyFK.CurrencyName + ")<br/>";
                body = body + "FeeFrequencyFK = " + JunkModel.FeeFrequencyFK.ToString() + "<br/>";
                // Dates use the "yyyy-MM-dd" pattern, so the year, month and day keep a fixed
                // order no matter what the current culture is.
                body = body + "StartDate = " + JunkModel.StartDate.ToString("yyyy-MM-dd") + "<br/>";
                body = body + "ExpiryDate = " + JunkModel.ExpiryDate.ToString("yyyy-MM-dd") + "<br/>";
                // The nullable key is unwrapped with .Value only after the null check. "#,##0"
                // adds group separators and no decimals, so 1234567 prints as "1,234,567".
                if (JunkModel.PostingChartFK != null)
                    body = body + "PostingChartFK = " + JunkModel.PostingChartFK.Value.ToString("#,##0") + "<br/>";
                if (JunkModel.SysRef != null)
                    body = body + "SysRef = " + JunkModel.SysRef + "<br/>";

                string mailToAddress = HODFinanceAcct;
                // GetUserEmail supplies the second address passed to SendMail; the recipient is
                // the address returned by the lookup above.
                string HODFinance = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailToAddress, HODFinance, "", "", body, "Finance Acct EVR: " + ClientName.ToUpper() + " Hackney Fee Job Ticket", true, "");
                mailToAddress = null;
                HODFinance = null;
                body = null;
            }


            // SMS //
            if (tel != "")
            {
                // The SMS text is fixed apart from the client name, so it carries no fields from
                // the record.
                await Utils.SendSMS(tel, "EVR: New License Rate for Hanney Fee On " + ClientName + " (automated message) Please do not reply to this SMS", "", "94845", "", "");
            }
        }

        //=============== VehicleHackneyAttachment ====================
        public static async Task NotifyAfterPost(VehicleHackneyAttachment JunkModel, Utils.CrudAction Action, string Description, bool IsRequired)
        {
            // This handler builds no email body of its own for the attachment.
            string ClientName = Utils.GetClientName();

            string tel = "";
            string HODFinanceAcct = "";
            (HODFinanceAcct, tel) = await Utils.GetEmailSmsAddress(JunkModel._TableName, JunkModel.EntryID, HODFinanceAcct, tel);


            // EMAIL //
            if (HODFinanceAcct != "")
            {
                // The related hackney record is passed on only when its key is positive, so the
                // overload matching that record's type sends the email. A key of zero or less
                // means no email goes out, even when an address was found.
                if (JunkModel.VehicleHackneyFK > 0)
                    await NotifyAfterPost(JunkModel.VehicleHackneyVehicleHackneyFK, Action, Description, IsRequired);
            }


            // SMS //
            if (tel != "")
            {
                // The SMS is sent even when the delegated email was skipped, because it only
                // depends on tel.
                await Utils.SendSMS(tel, "EVR: Vehicle Hackney's attachment On " + ClientName + " (automated message) Please do not reply to this SMS", "", "94845", "", "");
            }
        }

        //=============== VehicleHackneyAttachmentType ====================
        public static async Task NotifyBeforePost(VehicleHackneyAttachmentType JunkModel, Utils.CrudAction Action)
        {
        }
        /// <summary>
        /// Follows the same lookup, email and SMS sequence as the fee handler, reporting the type
        /// name and its IsRequired flag.
        /// </summary>
        public static async Task NotifyAfterPost(VehicleHackneyAttachmentType JunkModel, Utils.CrudAction Action, string Description, bool IsRequired)
        {
            string ClientName = Utils.GetClientName();

            string tel = "";
            string HODFinanceAcct = "";
            (HODFinanceAcct, tel) = await Utils.GetEmailSmsAddress(JunkModel._TableName, JunkModel.EntryID, HODFinanceAcct, tel);


            // EMAIL //
            if (HODFinanceAcct != "")
            {
                string mailToAddress = HODFinanceAcct;

                string body = "Dear  User<br/> Vehicle Hackney's attachment Type has been created with the following details. <br/>";
                body = body + "EntryID = " + JunkModel.EntryID.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Create) body = body + "CreatedBy = " + JunkModel.CreatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Edit) body = body + "UpdatedBy = " + JunkModel.UpdatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Delete) body = body + "UpdatedBy = " + JunkModel.UpdatedBy.ToString() + "<br/>";
                body = body + "VehicleHackneyAttachmentTypeName = " + JunkModel.VehicleHackneyAttachmentTypeName + "<br/>";
                // This is the record's own IsRequired property, not the IsRequired parameter of
                // the method.
                body = body + "IsRequired = " + JunkModel.IsRequired.ToString() + "<br/>";

                string email = "";
                email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailToAddress, email, "", "", body, "Finance Acct EVR: " + ClientName.ToUpper() + " Vehicle Hackney's attachment Type Job Ticket", true, "");
                mailToAddress = null;
                email = null;
                body = null;
            }


            // SMS //
            if (tel != "")
            {
                await Utils.SendSMS(tel, "EVR: New Vehicle Hackney's attachment Type On " + ClientName + " (automated message) Please do not reply to this SMS", "", "94845", "", "");
            }
        }

        //=============== VehiclePlateLicenseRate ====================
        public static async Task NotifyBeforePost(VehiclePlateLicenseRate JunkModel, Utils.CrudAction Action)
        {
            // The only before-post hook here that does work; it runs the customer check on
            // CorporateIssuingCompanyFK with both flags false before the rate is saved.
            await CommonBusinessLogic.ValidateCustomer(JunkModel.CorporateIssuingCompanyFK, false, false);
        }
        /// <summary>
        /// Reports the issuing company, vehicle type, license type, amount, dates and bill item of
        /// the rate by email, then sends a fixed SMS.
        /// </summary>
        public static async Task NotifyAfterPost(VehiclePlateLicenseRate JunkModel, Utils.CrudAction Action, string Description, bool IsRequired)
        {
            string ClientName = Utils.GetClientName();

            string tel = "";
            string HODFinanceAcct = "";
            (HODFinanceAcct, tel) = await Utils.GetEmailSmsAddress(JunkModel._TableName, JunkModel.EntryID, HODFinanceAcct, tel);

            // EMAIL //
            if (HODFinanceAcct != "")
            {
                string mailToAddress = HODFinanceAcct;

                string body = "Dear  User<br/> New Vehicle has been created Vehicle's Plate License Rate with the following details. <br/>";
                body = body + "EntryID = " + JunkModel.EntryID.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Create) body = body + "CreatedBy = " + JunkModel.CreatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Edit) body = body + "UpdatedBy = " + JunkModel.UpdatedBy.ToString() + "<br/>";
                if (Action == Utils.CrudAction.Delete) body = body + "UpdatedBy = " + JunkModel.UpdatedBy.ToString() + "<br/>";
                body = body + "IssuingCompanyFK = " + JunkModel.IssuingCompanyFK.ToString() + "<br/>";
                body = body + "VehicleTypeFK = " + JunkModel.VehicleTypeFK.ToString() + "<br/>";
                body = body + "PlateLicenseTypeFK = " + JunkModel.PlateLicenseTypeFK.ToString() + "<br/>";
                // Amount prints with no decimals, so a value such as 1234567.4 shows as
                // "1,234,567".
                body = body + "Amount = " + JunkModel.Amount.ToString("#,##0") + "<br/>";
                body = body + "DateStarted = " + JunkModel.DateStarted.ToString("yyyy-MM-dd") + "<br/>";
                // DateEnded is optional; an open-ended rate simply has no DateEnded line in the
                // mail.
                if (JunkModel.DateEnded != null)
                    body = body + "DateEnded = " + JunkModel.DateEnded.Value.ToString("yyyy-MM-dd") + "<br/>";
                // BillItemFK is written without a null guard, unlike DateEnded and SysRef.
                body = body + "BillItemFK = " + JunkModel.BillItemFK.ToString() + "<br/>";
                if (JunkModel.SysRef != null)
                    body = body + "SysRef = " + JunkModel.SysRef + "<br/>";

                string email = "";
                email = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailToAddress, email, "", "", body, "Finance Acct EVR: " + ClientName.ToUpper() + " Vehicle's Plate License Rate Job Ticket", true, "");
                mailToAddress = null;
                email = null;
                body = null;
            }


            // SMS //
            if (tel != "")
            {
                await Utils.SendSMS(tel, "EVR: New Vehicle's Plate License Rate On " + ClientName + " (automated message) Please do not reply to this SMS", "", "94845", "", "");
            }
        }

        //=============== VehicleImage ====================
        public static async Task NotifyBeforePost(VehicleImage JunkModel, Utils.CrudAction Action)
        {
        }
        /// <summary>
        /// Emails the name and the optional description and SysRef of the image record, then sends
        /// a fixed SMS.
        /// </summary>
        public static async Task NotifyAfterPost(VehicleImage JunkModel, Utils.CrudAction Action, string Description, bool IsRequired)
        {
            string ClientName = Utils.GetClientName();

            string tel = "";
            string HODFinanceAcct = "";
            (HODFinanceAcct, tel) = await Utils.GetEmailSmsAddress(JunkModel._TableName, JunkModel.EntryID, HODFinanceAcct, tel);


            // EMAIL //
            if (HODFinanceAcct != "")
            {
                string mailToAddress = HODFinanceAcct;

                string body = "Dear  User<br/> New Vehicle has been created Vehicle Image with the following details. <br/>";

                body = body + "EntryID = " + JunkModel.EntryID.ToString() + "<br/>";
                // Here CreatedBy and UpdatedBy are concatenated directly rather than through
                // ToString(), so a null value gives an empty string instead of an exception.
                if (Action == Utils.CrudAction.Create) body = body + "CreatedBy = " + JunkModel.CreatedBy + "<br/>";
                if (Action == Utils.CrudAction.Edit) body = body + "UpdatedBy = " + JunkModel.UpdatedBy + "<br/>";
                if (Action == Utils.CrudAction.Delete) body = body + "UpdatedBy = " + JunkModel.UpdatedBy + "<br/>";

                body = body + "EntryID = " + JunkModel.EntryID + "<br/>";
                body = body + "VehicleImageName = " + JunkModel.VehicleImageName + "<br/>";
                // The description and SysRef lines appear only when set, so the length of the body
                // depends on which optional fields are filled.
                if (JunkModel.VehicleImageDescription != null)
                    body = body + "VehicleImageDescription = " + JunkModel.VehicleImageDescription + "<br/>";
                if (JunkModel.SysRef != null)
                    body = body + "SysRef = " + JunkModel.SysRef + "<br/>";

                // The address from GetUserEmail is fetched only inside this block, so no lookup
                // happens when the email step is skipped.
                string HODFinance = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(mailToAddress, HODFinance, "", "", body, "Finance Acct EVR: " + ClientName.ToUpper() + " Vehicle Image Job Ticket", true, "");
                mailToAddress = null;
                HODFinance = null;
                body = null;
            }


            // SMS //
            if (tel != "")
            {
                // As in the other handlers, the SMS is sent apart from the email, so a record can
                // produce an SMS with no email or the other way round.
                await Utils.SendSMS(tel, "EVR: New Vehicle Image On " + ClientName + " (automated message) Please do not reply to this SMS", "", "94845", "", "");
            }

        }
    }
}
