/*
 * Sends access notices when a biometric iris processing record, a customer email or a customer
 * phone changes. Each method gets a mail address and an SMS number for the record from
 * Utils.GetEmailSmsAddress. When the mail address is non-empty, it builds an HTML body and sends
 * it from that address to the signed-in user. When the SMS number is non-empty, it sends a fixed
 * text. The iris method also queries the captured iris row and its pre-verified counterpart,
 * renders both as HTML tables and, when a pre-verified row exists, sends a second mail built from
 * that row. User-entered text is passed through HttpUtility.HtmlEncode so that characters such as
 * < and & show as text in the body.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.IO;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Mails are sent in a fixed order: the pre-verified notice first (only when a pre-verified
        /// row is found), then the main notice, then the SMS. An exception from any step stops the
        /// steps after it.
        /// </summary>
        public async Task BiometricIrisProcessingAction(BiometricIrisProcessing _Bal, Utils.CrudAction _CrudAction)
        {
            var clientName = Utils.GetClientName();
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(_Bal._TableName, _Bal.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                var emailContent = "";

                // Unlike the billing notices, the heading is generic and the action shows only in
                // the By line that follows.
                emailContent += "<b><u>Data Access Information</u></b><br>";
                emailContent += "Entry ID: " + _Bal.EntryID + "<br>";
                if (_CrudAction == Utils.CrudAction.Create) emailContent += "Created by: " + HttpUtility.HtmlEncode(_Bal.CreatedBy) + "<br>";
                if (_CrudAction == Utils.CrudAction.Edit) emailContent += "Updated by: " + HttpUtility.HtmlEncode(_Bal.UpdatedBy) + "<br>";
                if (_CrudAction == Utils.CrudAction.Delete) emailContent += "Deleted by: " + HttpUtility.HtmlEncode(_Bal.UpdatedBy) + "<br>";

                // The two reference keys are printed raw, without encoding or a name lookup.
                emailContent += "Biometric Captured Iris Reference No: " + _Bal.BiometricIrisFK + "<br>";
                emailContent += "Biometric Action Reference No: " + _Bal.BiometricIrisProcessingActionFK + "<br>";
                emailContent += "Action By: " + HttpUtility.HtmlEncode(_Bal.ActionBy) + "<br>";
                // The pattern uses a 24-hour clock, so five past two in the afternoon prints as
                // "14:05:00".
                emailContent += "Date Started: " + _Bal.DateStarted.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                if (_Bal.DateCompleted != null) emailContent += "Date Completed: " + _Bal.DateCompleted.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                if (_Bal.Notes != null) emailContent += "Notes: " + HttpUtility.HtmlEncode(_Bal.Notes) + "<br>";
                if (_Bal.SysRef != null) emailContent += "Transaction/System Reference: " + HttpUtility.HtmlEncode(_Bal.SysRef) + "<br>";

                // The query fetches the captured iris row with its candidate, device and
                // process-definition details. Left outer joins keep the iris row even when a
                // linked row is missing, and those columns then come back as DBNull.
                string sqlStmt = "";
                sqlStmt += "select BiometricIris.entryID BiometricIrisFK";
                sqlStmt += ",BiometricIris.CandidateFK";
                sqlStmt += ",Candidate.FullName CandidateFK_CandidateFullName";
                sqlStmt += ",statceHubD.dbo.getNamesFrmCntrUserAccFK(Candidate.UserAccountFKLink) CourseFK_UserAccountFKLinkNames";
                sqlStmt += ",statceHubD.dbo.getNamesFrmOrgUserAccFK(Candidate.OrganisationUserAccountFK) CourseFK_OrganisationUserAccountFKNames";
                sqlStmt += ",BiometricIris.BiometricDeviceFK";
                sqlStmt += ",BiometricDevice.DeviceName BiometricDeviceFK_DeviceName";
                sqlStmt += ",BiometricIris.CWUMSProcessDefinitionFK";
                sqlStmt += ",BiometricIris.CWUMSProcessDefinitionID";
                sqlStmt += ",CWUMSProcessDefinition.Description CWUMSProcessDefinitionFK_Description";
                sqlStmt += ",BiometricIris.Notes";
                sqlStmt += ",BiometricIris.SysRef";
                sqlStmt += ",BiometricIris.IsPreVerification";
                sqlStmt += ",BiometricIris.IsPreVerified";
                sqlStmt += ",BiometricIris.IsPreVerificationValidated";
                sqlStmt += ",BiometricIris.IsPrimaryIris";
                sqlStmt += ",BiometricIris.ImageName";
                sqlStmt += ",BiometricIris.FileStreamID";
                sqlStmt += ",BiometricIris.FileStream";
                sqlStmt += " From statceHubD.dbo.BiometricIris BiometricIris";
                sqlStmt += " left outer join statceHubD.dbo.Candidate Candidate on Candidate.entryID= BiometricIris.CandidateFK ";
                sqlStmt += " left outer join statceHubD.dbo.BiometricDevice BiometricDevice on BiometricDevice.entryID= BiometricIris.BiometricDeviceFK ";
                sqlStmt += " left outer join statceHubD.dbo.CWUMSProcessDefinition CWUMSProcessDefinition on CWUMSProcessDefinition.entryID= BiometricIris.CWUMSProcessDefinitionFK ";
                // The processing record's BiometricIrisFK is appended as text and filters both
                // this query and the pre-verified copy derived from it below.
                sqlStmt += " where BiometricIris.EntryID=" + _Bal.BiometricIrisFK;

                var _dt = await Utils.GetDTAsync(sqlStmt);
                // A null table or zero rows adds a marker line instead of a table. The main mail
                // is still sent either way.
                if (_dt == null || _dt.Rows.Count == 0)
                    emailContent += "<b><u>!! REFERENCE DATA NOT AVAILABLE !!</u></b><br>";
                else
                {
                    emailContent += "<b><u>Biometric Captured Iris Information</u></b><br>";
                    // Every returned row and column is rendered as one HTML table, with the width
                    // and border styles passed here.
                    emailContent = emailContent + Utils.HtmlTableFromDataTable(_dt, "width:100%", "border:1px solid black");
                }

                // Replace rewrites every occurrence, so the table becomes BiometricIrisPv and the
                // alias BiometricIrisFK becomes BiometricIrisPvFK, which is the column name read
                // below. The numeric id in the where clause is unchanged, so the same id is looked
                // up in the pre-verified table.
                var _dt1 = await Utils.GetDTAsync(sqlStmt.Replace("BiometricIris", "BiometricIrisPv"));
                if (_dt1 == null || _dt1.Rows.Count == 0)
                    emailContent += "<br><b><u>!! PRE-VERIFIED REFERENCE DATA NOT AVAILABLE !!</u></b><br>";
                else
                {
                    emailContent += "<br><b><u>Pre-Verified Biometric Captured Iris Information</u></b><br>";
                    emailContent = emailContent + Utils.HtmlTableFromDataTable(_dt1, "width:100%", "border:1px solid black");

                    var candidateContent = "";
                    candidateContent += "<b><u>Pre-Verified Biometric Captured Iris Verification</u></b><br>";
                    candidateContent = candidateContent + "Current Iris entryID: " + _Bal.BiometricIrisFK + "<br>";
                    // Only the first returned row is used. A DBNull value converts to an empty
                    // string, so a missing value prints as nothing.
                    candidateContent = candidateContent + "Pre-verified iris entryID: " + _dt1.Rows[0]["BiometricIrisPvFK"]?.ToString() + "<br>";
                    candidateContent = candidateContent + "Pre-verified iris fileName: " + HttpUtility.HtmlEncode(_dt1.Rows[0]["ImageName"]?.ToString()) + "<br>";
                    candidateContent += "Select pre-verified iris to verify with<br>";

                    // A candidate name that is DBNull or empty converts to "", in which case the
                    // fallback text "User" is used.
                    var _emailReceiver = _dt1.Rows[0]["CandidateFK_CandidateFullName"].ToString() == "" ? "User" : _dt1.Rows[0]["CandidateFK_CandidateFullName"].ToString();
                    var userEmailAddress = await CommonBusinessLogic.GetUserEmail();

                    // The subject takes the image name from the same first pre-verified row, and
                    // the candidate key from that row is passed as the third argument.
                    await Utils.SendMail(_emailReceiver, userEmailAddress, _dt1.Rows[0]["CandidateFK"].ToString(), "", candidateContent, "Notice from " + clientName.ToUpper() + " - Captured Iris fileName: " + _dt1.Rows[0]["ImageName"]?.ToString(), true, null, null);

                    _emailReceiver = null;
                    userEmailAddress = null;
                    candidateContent = null;
                }

                // The signed-in user's address is fetched again here because the earlier value
                // exists only inside the pre-verified branch.
                var _userEmail = await CommonBusinessLogic.GetUserEmail();
                // This call passes six arguments and leaves the remaining parameters at their
                // defaults, so the main body goes out whether or not either query returned data.
                await Utils.SendMail(emailAddress, _userEmail, "", "", emailContent, "Notice from " + clientName.ToUpper() + " - Biometric Iris Action");

                _userEmail = null;
                emailContent = null;
                sqlStmt = null;
                _dt = null;
                _dt1 = null;
            }
            // The SMS does not depend on the mail branch and carries no record data.
            if (smsAddress != "")
                await Utils.SendSMS(smsAddress, "Biometric iris notice from " + clientName + ": your information has been accessed and managed.", "", "822", "", "");


            return;
        }


        /// <summary>
        /// Builds an email-address notice listing the record's usage dates, flags and verification
        /// details, then mails it and sends an SMS under the same address rules as the iris method.
        /// </summary>
        public async Task CustomerEmailAction(CustomerEmail _Bal, Utils.CrudAction _CrudAction, string _notes, bool _confirmationEmailRequired = false)
        {
            var clientName = Utils.GetClientName();
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(_Bal._TableName, _Bal.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                var emailContent = "";

                emailContent += "<b><u>Data Access Information</u></b><br>";
                emailContent += "Entry ID: " + _Bal.EntryID + "<br>";
                if (_CrudAction == Utils.CrudAction.Create) emailContent += "Created by: " + HttpUtility.HtmlEncode(_Bal.CreatedBy) + "<br>";
                if (_CrudAction == Utils.CrudAction.Edit) emailContent += "Updated by: " + HttpUtility.HtmlEncode(_Bal.UpdatedBy) + "<br>";
                if (_CrudAction == Utils.CrudAction.Delete) emailContent += "Deleted by: " + HttpUtility.HtmlEncode(_Bal.UpdatedBy) + "<br>";
                // Unlike the phone method, there is no CustomerFK check here, so
                // CustomerCustomerFK must always be loaded. If both keys are set, two Customer
                // lines appear.
                if (_Bal.CustomerCustomerFK.CorporateFK != null) emailContent += "Customer: " + HttpUtility.HtmlEncode(_Bal.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br>";
                if (_Bal.CustomerCustomerFK.NoncorporateFK != null) emailContent += "Customer: " + HttpUtility.HtmlEncode(_Bal.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br>";

                emailContent += "email Address: " + HttpUtility.HtmlEncode(_Bal.EmailAddress) + "<br>";
                emailContent += "Date Usage Started: " + _Bal.DateUsageStarted.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                if (_Bal.DateUsageStopped != null) emailContent += "Date Usage Stopped: " + _Bal.DateUsageStopped.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                // Boolean values print through concatenation as "True" or "False".
                emailContent += "IsSuspended: " + _Bal.IsSuspended + "<br>";
                emailContent += "IsPersonalEmail: " + _Bal.IsPersonalEmail + "<br>";
                emailContent += "IsmailingList: " + _Bal.IsmailingList + "<br>";
                if (_Bal.VerificationCode != null) emailContent += "Verification Code: " + _Bal.VerificationCode + "<br>";
                if (_Bal.DateVerificationCodeSent != null) emailContent += "Date Verification Code Sent: " + _Bal.DateVerificationCodeSent.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                if (_Bal.DateCodeVerified != null) emailContent += "Date Code Verified: " + _Bal.DateCodeVerified.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                // The "000000" pattern zero-pads to six digits, so 42 prints as "000042", and
                // longer values print in full.
                if (_Bal.CodeVerifiedBy != null) emailContent += "Code verified By: " + _Bal.CodeVerifiedBy.Value.ToString("000000") + "<br>";

                if (_Bal.Notes != null) emailContent += "Notes: " + HttpUtility.HtmlEncode(_Bal.Notes) + "<br>";
                if (_Bal.SysRef != null) emailContent += "Transaction/System Reference: " + HttpUtility.HtmlEncode(_Bal.SysRef) + "<br>";
                if (_Bal.EmailPassword != null) emailContent += "<br>For email account security, an Admin needs to update the email password to this new value: " + HttpUtility.HtmlEncode(_Bal.EmailPassword) + "<br>";

                var _userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix "Email Address" is the only place in the mail where the
                // record type is named.
                await Utils.SendMail(emailAddress, _userEmail, "", "", emailContent, "Notice from " + clientName.ToUpper() + " - Email Address");
            }
            if (smsAddress != "")
                await Utils.SendSMS(smsAddress, "Email address notice from " + clientName + ": your information has been accessed and managed.", "", "822", "", "");


            return;
        }


        /// <summary>
        /// Builds a phone-number notice with the country code, number, extension, line-type flags
        /// and verification details. The mail and SMS are sent under the same address rules as the
        /// other two methods.
        /// </summary>
        public async Task CustomerPhoneAction(CustomerPhone _Bal, Utils.CrudAction _CrudAction, string _notes, bool _confirmationEmailRequired = false)
        {
            var clientName = Utils.GetClientName();
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(_Bal._TableName, _Bal.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                var emailContent = "";

                emailContent += "<b><u>Data Access Information</u></b><br>";
                emailContent += "Entry ID: " + _Bal.EntryID + "<br>";
                if (_CrudAction == Utils.CrudAction.Create) emailContent += "Created by: " + HttpUtility.HtmlEncode(_Bal.CreatedBy) + "<br>";
                if (_CrudAction == Utils.CrudAction.Edit) emailContent += "Updated by: " + HttpUtility.HtmlEncode(_Bal.UpdatedBy) + "<br>";
                if (_CrudAction == Utils.CrudAction.Delete) emailContent += "Deleted by: " + HttpUtility.HtmlEncode(_Bal.UpdatedBy) + "<br>";
                // The customer lines are added only when a customer key is set. Within that
                // branch, the loaded navigation follows the same rule as in the email method.
                if (_Bal.CustomerFK != null)
                {
                    if (_Bal.CustomerCustomerFK.CorporateFK != null) emailContent += "Customer: " + HttpUtility.HtmlEncode(_Bal.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br>";
                    if (_Bal.CustomerCustomerFK.NoncorporateFK != null) emailContent += "Customer: " + HttpUtility.HtmlEncode(_Bal.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br>";
                }

                // The stored PhoneCountryCodeFK value is printed after a literal plus sign, so 44
                // prints as "+44".
                emailContent += "Country Calling Code: +" + _Bal.PhoneCountryCodeFK + "<br>";
                emailContent += "Phone Number: " + _Bal.PhoneNumber.ToString() + "<br>";
                // The extension is zero-padded to six digits, so 12 prints as "000012".
                if (_Bal.Extension != null) emailContent += "Extension: " + _Bal.Extension.Value.ToString("000000") + "<br>";

                emailContent += "Date Usage Started: " + _Bal.DateUsageStarted.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                if (_Bal.DateUsageStopped != null) emailContent += "Date Usage Stopped: " + _Bal.DateUsageStopped.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                emailContent += "IsSuspended: " + _Bal.IsSuspended + "<br>";
                emailContent += "IsMobileLine: " + _Bal.IsMobileLine + "<br>";
                emailContent += "IsFaxLine: " + _Bal.IsFaxLine + "<br>";
                emailContent += "IsLandLine: " + _Bal.IsLandLine + "<br>";
                if (_Bal.VerificationCode != null) emailContent += "Verification Code: " + _Bal.VerificationCode + "<br>";
                if (_Bal.DateVerificationCodeSent != null) emailContent += "Date Verification Code Sent: " + _Bal.DateVerificationCodeSent.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                if (_Bal.DateCodeVerified != null) emailContent += "Date Code Verified: " + _Bal.DateCodeVerified.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                if (_Bal.CodeVerifiedBy != null) emailContent += "Code verified By: " + _Bal.CodeVerifiedBy.Value.ToString("000000") + "<br>";

                if (_Bal.Notes != null) emailContent += "Notes: " + HttpUtility.HtmlEncode(_Bal.Notes) + "<br>";
                if (_Bal.SysRef != null) emailContent += "Transaction/System Reference: " + HttpUtility.HtmlEncode(_Bal.SysRef) + "<br>";
                emailContent += "IsWhatsApp: " + _Bal.IsWhatsApp + "<br>";
                if (_Bal.LoginEmail != null) emailContent += "Login email: " + HttpUtility.HtmlEncode(_Bal.LoginEmail) + "<br>";
                // The verification count uses the same six-digit padding, so 3 prints as "000003".
                if (_Bal.VerificationCount != null) emailContent += "Verification Count: " + _Bal.VerificationCount.Value.ToString("000000") + "<br>";

                var _userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailAddress, _userEmail, "", "", emailContent, "Notice from " + clientName.ToUpper() + " - Phone Number");

            }
            // As in the other two methods, the text goes out even when no mail was sent.
            if (smsAddress != "")
                await Utils.SendSMS(smsAddress, "Phone number notice from " + clientName + ": your information has been accessed and managed.", "", "822", "", "");


            return;
        }
    }

}
