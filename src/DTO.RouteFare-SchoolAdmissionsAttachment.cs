/*
 * Turns SQL query results into typed lists for several record kinds, with one object per row. Each
 * kind has a reader overload that walks a SqlDataReader, copies named columns into a new object
 * through the Utils.GetDB helpers, and disposes the reader when it finishes. Most kinds also get
 * two string overloads. The async one awaits Utils.V(sql) and the synchronous _X one calls
 * Utils.W(sql), and both hand the result to the reader overload. A null reader yields null while a
 * reader with no rows yields an empty list, so callers must tell the two apart.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		#region RouteFare String Parser
		/// <summary>
		/// Builds one RouteFare per row of the first result set, in the order the reader returns
		/// the rows. For example, a query returning three rows gives a three-item list. Unlike the
		/// other kinds here, RouteFare has only this reader overload, so the caller must open and
		/// pass the reader itself.
		/// </summary>
		public static List<RouteFare> RouteFare(SqlDataReader rdr) 
		{
			// The using block disposes the reader however the method exits, including the null
			// return and an exception from a column lookup, so the caller cannot read from it
			// afterwards. A using statement over a null reference is legal in C# and simply skips
			// Dispose, which is why the null check can sit inside it.
			using (rdr)
			{
				// A null reader is passed on as null rather than turned into an empty list.
				if (rdr == null) 
				{
					return null;
				}
				// The list is created only after the null check, so an empty list always means a
				// reader existed but returned no rows.
				List<RouteFare> o = new List<RouteFare>();
				// Read advances one row and returns false after the last one. NextResult is never
				// called, so any further result sets in the same batch are ignored.
				while (rdr.Read())
				{
					// Each column is looked up by name through the reader's string indexer, which
					// throws IndexOutOfRangeException if the query did not return that column. Any
					// SQL feeding this parser must therefore select every column listed below
					// under exactly these names. Each helper receives the raw column value, and
					// most also receive a fallback argument such as 0, "" or false.
					RouteFare ba = new RouteFare()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						RouteFareName = Utils.GetDBString(rdr["RouteFareName"], ""), 
						RouteFK = Utils.GetDBInt32Null(rdr["RouteFK"]), 
						FareTypeFK = Utils.GetDBInt32Null(rdr["FareTypeFK"]), 
						TicketTypeFK = Utils.GetDBInt32Null(rdr["TicketTypeFK"]), 
						TicketTenorFK = Utils.GetDBInt32Null(rdr["TicketTenorFK"]), 
						FareAmountFixed = Utils.GetDBDecimalNull(rdr["FareAmountFixed"], 0), 
						FareAmountPerMinute = Utils.GetDBDecimalNull(rdr["FareAmountPerMinute"], 0), 
						FareAmountPerKilometre = Utils.GetDBDecimalNull(rdr["FareAmountPerKilometre"], 0), 
						FareCommissionPercent = Utils.GetDBDecimalNull(rdr["FareCommissionPercent"], 0), 
						CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]), 
						DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]), 
						DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], "")
					};
					// Rows are appended in read order, so any ORDER BY in the query carries
					// straight through to the list.
					o.Add(ba);
				}
				
				// This return sits inside the using block, so the reader is disposed after the
				// list is complete and before the caller receives it.
				return o;
			}
		}
		
		#endregion
		#region SalesTaxPayment String Parser
		/// <summary>
		/// Awaits Utils.V with the sql text unchanged, then parses on the continuation. If the
		/// awaited task faults, the exception surfaces through this task and no list is built.
		/// </summary>
		public static async Task<List<SalesTaxPayment>> SalesTaxPayment(string sql) => SalesTaxPayment(await Utils.V(sql));

		/// <summary>
		/// Same path as the async overload but without await, so the caller gets the list itself
		/// instead of a Task.
		/// </summary>
		public static List<SalesTaxPayment> SalesTaxPayment_X(string sql) => SalesTaxPayment(Utils.W(sql));

		/// <summary>
		/// Follows the same null, loop and dispose pattern as RouteFare. Each row needs the
		/// thirteen columns named below, including VatFilingFK and AmountPaid.
		/// </summary>
		public static List<SalesTaxPayment> SalesTaxPayment(SqlDataReader rdr) 
		{
			// Disposal here also covers the early null return and any failed column lookup.
			using (rdr)
			{
				if (rdr == null) 
				{
					return null;
				}
				List<SalesTaxPayment> o = new List<SalesTaxPayment>();
				// With zero rows the loop body never runs and an empty list is returned.
				while (rdr.Read())
				{
					SalesTaxPayment ba = new SalesTaxPayment()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						VatFilingFK = Utils.GetDBInt32(rdr["VatFilingFK"], 0), 
						AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"], 0), 
						PaymentDate = Utils.GetDBDateTime(rdr["PaymentDate"]), 
						PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""), 
						ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], "")
					};
					o.Add(ba);
				}
				
				return o;
			}
		}
		
		#endregion
		#region SavedSearch String Parser
		/// <summary>
		/// The sql string is forwarded without change, so whatever the query selects must include
		/// every SavedSearch column read below.
		/// </summary>
		public static async Task<List<SavedSearch>> SavedSearch(string sql) => SavedSearch(await Utils.V(sql));

		/// <summary>
		/// This is the synchronous form and returns the list directly.
		/// </summary>
		public static List<SavedSearch> SavedSearch_X(string sql) => SavedSearch(Utils.W(sql));

		/// <summary>
		/// Rows map one to one onto SavedSearch objects. SearchSQL is copied as text and is never
		/// run here.
		/// </summary>
		public static List<SavedSearch> SavedSearch(SqlDataReader rdr) 
		{
			using (rdr)
			{
				if (rdr == null) 
				{
					return null;
				}
				List<SavedSearch> o = new List<SavedSearch>();
				while (rdr.Read())
				{
					SavedSearch ba = new SavedSearch()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						UserDataFK = Utils.GetDBInt32(rdr["UserDataFK"], 0), 
						SearchName = Utils.GetDBString(rdr["SearchName"], ""), 
						SearchSQL = Utils.GetDBString(rdr["SearchSQL"], ""), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], "")
					};
					o.Add(ba);
				}
				
				return o;
			}
		}
		
		#endregion
		#region ScheduledPayments String Parser
		/// <summary>
		/// Awaits the reader source, then parses it with the ScheduledPayments reader overload.
		/// </summary>
		public static async Task<List<ScheduledPayments>> ScheduledPayments(string sql) => ScheduledPayments(await Utils.V(sql));

		public static List<ScheduledPayments> ScheduledPayments_X(string sql) => ScheduledPayments(Utils.W(sql));

		/// <summary>
		/// Each ScheduledPayments row must supply fifteen columns, including the nullable StartDate
		/// and ReminderFrequencyFK. The null and empty cases behave as in the other parsers.
		/// </summary>
		public static List<ScheduledPayments> ScheduledPayments(SqlDataReader rdr) 
		{
			using (rdr)
			{
				if (rdr == null) 
				{
					return null;
				}
				List<ScheduledPayments> o = new List<ScheduledPayments>();
				while (rdr.Read())
				{
					ScheduledPayments ba = new ScheduledPayments()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						AccountChartFK = Utils.GetDBInt32(rdr["AccountChartFK"], 0), 
						Amount = Utils.GetDBDecimal(rdr["Amount"], 0), 
						StartDate = Utils.GetDBDateTimeNull(rdr["StartDate"]), 
						ReminderFrequencyFK = Utils.GetDBInt32Null(rdr["ReminderFrequencyFK"]), 
						IsActive = Utils.GetDBBool(rdr["IsActive"], false), 
						PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]), 
						Notes = Utils.GetDBString(rdr["Notes"], ""), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], "")
					};
					o.Add(ba);
				}
				
				return o;
			}
		}
		
		#endregion
		#region ScheduledReport String Parser
		/// <summary>
		/// Async entry point for ScheduledReport lists.
		/// </summary>
		public static async Task<List<ScheduledReport>> ScheduledReport(string sql) => ScheduledReport(await Utils.V(sql));

		public static List<ScheduledReport> ScheduledReport_X(string sql) => ScheduledReport(Utils.W(sql));

		/// <summary>
		/// ScheduledReport rows need twenty-three columns. ReportSQL and the two template columns
		/// are copied as text and are not run or expanded here.
		/// </summary>
		public static List<ScheduledReport> ScheduledReport(SqlDataReader rdr) 
		{
			using (rdr)
			{
				if (rdr == null) 
				{
					return null;
				}
				List<ScheduledReport> o = new List<ScheduledReport>();
				while (rdr.Read())
				{
					ScheduledReport ba = new ScheduledReport()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						ReportName = Utils.GetDBString(rdr["ReportName"], ""), 
						FrequencyFK = Utils.GetDBInt32(rdr["FrequencyFK"], 0), 
						ReportSQL = Utils.GetDBString(rdr["ReportSQL"], ""), 
						RowRecipient = Utils.GetDBString(rdr["RowRecipient"], ""), 
						SummaryRecipient = Utils.GetDBString(rdr["SummaryRecipient"], ""), 
						GroupRecipientFK = Utils.GetDBInt32Null(rdr["GroupRecipientFK"]), 
						IsColumnarFormat = Utils.GetDBBool(rdr["IsColumnarFormat"], false), 
						FileFormat = Utils.GetDBString(rdr["FileFormat"], ""), 
						RowReportTemplate = Utils.GetDBString(rdr["RowReportTemplate"], ""), 
						SummaryReportTemplate = Utils.GetDBString(rdr["SummaryReportTemplate"], ""), 
						Notes = Utils.GetDBString(rdr["Notes"], ""), 
						IsEnabled = Utils.GetDBBool(rdr["IsEnabled"], false), 
						IsStopOnError = Utils.GetDBBool(rdr["IsStopOnError"], false), 
						LastStartDate = Utils.GetDBDateTimeNull(rdr["LastStartDate"]), 
						LastEndDate = Utils.GetDBDateTimeNull(rdr["LastEndDate"]), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], "")
					};
					o.Add(ba);
				}
				
				return o;
			}
		}
		
		#endregion
		#region ScheduledReportHistory String Parser
		/// <summary>
		/// Awaits the reader source and hands it to the ScheduledReportHistory reader overload.
		/// </summary>
		public static async Task<List<ScheduledReportHistory>> ScheduledReportHistory(string sql) => ScheduledReportHistory(await Utils.V(sql));

		public static List<ScheduledReportHistory> ScheduledReportHistory_X(string sql) => ScheduledReportHistory(Utils.W(sql));

		/// <summary>
		/// ScheduledReportHistory maps Execdate with the helper that has no Null suffix, unlike the
		/// other date columns in this row.
		/// </summary>
		public static List<ScheduledReportHistory> ScheduledReportHistory(SqlDataReader rdr) 
		{
			using (rdr)
			{
				if (rdr == null) 
				{
					return null;
				}
				List<ScheduledReportHistory> o = new List<ScheduledReportHistory>();
				while (rdr.Read())
				{
					ScheduledReportHistory ba = new ScheduledReportHistory()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						ScheduledReportFK = Utils.GetDBInt32(rdr["ScheduledReportFK"], 0), 
						Execdate = Utils.GetDBDateTime(rdr["Execdate"]), 
						IsCompletedOk = Utils.GetDBBool(rdr["IsCompletedOk"], false), 
						ErrorMessage = Utils.GetDBString(rdr["ErrorMessage"], ""), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], "")
					};
					o.Add(ba);
				}
				
				return o;
			}
		}
		
		#endregion
		#region ScheduledTask String Parser
		/// <summary>
		/// Async entry point for ScheduledTask lists.
		/// </summary>
		public static async Task<List<ScheduledTask>> ScheduledTask(string sql) => ScheduledTask(await Utils.V(sql));

		public static List<ScheduledTask> ScheduledTask_X(string sql) => ScheduledTask(Utils.W(sql));

		/// <summary>
		/// Interval is copied as a string and is not parsed here. Sixteen columns must be present
		/// in each row.
		/// </summary>
		public static List<ScheduledTask> ScheduledTask(SqlDataReader rdr) 
		{
			using (rdr)
			{
				if (rdr == null) 
				{
					return null;
				}
				List<ScheduledTask> o = new List<ScheduledTask>();
				while (rdr.Read())
				{
					ScheduledTask ba = new ScheduledTask()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						TaskName = Utils.GetDBString(rdr["TaskName"], ""), 
						FrequencyFK = Utils.GetDBInt32(rdr["FrequencyFK"], 0), 
						Interval = Utils.GetDBString(rdr["Interval"], ""), 
						Notes = Utils.GetDBString(rdr["Notes"], ""), 
						IsEnabled = Utils.GetDBBool(rdr["IsEnabled"], false), 
						IsStopOnError = Utils.GetDBBool(rdr["IsStopOnError"], false), 
						LastStartDate = Utils.GetDBDateTimeNull(rdr["LastStartDate"]), 
						LastEndDate = Utils.GetDBDateTimeNull(rdr["LastEndDate"]), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], "")
					};
					o.Add(ba);
				}
				
				return o;
			}
		}
		
		#endregion
		#region ScheduledTaskHistory String Parser
		/// <summary>
		/// Async entry point for ScheduledTaskHistory lists.
		/// </summary>
		public static async Task<List<ScheduledTaskHistory>> ScheduledTaskHistory(string sql) => ScheduledTaskHistory(await Utils.V(sql));

		public static List<ScheduledTaskHistory> ScheduledTaskHistory_X(string sql) => ScheduledTaskHistory(Utils.W(sql));

		/// <summary>
		/// Reads the same column set as ScheduledReportHistory, except that the foreign key column
		/// is ScheduledTaskFK.
		/// </summary>
		public static List<ScheduledTaskHistory> ScheduledTaskHistory(SqlDataReader rdr) 
		{
			using (rdr)
			{
				if (rdr == null) 
				{
					return null;
				}
				List<ScheduledTaskHistory> o = new List<ScheduledTaskHistory>();
				while (rdr.Read())
				{
					ScheduledTaskHistory ba = new ScheduledTaskHistory()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						ScheduledTaskFK = Utils.GetDBInt32(rdr["ScheduledTaskFK"], 0), 
						Execdate = Utils.GetDBDateTime(rdr["Execdate"]), 
						IsCompletedOk = Utils.GetDBBool(rdr["IsCompletedOk"], false), 
						ErrorMessage = Utils.GetDBString(rdr["ErrorMessage"], ""), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], "")
					};
					o.Add(ba);
				}
				
				return o;
			}
		}
		
		#endregion
		#region SchoolAdmissions String Parser
		/// <summary>
		/// Async entry point for SchoolAdmissions lists.
		/// </summary>
		public static async Task<List<SchoolAdmissions>> SchoolAdmissions(string sql) => SchoolAdmissions(await Utils.V(sql));

		public static List<SchoolAdmissions> SchoolAdmissions_X(string sql) => SchoolAdmissions(Utils.W(sql));

		/// <summary>
		/// School and Student are read as plain integers with fallback 0, while both graduation
		/// dates use the Null helper.
		/// </summary>
		public static List<SchoolAdmissions> SchoolAdmissions(SqlDataReader rdr) 
		{
			using (rdr)
			{
				if (rdr == null) 
				{
					return null;
				}
				List<SchoolAdmissions> o = new List<SchoolAdmissions>();
				while (rdr.Read())
				{
					SchoolAdmissions ba = new SchoolAdmissions()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
						School = Utils.GetDBInt32(rdr["School"], 0), 
						Student = Utils.GetDBInt32(rdr["Student"], 0), 
						AdmissionDate = Utils.GetDBDateTime(rdr["AdmissionDate"]), 
						ActualGraduationDate = Utils.GetDBDateTimeNull(rdr["ActualGraduationDate"]), 
						ExpectedGraduationDate = Utils.GetDBDateTimeNull(rdr["ExpectedGraduationDate"]), 
						Notes = Utils.GetDBString(rdr["Notes"], ""), 
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
						SysRef = Utils.GetDBString(rdr["SysRef"], "")
					};
					o.Add(ba);
				}
				
				return o;
			}
		}
		
		#endregion
		#region SchoolAdmissionsAttachment String Parser
		/// <summary>
		/// Only string overloads appear for this kind. Both forward to the reader overload named
		/// SchoolAdmissionsAttachment, so its null and empty results follow whatever that overload
		/// returns.
		/// </summary>
		public static async Task<List<SchoolAdmissionsAttachment>> SchoolAdmissionsAttachment(string sql) => SchoolAdmissionsAttachment(await Utils.V(sql));

		/// <summary>
		/// This is the synchronous counterpart of the async overload above.
		/// </summary>
		public static List<SchoolAdmissionsAttachment> SchoolAdmissionsAttachment_X(string sql) => SchoolAdmissionsAttachment(Utils.W(sql));

		#endregion


	}
}
