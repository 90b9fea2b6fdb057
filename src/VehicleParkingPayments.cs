using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web.UI;
namespace ErpWeb.Services.Models
{
	#if REPEAT // built in VehicleParkingPayments.Mapped.cs
	[Table("tbVehicleParkingPayments", Schema = "dbo")]
	#endif
	public partial class VehicleParkingPayments
	{
		private VehicleParking cachedVehicleParking;

		private BankAccount cachedBankAccount;

		private Currency cachedCurrency;

		private Customer cachedPaidBy;

		private static string permissionResources = "";

		[ForeignKey("VehicleParkingFK")]
		[InverseProperty("VehicleParkingPaymentsVehicleParkingFKs")]
		public virtual VehicleParking VehicleParkingVehicleParkingFK
		{
			get
			{
				VehicleParking vehicleParking = this.cachedVehicleParking;
				if (vehicleParking == null)
				{
					vehicleParking = (this.cachedVehicleParking = DTO.VehicleParking("SELECT * FROM tbVehicleParking WHERE EntryID = " + this.VehicleParkingFK.ToString()).Result.FirstOrDefault());
				}
				return vehicleParking;
			}
		}

		[ForeignKey("BankAccountFK")]
		[InverseProperty("VehicleParkingPaymentsBankAccountFKs")]
		public virtual BankAccount BankAccountBankAccountFK
		{
			get
			{
				BankAccount bankAccount = this.cachedBankAccount;
				if (bankAccount == null)
				{
					bankAccount = (this.cachedBankAccount = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID = " + this.BankAccountFK.ToString()).Result.FirstOrDefault());
				}
				return bankAccount;
			}
		}

		[InverseProperty("VehicleParkingPaymentsCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				Currency currency = this.cachedCurrency;
				if (currency == null && this.CurrencyFK != null)
				{
					currency = (this.cachedCurrency = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).Result.FirstOrDefault());
				}
				return currency;
			}
		}

		[InverseProperty("VehicleParkingPaymentsPaidBys")]
		[ForeignKey("PaidBy")]
		public virtual Customer CustomerPaidBy
		{
			get
			{
				Customer customer = this.cachedPaidBy;
				if (customer == null && this.PaidBy != null)
				{
					customer = (this.cachedPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + this.PaidBy.ToString()).Result.FirstOrDefault());
				}
				return customer;
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SelectPage '",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"', '",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"', 'Mode=ALL&TableName=",
				Utils.valNull(search),
				"&WhereCon=",
				"&Page=",
				pageNo.ToString(CultureInfo.InvariantCulture),
				"&PageSize=",
				pageSize.ToString(CultureInfo.InvariantCulture),
				"'"
			});
		}

		public static string RowFirst(int id, string search = "")
		{
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SelectPage '",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"', '",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"', 'Mode=ROW_FIRST&TableName=",
				Utils.valNull(search),
				"&WhereCon=",
				"&EntryID=",
				id.ToString(CultureInfo.InvariantCulture),
				"'"
			});
		}

		public static string RowLast(int id, string search = "")
		{
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SelectPage '",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"', '",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"', 'Mode=ROW_LAST&TableName=",
				Utils.valNull(search),
				"&WhereCon=",
				"&EntryID=",
				id.ToString(CultureInfo.InvariantCulture),
				"'"
			});
		}

		public static string RowPrevious(int id, string search = "")
		{
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SelectPage '",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"', '",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"', 'Mode=ROW_PREVIOUS&TableName=",
				Utils.valNull(search),
				"&WhereCon=",
				"&EntryID=",
				id.ToString(CultureInfo.InvariantCulture),
				"'"
			});
		}

		public static string RowNext(int id, string search = "")
		{
			return string.Concat(new string[]
			{
				SysDataSP,
				".System_SelectPage '",
				Utils.GetSessionValue(Sessions.UserEntryID, ""),
				"', '",
				Utils.GetSessionValue(Sessions.SessionID, ""),
				"', 'Mode=ROW_NEXT&TableName=",
				Utils.valNull(search),
				"&WhereCon=",
				"&EntryID=",
				id.ToString(CultureInfo.InvariantCulture),
				"'"
			});
		}
	}
}
