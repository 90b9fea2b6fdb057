using System;
using System.Data.SqlClient;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillReminderEmail_Search
	{
		#if REPEAT // built in BillReminderEmail_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? BillTracker_1 { get; set; }
		public int? BillTracker_2 { get; set; }
		public int? ReminderEmailFK_1 { get; set; }
		public int? ReminderEmailFK_2 { get; set; }
		public int? ReminderCount_1 { get; set; }
		public int? ReminderCount_2 { get; set; }
		public DateTime? ReminderDate_1 { get; set; }
		public DateTime? ReminderDate_2 { get; set; }
		#endif

		// Instance methods:
		#if REPEAT // built in BillReminderEmail_Search.Criteria.cs
		string _SysDataSP = OTWB.B(1308825);
		#endif
		public string SysDataSP
		{
			private get { return this._SysDataSP; }
			set { this._SysDataSP = value; }
		}
		public string Search()
		{
			return OTWB.B(5722) + this.SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
						+ (EntryID_1.HasValue ? OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "")
						+ (!EntryID_2.HasValue ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
						+ (!BillTracker_1.HasValue ? "" : OTWB.B(1308147) + Utils.valNull(BillTracker_1.ToString(), true))
						+ (!BillTracker_2.HasValue ? "" : OTWB.B(1308186) + Utils.valNull(BillTracker_2.ToString(), true))
						+ (!ReminderEmailFK_1.HasValue ? "" : OTWB.B(1308872) + Utils.valNull(ReminderEmailFK_1.ToString(), true))
						+ (!ReminderEmailFK_2.HasValue ? "" : OTWB.B(1308919) + Utils.valNull(ReminderEmailFK_2.ToString(), true))
						+ (!ReminderCount_1.HasValue ? "" : OTWB.B(1308319) + Utils.valNull(ReminderCount_1.ToString(), true))
						+ (!ReminderCount_2.HasValue ? "" : OTWB.B(1308362) + Utils.valNull(ReminderCount_2.ToString(), true))
						+ (!ReminderDate_1.HasValue ? "" : OTWB.B(1308405) + Utils.valNull(Utils.ToDateString(ReminderDate_1)))
						+ (!ReminderDate_2.HasValue ? "" : OTWB.B(1308446) + Utils.valNull(Utils.ToDateString(ReminderDate_2)));
		}
	}
}
