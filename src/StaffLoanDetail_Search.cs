using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    public partial class StaffLoanDetail_Search
    {
        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _StaffLoanRequestFK_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PeriodicRepmtAmount_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _InterestRate_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _RepmtFrequencyFK_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _LoanStartDate_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _RepmtStartDate_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PostingChartPrincipalFK_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PostingChartInterestFK_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _LoanTenorMonths_1;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _StaffLoanRequestFK_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PeriodicRepmtAmount_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _InterestRate_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _RepmtFrequencyFK_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _LoanStartDate_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _RepmtStartDate_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PostingChartPrincipalFK_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PostingChartInterestFK_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _LoanTenorMonths_2;
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        public string SysDataSP { get; set; } = "[spTbStaffLoanDetail]";
        #endif

        #if REPEAT // built in StaffLoanDetail_Search.Criteria.cs
        public string Search()
        {
            return string.Concat(new string[31]
            {
      "EXEC ",
      this.SysDataSP,
      " @EntryID=-1, @DukeUsername=\'",
      Utils.GetSessionValue(Sessions.UserEntryID),
      "\', @DukeSessionID=\'",
      Utils.GetSessionValue(Sessions.SessionID) + "\'",
      this.EntryID_1.HasValue ? "\n   ,@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "",
      this.EntryID_2.HasValue ? "\n   ,@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "",
      this.StaffLoanRequestFK_1.HasValue ? "\n   ,@StaffLoanRequestFK_1=" + Utils.valNull(this.StaffLoanRequestFK_1.ToString(), true) : "",
      this.StaffLoanRequestFK_2.HasValue ? "\n   ,@StaffLoanRequestFK_2=" + Utils.valNull(this.StaffLoanRequestFK_2.ToString(), true) : "",
      this.Amount_1.HasValue ? "\n   ,@Amount_1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
      this.Amount_2.HasValue ? "\n   ,@Amount_2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
      this.CurrencyFK_1.HasValue ? "\n   ,@CurrencyFK_1=" + Utils.valNull(this.CurrencyFK_1.ToString(), true) : "",
      this.CurrencyFK_2.HasValue ? "\n   ,@CurrencyFK_2=" + Utils.valNull(this.CurrencyFK_2.ToString(), true) : "",
      this.PeriodicRepmtAmount_1.HasValue ? "\n   ,@PeriodicRepmtAmount_1=" + Utils.valNull(this.PeriodicRepmtAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
      this.PeriodicRepmtAmount_2.HasValue ? "\n   ,@PeriodicRepmtAmount_2=" + Utils.valNull(this.PeriodicRepmtAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
      this.InterestRate_1.HasValue ? "\n   ,@InterestRate_1=" + Utils.valNull(this.InterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
      this.InterestRate_2.HasValue ? "\n   ,@InterestRate_2=" + Utils.valNull(this.InterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
      this.RepmtFrequencyFK_1.HasValue ? "\n   ,@RepmtFrequencyFK_1=" + Utils.valNull(this.RepmtFrequencyFK_1.ToString(), true) : "",
      this.RepmtFrequencyFK_2.HasValue ? "\n   ,@RepmtFrequencyFK_2=" + Utils.valNull(this.RepmtFrequencyFK_2.ToString(), true) : "",
      this.LoanStartDate_1.HasValue ? "\n   ,@LoanStartDate_1=" + Utils.valNull(Utils.ToDateString(this.LoanStartDate_1)) : "",
      this.LoanStartDate_2.HasValue ? "\n   ,@LoanStartDate_2=" + Utils.valNull(Utils.ToDateString(this.LoanStartDate_2)) : "",
      this.RepmtStartDate_1.HasValue ? "\n   ,@RepmtStartDate_1=" + Utils.valNull(Utils.ToDateString(this.RepmtStartDate_1)) : "",
      this.RepmtStartDate_2.HasValue ? "\n   ,@RepmtStartDate_2=" + Utils.valNull(Utils.ToDateString(this.RepmtStartDate_2)) : "",
      this.PostingChartPrincipalFK_1.HasValue ? "\n   ,@PostingChartPrincipalFK_1=" + Utils.valNull(this.PostingChartPrincipalFK_1.ToString(), true) : "",
      this.PostingChartPrincipalFK_2.HasValue ? "\n   ,@PostingChartPrincipalFK_2=" + Utils.valNull(this.PostingChartPrincipalFK_2.ToString(), true) : "",
      this.PostingChartInterestFK_1.HasValue ? "\n   ,@PostingChartInterestFK_1=" + Utils.valNull(this.PostingChartInterestFK_1.ToString(), true) : "",
      this.PostingChartInterestFK_2.HasValue ? "\n   ,@PostingChartInterestFK_2=" + Utils.valNull(this.PostingChartInterestFK_2.ToString(), true) : "",
      this.Notes_1 != null ? "\n   ,@Notes_1=" + Utils.valNull(this.Notes_1, false) : "",
      this.LoanTenorMonths_1.HasValue ? "\n   ,@LoanTenorMonths_1=" + Utils.valNull(this.LoanTenorMonths_1.ToString(), true) : "",
      this.LoanTenorMonths_2.HasValue ? "\n   ,@LoanTenorMonths_2=" + Utils.valNull(this.LoanTenorMonths_2.ToString(), true) : ""
            });
        }
        #endif
    }
}
