
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PlotOwnershipChange_Search
	{
		private string _sysDataSP = global::A.OTWB.B(1058148);

		public string SysDataSP
		{
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}

		#if REPEAT // built in PlotOwnershipChange_Search.Criteria.cs
		public string Search()
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + ((!EntryID_1.HasValue) ? "" : (global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))) + ((!PlotFK_1.HasValue) ? "" : (global::A.OTWB.B(240814) + ErpWeb.Services.MyCode.Utils.valNull(PlotFK_1.ToString(), true))) + ((!PlotFK_2.HasValue) ? "" : (global::A.OTWB.B(240843) + ErpWeb.Services.MyCode.Utils.valNull(PlotFK_2.ToString(), true))) + ((!DateSubmitted_1.HasValue) ? "" : (global::A.OTWB.B(544652) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSubmitted_1)))) + ((!DateSubmitted_2.HasValue) ? "" : (global::A.OTWB.B(544695) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSubmitted_2)))) + ((!DateCompleted_1.HasValue) ? "" : (global::A.OTWB.B(192288) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1)))) + ((!DateCompleted_2.HasValue) ? "" : (global::A.OTWB.B(192331) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2)))) + ((Notes_1 == null) ? "" : (global::A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, blank: false))) + ((!BillDetailsFK_1.HasValue) ? "" : (global::A.OTWB.B(229645) + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))) + ((!BillDetailsFK_2.HasValue) ? "" : (global::A.OTWB.B(229688) + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))) + ((!Applicant_1.HasValue) ? "" : (global::A.OTWB.B(319712) + ErpWeb.Services.MyCode.Utils.valNull(Applicant_1.ToString(), true))) + ((!Applicant_2.HasValue) ? "" : (global::A.OTWB.B(319747) + ErpWeb.Services.MyCode.Utils.valNull(Applicant_2.ToString(), true))) + ((!OwnershipChangeTypeFK_1.HasValue) ? "" : (global::A.OTWB.B(1058199) + ErpWeb.Services.MyCode.Utils.valNull(OwnershipChangeTypeFK_1.ToString(), true))) + ((!OwnershipChangeTypeFK_2.HasValue) ? "" : (global::A.OTWB.B(1058258) + ErpWeb.Services.MyCode.Utils.valNull(OwnershipChangeTypeFK_2.ToString(), true))) + ((!TenorStartDate_1.HasValue) ? "" : (global::A.OTWB.B(1058317) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TenorStartDate_1)))) + ((!TenorStartDate_2.HasValue) ? "" : (global::A.OTWB.B(1058362) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TenorStartDate_2)))) + ((!TenorEndDate_1.HasValue) ? "" : (global::A.OTWB.B(1058407) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TenorEndDate_1)))) + ((!TenorEndDate_2.HasValue) ? "" : (global::A.OTWB.B(1058448) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TenorEndDate_2)))) + ((!ConsiderationAmount_1.HasValue) ? "" : (global::A.OTWB.B(670859) + ErpWeb.Services.MyCode.Utils.valNull(ConsiderationAmount_1.ToString(), true))) + ((!ConsiderationAmount_2.HasValue) ? "" : (global::A.OTWB.B(670914) + ErpWeb.Services.MyCode.Utils.valNull(ConsiderationAmount_2.ToString(), true))) + ((!PropertyUsageFK_1.HasValue) ? "" : (global::A.OTWB.B(244755) + ErpWeb.Services.MyCode.Utils.valNull(PropertyUsageFK_1.ToString(), true))) + ((!PropertyUsageFK_2.HasValue) ? "" : (global::A.OTWB.B(244802) + ErpWeb.Services.MyCode.Utils.valNull(PropertyUsageFK_2.ToString(), true))) + ((!RentalRateFK_1.HasValue) ? "" : (global::A.OTWB.B(1058489) + ErpWeb.Services.MyCode.Utils.valNull(RentalRateFK_1.ToString(), true))) + ((!RentalRateFK_2.HasValue) ? "" : (global::A.OTWB.B(1058530) + ErpWeb.Services.MyCode.Utils.valNull(RentalRateFK_2.ToString(), true))) + ((!CurrencyFK_1.HasValue) ? "" : (global::A.OTWB.B(190519) + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))) + ((!CurrencyFK_2.HasValue) ? "" : (global::A.OTWB.B(190556) + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)));
		}
		#endif
	}
}
