using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{

	#if REPEAT // built in FrequencyPerMonth.Mapped.cs
	[Table("tbFrequencyPerMonth", Schema = "dbo")]
	#endif
	public partial class FrequencyPerMonth
	{

		#if REPEAT // built in FrequencyPerMonth.Mapped.cs
		public string _ModelName { get { return "FrequencyPerMonth"; } }
		public string _TableName { get { return "tbFrequencyPerMonth"; } }
		public string _SelectSQL { get { return "Select * from tbFrequencyPerMonth"; } }
		#endif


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
				+ "&MonthsInterval=" + (MonthsInterval < 1 ? ("") : MonthsInterval + "&")
				+ "&DayOfMonth=" + (DayOfMonth < 1 ? ("") : DayOfMonth + "&")
				+ "&HourOfDay=" + (HourOfDay < 1 ? ("") : HourOfDay + "&")
				+ "&MinuteOfHour=" + (MinuteOfHour < 1 ? ("") : MinuteOfHour + "&")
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
		private static string _sysDataSP = "spFrequencyPerMonth";

		/// <summary>
		/// The stored procedure all function for this class name. 
		/// </summary>
		public static string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}


	}
}
