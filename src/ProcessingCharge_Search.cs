using System.Globalization;
using System;
using System.Web;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.Diagnostics;


namespace ErpWeb.Services.Models
{
///
/// Create a Search helper.
///
    public partial class ProcessingCharge_Search
    {
		#if REPEAT // built in ProcessingCharge_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "SysData_BM"; 
		public string Search()
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (this.EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) + (this.EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) + (this.DebitAccountFK_1 == null ? "" : ", @DebitAccountFK_1=" + Utils.valNull(this.DebitAccountFK_1.ToString(), true)) + (this.DebitAccountFK_2 == null ? "" : ", @DebitAccountFK_2=" + Utils.valNull(this.DebitAccountFK_2.ToString(), true)) + (this.TransactionDate_1 == null ? "" : ", @TransactionDate_1=" + Utils.valNull(Utils.ToDateString(this.TransactionDate_1))) + (this.TransactionDate_2 == null ? "" : ", @TransactionDate_2=" + Utils.valNull(Utils.ToDateString(this.TransactionDate_2))) + (this.TransactionReference_1 == null ? "" : ", @TransactionReference_1=" + Utils.valNull(this.TransactionReference_1, false)) + (this.TotalDebitAmount_1 == null ? "" : ", @TotalDebitAmount_1=" + Utils.valNull(this.TotalDebitAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.TotalDebitAmount_2 == null ? "" : ", @TotalDebitAmount_2=" + Utils.valNull(this.TotalDebitAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.ProcessingChargeAmount_1 == null ? "" : ", @ProcessingChargeAmount_1=" + Utils.valNull(this.ProcessingChargeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.ProcessingChargeAmount_2 == null ? "" : ", @ProcessingChargeAmount_2=" + Utils.valNull(this.ProcessingChargeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.ProcessingChargeAccountFK_1 == null ? "" : ", @ProcessingChargeAccountFK_1=" + Utils.valNull(this.ProcessingChargeAccountFK_1.ToString(), true)) + (this.ProcessingChargeAccountFK_2 == null ? "" : ", @ProcessingChargeAccountFK_2=" + Utils.valNull(this.ProcessingChargeAccountFK_2.ToString(), true)) + (this.Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(this.Notes_1, false)) + (this.BankTransactionFK_1 == null ? "" : ", @BankTransactionFK_1=" + Utils.valNull(this.BankTransactionFK_1.ToString(), true)) + (this.BankTransactionFK_2 == null ? "" : ", @BankTransactionFK_2=" + Utils.valNull(this.BankTransactionFK_2.ToString(), true));
		}
		#endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _DebitAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _DebitAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransactionDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransactionDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TransactionReference_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _TotalDebitAmount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _TotalDebitAmount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _ProcessingChargeAmount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _ProcessingChargeAmount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _ProcessingChargeAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _ProcessingChargeAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _BankTransactionFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _BankTransactionFK_2;

        public Int32? EntryID_1                                 {
            [DebuggerStepThrough]
            get { return this._EntryID_1; } set { this._EntryID_1 = value; }
        }
        #if REPEAT // built in ProcessingCharge_Search.Criteria.cs
        public Int32? EntryID_2                                 {
            [DebuggerStepThrough]
            get { return this._EntryID_2; } set { this._EntryID_2 = value; }
        }
        #endif
        public Int32? DebitAccountFK_1                                 {
            [DebuggerStepThrough]
            get { return this._DebitAccountFK_1; } set { this._DebitAccountFK_1 = value; }
        }
        #if REPEAT // built in ProcessingCharge_Search.Criteria.cs
        public Int32? DebitAccountFK_2                                 {
            [DebuggerStepThrough]
            get { return this._DebitAccountFK_2; } set { this._DebitAccountFK_2 = value; }
        }
        public DateTime? TransactionDate_1                                 {
            [DebuggerStepThrough]
            get { return this._TransactionDate_1; } set { this._TransactionDate_1 = value; }
        }
        public DateTime? TransactionDate_2                                 {
            [DebuggerStepThrough]
            get { return this._TransactionDate_2; } set { this._TransactionDate_2 = value; }
        }
        #endif
        public string TransactionReference_1                                 {
            [DebuggerStepThrough]
            get { return this._TransactionReference_1; } set { this._TransactionReference_1 = value; }
        }
        #if REPEAT // built in ProcessingCharge_Search.Criteria.cs
        public Decimal? TotalDebitAmount_1                                 {
            [DebuggerStepThrough]
            get { return this._TotalDebitAmount_1; } set { this._TotalDebitAmount_1 = value; }
        }
        public Decimal? TotalDebitAmount_2                                 {
            [DebuggerStepThrough]
            get { return this._TotalDebitAmount_2; } set { this._TotalDebitAmount_2 = value; }
        }
        public Decimal? ProcessingChargeAmount_1                                 {
            [DebuggerStepThrough]
            get { return this._ProcessingChargeAmount_1; } set { this._ProcessingChargeAmount_1 = value; }
        }
        public Decimal? ProcessingChargeAmount_2                                 {
            [DebuggerStepThrough]
            get { return this._ProcessingChargeAmount_2; } set { this._ProcessingChargeAmount_2 = value; }
        }
        #endif
        public Int32? ProcessingChargeAccountFK_1                                 {
            [DebuggerStepThrough]
            get { return this._ProcessingChargeAccountFK_1; } set { this._ProcessingChargeAccountFK_1 = value; }
        }
        #if REPEAT // built in ProcessingCharge_Search.Criteria.cs
        public Int32? ProcessingChargeAccountFK_2                                 {
            [DebuggerStepThrough]
            get { return this._ProcessingChargeAccountFK_2; } set { this._ProcessingChargeAccountFK_2 = value; }
        }
        #endif
        public string Notes_1                                 {
            [DebuggerStepThrough]
            get { return this._Notes_1; } set { this._Notes_1 = value; }
        }
        public Int32? BankTransactionFK_1                                 {
            [DebuggerStepThrough]
            get { return this._BankTransactionFK_1; } set { this._BankTransactionFK_1 = value; }
        }
        #if REPEAT // built in ProcessingCharge_Search.Criteria.cs
        public Int32? BankTransactionFK_2                                 {
            [DebuggerStepThrough]
            get { return this._BankTransactionFK_2; } set { this._BankTransactionFK_2 = value; }
        }
        #endif
        }
}
