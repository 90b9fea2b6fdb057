using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

	[Table("tbFrequencyPerMinute", Schema = "dbo")]
	public partial class FrequencyPerMinute
	{

		public string _ModelName { get { return "FrequencyPerMinute"; } }
		public string _TableName { get { return "tbFrequencyPerMinute"; } }
		public string _SelectSQL { get { return "Select * from tbFrequencyPerMinute"; } }


		public override string ToString()
		{
			return ToStringUrlParameters().Replace("^", "'").Replace("__", "/").Replace("&", "");
		}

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

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("_End=1", "").Replace("&", "");
		}



		/// <summary>
		/// The stored procedure all function for this class name. 
		/// </summary>
		private static string _sysDataSP = "spFrequencyPerMinute";

		/// <summary>
		/// The stored procedure all function for this class name. 
		/// </summary>
		public static string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}

		/// <summary>
		/// All.
		/// </summary>
		/// <param name="search">The search.</param>
		/// <param name="pageNo">The page no.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <returns></returns>
		public static string ALL
			(string search = "",
			int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				"'" + MyCode.Utils.valNull(search) + "', " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


		#region navigation

		/// <summary>
		/// Rows first.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		public static string RowFirst
			(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				"'" + MyCode.Utils.valNull(search) + "', 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


		/// <summary>
		/// Rows last.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		public static string RowLast
			(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				"'" + MyCode.Utils.valNull(search) + "', -1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


		/// <summary>
		/// Rows previous.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		public static string RowPrevious
			(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				"'" + MyCode.Utils.valNull(search) + "', -2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}



		/// <summary>
		/// Rows next.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <param name="search">The search.</param>
		/// <returns></returns>
		public static string RowNext
			(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
				"'" + MyCode.Utils.valNull(search) + "', 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion

		#region related entities

		/// <summary>
		/// EmailReportScheduleFrequencyPerMinuteFKs.
		/// </summary>
		public virtual async Task<ICollection<EmailReportSchedule>> EmailReportScheduleFrequencyPerMinuteFKs
			(string sqlFilter = "")
		{
			EmailReportScheduleSearch itemSearch = new EmailReportScheduleSearch();
			itemSearch.FrequencyPerMinutePK = EntryID;

			List<EmailReportSchedule> items = await new EmailReportSchedule()
				.SearchAsync(itemSearch, sqlFilter);

			return items; // list
		}

		#endregion

	}
}
