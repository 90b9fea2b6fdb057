/*
 * Turns the rows of a SqlDataReader into a list of PrEmailReportScheduleDetails, one object per
 * row. Each value is looked up with the key B returns for a number and converted by a Utils
 * helper. Date, flag and number values use helpers with Null in their names, while text values
 * pass "" as an extra argument. The method takes ownership of the reader and disposes it before
 * returning, so callers must not read from it afterwards.
 */
using static A.OTWB;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.ViewModels
{
	public static class VmDTO
	{
		/// <summary>
		/// Expects a reader positioned before its first row and consumes all remaining rows.
		/// Returns null only when rdr is null, and an empty list when the result set has no rows.
		/// </summary>
		public static List<PrEmailReportScheduleDetails> PrEmailReportScheduleDetails(SqlDataReader rdr)
		{
            // A using block accepts a null resource and just skips Dispose, so the null check
            // inside runs without throwing.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }

               List<PrEmailReportScheduleDetails> list = new List<PrEmailReportScheduleDetails>();

                while (rdr.Read())
                {
                    // Every key read here must exist in the result set, or the reader's indexer
                    // throws. Adding or removing a property therefore means changing the query
                    // that feeds this reader too.
                    PrEmailReportScheduleDetails obj = new PrEmailReportScheduleDetails
		            {
			            NextRunTimeMonth			= Utils.GetDBDateTimeNull(rdr[B(311)]),
			            NextRunTimeWeek			= Utils.GetDBDateTimeNull(rdr[B(344)]),
			            NextRunTimeDay			= Utils.GetDBDateTimeNull(rdr[B(375)]),
			            NextRunTimeHour			= Utils.GetDBDateTimeNull(rdr[B(404)]),
			            NextRunTimeMinute		= Utils.GetDBDateTimeNull(rdr[B(435)]),
			            IsTesting				= Utils.GetDBBoolNull(rdr[B(470)]),
			            IsSuspended				= Utils.GetDBBoolNull(rdr[B(489)]),
			            OnlyOnceAtStartDate		= Utils.GetDBBoolNull(rdr[B(512)]),
			            LastRunTime				= Utils.GetDBDateTimeNull(rdr[B(551)]),
			            ErrorMessage			= Utils.GetDBString(rdr[B(574)], ""),
			            ReportName				= Utils.GetDBString(rdr[B(599)], ""),
			            EmailReportScheduleFK	= Utils.GetDBInt32Null(rdr[B(620)]),
			            StartDate				= Utils.GetDBDateTimeNull(rdr[B(663)]),
			            TestEmails				= Utils.GetDBString(rdr[B(682)], ""),
			            ClassMethod				= Utils.GetDBString(rdr[B(703)], ""),
			            ClientName				= Utils.GetDBString(rdr[B(726)], ""),
			            ProjectClassName		= Utils.GetDBString(rdr[B(747)], ""),
			            ProjectNamespace		= Utils.GetDBString(rdr[B(780)], ""),
			            SolutionProjectName		= Utils.GetDBString(rdr[B(813)], ""),
			            EmailReportFK			= Utils.GetDBInt32Null(rdr[B(852)]),
			            EmailReportHistoryFK	= Utils.GetDBInt32Null(rdr[B(879)]),
			            Mth_MonthsInterval		= Utils.GetDBInt32Null(rdr[B(920)]),
			            Mth_DayOfMonth			= Utils.GetDBInt32Null(rdr[B(957)]),
			            Mth_HourOfDay			= Utils.GetDBInt32Null(rdr[B(986)]),
			            Mth_MinuteOfHour		= Utils.GetDBInt32Null(rdr[B(1013)]),
			            Mth_SecondOfMinute		= Utils.GetDBInt32Null(rdr[B(1046)]),
			            Wk_WeeksInterval		= Utils.GetDBInt32Null(rdr[B(1083)]),
			            Wk_DayOfWeek			= Utils.GetDBInt32Null(rdr[B(1116)]),
			            Wk_HourOfDay			= Utils.GetDBInt32Null(rdr[B(1141)]),
			            Wk_MinuteOfHour			= Utils.GetDBInt32Null(rdr[B(1166)]),
			            Wk_SecondOfMinute		= Utils.GetDBInt32Null(rdr[B(1197)]),
			            Dd_DaysInterval			= Utils.GetDBInt32Null(rdr[B(1232)]),
			            Dd_HourOfDay			= Utils.GetDBInt32Null(rdr[B(1263)]),
			            Dd_MinuteOfHour			= Utils.GetDBInt32Null(rdr[B(1288)]),
			            Dd_SecondOfMinute		= Utils.GetDBInt32Null(rdr[B(1319)]),
			            Hh_HoursInterval		= Utils.GetDBInt32Null(rdr[B(1354)]),
			            Hh_MinuteOfHour			= Utils.GetDBInt32Null(rdr[B(1387)]),
			            Hh_SecondOfMinute		= Utils.GetDBInt32Null(rdr[B(1418)]),
			            Mn_MinutesInterval		= Utils.GetDBInt32Null(rdr[B(1453)]),
			            Mn_SecondOfMinute		= Utils.GetDBInt32Null(rdr[B(1490)]),
		            };
                    // Objects are added in the reader's row order, so the list keeps whatever
                    // ordering the query produced.
                    list.Add(obj);
                }
				return list;
            }
        }
	}
}
