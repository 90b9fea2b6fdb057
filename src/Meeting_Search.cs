using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models {
	public partial class Meeting_Search {

		#if REPEAT // built in Meeting_Search.Criteria.cs
		private string _SysDataSP = "";
		#endif

		#if REPEAT // built in Meeting_Search.Criteria.cs
		public string Search() {
			string t = SysDataSP + "dbo.sp_Meeting_SearchResults "
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
			+ (EntryID_1.HasValue ? ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
			+ (EntryID_2.HasValue ? ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
			+ (CorporateFK_1.HasValue ? ",@CorporateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_1.ToString(), true) : "")
			+ (CorporateFK_2.HasValue ? ",@CorporateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_2.ToString(), true) : "")
			+ (ParentFK_1.HasValue ? ",@ParentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "")
			+ (ParentFK_2.HasValue ? ",@ParentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "")
			+ (MeetingVenueFK_1.HasValue ? ",@MeetingVenueFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MeetingVenueFK_1.ToString(), true) : "")
			+ (MeetingVenueFK_2.HasValue ? ",@MeetingVenueFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(MeetingVenueFK_2.ToString(), true) : "")
			+ (MeetingObjective_1 != null ? ",@MeetingObjective_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MeetingObjective_1, false) : "")
			+ (MeetingDate_1.HasValue ? ",@MeetingDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MeetingDate_1)) : "")
			+ (MeetingDate_2.HasValue ? ",@MeetingDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MeetingDate_2)) : "")
			+ (ConvenedBy_1.HasValue ? ",@ConvenedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ConvenedBy_1.ToString(), true) : "")
			+ (ConvenedBy_2.HasValue ? ",@ConvenedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ConvenedBy_2.ToString(), true) : "")
			+ (AuthorisedBy_1.HasValue ? ",@AuthorisedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AuthorisedBy_1.ToString(), true) : "")
			+ (AuthorisedBy_2.HasValue ? ",@AuthorisedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AuthorisedBy_2.ToString(), true) : "")
			+ (ExpectedDurationMinutes_1.HasValue ? ",@ExpectedDurationMinutes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDurationMinutes_1.ToString(), true) : "")
			+ (ExpectedDurationMinutes_2.HasValue ? ",@ExpectedDurationMinutes_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDurationMinutes_2.ToString(), true) : "")
			+ (RemindParticipants_1.HasValue ? ",@RemindParticipants_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RemindParticipants_1.ToString(), true) : "")
			+ (PriorReminderHours_1.HasValue ? ",@PriorReminderHours_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PriorReminderHours_1.ToString(), true) : "")
			+ (PriorReminderHours_2.HasValue ? ",@PriorReminderHours_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PriorReminderHours_2.ToString(), true) : "")
			+ (PriorVenueReservationHours_1.HasValue ? ",@PriorVenueReservationHours_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PriorVenueReservationHours_1.ToString(), true) : "")
			+ (PriorVenueReservationHours_2.HasValue ? ",@PriorVenueReservationHours_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PriorVenueReservationHours_2.ToString(), true) : "")
			+ (FrequencyFK_1.HasValue ? ",@FrequencyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_1.ToString(), true) : "")
			+ (FrequencyFK_2.HasValue ? ",@FrequencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_2.ToString(), true) : "")
			+ (ActualCommencement_1.HasValue ? ",@ActualCommencement_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualCommencement_1)) : "")
			+ (ActualCommencement_2.HasValue ? ",@ActualCommencement_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualCommencement_2)) : "")
			+ (ActualDurationMinutes_1.HasValue ? ",@ActualDurationMinutes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ActualDurationMinutes_1.ToString(), true) : "")
			+ (ActualDurationMinutes_2.HasValue ? ",@ActualDurationMinutes_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ActualDurationMinutes_2.ToString(), true) : "")
			+ (Cancellation_1.HasValue ? ",@Cancellation_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Cancellation_1)) : "")
			+ (Cancellation_2.HasValue ? ",@Cancellation_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Cancellation_2)) : "")
			+ (CancellationReason_1 != null ? ",@CancellationReason_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CancellationReason_1, false) : "")
			;
			return t;
		}
		#endif
	}
}
