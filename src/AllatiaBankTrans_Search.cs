/*
 * Builds the text of a stored-procedure call that searches bank transaction rows, using filter
 * values held on this object. Each filter is a nullable property that comes in a pair with
 * suffixes _1 and _2. Callers fill in the properties, usually through MVC model binding, and then
 * call Search. Search adds a named parameter for each property that has a value, after the
 * session-derived user and session parameters that every call carries. The procedure name can be
 * changed only from code, because the Bind attribute stops model binding from setting SysDataSP.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AllatiaBankTrans_Search
    {        
        #region Primitive Properties
    
        /// <summary>
        /// Integer filters such as this one are left out of the EXEC text while null. When set, the
        /// value is turned into a string with ToString and passed to Utils.valNull with true as its
        /// second argument, the same flag given to all numeric filters.
        /// </summary>
        public Nullable<int> EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        /// <summary>
        /// DebuggerBrowsable Never hides the backing fields in the debugger, so only the public
        /// properties show when an instance is inspected.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;
    
        public Nullable<int> EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2;
    
        public Nullable<int> Id_1
        {
            get { return _Id_1; }
            set { _Id_1 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<int> _Id_1;
    
        public Nullable<int> Id_2
        {
            get { return _Id_2; }
            set { _Id_2 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<int> _Id_2;
    
        public Nullable<int> AllatiaBankReportId_1
        {
            get { return _AllatiaBankReportId_1; }
            set { _AllatiaBankReportId_1 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<int> _AllatiaBankReportId_1;
    
        public Nullable<int> AllatiaBankReportId_2
        {
            get { return _AllatiaBankReportId_2; }
            set { _AllatiaBankReportId_2 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<int> _AllatiaBankReportId_2;
    
        public Nullable<int> AllatiaBankReportFK_1
        {
            get { return _AllatiaBankReportFK_1; }
            set { _AllatiaBankReportFK_1 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<int> _AllatiaBankReportFK_1;
    
        public Nullable<int> AllatiaBankReportFK_2
        {
            get { return _AllatiaBankReportFK_2; }
            set { _AllatiaBankReportFK_2 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<int> _AllatiaBankReportFK_2;
    
        /// <summary>
        /// String filters are tested against null, not emptiness. An empty string still produces a
        /// parameter, and its value goes through Utils.valNull with false as the second argument.
        /// </summary>
        public string UniqueTransactionID_1
        {
            get { return _UniqueTransactionID_1; }
            set { _UniqueTransactionID_1 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _UniqueTransactionID_1;
    
        public string UniqueTransactionID_2
        {
            get { return _UniqueTransactionID_2; }
            set { _UniqueTransactionID_2 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _UniqueTransactionID_2;
    
        /// <summary>
        /// This decimal filter is formatted with CultureInfo.InvariantCulture in Search. A value of
        /// 1234.5 is then always written as "1234.5", even on a server whose culture uses a comma.
        /// A comma would split the parameter list of the EXEC statement.
        /// </summary>
        public Nullable<decimal> PayerNuban_1
        {
            get { return _PayerNuban_1; }
            set { _PayerNuban_1 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _PayerNuban_1;
    
        public Nullable<decimal> PayerNuban_2
        {
            get { return _PayerNuban_2; }
            set { _PayerNuban_2 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _PayerNuban_2;
    
        public Nullable<decimal> PayeeNuban_1
        {
            get { return _PayeeNuban_1; }
            set { _PayeeNuban_1 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _PayeeNuban_1;
    
        public Nullable<decimal> PayeeNuban_2
        {
            get { return _PayeeNuban_2; }
            set { _PayeeNuban_2 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _PayeeNuban_2;
    
        public string TransactionCurrency_1
        {
            get { return _TransactionCurrency_1; }
            set { _TransactionCurrency_1 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _TransactionCurrency_1;
    
        public string TransactionCurrency_2
        {
            get { return _TransactionCurrency_2; }
            set { _TransactionCurrency_2 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _TransactionCurrency_2;
    
        /// <summary>
        /// Amounts follow the same invariant-culture formatting as the other decimal filters, so
        /// 99.95 stays "99.95" in the generated SQL.
        /// </summary>
        public Nullable<decimal> TransactionAmount_1
        {
            get { return _TransactionAmount_1; }
            set { _TransactionAmount_1 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _TransactionAmount_1;
    
        public Nullable<decimal> TransactionAmount_2
        {
            get { return _TransactionAmount_2; }
            set { _TransactionAmount_2 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _TransactionAmount_2;
    
        /// <summary>
        /// Dates are turned into text by the ToDateString extension and passed to Utils.valNull
        /// with a single argument, unlike the numeric and string filters.
        /// </summary>
        public Nullable<System.DateTime> TransactionDate_1
        {
            get { return _TransactionDate_1; }
            set { _TransactionDate_1 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _TransactionDate_1;
    
        public Nullable<System.DateTime> TransactionDate_2
        {
            get { return _TransactionDate_2; }
            set { _TransactionDate_2 = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _TransactionDate_2;
    
        #endregion

        #region SQLs and Stored Procedures

        /// <summary>
        /// Default name of the procedure that Search executes. It is written into the command text
        /// as it stands, without quoting.
        /// </summary>
        private string _SysDataSP = "dbo.spAllatiaBankTransData"; 
        /// <summary>
        /// The Bind attribute on the class excludes this property from MVC model binding, so a
        /// posted form or query string cannot change which procedure runs. Only code can assign it.
        /// </summary>
        public string SysDataSP
        {
            // The private getter means only code inside this class reads the procedure name, and
            // Search is the one place that does.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Returns the command text without running it, so the caller is responsible for executing
        /// the string against the database.
        /// </summary>
        public string Search()
        {
            // Parameters are concatenated in a fixed order: @UserID and @SessionID first, then
            // each set filter, each preceded by ", ". Both session values are read when Search is
            // called, so it depends on the current session. For example, with only EntryID_1 = 5
            // set, the result is "EXEC dbo.spAllatiaBankTransData @UserID = …, @SessionID = …,
            // @EntryID_1 = " followed by what Utils.valNull returns for "5" and true. Leaving out
            // unset filters lets the procedure use its own parameter defaults. The ?. and ?? "" on
            // decimal values are never reached with null, because each term is guarded by HasValue
            // first.
            return $"EXEC {SysDataSP} " +
                $"@UserID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                (!this.EntryID_1.HasValue ? "" : $", @EntryID_1 = {Utils.valNull(this.EntryID_1.ToString(),true)}") +
                (!this.EntryID_2.HasValue ? "" : $", @EntryID_2 = {Utils.valNull(this.EntryID_2.ToString(),true)}") +
                (!this.Id_1.HasValue ? "" : $", @Id_1 = {Utils.valNull(this.Id_1.ToString(),true)}") +
                (!this.Id_2.HasValue ? "" : $", @Id_2 = {Utils.valNull(this.Id_2.ToString(),true)}") +
                (!this.AllatiaBankReportId_1.HasValue ? "" : $", @AllatiaBankReportId_1 = {Utils.valNull(this.AllatiaBankReportId_1.ToString(),true)}") +
                (!this.AllatiaBankReportId_2.HasValue ? "" : $", @AllatiaBankReportId_2 = {Utils.valNull(this.AllatiaBankReportId_2.ToString(),true)}") +
                (!this.AllatiaBankReportFK_1.HasValue ? "" : $", @AllatiaBankReportFK_1 = {Utils.valNull(this.AllatiaBankReportFK_1.ToString(),true)}") +
                (!this.AllatiaBankReportFK_2.HasValue ? "" : $", @AllatiaBankReportFK_2 = {Utils.valNull(this.AllatiaBankReportFK_2.ToString(),true)}") +
                (this.UniqueTransactionID_1 == null ? "" : $", @UniqueTransactionID_1 = {Utils.valNull(this.UniqueTransactionID_1,false)}") +
                (!this.PayerNuban_1.HasValue ? "" : $", @PayerNuban_1 = {Utils.valNull(this.PayerNuban_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)}") +
                (!this.PayerNuban_2.HasValue ? "" : $", @PayerNuban_2 = {Utils.valNull(this.PayerNuban_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)}") +
                (!this.PayeeNuban_1.HasValue ? "" : $", @PayeeNuban_1 = {Utils.valNull(this.PayeeNuban_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)}") +
                (!this.PayeeNuban_2.HasValue ? "" : $", @PayeeNuban_2 = {Utils.valNull(this.PayeeNuban_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)}") +
                (this.TransactionCurrency_1 == null ? "" : $", @TransactionCurrency_1 = {Utils.valNull(this.TransactionCurrency_1,false)}") +
                (!this.TransactionAmount_1.HasValue ? "" : $", @TransactionAmount_1 = {Utils.valNull(this.TransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)}") +
                (!this.TransactionAmount_2.HasValue ? "" : $", @TransactionAmount_2 = {Utils.valNull(this.TransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)}") +
                (!this.TransactionDate_1.HasValue ? "" : $", @TransactionDate_1 = {Utils.valNull($"{this.TransactionDate_1.ToDateString()}")}") +
                (!this.TransactionDate_2.HasValue ? "" : $", @TransactionDate_2 = {Utils.valNull($"{this.TransactionDate_2.ToDateString()}")}");
        }
        #endregion
        
    }
}
