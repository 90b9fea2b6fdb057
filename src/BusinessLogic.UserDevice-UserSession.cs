/*
 * Builds and sends change notifications for device, group, role and session records, one async
 * handler per record type, each following the same steps. A handler asks GetEmailSmsAddress for
 * the email and SMS recipients tied to the record's table name and entry ID. If an email recipient
 * comes back, it assembles a body from a fixed title, the entry ID, the acting user and selected
 * record fields, each wrapped in numbered tag markers. It then mails the body with the current
 * user's email as CC and a subject of the title plus the upper-cased client name. If an SMS
 * recipient comes back, a short text with only the title and client name is sent, whether or not
 * the email was sent.
 */
using System;
using System.Web;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a device record; optional fields are added to the body only when they are
        /// non-null, so the body's segment count varies with the data.
        /// </summary>
        public async Task UserDevice(UserDevice run, MyCode.Utils.CrudAction action)
        {
            // Despite its name, smsService holds the email body; the SMS text is built separately
            // below, and emailService just receives the email recipient.
            var smsService = "";
            var emailService = "";

            string ApplicationName = MyCode.Utils.GetClientName();
            string emailAddress1 = "";
            string smsAddress1 = "";

            (emailAddress1, smsAddress1) = await MyCode.Utils.GetEmailSmsAddress(run._TableName, run.EntryID, emailAddress1, smsAddress1);

            // The email and SMS branches are independent: an empty email address skips only the
            // mail, and the SMS check after this block still runs.
            if (emailAddress1 != "")
            {
                smsService = "New Device";
                smsService = smsService + " with <1> " + run.EntryID.ToString() + " <2> ";

                // Only Create, Edit and Delete add a verb phrase, and Edit and Delete both report
                // UpdatedBy; for example, Create with EntryID 42 and CreatedBy 7 yields "New
                // Device with <1> 42 <2> has been created by <3> 7 <2> ". Any other action leaves
                // the phrase out, and the fields follow the entry ID directly.
                if (action == MyCode.Utils.CrudAction.Create)
                    smsService = smsService + "has been created by <3> " + run.CreatedBy.ToString() + " <2> ";
                if (action == MyCode.Utils.CrudAction.Edit)
                    smsService = smsService + "has been updated by <3> " + run.UpdatedBy.ToString() + " <2> ";
                if (action == MyCode.Utils.CrudAction.Delete)
                    smsService = smsService + "has been deleted by <3> " + run.UpdatedBy.ToString() + " <2> ";

                // CustomerCustomerFK is dereferenced without a null check, so the customer
                // navigation must be loaded; if both the corporate and non-corporate keys are set,
                // both names are appended.
                if (run.CustomerCustomerFK.CorporateFK != null)
                    smsService = smsService + ", <i/1> " + run.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + " <2> ";
                if (run.CustomerCustomerFK.NoncorporateFK != null)
                    smsService = smsService + ", <i/1> " + run.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + " <2> ";

                smsService = smsService + ", <i/6> " + run.DeviceID + " <2> ";
                // The format gives a two-digit day, two-digit month, four-digit year and 24-hour
                // time with seconds.
                smsService = smsService + ", <1> " + run.StartDate.ToString("dd-MM-yyyy HH:mm:ss") + " <2> ";
                if (run.EndDate != null)
                    smsService = smsService + ", <1> " + run.EndDate.Value.ToString("dd-MM-yyyy HH:mm:ss") + " <2> ";
                smsService = smsService + ", <i/6> " + run.MobileNo + " <2> ";
                if (run.GoogleStreetName!=null)
                    smsService = smsService + ", <i/6> " + run.GoogleStreetName + " <2> ";
                // N6 uses the current culture's group separators and six decimals, so 1234.5
                // becomes "1,234.500000" under an English culture; Lng and Balance use the same
                // format.
                if (run.Lat != null)
                    smsService = smsService + ", <i/5> " + run.Lat.Value.ToString("N6") + " <2> ";
                if (run.Lng != null)
                    smsService = smsService + ", <i/5> " + run.Lng.Value.ToString("N6") + " <2> ";
                if (run.Balance != null)
                    smsService = smsService + ", <i/5> " + run.Balance.Value.ToString("N6") + " <2> ";
                // N0 rounds to a whole number with group separators, so 12345 becomes "12,345".
                if (run.DefaultNfcCardFK != null)
                    smsService = smsService + ", <1> " + run.DefaultNfcCardFK.Value.ToString("N0") + " <2> ";
                // These three flags are always appended, and bool.ToString renders them as "True"
                // or "False".
                smsService = smsService + ", <5> " + run.IsApproved.ToString() + " <2> ";
                smsService = smsService + ", <5> " + run.IsSuspended.ToString() + " <2> ";
                smsService = smsService + ", <5> " + run.IsGovt.ToString() + " <2> ";
                if (run.SysRef!=null)
                    smsService = smsService + ", <i/6> " + run.SysRef + " <2> ";
                if (run.OsVersion != null)
                    smsService = smsService + ", <6> " + run.OsVersion + " <2> ";
                if (run.CustomerPhoneFK != null)
                    smsService = smsService + ", <5> " + run.CustomerPhoneFK + " <2> ";

                emailService = emailAddress1;
                // The CC address comes from CommonBusinessLogic.GetUserEmail and is looked up only
                // when a mail is actually sent.
                string sendCC = await CommonBusinessLogic.GetUserEmail();  

                await MyCode.Utils.SendMail(emailService, sendCC, "", "", smsService,
                    "NEW DEVICE - " + ApplicationName.ToUpper() + "!", 
                    true, "",
                    Array.Empty<string>());
            }

            // The SMS carries only the title and client name, not the field details of the email
            // body.
            if (smsAddress1 != "")
            {
                await MyCode.Utils.SendSMS(smsAddress1,
                    "NEW DEVICE - " + ApplicationName + ". ",
                    "", "6471", "", "");
            }
        }

        /// <summary>
        /// Notifies about a user group record with the same address lookup, action phrase and send
        /// steps as UserDevice.
        /// </summary>
        public async Task UserGroup(UserGroup run, MyCode.Utils.CrudAction action)
        {
            var smsService = "";
            var emailService = "";

            string ApplicationName = MyCode.Utils.GetClientName();
            string emailAddress1 = "";
            string smsAddress1 = "";

            (emailAddress1, smsAddress1) = await MyCode.Utils.GetEmailSmsAddress(run._TableName, run.EntryID, emailAddress1, smsAddress1);

            if (emailAddress1 != "")
            {
                smsService = "New User Divition";
                smsService = smsService + " with <1> " + run.EntryID.ToString() + " <2> ";

                if (action == MyCode.Utils.CrudAction.Create)
                    smsService = smsService + "has been created by <3> " + run.CreatedBy.ToString() + " <2> ";
                if (action == MyCode.Utils.CrudAction.Edit)
                    smsService = smsService + "has been updated by <3> " + run.UpdatedBy.ToString() + " <2> ";
                if (action == MyCode.Utils.CrudAction.Delete)
                    smsService = smsService + "has been deleted by <3> " + run.UpdatedBy.ToString() + " <2> ";

                // A parent key is added only when present and is formatted with N0, so 1500
                // becomes "1,500".
                if (run.ParentFK != null)
                    smsService = smsService + ", <1> " + run.ParentFK.Value.ToString("N0") + " <2> ";
                // GroupName is appended unconditionally; if it is null, string concatenation
                // leaves an empty segment between the markers.
                smsService = smsService + ", <5> " + run.GroupName + " <2> ";
                if (run.Email != null)
                    smsService = smsService + ", <i/2> " + run.Email + " <2> ";
                if (run.SysRef!=null)
                    smsService = smsService + ", <i/6> " + run.SysRef + " <2> ";
               
                emailService = emailAddress1;
                string sendCC = await CommonBusinessLogic.GetUserEmail();  

                await MyCode.Utils.SendMail(emailService, sendCC, "", "", smsService,
                    "New User Divition - " + ApplicationName.ToUpper() + "!", 
                    true, "",
                    Array.Empty<string>());
            }

            if (smsAddress1 != "")
            {
                await MyCode.Utils.SendSMS(smsAddress1, "New User Divition - " + ApplicationName + ". ",
                    "", "6471", "", "");
            }
        }

        /// <summary>
        /// Notifies about a user role record, listing its user and role keys after the action
        /// phrase.
        /// </summary>
        public async Task UserRole(UserRole run, MyCode.Utils.CrudAction action)
        {
            var smsService = "";
            var emailService = "";

            string ApplicationName = MyCode.Utils.GetClientName();
            string emailAddress1 = "";
            string smsAddress1 = "";

            (emailAddress1, smsAddress1) = await MyCode.Utils.GetEmailSmsAddress(run._TableName, run.EntryID, emailAddress1, smsAddress1);

            if (emailAddress1 != "")
            {
                smsService = "New User Role";
                smsService = smsService + " with <1> " + run.EntryID.ToString() + " <2> ";

                if (action == MyCode.Utils.CrudAction.Create)
                    smsService = smsService + "has been created by <3> " + run.CreatedBy.ToString() + " <2> ";
                if (action == MyCode.Utils.CrudAction.Edit)
                    smsService = smsService + "has been updated by <3> " + run.UpdatedBy.ToString() + " <2> ";
                if (action == MyCode.Utils.CrudAction.Delete)
                    smsService = smsService + "has been deleted by <3> " + run.UpdatedBy.ToString() + " <2> ";

                // Both keys go through plain ToString with no numeric format, so 1500 shows as
                // "1500" rather than the grouped "1,500" that N0 gives elsewhere.
                smsService = smsService + ", <1> " + run.UserDataFK.ToString() + " <2> ";
                smsService = smsService + ", <1> " + run.ACLRoleFK.ToString() + " <2> ";
                // SysRef is the only optional field in a role notification.
                if (run.SysRef!=null)
                    smsService=smsService + ", <i/6> " + run.SysRef + " <2> ";

                emailService = emailAddress1;
                string sendCC = await CommonBusinessLogic.GetUserEmail();  

                await MyCode.Utils.SendMail(emailService, sendCC, "", "", smsService,
                    "New User Role - " + ApplicationName.ToUpper() + "!", 
                    true, "",
                    Array.Empty<string>());
            }

            if (smsAddress1 != "")
            {
                await MyCode.Utils.SendSMS(smsAddress1, "New User Role - " + ApplicationName + ". ",
                    "", "6471", "", "");
            }
        }

        /// <summary>
        /// Notifies about a user session record; its body always includes the session ID, mobile
        /// and mail values.
        /// </summary>
        public async Task UserSession(UserSession run, MyCode.Utils.CrudAction action)
        {
            var smsService = "";
            var emailService = "";

            string ApplicationName = MyCode.Utils.GetClientName();
            string emailAddress1 = "";
            string smsAddress1 = "";

            (emailAddress1, smsAddress1) = await MyCode.Utils.GetEmailSmsAddress(run._TableName, run.EntryID, emailAddress1, smsAddress1);

            if (emailAddress1 != "")
            {
                smsService = "New User Session";
                smsService = smsService + " with <1> " + run.EntryID.ToString() + " <2> ";

                if (action == MyCode.Utils.CrudAction.Create)
                    smsService = smsService + "has been created by <3> " + run.CreatedBy.ToString() + " <2> ";
                if (action == MyCode.Utils.CrudAction.Edit)
                    smsService = smsService + "has been updated by <3> " + run.UpdatedBy.ToString() + " <2> ";
                if (action == MyCode.Utils.CrudAction.Delete)
                    smsService = smsService + "has been deleted by <3> " + run.UpdatedBy.ToString() + " <2> ";

                smsService = smsService + ", <7> " + run.SessionID + " <2> ";
                // The phone key is formatted with N0 only when present, so 98765 becomes "98,765".
                if (run.CustomerPhoneFK!=null)
                    smsService = smsService + ", <1> " + run.CustomerPhoneFK.Value.ToString("N0") + " <2> ";
                // Mobile and Mail are appended without null checks, so a null value leaves an
                // empty segment rather than dropping the segment.
                smsService = smsService + ", <6> " + run.Mobile + " <2> ";
                smsService = smsService + ", <6> " + run.Mail + " <2> ";

                emailService = emailAddress1;
                string sendCC = await CommonBusinessLogic.GetUserEmail();  

                await MyCode.Utils.SendMail(emailService, sendCC, "", "", smsService,
                    "New User Session - " + ApplicationName.ToUpper() + "!", 
                    true, "",
                    Array.Empty<string>());
            }

            // As in the other handlers, this runs even when the email branch was skipped.
            if (smsAddress1 != "")
            {
                await MyCode.Utils.SendSMS(smsAddress1, "New User Session - " + ApplicationName + ". ",
                    "", "6471", "", "");
            }
        }
    }
}
