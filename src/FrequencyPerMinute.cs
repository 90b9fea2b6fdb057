using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

	#if REPEAT // built in FrequencyPerMinute.Mapped.cs
	[Table("tbFrequencyPerMinute", Schema = "dbo")]
	#endif
	public partial class FrequencyPerMinute
	{

		#if REPEAT // built in FrequencyPerMinute.Mapped.cs
		public string _ModelName { get { return "FrequencyPerMinute"; } }
		public string _TableName { get { return "tbFrequencyPerMinute"; } }
		public string _SelectSQL { get { return "Select * from tbFrequencyPerMinute"; } }
		#endif


		#if REPEAT // built in FrequencyPerMinute.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("^", "'").Replace("__", "/").Replace("&", "");
		}
		#endif

		public string ToStringJson(
			bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("^", "'").Replace("__", "/").Replace(",", "==").Replace("&", "").Replace("-", "");
		}


		public string ToStringUrlParameters(
			bool withParents = false)
		{
			return ""
				+ "&EntryID=" + (EntryID < 1 ? "" : EntryID + "&")
				+ "&FrequencyName=" + (String.IsNullOrEmpty(FrequencyName) ? ("") : FrequencyName + "&")
				+ "&MinutesInterval=" + (MinutesInterval < 1 ? ("") : MinutesInterval + "&")
				+ "&SecondOfMinute=" + (SecondOfMinute < 1 ? ("") : SecondOfMinute + "&")
				+ "&CreatedBy=" + (CreatedBy == null ? ("") : CreatedBy + "&")
				+ "&CreatedOn=" + (CreatedOn == null ? ("") : CreatedOn + "&")
				+ "&UpdatedBy=" + (UpdatedBy == null
					? ""
					: UpdatedBy + "&")
				+ "&UpdatedOn=" + (UpdatedOn == null
					? ""
					: UpdatedOn + "&")
				+ "&IsDeleted=" + (IsDeleted) + "&"
				+ "&SysRowVersion=" + (SysRowVersion)
				+ "&_End=1";
		}

		#if REPEAT // built in FrequencyPerMinute.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("_End=1", "").Replace("&", "");
		}
		#endif



		/// <summary>
		/// The stored procedure all function for this class name. 
		/// </summary>
		private static string _sysDataSP = "spFrequencyPerMinute";

		/// <summary>
		/// The stored procedure all function for this class name. 
		/// </summary>
		#if REPEAT // built in FrequencyPerMinute.Mapped.cs
		public static string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		#endif

		/// <summary>
		/// All.
		/// </summary>
		/// <param name="search">The search.</param>
		/// <param name="pageNo">The page no.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <returns></returns>
		#if REPEAT // built in FrequencyPerMinute.Mapped.cs
		public static string ALL
			(string search = "",
			int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif


		#region navigation

		/// <summary>
		/// Rows first.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		#if REPEAT // built in FrequencyPerMinute.Mapped.cs
		public static string RowFirst
			(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				MyCode.Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif


		/// <summary>
		/// Rows last.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		#if REPEAT // built in FrequencyPerMinute.Mapped.cs
		public static string RowLast
			(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				MyCode.Utils.valNull(search) + ", -1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif


		/// <summary>
		/// Rows previous.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		#if REPEAT // built in FrequencyPerMinute.Mapped.cs
		public static string RowPrevious
			(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				MyCode.Utils.valNull(search) + ", -2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif



		/// <summary>
		/// Rows next.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		#if REPEAT // built in FrequencyPerMinute.Mapped.cs
		public static string RowNext
			(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				MyCode.Utils.valNull(search) + ", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		#endregion

		#region related entities

		/// <summary>
		/// EmailReportScheduleFrequencyPerMinuteFKs.
		/// </summary>
		public virtual async Task<ICollection<EmailReportSchedule>> EmailReportScheduleFrequencyPerMinuteFKs
			(string sqlFilter = "")
		{
			EmailReportSchedule_Search itemSearch = new EmailReportSchedule_Search();
			itemSearch.FrequencyPerMinuteFK_1 = EntryID;
			itemSearch.FrequencyPerMinuteFK_2 = EntryID;

			List<EmailReportSchedule> items = await DTO
				.EmailReportSchedule(itemSearch.Search() + sqlFilter);

			return items; // list
		}

		#endregion

	}
}
