using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// Utils members that BusinessLogic files call in a form no other Utils file holds; each hands on to the Utils member
    /// that does the work.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// SendMail with a file's text and name as its last two arguments (BusinessLogic.WsSynenexUploadDocumentIn-WsSynenexUploadPmtSchIn.cs): the text goes with the
        /// mail as an attachment of that name (SendEmail); with no text, the mail goes without one. The name is taken as
        /// object so that the calls SendMail(..., true, null, null) still mean the SendMail with a template.
        /// </summary>
        public static async Task SendMail(string sTo, string sToCc, string sToBcc, string sSender, string sBody, string sSubject, bool isHTML, string attachmentText, object attachmentFileName)
        {
            if (string.IsNullOrEmpty(attachmentText))
            {
                await SendMail(sTo, sToCc, sToBcc, sSender, sBody, sSubject, isHTML);
                return;
            }
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(attachmentText)))
            {
                await SendEmail(sTo, sToCc, sToBcc, sSender, sBody, sSubject, stream, Convert.ToString(attachmentFileName));
            }
        }

        /// <summary>GetEmailSmsAddress for a record whose EntryID is read as int? (BusinessLogic.StaffAttendance-StaffLoanRepmt.cs).</summary>
        public static Task<(string emailAddress, string smsAddress)> GetEmailSmsAddress(string tableName, int? entryID, string emailAddress, string smsAddress)
        {
            return GetEmailSmsAddress(tableName, entryID ?? 0, emailAddress, smsAddress);
        }

        /// <summary>A date and time on the 24-hour clock, for mail text (BusinessLogic.PayItemSchedule-Pensioner.cs).</summary>
        public static string Display24HrsDateTimeString(DateTime value)
        {
            return value.ToString("dd-MMM-yyyy HH:mm");
        }

        /// <summary>
        /// The name shown for a member (BusinessLogic.MembershipCorporate-MembershipNoncorporate.cs): the name given, else the fallback followed by the member's
        /// EntryID.
        /// </summary>
        public static string FormatName(string name, Noncorporate member, string fallback)
        {
            if (!string.IsNullOrWhiteSpace(name)) return name.Trim();
            return member == null ? fallback : (fallback + " " + member.EntryID).Trim();
        }

        /// <summary>
        /// The date-and-time and date formats that BusinessLogic.Notification-AutoSweepSetup.cs writes its dates with: the program's preferred
        /// formats (Constants.PreferredDateTimeFormat, Constants.PreferredDateFormat).
        /// </summary>
        public const string CustomFormatDTString = ErpWeb.Services.Models.Constants.PreferredDateTimeFormat;
        public const string CustomFormatDateString = ErpWeb.Services.Models.Constants.PreferredDateFormat;

        /// <summary>A date format named by its pattern (BusinessLogic.TitleDocValidationAppnProcessing-AutoSweepSetup.cs).</summary>
        public const string CmnDateFormatMMM_dd_yyyy = "MMM dd yyyy";

        /// <summary>GetDescription under the name BusinessLogic.LicenseApplicationOfficers-LicensedCustomer.cs calls it by: an enum value's [Description], else its name.</summary>
        public static string GetEnumDescription(Enum value)
        {
            return value.GetDescription();
        }

        /// <summary>
        /// What a CRUD action did, for "has been ..." in mails (BusinessLogic.EmployeePreviousWorkHistoryAttachmentType-EmployeeRelatives.cs: Utils.CrudActionName[A]): created,
        /// edited, deleted; any other action by its name.
        /// </summary>
        public static System.Collections.Generic.IReadOnlyDictionary<CrudAction, string> CrudActionName
        {
            get
            {
                var names = new System.Collections.Generic.Dictionary<CrudAction, string>();
                foreach (CrudAction action in Enum.GetValues(typeof(CrudAction)))
                {
                    names[action] = action.ToString().ToLower();
                }
                names[CrudAction.Create] = "created";
                names[CrudAction.Edit] = "edited";
                names[CrudAction.Delete] = "deleted";
                return names;
            }
        }

        /// <summary>
        /// The virtual folder the attachments are stored under (BusinessLogic.BillBoardBooking-BillComplaints.cs adds the table's folder, the client and
        /// the record to it): the appSettings key AttachmentFolder, as CommonBusinessLogic.AppSetting reads its folders.
        /// </summary>
        public static string AttachmentFolder
        {
            get { return GetConfigValue("AttachmentFolder"); }
        }
    }
}
