/*
 * Builds and sends the notification mails for compliance records. Report and reported records go
 * to BusinessLogic.SystemHouseKeepingNotification as a create action. The reporting,
 * documents-requested, expense and visit records go through SendRecordMail. Their bodies share
 * EntryID and CreatedBy lines, and each type adds its own detail lines. Every method returns a
 * Task, so the caller must await it to see when the send finishes and whether it failed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The mails BusinessLogic.ComplianceReport-CpDriverToDestination.cs sends when a compliance record is created. A compliance report and a reported record
    /// go out as BusinessLogic.SystemHouseKeepingNotification (BusinessLogic.PdfFields-ComplianceReported.cs) writes them; the others in the same
    /// way: to the addresses kept for the table and record (Utils.GetEmailSmsAddress), the current user in copy.
    /// </summary>
    public static class MyEmailSystem
    {
        public static Task SendEmailOfCompliance(CrudModel crud, bool isSilent, ComplianceReport report)
        {
            return BusinessLogic.SystemHouseKeepingNotification(report, Utils.CrudAction.Create, "", isSilent);
        }

        public static Task SendEmailOfComplianceReported(CrudModel crud, List<CpAddition> additions, long responsibleBody, ComplianceReported reported)
        {
            // Passes false for the flag that SendEmailOfCompliance takes from its caller.
            return BusinessLogic.SystemHouseKeepingNotification(reported, Utils.CrudAction.Create, "", false);
        }

        public static Task SendEmailOfComplianceReporting(CrudModel crud, bool isSilent, ComplianceReporting reporting)
        {
            return SendRecordMail(reporting._TableName, reporting.EntryID, reporting.CreatedBy, "Compliance Reporting", "");
        }

        public static Task SendEmailOfComplianceDocumentsRequested(CrudModel crud, bool isSilent, ComplianceDocumentsRequested requested)
        {
            return SendRecordMail(requested._TableName, requested.EntryID, requested.CreatedBy, "Compliance Documents Requested", "");
        }

        public static Task SendEmailOfComplianceExpense(CrudModel crud, bool isSilent, ComplianceExpense expense)
        {
            // The key is ComplianceExpensesController.AppSiteKey followed by the entry id, so
            // entry 42 uses the key plus "42". Outside a request, or when no string is stored
            // under that key, site stays null and the Site line is left out.
            var site = HttpContext.Current == null ? null : HttpContext.Current.Items[Controllers.ComplianceExpensesController.AppSiteKey + expense.EntryID] as string;
            // Lines are separated by <BR> tags, and free text is HTML-encoded, so a "<" in Purpose
            // shows as text. "F" gives two decimals in the current culture, so 12.5 becomes 12.50.
            var details = "ExpenseDate = " + expense.ExpenseDate.ToString("yyyy-MM-dd") + "<BR>"
                + "ExpenseAmount = " + expense.ExpenseAmount.ToString("F") + "<BR>"
                + (expense.Purpose != null ? "Purpose = " + HttpUtility.HtmlEncode(expense.Purpose) + "<BR>" : "")
                + (site != null ? "Site = " + HttpUtility.HtmlEncode(site) + "<BR>" : "");
            return SendRecordMail(expense._TableName, expense.EntryID, expense.CreatedBy, "Compliance Expense", details);
        }

        public static Task SendEmailOfComplianceVisit(CrudModel crud, bool isSilent, ComplianceVisit visit)
        {
            // Only the start date and, when it is present, the purpose are added.
            var details = "VisitStartDate = " + visit.VisitStartDate.ToString("yyyy-MM-dd") + "<BR>"
                + (visit.VisitPurpose != null ? "VisitPurpose = " + HttpUtility.HtmlEncode(visit.VisitPurpose) + "<BR>" : "");
            return SendRecordMail(visit._TableName, visit.EntryID, visit.CreatedBy, "Compliance Visit", details);
        }

        /// <summary>
        /// Nothing is sent when no email address is stored for the table and entry. Exceptions from
        /// the lookup or the send come out through the returned Task.
        /// </summary>
        private static async Task SendRecordMail(string tableName, int entryId, int? createdBy, string title, string details)
        {
            var clientname = Utils.GetClientName();
            // The second value from the lookup is discarded.
            var (emailAddress, _) = await Utils.GetEmailSmsAddress(tableName, entryId, "", "");
            if (!string.IsNullOrEmpty(emailAddress))
            {
                // A null createdBy concatenates as an empty string, which gives "CreatedBy =
                // <BR>".
                var body = "EntryID = " + entryId + "<BR>" + "CreatedBy = " + createdBy + "<BR>" + details;
                // The subject is the upper-cased client name, a hyphen and the title, so client
                // "abc" with the title "Compliance Visit" gives "ABC-Compliance Visit".
                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", body, clientname.ToUpper() + "-" + title, true, "");
            }
        }
    }
}
