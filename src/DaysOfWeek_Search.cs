using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Data model for DaysOfWeek  business object search.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DaysOfWeek_Search
	{

		/// <summary>
		/// Parameter less Constructor. (also used in Serialization Deserialization)
		/// </summary>
		public DaysOfWeek_Search()
		{
		}

		#region SysInfo
		private string _sysInfo = "";
		#endregion

		/// <summary>
		/// Return string representation in sql for searching tbDaysOfWeek
		/// </summary>
		public string Search()
		{
			var EntryID_1 = this.EntryID_1 == null ? "" : " AND (tbDaysOfWeek.EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) + ")";
			var EntryID_2 = this.EntryID_2 == null ? "" : " AND (tbDaysOfWeek.EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + ")";
			var DaysOfWeekName_1 = this.DaysOfWeekName_1 == null ? "" : " AND (tbDaysOfWeek.DaysOfWeekName=" + ErpWeb.Services.MyCode.Utils.valNull(this.DaysOfWeekName_1, false) + ")";


			return $"{"exec spGetListTable"}{SysDataSP}{" @UserFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@SessionFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}{EntryID_1 + EntryID_2 + DaysOfWeekName_1}";
		}
		public string DaysOfWeekName_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string SysDataSP { get; set; }
	}
}
