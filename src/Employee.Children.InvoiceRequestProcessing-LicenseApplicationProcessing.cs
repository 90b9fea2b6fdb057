/*
 * Each method fetches the children of one kind linked to this Employee. It builds a single text
 * from a per-method leading constant from OTWB.B, this employee's EntryID, the caller's Filter and
 * a closing constant shared by every method, then awaits the matching DTO call and returns its
 * result as is. The methods keep no state of their own and need no order of calls. A method
 * differs from the others only in its leading constant and in which DTO method it calls. Several
 * methods call the same DTO method and are told apart by that constant alone.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Employee
    {
        /// <summary>
        /// The Filter guard and the concatenation here are the same in every method of this class,
        /// so a change to either must be made in all of them to keep the results consistent.
        /// </summary>
        public async Task<ICollection<InvoiceRequestProcessing>> InvoiceRequest_Process(string Filter)
        {
            // The prefix test trims and lower-cases Filter, but the Filter that gets used keeps
            // its original spacing. A null Filter throws NullReferenceException at Trim() before
            // DTO is called. An empty or all-space Filter skips the guard and is appended
            // unchanged.
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                // Worked case: with Filter "  abc", whose trimmed, lower-cased form lacks the
                // B(1490789) prefix, Filter becomes B(1479106) + "  abc". With Filter "   ", the
                // trimmed text is "" and nothing is prepended.
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            // Order matters: leading constant, then EntryID, then Filter, then the shared closing
            // constant B(1490921).
            return await DTO.InvoiceRequestProcessing(global::A.OTWB.B(4022187) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }

        public async Task<ICollection<InvoiceRequestQuotes>> InvoiceRequestQuote_List(string Filter)
        {
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            return await DTO.InvoiceRequestQuotes(global::A.OTWB.B(4022319) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }

        public async Task<ICollection<InvoiceRequestQuotesDetails>> InvoiceRequestQuote_Details(string Filter)
        {
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            return await DTO.InvoiceRequestQuotesDetails(global::A.OTWB.B(4022446) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }

        public async Task<ICollection<InvoiceRequestQuotesProcessing>> InvoiceRequestQuote_Process(string Filter)
        {
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            return await DTO.InvoiceRequestQuotesProcessing(global::A.OTWB.B(4022588) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }

        public async Task<ICollection<InvoiceRequestQuotesRanking>> InvoiceRequestQuote_Ranking(string Filter)
        {
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            return await DTO.InvoiceRequestQuotesRanking(global::A.OTWB.B(4022732) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }

        /// <summary>
        /// LeaveSchedule_List and LeaveSchedule_Review both call DTO.LeaveSchedule, so only the
        /// leading constants 4022963 and 4023076 decide which records come back.
        /// </summary>
        public async Task<ICollection<LeaveSchedule>> LeaveSchedule_List(string Filter)
        {
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            return await DTO.LeaveSchedule(global::A.OTWB.B(4022963) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }

        public async Task<ICollection<LeaveSchedule>> LeaveSchedule_Review(string Filter)
        {
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            return await DTO.LeaveSchedule(global::A.OTWB.B(4023076) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }

        public async Task<ICollection<LeaveScheduleProcessing>> LeaveSchedule_Process(string Filter)
        {
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            return await DTO.LeaveScheduleProcessing(global::A.OTWB.B(4023208) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }

        /// <summary>
        /// LeaveUtilization_List, _Review and _Approved share DTO.LeaveUtilization and differ only
        /// in the leading constants 4023338, 4023457 and 4023591.
        /// </summary>
        public async Task<ICollection<LeaveUtilization>> LeaveUtilization_List(string Filter)
        {
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            return await DTO.LeaveUtilization(global::A.OTWB.B(4023338) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }

        public async Task<ICollection<LeaveUtilization>> LeaveUtilization_Review(string Filter)
        {
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            return await DTO.LeaveUtilization(global::A.OTWB.B(4023457) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }

        public async Task<ICollection<LeaveUtilization>> LeaveUtilization_Approved(string Filter)
        {
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            return await DTO.LeaveUtilization(global::A.OTWB.B(4023591) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }

        /// <summary>
        /// This is the last method of the set and follows the same guard, concatenation and closing
        /// constant as the rest.
        /// </summary>
        public async Task<ICollection<LicenseApplicationProcessing>> LicenseApplication_Process(string Filter)
        {
            if (Filter.Trim() != "" && !Filter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
            {
                Filter = global::A.OTWB.B(1479106) + Filter;
            }
            return await DTO.LicenseApplicationProcessing(global::A.OTWB.B(4023844) + EntryID.ToString() + Filter + global::A.OTWB.B(1490921));
        }
    }
}
