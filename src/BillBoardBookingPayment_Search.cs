/*
 * Builds the text of a SQL Server call that asks the SysDataJSON procedure, in mode 2, for
 * BillBoardBookingPayment rows filtered by the values held in this object. Each filterable column
 * has a pair of nullable properties ending in _1 and _2. Callers set the ones they need and then
 * call Search, which reads them all and writes them out as named @Column_n assignments. The
 * current user entry ID and session ID are read from the session on every call. Nothing runs here;
 * the returned string is only text for a caller to execute.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using ErpWeb.Services.MyCode;

//BillBoardBookingPayment
namespace ErpWeb.Services.Models
{
    public partial class BillBoardBookingPayment_Search
    {
        /// <summary>
        /// Procedure name passed as the second argument of SysDataJSON. It matches the static
        /// SysDataSP of BillBoardBookingPayment, but here it is an instance field, so each search
        /// object carries its own copy.
        /// </summary>
        string SysDataSP = "stBillBoardBookingPayment";
        /// <summary>
        /// Arguments go in this order: mode, procedure name, user entry ID (unquoted, defaulting to
        /// "0"), session ID (in single quotes), then the filter list. The whole filter list is
        /// built first and passed through Utils.ReplaceQuote. Only then is it wrapped in one pair
        /// of single quotes, so SysDataJSON receives it as a single string argument.
        /// BillBoardBookingPayment.ALL also sends mode 2, but it puts a search value, page number
        /// and page size after the session ID instead.
        /// </summary>
        public string Search()
        {
            // For an unset int? property, Nullable.ToString returns an empty string. AmountPaid
            // uses ?. with ?? to get the same empty string. The invariant culture keeps the
            // decimal point fixed, so 1234.5 is written as 1234.5 even where the current culture
            // would write 1234,5. Numeric values pass true to valNull, the two reference strings
            // pass false, and dates go through Utils.ToDateString and call valNull without that
            // flag.
            return " exec SysDataJSON 2, '" + SysDataSP + "', " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", '" +
                    Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + Utils.ReplaceQuote(
                    " @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) +
                    ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) +
                    ", @BillBoardBookingFK_1 = " + Utils.valNull(BillBoardBookingFK_1.ToString(), true) +
                    ", @BillBoardBookingFK_2 = " + Utils.valNull(BillBoardBookingFK_2.ToString(), true) +
                    ", @AmountPaid_1 = " + Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                    ", @AmountPaid_2 = " + Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                    ", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true) +
                    ", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true) +
                    ", @TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1)) +
                    ", @TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2)) +
                    ", @ValueDate_1 = " + Utils.valNull(Utils.ToDateString(ValueDate_1)) +
                    ", @ValueDate_2 = " + Utils.valNull(Utils.ToDateString(ValueDate_2)) +
                    ", @BankAccountFK_1 = " + Utils.valNull(BankAccountFK_1.ToString(), true) +
                    ", @BankAccountFK_2 = " + Utils.valNull(BankAccountFK_2.ToString(), true) +
                    ", @PaymentRef_1 = " + Utils.valNull(PaymentRef_1, false) +
                    ", @ReceiptRef_1 = " + Utils.valNull(ReceiptRef_1, false) +
                     ", @PaidBy_1 = " + Utils.valNull(PaidBy_1.ToString(), true) +
                    ", @PaidBy_2 = " + Utils.valNull(PaidBy_2.ToString(), true)) + "'";
        }

        /// <summary>
        /// Hides the backing field from the debugger, so its variables window shows only the public
        /// property. Every pair below follows this pattern: a plain getter, and a setter that
        /// stores the value unchanged with no checks.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set
            {
                {
                    _EntryID_1 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set
            {
                {
                    _EntryID_2 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillBoardBookingFK_1;
        public int? BillBoardBookingFK_1
        {
            get { return _BillBoardBookingFK_1; }
            set
            {
                {
                    _BillBoardBookingFK_1 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillBoardBookingFK_2;
        public int? BillBoardBookingFK_2
        {
            get { return _BillBoardBookingFK_2; }
            set
            {
                {
                    _BillBoardBookingFK_2 = value;
                }
            }
        }

        /// <summary>
        /// The amount bounds are nullable, so an unset bound stays distinct from a zero amount. A
        /// value of 0 is written as 0, while null becomes an empty string.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _AmountPaid_1;
        public decimal? AmountPaid_1
        {
            get { return _AmountPaid_1; }
            set
            {
                {
                    _AmountPaid_1 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _AmountPaid_2;
        public decimal? AmountPaid_2
        {
            get { return _AmountPaid_2; }
            set
            {
                {
                    _AmountPaid_2 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;
        public int? CurrencyFK_1
        {
            get { return _CurrencyFK_1; }
            set
            {
                {
                    _CurrencyFK_1 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;
        public int? CurrencyFK_2
        {
            get { return _CurrencyFK_2; }
            set
            {
                {
                    _CurrencyFK_2 = value;
                }
            }
        }

        /// <summary>
        /// Date bounds are the only ones formatted by Utils.ToDateString before valNull, so the
        /// date text in the command comes from that helper, not from DateTime.ToString.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_1;
        public DateTime? TransDate_1
        {
            get { return _TransDate_1; }
            set
            {
                {
                    _TransDate_1 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_2;
        public DateTime? TransDate_2
        {
            get { return _TransDate_2; }
            set
            {
                {
                    _TransDate_2 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_1;
        public DateTime? ValueDate_1
        {
            get { return _ValueDate_1; }
            set
            {
                {
                    _ValueDate_1 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_2;
        public DateTime? ValueDate_2
        {
            get { return _ValueDate_2; }
            set
            {
                {
                    _ValueDate_2 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BankAccountFK_1;
        public int? BankAccountFK_1
        {
            get { return _BankAccountFK_1; }
            set
            {
                {
                    _BankAccountFK_1 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BankAccountFK_2;
        public int? BankAccountFK_2
        {
            get { return _BankAccountFK_2; }
            set
            {
                {
                    _BankAccountFK_2 = value;
                }
            }
        }

        /// <summary>
        /// Text filters go to valNull with false, unlike the numeric bounds. The whole clause,
        /// including these values, then passes through Utils.ReplaceQuote in Search.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PaymentRef_1;
        public string PaymentRef_1
        {
            get { return _PaymentRef_1; }
            set
            {
                {
                    _PaymentRef_1 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PaymentRef_2;
        public string PaymentRef_2
        {
            get { return _PaymentRef_2; }
            set
            {
                {
                    _PaymentRef_2 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ReceiptRef_1;
        public string ReceiptRef_1
        {
            get { return _ReceiptRef_1; }
            set
            {
                {
                    _ReceiptRef_1 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ReceiptRef_2;
        public string ReceiptRef_2
        {
            get { return _ReceiptRef_2; }
            set
            {
                {
                    _ReceiptRef_2 = value;
                }
            }
        }

        /// <summary>
        /// Bounds on the nullable PaidBy column, which BillBoardBookingPayment uses to look up the
        /// paying Customer. Like the other int? pairs, an unset value becomes an empty string
        /// before valNull sees it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _PaidBy_1;
        public int? PaidBy_1
        {
            get { return _PaidBy_1; }
            set
            {
                {
                    _PaidBy_1 = value;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _PaidBy_2;
        public int? PaidBy_2
        {
            get { return _PaidBy_2; }
            set
            {
                {
                    _PaidBy_2 = value;
                }
            }
        }

    }
}
