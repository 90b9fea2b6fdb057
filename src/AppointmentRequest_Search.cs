using System;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
	public partial class AppointmentRequest_Search {
		#region SearchFields

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public int? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public int? RequestedBy_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public int? RequestedBy_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public int? RequestForName_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public int? RequestForName_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public int? RequestForRank_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public int? RequestForRank_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public int? AppointmentTypeFK_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public int? AppointmentTypeFK_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public DateTime? ExpectedStart_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public DateTime? ExpectedStart_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public DateTime? ExpectedEnd_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public DateTime? ExpectedEnd_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public bool? IsFlexible_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public bool? IsFlexible_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public string Purpose_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public string Purpose_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public DateTime? ActualStart_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public DateTime? ActualStart_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public DateTime? ActualEnd_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public DateTime? ActualEnd_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public DateTime? DateCancelled_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public DateTime? DateCancelled_2 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public string CancellationNotes_1 { get; set; }
		#endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public string CancellationNotes_2 { get; set; }
		#endif
		#endregion SearchFields

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		private string _SysDataSP = "symSearch";
		#endif

        #if REPEAT // built in AppointmentRequest_Search.Criteria.cs
        public AppointmentRequest_Search() { }
        #endif

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		private static string QuoteProcName(string name) {
			if (string.IsNullOrEmpty(name)) return name;
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
				parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
			return string.Join(".", parts);
		}

		#if REPEAT // built in AppointmentRequest_Search.Criteria.cs
		public string Search() {
			return
"Exec " + QuoteProcName(SysDataSP) + " @SysClientFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SysUserFK=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +
(EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
(EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
(RequestedBy_1 == null ? "" : ", @RequestedBy_1=" + MyCode.Utils.valNull(RequestedBy_1.ToString(), true)) +
(RequestedBy_2 == null ? "" : ", @RequestedBy_2=" + MyCode.Utils.valNull(RequestedBy_2.ToString(), true)) +
(RequestForName_1 == null ? "" : ", @RequestForName_1=" + MyCode.Utils.valNull(RequestForName_1.ToString(), true)) +
(RequestForName_2 == null ? "" : ", @RequestForName_2=" + MyCode.Utils.valNull(RequestForName_2.ToString(), true)) +
(RequestForRank_1 == null ? "" : ", @RequestForRank_1=" + MyCode.Utils.valNull(RequestForRank_1.ToString(), true)) +
(RequestForRank_2 == null ? "" : ", @RequestForRank_2=" + MyCode.Utils.valNull(RequestForRank_2.ToString(), true)) +
(AppointmentTypeFK_1 == null ? "" : ", @AppointmentTypeFK_1=" + MyCode.Utils.valNull(AppointmentTypeFK_1.ToString(), true)) +
(AppointmentTypeFK_2 == null ? "" : ", @AppointmentTypeFK_2=" + MyCode.Utils.valNull(AppointmentTypeFK_2.ToString(), true)) +
(ExpectedStart_1 == null ? "" : ", @ExpectedStart_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedStart_1))) +
(ExpectedStart_2 == null ? "" : ", @ExpectedStart_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedStart_2))) +
(ExpectedEnd_1 == null ? "" : ", @ExpectedEnd_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedEnd_1))) +
(ExpectedEnd_2 == null ? "" : ", @ExpectedEnd_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedEnd_2))) +
(IsFlexible_1 == null ? "" : ", @IsFlexible_1=" + MyCode.Utils.valNull(IsFlexible_1.ToString(), true)) +
(Purpose_1 == null ? "" : ", @Purpose_1=" + MyCode.Utils.valNull(Purpose_1, false)) +
(ActualStart_1 == null ? "" : ", @ActualStart_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualStart_1))) +
(ActualStart_2 == null ? "" : ", @ActualStart_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualStart_2))) +
(ActualEnd_1 == null ? "" : ", @ActualEnd_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualEnd_1))) +
(ActualEnd_2 == null ? "" : ", @ActualEnd_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ActualEnd_2))) +
(DateCancelled_1 == null ? "" : ", @DateCancelled_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCancelled_1))) +
(DateCancelled_2 == null ? "" : ", @DateCancelled_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCancelled_2))) +
(CancellationNotes_1 == null ? "" : ", @CancellationNotes_1=" + MyCode.Utils.valNull(CancellationNotes_1, false));
		}
		#endif
	}
}
