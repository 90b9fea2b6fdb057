using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
		[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
		public partial class PickupDetails_Search
	{
		private string sysDataSP = A.OTWB.B(213190);
				public PickupDetails_Search() {
		}
				public string SysDataSP
		{
			private get
			{
				return sysDataSP;
			}
			set
			{
				sysDataSP = value;
			}
		}
		#if REPEAT // built in PickupDetails_Search.Criteria.cs
		public string Search() {
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + ((EntryID_1 == null) ? "" : (A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))) + ((EntryID_2 == null) ? "" : (A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + ((PickupRequestScheduleFK_1 == null) ? "" : (A.OTWB.B(210377) + Utils.valNull(PickupRequestScheduleFK_1.ToString(), true))) + ((PickupRequestScheduleFK_2 == null) ? "" : (A.OTWB.B(210440) + Utils.valNull(PickupRequestScheduleFK_2.ToString(), true))) + ((PackageTypeFK_1 == null) ? "" : (A.OTWB.B(213229) + Utils.valNull(PackageTypeFK_1.ToString(), true))) + ((PackageTypeFK_2 == null) ? "" : (A.OTWB.B(213272) + Utils.valNull(PackageTypeFK_2.ToString(), true))) + ((ReceiverFK_1 == null) ? "" : (A.OTWB.B(190975) + Utils.valNull(ReceiverFK_1.ToString(), true))) + ((ReceiverFK_2 == null) ? "" : (A.OTWB.B(191012) + Utils.valNull(ReceiverFK_2.ToString(), true))) + ((QrCode_1 == null) ? "" : (A.OTWB.B(213315) + Utils.valNull(QrCode_1, false))) + ((DeliveryFee_1 == null) ? "" : (A.OTWB.B(213344) + Utils.valNull(DeliveryFee_1.ToString(), true))) + ((DeliveryFee_2 == null) ? "" : (A.OTWB.B(213383) + Utils.valNull(DeliveryFee_2.ToString(), true))) + ((IcePaymentFK_1 == null) ? "" : (A.OTWB.B(213422) + Utils.valNull(IcePaymentFK_1.ToString(), true))) + ((IcePaymentFK_2 == null) ? "" : (A.OTWB.B(213463) + Utils.valNull(IcePaymentFK_2.ToString(), true))) + ((SenderReference_1 == null) ? "" : (A.OTWB.B(213504) + Utils.valNull(SenderReference_1, false))) + ((Notes_1 == null) ? "" : (A.OTWB.B(17503) + Utils.valNull(Notes_1, false))) + ((ExpectedDeliveryDate_1 == null) ? "" : (A.OTWB.B(22592) + Utils.valNull(Utils.ToDateString(ExpectedDeliveryDate_1)))) + ((ExpectedDeliveryDate_2 == null) ? "" : (A.OTWB.B(22649) + Utils.valNull(Utils.ToDateString(ExpectedDeliveryDate_2)))) + ((DeliveryScheduleFK_1 == null) ? "" : (A.OTWB.B(213551) + Utils.valNull(DeliveryScheduleFK_1.ToString(), true))) + ((DeliveryScheduleFK_2 == null) ? "" : (A.OTWB.B(213604) + Utils.valNull(DeliveryScheduleFK_2.ToString(), true)));
		}
		#endif
		}

}
