using System;

namespace ErpWeb.Services.Models
{
    public partial class PublicEventPermit_Search
    {
        #if REPEAT // built in PublicEventPermit_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "eprp";
        #endif

		#if REPEAT // built in PublicEventPermit_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string EventName_1 { get; set; }
		public string EventName_2 { get; set; }
		public int? EventTypeFK_1 { get; set; }
		public int? EventTypeFK_2 { get; set; }
		public int? AddressLocationFK_1 { get; set; }
		public int? AddressLocationFK_2 { get; set; }
		public DateTime? EventStartDate_1 { get; set; }
		public DateTime? EventStartDate_2 { get; set; }
		public DateTime? EventEndDate_1 { get; set; }
		public DateTime? EventEndDate_2 { get; set; }
		public int? ExpectedChildren_1 { get; set; }
		public int? ExpectedChildren_2 { get; set; }
		public int? ExpectedAdults_1 { get; set; }
		public int? ExpectedAdults_2 { get; set; }
		public int? ExpectedDisabled_1 { get; set; }
		public int? ExpectedDisabled_2 { get; set; }
		public bool? IsOutdoorRally_1 { get; set; }
		public bool? IsOutdoorRally_2 { get; set; }
		public bool? IsPublicProcession_1 { get; set; }
		public bool? IsPublicProcession_2 { get; set; }
		public bool? HasLoudSpeakers_1 { get; set; }
		public bool? HasLoudSpeakers_2 { get; set; }
		public bool? HasAlcoholProvided_1 { get; set; }
		public bool? HasAlcoholProvided_2 { get; set; }
		public int? NumberOfPoliceOfficersRequired_1 { get; set; }
		public int? NumberOfPoliceOfficersRequired_2 { get; set; }
		public DateTime? ApplicationDate_1 { get; set; }
		public DateTime? ApplicationDate_2 { get; set; }
		public DateTime? ApprovalDate_1 { get; set; }
		public DateTime? ApprovalDate_2 { get; set; }
		public int? BillDetailsFK_1 { get; set; }
		public int? BillDetailsFK_2 { get; set; }
		public int? Applicant_1 { get; set; }
		public int? Applicant_2 { get; set; }
		public string Notes_1 { get; set; }
		public string Notes_2 { get; set; }
		#endif

        // ===========================================

        public string Search()
        {
            return " EXEC " + this.SysDataSP + ".PublicEventPermit_Search " +
                    " @sys_user = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                    ",@sys_session = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +
                    (this.EntryID_1.HasValue ? ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") +
                    (!this.EntryID_2.HasValue ? "" : ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
                    (this.EventName_1 == null ? "" : ",@EventName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EventName_1, false)) +
                    (!this.EventTypeFK_1.HasValue ? "" : ",@EventTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EventTypeFK_1.ToString(), true)) +
                    (!this.EventTypeFK_2.HasValue ? "" : ",@EventTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EventTypeFK_2.ToString(), true)) +
                    (!this.AddressLocationFK_1.HasValue ? "" : ",@AddressLocationFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressLocationFK_1.ToString(), true)) +
                    (!this.AddressLocationFK_2.HasValue ? "" : ",@AddressLocationFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressLocationFK_2.ToString(), true)) +
                    (!this.EventStartDate_1.HasValue ? "" : ",@EventStartDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.EventStartDate_1))) +
                    (!this.EventStartDate_2.HasValue ? "" : ",@EventStartDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.EventStartDate_2))) +
                    (!this.EventEndDate_1.HasValue ? "" : ",@EventEndDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.EventEndDate_1))) +
                    (!this.EventEndDate_2.HasValue ? "" : ",@EventEndDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.EventEndDate_2))) +
                    (!this.ExpectedChildren_1.HasValue ? "" : ",@ExpectedChildren_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedChildren_1.ToString(), true)) +
                    (!this.ExpectedChildren_2.HasValue ? "" : ",@ExpectedChildren_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedChildren_2.ToString(), true)) +
                    (!this.ExpectedAdults_1.HasValue ? "" : ",@ExpectedAdults_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedAdults_1.ToString(), true)) +
                    (!this.ExpectedAdults_2.HasValue ? "" : ",@ExpectedAdults_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedAdults_2.ToString(), true)) +
                    (!this.ExpectedDisabled_1.HasValue ? "" : ",@ExpectedDisabled_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedDisabled_1.ToString(), true)) +
                    (!this.ExpectedDisabled_2.HasValue ? "" : ",@ExpectedDisabled_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ExpectedDisabled_2.ToString(), true)) +
                    (!this.IsOutdoorRally_1.HasValue ? "" : ",@IsOutdoorRally_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.IsOutdoorRally_1.ToString(), true)) +
                    (!this.IsPublicProcession_1.HasValue ? "" : ",@IsPublicProcession_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.IsPublicProcession_1.ToString(), true)) +
                    (!this.HasLoudSpeakers_1.HasValue ? "" : ",@HasLoudSpeakers_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.HasLoudSpeakers_1.ToString(), true)) +
                    (!this.HasAlcoholProvided_1.HasValue ? "" : ",@HasAlcoholProvided_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.HasAlcoholProvided_1.ToString(), true)) +
                    (!this.NumberOfPoliceOfficersRequired_1.HasValue ? "" : ",@NumberOfPoliceOfficersRequired_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.NumberOfPoliceOfficersRequired_1.ToString(), true)) +
                    (!this.NumberOfPoliceOfficersRequired_2.HasValue ? "" : ",@NumberOfPoliceOfficersRequired_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.NumberOfPoliceOfficersRequired_2.ToString(), true)) +
                    (!this.ApplicationDate_1.HasValue ? "" : ",@ApplicationDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ApplicationDate_1))) +
                    (!this.ApplicationDate_2.HasValue ? "" : ",@ApplicationDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ApplicationDate_2))) +
                    (!this.ApprovalDate_1.HasValue ? "" : ",@ApprovalDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ApprovalDate_1))) +
                    (!this.ApprovalDate_2.HasValue ? "" : ",@ApprovalDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ApprovalDate_2))) +
                    (!this.BillDetailsFK_1.HasValue ? "" : ",@BillDetailsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.BillDetailsFK_1.ToString(), true)) +
                    (!this.BillDetailsFK_2.HasValue ? "" : ",@BillDetailsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.BillDetailsFK_2.ToString(), true)) +
                    (!this.Applicant_1.HasValue ? "" : ",@Applicant_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.Applicant_1.ToString(), true)) +
                    (!this.Applicant_2.HasValue ? "" : ",@Applicant_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.Applicant_2.ToString(), true)) +
                    (this.Notes_1 == null ? "" : ",@Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false));
        }
    }
}
