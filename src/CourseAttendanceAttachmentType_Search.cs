/*
 * Builds a command string for a select procedure from search filters: a fixed prefix, the
 * procedure name, two session values, then one comma-led argument for each filter that is set.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CourseAttendanceAttachmentType_Search
	{
		public CourseAttendanceAttachmentType_Search()
		{
		}

		/// <summary>
		/// Only Search reads this, and the Bind attribute keeps it out of MVC model binding, so
		/// request data cannot change the procedure name.
		/// </summary>
		public string SysDataSP
		{
			private get
			{
				return this._sysDataSP;
			}
			set
			{
				this._sysDataSP = value;
			}
		}

		public string Search()
		{
			// Unset filters add nothing, so argument positions shift: with only IsRequired_1 set,
			// it is the sole argument after the session values.
			return "spSelect" + this.SysDataSP + ";" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + ((this.EntryID_1.HasValue) ? ("," + Utils.valNull(this.EntryID_1.ToString(), true)) : "") + ((this.EntryID_2.HasValue) ? ("," + Utils.valNull(this.EntryID_2.ToString(), true)) : "") + ((this.CourseAttendanceAttachmentTypeName_1 != null) ? ("," + Utils.valNull(this.CourseAttendanceAttachmentTypeName_1, false)) : "") + ((this.IsRequired_1.HasValue) ? ("," + Utils.valNull(this.IsRequired_1.ToString(), true)) : "");
		}

		private string _sysDataSP = "CourseAttendanceAttachmentType_Sel";
		public string CourseAttendanceAttachmentTypeName_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public bool? IsRequired_1 { get; set; }
	}
}
