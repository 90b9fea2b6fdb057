using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Dynamic;

// BillBoardBookingPayment
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in BillBoardBookingPayment.Mapped.cs
    [Table("tbBillBoardBookingPayment", Schema = "dbo")]
    #endif
    public partial class BillBoardBookingPayment
    {
        #if REPEAT // built in BillBoardBookingPayment.Mapped.cs
        static string SysDataSP = "stBillBoardBookingPayment";
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " exec SysDataJSON 2, '" + SysDataSP + "', " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", '" +
                    Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
                    Utils.valNull(search) + ", " +
                    pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                    pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return " exec SysDataJSON 3, '" + SysDataSP + "', " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", '" +
                    Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
                    Utils.valNull(search) + ", " +
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return " exec SysDataJSON 4, '" + SysDataSP + "', " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", '" +
                    Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
                    Utils.valNull(search) + ", " +
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " exec SysDataJSON 5, '" + SysDataSP + "', " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", '" +
                    Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
                    Utils.valNull(search) + ", " +
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return " exec SysDataJSON 6, '" + SysDataSP + "', " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", '" +
                    Utils.GetSessionValue(Sessions.SessionID, "0") + "', " +
                    Utils.valNull(search) + ", " +
                    id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        [ForeignKey("BillBoardBookingFK")]
        [InverseProperty("BillBoardBookingPaymentBillBoardBookingFKs")]
        public virtual BillBoardBooking BillBoardBookingBillBoardBookingFK
        {
            get
            {
                var Temp = _BillBoardBookingBillBoardBookingFK;
                if (Temp == null)
                    return _BillBoardBookingBillBoardBookingFK = (DTO.BillBoardBooking(" exec SysDataJSON 3, '" + "BillBoardBooking" + "', " + BillBoardBookingFK.ToString()).Result.FirstOrDefault());
                return Temp;
            }
        }

        [ForeignKey("CurrencyFK")]
        [InverseProperty("BillBoardBookingPaymentCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                var Temp = _CurrencyCurrencyFK;
                if (Temp == null && CurrencyFK.HasValue)
                    return _CurrencyCurrencyFK = (DTO.Currency(" exec SysDataJSON 3, '" + "Currency" + "', " + CurrencyFK.ToString()).Result.FirstOrDefault());
                return Temp;
            }
        }

        [ForeignKey("BankAccountFK")]
        [InverseProperty("BillBoardBookingPaymentBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                var Temp = _BankAccountBankAccountFK;
                if (Temp == null && BankAccountFK.HasValue)
                    return _BankAccountBankAccountFK = (DTO.BankAccount(" exec SysDataJSON 3, '" + "BankAccount" + "', " + BankAccountFK.ToString()).Result.FirstOrDefault());
                return Temp;
            }
        }

        [ForeignKey("PaidBy")]
        [InverseProperty("BillBoardBookingPaymentPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                var Temp = _CustomerPaidBy;
                if (Temp == null && PaidBy.HasValue)
                    return _CustomerPaidBy = (DTO.Customer(" exec SysDataJSON 3, '" + "Customer" + "', " + PaidBy.ToString()).Result.FirstOrDefault());
                return Temp;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [Key][DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get { return _EntryID; }
            set
            {
                {
                    _EntryID = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _BillBoardBookingFK;
        public int BillBoardBookingFK
        {
            get { return _BillBoardBookingFK; }
            set
            {
                {
                    _BillBoardBookingFK = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _AmountPaid;
        public decimal AmountPaid
        {
            get { return _AmountPaid; }
            set
            {
                {
                    _AmountPaid = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;
        public int? CurrencyFK
        {
            get { return _CurrencyFK; }
            set
            {
                {
                    _CurrencyFK = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _TransDate;
        public DateTime TransDate
        {
            get { return _TransDate; }
            set
            {
                {
                    _TransDate = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate;
        public DateTime? ValueDate
        {
            get { return _ValueDate; }
            set
            {
                {
                    _ValueDate = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _Method;
        public int Method
        {
            get { return _Method; }
            set
            {
                {
                    _Method = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PaymentRef;
        [StringLength(16)]
        public string PaymentRef
        {
            get { return _PaymentRef; }
            set
            {
                {
                    _PaymentRef = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ReceiptRef;
        [StringLength(16)]
        public string ReceiptRef
        {
            get { return _ReceiptRef; }
            set
            {
                {
                    _ReceiptRef = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BankAccountFK;
        public int? BankAccountFK
        {
            get { return _BankAccountFK; }
            set
            {
                {
                    _BankAccountFK = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CheckID;
        public int? CheckID
        {
            get { return _CheckID; }
            set
            {
                {
                    _CheckID = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CheckDate;
        public DateTime? CheckDate
        {
            get { return _CheckDate; }
            set
            {
                {
                    _CheckDate = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _Void;
        public bool Void
        {
            get { return _Void; }
            set
            {
                {
                    _Void = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _UserFK;
        public long UserFK
        {
            get { return _UserFK; }
            set
            {
                {
                    _UserFK = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Description;
        [StringLength(512)]
        public string Description
        {
            get { return _Description; }
            set
            {
                {
                    _Description = value;
                }
            }
        }

        #if REPEAT // built in BillBoardBookingPayment.Mapped.cs
        private BillBoardBooking _BillBoardBookingBillBoardBookingFK;
        #endif

        #if REPEAT // built in BillBoardBookingPayment.Mapped.cs
        private Currency _CurrencyCurrencyFK;
        #endif

        #if REPEAT // built in BillBoardBookingPayment.Mapped.cs
        private BankAccount _BankAccountBankAccountFK;
        #endif

        #if REPEAT // built in BillBoardBookingPayment.Mapped.cs
        private Customer _CustomerPaidBy;
        #endif

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _PaidBy;
        public int? PaidBy
        {
            get { return _PaidBy; }
            set
            {
                {
                    _PaidBy = value;
                }
            }
        }

        public string _TableName { get; set; }
    }
}
