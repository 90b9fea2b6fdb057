using System.Linq;
using System.Globalization;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in VehicleOwnershipChangeFeePayments.Mapped.cs
	[Table("tbVehicleOwnershipChangeFeePayments", Schema = "dbo")]
	#endif
	public partial class VehicleOwnershipChangeFeePayments
	{
		#if REPEAT // built in VehicleOwnershipChangeFeePayments.Mapped.cs
		private VehicleOwnershipChangeFee _VehicleOwnershipChangeFeeVehicleOwnershipChangeFeeFK;
		private BankAccount _BankAccountBankAccountFK;
		private Currency _CurrencyCurrencyFK;
		private Customer _CustomerPaidBy;
		#endif
		private static string sConnStr = Constants.DB_CONN_MAZAD;
		
		
		
		/// <summary>
		/// Each navigation property loads its record on first read, fetching by ID through DTO and
		/// keeping the first row of the result. Later reads return the cached object, so changing
		/// the key afterwards does not reload the record.
		/// </summary>
		[ForeignKey("VehicleOwnershipChangeFeeFK")]
		[InverseProperty("VehicleOwnershipChangeFeePaymentsVehicleOwnershipChangeFeeFKs")]
		public virtual VehicleOwnershipChangeFee VehicleOwnershipChangeFeeVehicleOwnershipChangeFeeFK { 
            get 
            {
                if (_VehicleOwnershipChangeFeeVehicleOwnershipChangeFeeFK == null)
                {
                    // Result blocks until the DTO call finishes. Indexing [0] throws when no row
                    // comes back for the key.
                    _VehicleOwnershipChangeFeeVehicleOwnershipChangeFeeFK = DTO.VehicleOwnershipChangeFee(Constants.DTO_BYID_TEXT + VehicleOwnershipChangeFeeFK.ToString()).Result.FirstOrDefault();
                }
                return _VehicleOwnershipChangeFeeVehicleOwnershipChangeFeeFK;
            }
        }

		#if REPEAT // built in VehicleOwnershipChangeFeePayments.Mapped.cs
		[ForeignKey("BankAccountFK")]
		[InverseProperty("VehicleOwnershipChangeFeePaymentsBankAccountFKs")]
		public virtual BankAccount BankAccountBankAccountFK { 
            get 
            {
                if (_BankAccountBankAccountFK == null)
                {
                    _BankAccountBankAccountFK = DTO.BankAccount(Constants.DTO_BYID_TEXT + BankAccountFK.ToString()).Result.FirstOrDefault();
                }
                return _BankAccountBankAccountFK;
            }
        }
		#endif

		#if REPEAT // built in VehicleOwnershipChangeFeePayments.Mapped.cs
		[ForeignKey("CurrencyFK")]
		[InverseProperty("VehicleOwnershipChangeFeePaymentsCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK { 
            get 
            {
                if (_CurrencyCurrencyFK == null && CurrencyFK != null)
                {
                    _CurrencyCurrencyFK = DTO.Currency(Constants.DTO_BYID_TEXT + CurrencyFK.ToString()).Result.FirstOrDefault();
                }
                return _CurrencyCurrencyFK;
            }
        }
		#endif

		#if REPEAT // built in VehicleOwnershipChangeFeePayments.Mapped.cs
		[ForeignKey("PaidBy")]
		[InverseProperty("VehicleOwnershipChangeFeePaymentsPaidBys")]
		public virtual Customer CustomerPaidBy { 
            get 
            {
                if (_CustomerPaidBy == null && PaidBy != null)
                {
                    _CustomerPaidBy = DTO.Customer(Constants.DTO_BYID_TEXT + PaidBy.ToString()).Result.FirstOrDefault();
                }
                return _CustomerPaidBy;
            }
        }
		#endif

        
        /// <summary>
        /// Returns the address for one page of payment rows that match search. pageNo and pageSize
        /// are written with the invariant culture, so they stay plain digits under any UI culture.
        /// With the defaults, the request asks for page 1 with 25 rows.
        /// </summary>
        #if REPEAT // built in VehicleOwnershipChangeFeePayments.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return Constants.cURL + SysDataSP + Constants.cPARA + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.cPARB + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + Constants.cPARIA + Utils.valNull(search) + Constants.cPARIB + pageNo.ToString(CultureInfo.InvariantCulture) + Constants.cPARIC + pageSize.ToString(CultureInfo.InvariantCulture);    
        }
        #endif
        
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same session and search prefix and
        /// differ only in the key placed before id. That key tells the back end which way to step
        /// from the row with this id inside the search result.
        /// </summary>
        #if REPEAT // built in VehicleOwnershipChangeFeePayments.Mapped.cs
        public static string RowFirst (int id, string search = "")
        {
            return Constants.cURL + SysDataSP + Constants.cPARA + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.cPARB + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + Constants.cPARIA + Utils.valNull(search) + Constants.cPARIId + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleOwnershipChangeFeePayments.Mapped.cs
        public static string RowLast (int id, string search = "")
        {
            return Constants.cURL + SysDataSP + Constants.cPARA + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.cPARB + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + Constants.cPARIA + Utils.valNull(search) + Constants.cPARIIId + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleOwnershipChangeFeePayments.Mapped.cs
        public static string RowPrevious (int id, string search = "")
        {
            // The search text is passed again on each step, so stepping stays within the rows the
            // user filtered.
            return Constants.cURL + SysDataSP + Constants.cPARA + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.cPARB  + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + Constants.cPARIA + Utils.valNull(search) + Constants.cPARIIIId + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleOwnershipChangeFeePayments.Mapped.cs
        public static string RowNext (int id, string search = "")
        {
            return Constants.cURL + SysDataSP + Constants.cPARA + Utils.GetSessionValue(Sessions.UserEntryID) + Constants.cPARB + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + Constants.cPARIA + Utils.valNull(search) + Constants.cPARIVId + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

	}
}
