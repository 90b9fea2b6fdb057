using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.MyCode.Model;
namespace ErpWeb.Services.Models
{
	public partial class WsRechargeTrans_Search
	{
    #if REPEAT // built in WsRechargeTrans_Search.Criteria.cs
    private string _SysDataSP = "Ws_RechargeTrans_Search";
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    #endif


		#if REPEAT // built in WsRechargeTrans_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? WsRechargeRequestFK_1 { get; set; }
		public int? WsRechargeRequestFK_2 { get; set; }
		public int? CustomerFK_1 { get; set; }
		public int? CustomerFK_2 { get; set; }
		public decimal? MobileNumber_1 { get; set; }
		public decimal? MobileNumber_2 { get; set; }
		public int? DataPlanFK_1 { get; set; }
		public int? DataPlanFK_2 { get; set; }
		public decimal? Amount_1 { get; set; }
		public decimal? Amount_2 { get; set; }
		public string TransRef_1 { get; set; }
		public string TransRef_2 { get; set; }
		public DateTime? TransactionDate_1 { get; set; }
		public DateTime? TransactionDate_2 { get; set; }
		public int? IcePaymentFK_1 { get; set; }
		public int? IcePaymentFK_2 { get; set; }
		public string OrderId_1 { get; set; }
		public string OrderId_2 { get; set; }
		public string Status_1 { get; set; }
		public string Status_2 { get; set; }
		public string StatusCode_1 { get; set; }
		public string StatusCode_2 { get; set; }
		public string Remarks_1 { get; set; }
		public string Remarks_2 { get; set; }
		public string OrderType_1 { get; set; }
		public string OrderType_2 { get; set; }
		public DateTime? OrderReceived_1 { get; set; }
		public DateTime? OrderReceived_2 { get; set; }
		public DateTime? OrderCompleted_1 { get; set; }
		public DateTime? OrderCompleted_2 { get; set; }
		#endif
		public WsRechargeTrans_Search()
		{
		}

		private static string QuoteName(string name)
		{
			return string.Join(".", Array.ConvertAll(name.Split('.'), p => "[" + p.Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]"));
		}

		public string Search()
		{

			string sql = $@"exec {QuoteName(SysDataSP)} '0', '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}'" +
            (!EntryID_1.HasValue ?  "" : $", @EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}") +
            (!EntryID_2.HasValue ?  "" : $", @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}") +
            (!WsRechargeRequestFK_1.HasValue ?  "" : $", @WsRechargeRequestFK_1={Utils.valNull(WsRechargeRequestFK_1.ToString(), true)}") +
            (!WsRechargeRequestFK_2.HasValue ?  "" : $", @WsRechargeRequestFK_2={Utils.valNull(WsRechargeRequestFK_2.ToString(), true)}") +
            (!CustomerFK_1.HasValue ?  "" : $", @CustomerFK_1={Utils.valNull(CustomerFK_1.ToString(), true)}") +
            (!CustomerFK_2.HasValue ?  "" : $", @CustomerFK_2={Utils.valNull(CustomerFK_2.ToString(), true)}") +
            (!MobileNumber_1.HasValue ?  "" : $", @MobileNumber_1={Utils.valNull(MobileNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") +
            (!MobileNumber_2.HasValue ?  "" : $", @MobileNumber_2={Utils.valNull(MobileNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") +
            (!DataPlanFK_1.HasValue ?  "" : $", @DataPlanFK_1={Utils.valNull(DataPlanFK_1.ToString(), true)}") +
            (!DataPlanFK_2.HasValue ?  "" : $", @DataPlanFK_2={Utils.valNull(DataPlanFK_2.ToString(), true)}") +
            (!Amount_1.HasValue ?  "" : $", @Amount_1={Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") +
            (!Amount_2.HasValue ?  "" : $", @Amount_2={Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}") +
            (TransRef_1 == null ?  "" : $", @TransRef_1={Utils.valNull(TransRef_1, false)}") +
            (!TransactionDate_1.HasValue ?  "" : $", @TransactionDate_1={Utils.valNull(Utils.ToDateString(TransactionDate_1))}") +
            (!TransactionDate_2.HasValue ?  "" : $", @TransactionDate_2={Utils.valNull(Utils.ToDateString(TransactionDate_2))}") +
            (!IcePaymentFK_1.HasValue ?  "" : $", @IcePaymentFK_1={Utils.valNull(IcePaymentFK_1.ToString(), true)}") +
            (!IcePaymentFK_2.HasValue ?  "" : $", @IcePaymentFK_2={Utils.valNull(IcePaymentFK_2.ToString(), true)}") +
            (OrderId_1 == null ?  "" : $", @OrderId_1={Utils.valNull(OrderId_1, false)}") +
            (Status_1 == null ?  "" : $", @Status_1={Utils.valNull(Status_1, false)}") +
            (StatusCode_1 == null ?  "" : $", @StatusCode_1={Utils.valNull(StatusCode_1, false)}") +
            (Remarks_1 == null ?  "" : $", @Remarks_1={Utils.valNull(Remarks_1, false)}") +
            (OrderType_1 == null ?  "" : $", @OrderType_1={Utils.valNull(OrderType_1, false)}") +
            (!OrderReceived_1.HasValue ?  "" : $", @OrderReceived_1={Utils.valNull(Utils.ToDateString(OrderReceived_1))}") +
            (!OrderReceived_2.HasValue ?  "" : $", @OrderReceived_2={Utils.valNull(Utils.ToDateString(OrderReceived_2))}") +
            (!OrderCompleted_1.HasValue ?  "" : $", @OrderCompleted_1={Utils.valNull(Utils.ToDateString(OrderCompleted_1))}") +
            (!OrderCompleted_2.HasValue ?  "" : $", @OrderCompleted_2={Utils.valNull(Utils.ToDateString(OrderCompleted_2))}") +
      "";

			return sql;
		}
	

	}
	

}
