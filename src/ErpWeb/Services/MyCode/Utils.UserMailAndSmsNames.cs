// Utils members that brought-in BusinessLogic files call and no file held.
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// SendMail addressed to a user by id (BusinessLogic.NfcCard-Noncorporate.cs mails the record's UpdatedBy): the user's e-mail
        /// address is read from tbUserData and the mail handed on to SendMail.
        /// </summary>
        public static async Task SendMail(int? userId, string sToCc, string sToBcc, string sSender, string sBody, string sSubject, bool isHTML = false, string templatePath = null, string[] templateParsingParameters = null)
        {
            string to = null;
            if (userId.HasValue)
            {
                var users = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + userId.Value);
                if (users != null && users.Count > 0) to = users[0].Email;
            }
            await SendMail(to, sToCc, sToBcc, sSender, sBody, sSubject, isHTML, templatePath, templateParsingParameters);
        }

        /// <summary>
        /// The public sender address that BusinessLogic.LicenseApplicationProcessing-LicenseFeePayments.cs copies its receipts to: no file shows it, so it is
        /// declared like the hidden strings (it throws when read).
        /// </summary>
        public static string _EmailAddressPublic { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>The address of the client of the current request (BusinessLogic.VerificationLog-VerifyResource.cs keeps it on a PIN attempt that has none).</summary>
        public static string GetIP()
        {
            return System.Web.HttpContext.Current?.Request.UserHostAddress;
        }

        /// <summary>
        /// The SMS sender name and the SMS template ids that BusinessLogic.PayItemDeductionBeneficiary-WsStanbicAccountStmtDetail.cs and BusinessLogic.CourierCustomer-PickupDetails.cs send with: no
        /// file shows them, so they are declared like the hidden strings (each throws when read).
        /// </summary>
        public static string Company { get { throw global::A.OTWB.Hidden(); } }
        public static string TemplateIdDeliveryProgressSms { get { throw global::A.OTWB.Hidden(); } }
        public static string TemplateIdLoginQrCodeSms { get { throw global::A.OTWB.Hidden(); } }

        /// <summary>
        /// The name of an entry status value (BusinessLogic.CaseHearing-EmployeeTerminatedProcessing.cs): no file shows the status names, so it is
        /// declared like the hidden strings (it throws when called).
        /// </summary>
        public static string GetStatus(int entryStatus) { throw global::A.OTWB.Hidden(); }

        /// <summary>
        /// A link made from a file path whose folder part was replaced by the site's URL (BusinessLogic.VesselOwnershipAppn-VesselRegister.cs): its
        /// backslashes become slashes, as the ownership-application notice does by hand.
        /// </summary>
        public static string ConvUrl(string url)
        {
            return url?.Replace("\\", "/");
        }
    }
}
