/*
 * Checks and announces changes to medical profile, membership category, category type and
 * corporate membership records. Each record type has a validate method, and the ones with bodies
 * hand the record's customer keys to CommonBusinessLogic.ValidateCustomer. Each notify method
 * follows the same path. It looks up an email address and mobile number for the record's table and
 * entry ID, builds a text body from the record's fields and mails it when an email address was
 * found, then sends a short SMS when a mobile number was found. The two sends are checked
 * separately, so one call may produce both, either or neither.
 */
using System;
using System.Security.Cryptography;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using static A.OTWB;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Passes the profile's customer key to the shared customer check with both flags false;
        /// this method adds no rules of its own, so any rejection comes from that call.
        /// </summary>
        public static async Task ValidateMedicalProfile(MedicalProfile _MedicalProfile, CrudAction _Action)
        {
            //VALIDATE CUSTOMER

            await CommonBusinessLogic.ValidateCustomer(_MedicalProfile.NoncorporateNoncorporateFK, false, false);
        }

        /// <summary>
        /// Reports a medical profile change by email and SMS, using the contact details stored for
        /// this table and entry ID.
        /// </summary>
        public static async Task NotifyMedicalProfile(MedicalProfile _MedicalProfile, CrudAction _Action, string CallingProgram = "", bool SendWhatsApp = false)
        {
            // The client name is read once and reused in both the email subject, upper-cased, and
            // the SMS text.
            string ClientName = MyCode.Utils.GetClientName();
            // Both values start empty and are replaced by the lookup's results; a value still
            // empty afterwards means that channel is skipped.
            string MemberEmail = "";
            string MemberMobileNumber = "";
            (MemberEmail, MemberMobileNumber) = await MyCode.Utils.GetEmailSmsAddress(_MedicalProfile._TableName, _MedicalProfile.EntryID, MemberEmail, MemberMobileNumber);

            //SEND EMAIL
            if (MemberEmail != "")
            {
                // The body starts with a fixed heading and then gains one line per field, each
                // made of a label piece, the value and the same closing piece.
                string SubjectBody = B(3680285);
                SubjectBody += B(2951020) + _MedicalProfile.EntryID.ToString() + B(1490130);
                // At most one of these three lines applies. Create shows CreatedBy, while Edit and
                // Delete both show UpdatedBy, and any other action adds no user line.
                if (_Action == CrudAction.Create) SubjectBody += B(2951041) + _MedicalProfile.CreatedBy.ToString() + B(1490130);
                if (_Action == CrudAction.Edit) SubjectBody += B(2951066) + _MedicalProfile.UpdatedBy.ToString() + B(1490130);
                if (_Action == CrudAction.Delete) SubjectBody += B(2951089) + _MedicalProfile.UpdatedBy.ToString() + B(1490130);
                SubjectBody += B(2971987) + _MedicalProfile.NoncorporateFK.ToString() + B(1490130);
                SubjectBody += B(3680429) + _MedicalProfile.MedicalItemFK.ToString() + B(1490130);
                // The entry date uses the shared date pattern, the same one used for start and end
                // dates in the other notices.
                SubjectBody += B(3680458) + _MedicalProfile.EntryDate.ToString(B(2953735)) + B(1490130);
                SubjectBody += B(2953118) + _MedicalProfile.Notes + B(1490130);
                // SysRef is optional, so its line appears only when it is set. Notes above is
                // appended even when null, which in C# concatenation adds nothing between its
                // label and closing piece.
                if (_MedicalProfile.SysRef != null) SubjectBody += B(2951187) + _MedicalProfile.SysRef + B(1490130);

                string FromEmailAddress = MemberEmail;
                string FromPassword = await CommonBusinessLogic.GetUserEmail();
                // The mail is awaited before the SMS step, so an exception from SendMail means no
                // SMS is sent for this call.
                await MyCode.Utils.SendMail(FromEmailAddress, FromPassword, "", "", SubjectBody, B(1490557) + ClientName.ToUpper() + B(3680483), true, "", Array.Empty<string>());
                FromEmailAddress = null;
                FromPassword = null;
                SubjectBody = null;
            }

            //SEND SMS
            if (MemberMobileNumber != "")
            {
                // The SMS text is the client name between fixed pieces and carries none of the
                // record's fields.
                await MyCode.Utils.SendSMS(MemberMobileNumber, B(3680514) + ClientName + B(2951288), "", B(9421), "", "");
            }
            ClientName = null;
            MemberEmail = null;
            MemberMobileNumber = null;
        }

        public static async Task ValidateMembershipCategory(MembershipCategory _MembershipCategory, CrudAction _Action)
        {
        }

        /// <summary>
        /// Reports a membership category change through the same lookup, email and SMS steps as the
        /// medical profile notice, with a body built from the category's own fields.
        /// </summary>
        public static async Task NotifyMembershipCategory(MembershipCategory _MembershipCategory, CrudAction _Action, string CallingProgram = "", bool SendWhatsApp = false)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string MemberEmail = "";
            string MemberMobileNumber = "";
            (MemberEmail, MemberMobileNumber) = await MyCode.Utils.GetEmailSmsAddress(_MembershipCategory._TableName, _MembershipCategory.EntryID, MemberEmail, MemberMobileNumber);

            //SEND EMAIL
            if (MemberEmail != "")
            {
                string SubjectBody = B(3680597);
                SubjectBody += B(2951020) + _MembershipCategory.EntryID.ToString() + B(1490130);
                if (_Action == CrudAction.Create) SubjectBody += B(2951041) + _MembershipCategory.CreatedBy.ToString() + B(1490130);
                if (_Action == CrudAction.Edit) SubjectBody += B(2951066) + _MembershipCategory.UpdatedBy.ToString() + B(1490130);
                if (_Action == CrudAction.Delete) SubjectBody += B(2951089) + _MembershipCategory.UpdatedBy.ToString() + B(1490130);
                SubjectBody += B(3680749) + _MembershipCategory.MembershipCategoryTypeFK.ToString() + B(1490130);
                // Fee and frequency are nullable and read through .Value only after their null
                // checks, and both use the same numeric pattern. For example, a null fee leaves
                // out the fee line while the frequency line can still appear.
                if (_MembershipCategory.MembershipFee != null) SubjectBody += B(3680802) + _MembershipCategory.MembershipFee.Value.ToString(B(1485974)) + B(1490130);
                // When CurrencyFK is set, this line also reads CurrencyCurrencyFK.CurrencyName, so
                // the related currency object must be loaded along with the key.
                if (_MembershipCategory.CurrencyFK != null) SubjectBody += B(2961605) + _MembershipCategory.CurrencyFK.ToString() + B(9524) + _MembershipCategory.CurrencyCurrencyFK.CurrencyName + B(1490130);
                if (_MembershipCategory.MembershipFeeFrequencyFK != null) SubjectBody += B(3680835) + _MembershipCategory.MembershipFeeFrequencyFK.Value.ToString(B(1485974)) + B(1490130);
                // StartDate is always written and EndDate only when present, so an open-ended
                // category gets a body with no end line.
                SubjectBody += B(2956435) + _MembershipCategory.StartDate.ToString(B(2953735)) + B(1490130);
                if (_MembershipCategory.EndDate != null) SubjectBody += B(2956460) + _MembershipCategory.EndDate.Value.ToString(B(2953735)) + B(1490130);
                if (_MembershipCategory.SysRef != null) SubjectBody += B(2951187) + _MembershipCategory.SysRef + B(1490130);

                string FromEmailAddress = MemberEmail;
                string FromPassword = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(FromEmailAddress, FromPassword, "", "", SubjectBody, B(1490557) + ClientName.ToUpper() + B(3680888), true, "", Array.Empty<string>());
                FromEmailAddress = null;
                FromPassword = null;
                SubjectBody = null;
            }

            //SEND SMS
            if (MemberMobileNumber != "")
            {
                await MyCode.Utils.SendSMS(MemberMobileNumber, B(3680927) + ClientName + B(2951288), "", B(9421), "", "");
            }
            ClientName = null;
            MemberEmail = null;
            MemberMobileNumber = null;
        }

        public static async Task ValidateMembershipCategoryType(MembershipCategoryType _MembershipCategoryType, CrudAction _Action)
        {
        }

        /// <summary>
        /// The category type notice carries only the ID, the acting user and the type name, which
        /// makes its body the shortest of the four.
        /// </summary>
        public static async Task NotifyMembershipCategoryType(MembershipCategoryType _MembershipCategoryType, CrudAction _Action, string CallingProgram = "", bool SendWhatsApp = false)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string MemberEmail = "";
            string MemberMobileNumber = "";
            (MemberEmail, MemberMobileNumber) = await MyCode.Utils.GetEmailSmsAddress(_MembershipCategoryType._TableName, _MembershipCategoryType.EntryID, MemberEmail, MemberMobileNumber);

            //SEND EMAIL
            if (MemberEmail != "")
            {
                string SubjectBody = B(3681018);
                SubjectBody += B(2951020) + _MembershipCategoryType.EntryID.ToString() + B(1490130);
                if (_Action == CrudAction.Create) SubjectBody += B(2951041) + _MembershipCategoryType.CreatedBy.ToString() + B(1490130);
                if (_Action == CrudAction.Edit) SubjectBody += B(2951066) + _MembershipCategoryType.UpdatedBy.ToString() + B(1490130);
                if (_Action == CrudAction.Delete) SubjectBody += B(2951089) + _MembershipCategoryType.UpdatedBy.ToString() + B(1490130);
                SubjectBody += B(3681180) + _MembershipCategoryType.MembershipCategoryTypeName + B(1490130);

                string FromEmailAddress = MemberEmail;
                string FromPassword = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(FromEmailAddress, FromPassword, "", "", SubjectBody, B(1490557) + ClientName.ToUpper() + B(3681243), true, "", Array.Empty<string>());
                FromEmailAddress = null;
                FromPassword = null;
                SubjectBody = null;
            }

            //SEND SMS
            if (MemberMobileNumber != "")
            {
                await MyCode.Utils.SendSMS(MemberMobileNumber, B(3681290) + ClientName + B(2951288), "", B(9421), "", "");
            }
            ClientName = null;
            MemberEmail = null;
            MemberMobileNumber = null;
        }

        /// <summary>
        /// Both customer keys of a corporate membership are checked with the same flags as the
        /// medical profile check, the member first and the association second.
        /// </summary>
        public static async Task ValidateMembershipCorporate(MembershipCorporate _MembershipCorporate, CrudAction _Action)
        {
            //VALIDATE CUSTOMER

            await CommonBusinessLogic.ValidateCustomer(_MembershipCorporate.CorporateMemberCorporateFK, false, false);
            // Each call is awaited, so the association check starts only after the member check
            // completes, and an exception from the first skips the second.
            await CommonBusinessLogic.ValidateCustomer(_MembershipCorporate.CorporateAssociationFK, false, false);
        }

        /// <summary>
        /// Notifies a corporate membership change; apart from the fields written into the body, it
        /// runs the same steps as the other notify methods.
        /// </summary>
        public static async Task NotifyMembershipCorporate(MembershipCorporate _MembershipCorporate, CrudAction _Action, string CallingProgram = "", bool SendWhatsApp = false)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string MemberEmail = "";
            string MemberMobileNumber = "";
            (MemberEmail, MemberMobileNumber) = await MyCode.Utils.GetEmailSmsAddress(_MembershipCorporate._TableName, _MembershipCorporate.EntryID, MemberEmail, MemberMobileNumber);

            //SEND EMAIL
            if (MemberEmail != "")
            {
                string SubjectBody = B(132664);
                SubjectBody += B(2951020) + _MembershipCorporate.EntryID.ToString() + B(1490130);
                if (_Action == CrudAction.Create) SubjectBody += B(2951041) + _MembershipCorporate.CreatedBy.ToString() + B(1490130);
                if (_Action == CrudAction.Edit) SubjectBody += B(2951066) + _MembershipCorporate.UpdatedBy.ToString() + B(1490130);
                if (_Action == CrudAction.Delete) SubjectBody += B(2951089) + _MembershipCorporate.UpdatedBy.ToString() + B(1490130);
                // The member, category type and association keys are appended with no null check,
                // unlike the optional end date and SysRef below.
                SubjectBody += B(131974) + _MembershipCorporate.CorporateMemberCorporateFK.ToString() + B(1490130);
                SubjectBody += B(131978) + _MembershipCorporate.MembershipCategoryTypeFK.ToString() + B(1490130);
                SubjectBody += B(131892) + _MembershipCorporate.CorporateAssociationFK.ToString() + B(1490130);
                SubjectBody += B(2956435) + _MembershipCorporate.StartDate.ToString(B(2953735)) + B(1490130);
                if (_MembershipCorporate.EndDate != null) SubjectBody += B(2956460) + _MembershipCorporate.EndDate.Value.ToString(B(2953735)) + B(1490130);
                if (_MembershipCorporate.SysRef != null) SubjectBody += B(2951187) + _MembershipCorporate.SysRef + B(1490130);

                string FromEmailAddress = MemberEmail;
                string FromPassword = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(FromEmailAddress, FromPassword, "", "", SubjectBody, B(1490557) + ClientName.ToUpper() + B(132774), true, "", Array.Empty<string>());
                FromEmailAddress = null;
                FromPassword = null;
                SubjectBody = null;
            }

            //SEND SMS
            if (MemberMobileNumber != "")
            {
                // As in the other notices, the SMS step runs whenever a mobile number was found,
                // whether or not an email was sent.
                await MyCode.Utils.SendSMS(MemberMobileNumber, B(132536) + ClientName + B(2951288), "", B(9421), "", "");
            }
            ClientName = null;
            MemberEmail = null;
            MemberMobileNumber = null;
        }
    }
}
