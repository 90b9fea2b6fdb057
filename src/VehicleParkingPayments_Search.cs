using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web.UI;
namespace ErpWeb.Services.Models
{
	public partial class VehicleParkingPayments_Search
	{
		private string permissionResources = "";

		#if REPEAT // built in VehicleParkingPayments_Search.Criteria.cs
		public VehicleParkingPayments_Search()
		{
		}
		#endif

		public string Search()
		{
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SearchQuery 'Mode=DETAIL_SEARCH&ModeSearch=ANY_MATCH&SQLCommand=",
				"SearchCriteria='",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"' , SessionID='",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"' , EntryID1=",
				Utils.valNull(this.EntryID_1.ToString(), true),
				" , EntryID2=",
				Utils.valNull(this.EntryID_2.ToString(), true),
				" , VehicleParkingFK1=",
				Utils.valNull(this.VehicleParkingFK_1.ToString(), true),
				" , VehicleParkingFK2=",
				Utils.valNull(this.VehicleParkingFK_2.ToString(), true),
				" , TransDate1=",
				Utils.valNull(Utils.ToDateString(this.TransDate_1)),
				" , TransDate2=",
				Utils.valNull(Utils.ToDateString(this.TransDate_2)),
				" , ValueDate1=",
				Utils.valNull(Utils.ToDateString(this.ValueDate_1)),
				" , ValueDate2=",
				Utils.valNull(Utils.ToDateString(this.ValueDate_2)),
				" , BankAccountFK1=",
				Utils.valNull(this.BankAccountFK_1.ToString(), true),
				" , BankAccountFK2=",
				Utils.valNull(this.BankAccountFK_2.ToString(), true),
				" , Amount1=",
				Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true),
				" , Amount2=",
				Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true),
				" , PaymentRef1=",
				Utils.valNull(this.PaymentRef_1, false),
				" , ReceiptRef1=",
				Utils.valNull(this.ReceiptRef_1, false),
				" , CurrencyFK1=",
				Utils.valNull(this.CurrencyFK_1.ToString(), true),
				" , CurrencyFK2=",
				Utils.valNull(this.CurrencyFK_2.ToString(), true),
				" , PaidBy1=",
				Utils.valNull(this.PaidBy_1.ToString(), true),
				" , PaidBy2=",
				Utils.valNull(this.PaidBy_2.ToString(), true)
			});
		}
	}
}
