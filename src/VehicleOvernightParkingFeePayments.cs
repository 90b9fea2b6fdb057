using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VehicleOvernightParkingFeePayments.Mapped.cs
    [Table("tbVehicleOvernightParkingFeePayments", Schema = "dbo")]
    #endif
    public partial class VehicleOvernightParkingFeePayments
    {
        /// <summary>
        /// Gets the parent table for VehicleOvernightParkingFeeFK.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeePayments.Mapped.cs
        [ForeignKey("VehicleOvernightParkingFeeFK")]
        [InverseProperty("VehicleOvernightParkingFeePaymentsVehicleOvernightParkingFeeFKs")]
        public virtual VehicleOvernightParkingFee VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK
        {
            get { return _VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK ?? (_VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK = DTO.VehicleOvernightParkingFee("Select * from VehicleOvernightParkingFee WHERE EntryID = " + this.VehicleOvernightParkingFeeFK.ToString()).Result.FirstOrDefault()); }
        }
        VehicleOvernightParkingFee _VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK;
        #endif

        /// <summary>
        /// Gets the parent table for BankAccountFK.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeePayments.Mapped.cs
        [ForeignKey("BankAccountFK")]
        [InverseProperty("VehicleOvernightParkingFeePaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get { return _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount("Select * from BankAccount WHERE EntryID = " + this.BankAccountFK.ToString()).Result.FirstOrDefault()); }
        }
        BankAccount _BankAccountBankAccountFK;
        #endif

        /// <summary>
        /// Gets the parent table for CurrencyFK.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeePayments.Mapped.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("VehicleOvernightParkingFeePaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get { return this.CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency("Select * from Currency WHERE EntryID = " + this.CurrencyFK.ToString()).Result.FirstOrDefault()); }
        }
        Currency _CurrencyCurrencyFK;
        #endif

        /// <summary>
        /// Gets the parent table for PaidBy.
        /// </summary>
        #if REPEAT // built in VehicleOvernightParkingFeePayments.Mapped.cs
        [InverseProperty("VehicleOvernightParkingFeePaymentsPaidBys")]
        [ForeignKey("PaidBy")]
        public virtual Customer CustomerPaidBy
        {
            get { return this.PaidBy == null ? null : _CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer("Select * from Customer WHERE EntryID = " + this.PaidBy.ToString()).Result.FirstOrDefault()); }
        }
        Customer _CustomerPaidBy;
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeePayments.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeePayments_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeePayments.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeePayments_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeePayments.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeePayments_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeePayments.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeePayments_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleOvernightParkingFeePayments.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeePayments_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
