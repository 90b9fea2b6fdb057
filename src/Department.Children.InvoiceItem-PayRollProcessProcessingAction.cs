/*
 * Loads records related to one department, each method reading a different view or table filtered
 * on this department's EntryID. Every method takes the same two steps. It first normalises the
 * optional keyWord into an extra AND condition. It then builds a query string from the department
 * id, that condition and a fixed ORDER BY, awaits the matching DTO loader and returns its
 * collection unchanged. The filter column differs per record type, from a direct SENDER_ID or
 * DEPARTMENT_ID column to paths such as INVOICE->RECEIVER_ID. The methods share no state beyond
 * EntryID and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class Department
    {
        /// <summary>
        /// keyWord must not be null, because Trim is called on it before any check. Pass an empty
        /// string when no extra filter is wanted.
        /// </summary>
        public async Task<ICollection<InvoiceItem>> GetFicheDepenses(string keyWord)
        {
            // An empty or whitespace-only keyWord skips the rewrite and is appended unchanged,
            // adding nothing but spaces to the query.
            if (keyWord.Trim() != "")
            {
                // Drops a leading "where" in any case, so callers may pass either a bare condition
                // or a full WHERE clause. Example: "WHERE Amount > 5" trims, starts with "where"
                // once lower-cased, and Substring(5) leaves " Amount > 5", giving " AND  Amount >
                // 5". Without that prefix the untrimmed original text follows " AND ".
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            // The keyword text sits between the department condition and ORDER BY, so it must be a
            // complete condition expression. Rows come back newest EntryDate first.
            var res = await DTO.InvoiceItem("SELECT * FROM [vInvoiceItem] WHERE INVOICE->RECEIVER_ID=" + this.EntryID.ToString() + keyWord + " ORDER BY EntryDate DESC");
            return res;
        }
        /// <summary>
        /// Same pattern, but the department is reached through the invoice path, and rows are
        /// ordered by ACTIONDATE, newest first.
        /// </summary>
        public async Task<ICollection<InvoiceProcessingAction>> GetInvoiceProcessingActions(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            var res = await DTO.InvoiceProcessingAction("SELECT * FROM vInvoiceProcessingAction WHERE INVOICE->DEPARTMENT->ENTRYID=" + this.EntryID.ToString() + keyWord + " ORDER BY ACTIONDATE DESC");
            return res;
        }
        public async Task<ICollection<InvoiceRequestProcessingAction>> GetInvoiceRequestProcessingAction (string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            // Matches rows whose INVOICEREQUEST->SENDER_ID equals this department's EntryID.
            var res = await DTO.InvoiceRequestProcessingAction("SELECT * FROM [vInvoiceRequestProcessingAction] WHERE INVOICEREQUEST->SENDER_ID=" + this.EntryID.ToString() + keyWord + " ORDER BY ACTIONDATE DESC");
            return res;
        }
        public async Task<ICollection<InvoiceRequestQuotesProcessingAction>> GetInvoiceRequestQuotesProcessingActions(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            // Goes one level deeper than the previous method, through INVOICE->INVOICEREQUEST to
            // the sender.
            var res = await DTO.InvoiceRequestQuotesProcessingAction("SELECT * FROM [vInvoiceRequestQuotesProcessingAction] WHERE INVOICE->INVOICEREQUEST->SENDER_ID=" + this.EntryID.ToString() + keyWord + " ORDER BY ACTIONDATE DESC");
            return res;
        }
        public async Task<ICollection<Job>> GetJobs(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            // Unlike its siblings, this reads the table tbJob directly and filters on its
            // DEPARTMENT_ID column instead of a view.
            var res = await DTO.Job("SELECT * FROM tbJob WHERE DEPARTMENT_ID=" + this.EntryID.ToString() + keyWord + " ORDER BY EntryDate DESC");
            return res;
        }
        public async Task<ICollection<JudicialCourt>> GetJudicialCourt(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            var res = await DTO.JudicialCourt("SELECT * FROM vJudicialCourt WHERE SENDER_ID=" + this.EntryID.ToString() + keyWord + " ORDER BY EntryDate DESC");
            return res;
        }
        public async Task<ICollection<LeaveScheduleProcessingAction>> GetLeaveScheduleProcessingActions(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            var res = await DTO.LeaveScheduleProcessingAction("SELECT * FROM [vLeaveScheduleProcessingAction] WHERE DEPARTMENT->ENTRYID=" + this.EntryID.ToString() + keyWord + " ORDER BY ACTIONDATE DESC");
            return res;
        }
        public async Task<ICollection<LicenseApplicationProcessingAction>> GetLicenseApplicationProcessingActions(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            var res = await DTO.LicenseApplicationProcessingAction("SELECT * FROM vLicenseApplicationProcessingAction WHERE LICENSEAPPLICATION->DEPARTMENT->ENTRYID=" + this.EntryID.ToString() + keyWord + " ORDER BY ACTIONDATE DESC");
            return res;
        }
        public async Task<ICollection<MedicalHospital>> GetMedicalHospital(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            var res = await DTO.MedicalHospital("SELECT * FROM vMedicalHospital WHERE SENDER_ID=" + this.EntryID.ToString() + keyWord + " ORDER BY EntryDate DESC");
            return res;
        }
        public async Task<ICollection<NoncorporateGroup>> GetNoncorporateGroups (string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            var res = await DTO.NoncorporateGroup("SELECT * FROM vNoncorporateGroup WHERE SENDER_ID=" + this.EntryID.ToString() + keyWord + " ORDER BY EntryDate DESC");
            return res;
        }
        public async Task<ICollection<NoncorporateGroupMembersManagement>> GetNoncorporateGroupMembersManagement (string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            var res = await DTO.NoncorporateGroupMembersManagement("SELECT * FROM vNoncorporateGroupMembersManagement WHERE NONCORPORATEGROUP->DEPARTMENT->ENTRYID=" + this.EntryID.ToString() + keyWord + " ORDER BY EntryDate DESC");
            return res;
        }
        public async Task<ICollection<OnlineJob>> GetOnlineJob(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            // Sorted by STARTDATE instead of EntryDate.
            var res = await DTO.OnlineJob("SELECT * FROM vOnlineJob WHERE SENDER_ID=" + this.EntryID.ToString() + keyWord + " ORDER BY STARTDATE DESC");
            return res;
        }
        public async Task<ICollection<OverTimeProcessingAction>> GetOverTimeProcessingActions(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            var res = await DTO.OverTimeProcessingAction("SELECT * FROM [vOverTimeProcessingAction] WHERE OVERTIME->DEPARTMENT->ENTRYID=" + this.EntryID.ToString() + keyWord + " ORDER BY ACTIONDATE DESC");
            return res;
        }
        public async Task<ICollection<PayGrade>> GetPayGrade(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            // Sorted by NAME in descending order.
            var res = await DTO.PayGrade("SELECT * FROM [vPayGrade] WHERE SENDER_ID=" + this.EntryID.ToString() + keyWord + " ORDER BY NAME DESC");
            return res;
        }
        public async Task<ICollection<PayGroup>> GetPayGroup(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            // Selects an explicit list of eight columns instead of *, so the PayGroup loader
            // receives only these. A column added to the view is not fetched unless it is listed
            // here.
            var res = await DTO.PayGroup("SELECT    EntryID, HelpReference, Description, Department_ID, Priority, ResponsibleEmp_ID, IsActive, PayGrade_ID FROM   vPayGroup WHERE SENDER_ID=" + this.EntryID.ToString() + keyWord + " ORDER BY DESCRIPTION DESC");
            return res;
        }
        public async Task<ICollection<PayRollProcess>> GetPayRollProcess(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            var res = await DTO.PayRollProcess("SELECT * FROM vPayRollProcess WHERE SENDER_ID=" + this.EntryID.ToString() + keyWord + " ORDER BY EntryDate DESC");
            return res;
        }
        public async Task<ICollection<PayRollProcessProcessingAction>> GetPayRollProcessProcessingActions(string keyWord)
        {
            if (keyWord.Trim() != "")
            {
                keyWord = " AND " + (keyWord.Trim().ToLower().StartsWith("where") ? keyWord.Trim().Substring(5) : keyWord);
            }

            // Reaches the department through the PAYROLL path, newest ACTIONDATE first.
            var res = await DTO.PayRollProcessProcessingAction("SELECT * FROM [vPayRollProcessProcessingAction] WHERE PAYROLL->DEPARTMENT->ENTRYID=" + this.EntryID.ToString() + keyWord + " ORDER BY ACTIONDATE DESC");
            return res;
        }
    }
}
