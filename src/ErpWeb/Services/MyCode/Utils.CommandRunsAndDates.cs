// Utils members that brought-in BusinessLogic files call and no file held.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>The order in which a record's child rows are listed (BusinessLogic.CourseAttendance-CreditNotesTransaction.cs: newest first).</summary>
        public enum SortOrder
        {
            Ascending,
            Descending
        }

        /// <summary>The day the given number of days from today (BusinessLogic_CourierCustomer.cs: GetDay(2) in its SMS).</summary>
        public static DateTime? GetDay(int days)
        {
            return DateTime.Today.AddDays(days);
        }

        /// <summary>The server's local date and time (BusinessLogic.TaxClearanceAttachment-TaxClearanceProcessingAction.cs stamps its notices with it).</summary>
        public static DateTime CurrentLocTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// The rows a command without a connection gives (BusinessLogic.BusinessRuleOverride-PlotOwnershipByRelatives.cs), run on a new connection to the
        /// DefaultConnection database.
        /// </summary>
        public static DataTable ExecuteDataTable(SqlCommand command)
        {
            using (var con = NewConnection())
            {
                command.Connection = con;
                con.Open();
                var table = new DataTable();
                using (var adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
                command.Connection = null;
                return table;
            }
        }

        /// <summary>
        /// Runs a command without a connection that gives no rows (BusinessLogic.BusinessRuleOverride-PlotOwnershipByRelatives.cs), on a new connection to the
        /// DefaultConnection database; the number of rows it changed.
        /// </summary>
        public static int ProcessNonQuery(SqlCommand command)
        {
            using (var con = NewConnection())
            {
                command.Connection = con;
                con.Open();
                var count = command.ExecuteNonQuery();
                command.Connection = null;
                return count;
            }
        }
    
        /// <summary>
        /// The file names of a record's attachments, separated by commas (BusinessLogic.ProcessingAction-ProjectReporting.cs lists them in its
        /// notice); "" when there are none.
        /// </summary>
        public static Task<string> GetCollectionAttachments(ICollection<ProjectReportingAttachment> attachments)
        {
            return Task.FromResult(string.Join(", ", attachments.Where(a => a != null && !string.IsNullOrEmpty(a.Filename)).Select(a => a.Filename)));
        }
    }
}
