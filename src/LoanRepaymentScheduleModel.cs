using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbLoanRepaymentSchedule", Schema = "dbo")]
    public partial class LoanRepaymentSchedule
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _LoanFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateDue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _PrincipalAmountDue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _InterestAmountDue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _PrincipalAmountRepaid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _InterestAmountRepaid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _RunningBalance;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PostingChartFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private Loan _LoanLoanFK;

        private PostingChart _PostingChartPostingChartFK;

        private static string _DataModelName = "LoanRepaymentSchedule";

        public string _ModelName
        {
            get { return "LoanRepaymentSchedule"; }
        }

        public string _TableName
        {
            get { return "tbLoanRepaymentSchedule"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo." + _TableName; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "").Replace("=", "").Replace("\"", "").Replace("'", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + (EntryID < 1 ? "" : ("EntryID" + EntryID + "&"))
                + (LoanFK < 1 ? "" : (withParents ? ("LoanFK" + LoanLoanFK.ToStringUrlParameters(withParents) + "&") : ("LoanFK" + LoanFK + "&")))
                + ("DateDue" + DateDue + "&")
                + (PrincipalAmountDue == 0 ? "" : ("PrincipalAmountDue" + PrincipalAmountDue + "&"))
                + (InterestAmountDue == null ? "" : ("InterestAmountDue" + InterestAmountDue + "&"))
                + (PrincipalAmountRepaid == 0 ? "" : ("PrincipalAmountRepaid" + PrincipalAmountRepaid + "&"))
                + (InterestAmountRepaid == null ? "" : ("InterestAmountRepaid" + InterestAmountRepaid + "&"))
                + (RunningBalance == null ? "" : ("RunningBalance" + RunningBalance + "&"))
                + (PostingChartFK == null ? "" : (withParents ? ("PostingChartFK" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&") : ("PostingChartFK" + PostingChartFK + "&")))
                + (string.IsNullOrEmpty(Notes) ? "" : ("Notes" + Notes + "&"))
                + (CreatedBy == null ? "" : ("CreatedBy" + CreatedBy + "&"))
                + (CreatedOn == null ? "" : ("CreatedOn" + CreatedOn + "&"))
                + (UpdatedBy == null ? "" : ("UpdatedBy" + UpdatedBy + "&"))
                + (UpdatedOn == null ? "" : ("UpdatedOn" + UpdatedOn + "&"))
                + ("IsDeleted" + IsDeleted + "&")
                + ("SysRowVersion" + SysRowVersion + "&")
                + (string.IsNullOrEmpty(SysRef) ? "" : ("SysRef" + SysRef + "&"))
                + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Parent[LoanFK]->[EntryID] Loan
        /// </summary>
        [InverseProperty("LoanRepaymentScheduleLoanFKs")]
        [ForeignKey("LoanFK")]
        public virtual Loan LoanLoanFK
        {
            get
            {
                if (LoanFK < 1)
                    return null;
                return _LoanLoanFK ?? (_LoanLoanFK = DTO.Loan_X("SELECT * FROM tbLoan WHERE tbLoan.EntryID =" + LoanFK).FirstOrDefault());
            }
        }

        /// <summary>
        /// Parent[PostingChartFK]->[EntryID] PostingChart
        /// </summary>
        [InverseProperty("LoanRepaymentSchedulePostingChartFKs")]
        [ForeignKey("PostingChartFK")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                if (PostingChartFK == null)
                    return null;
                return _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE tbPostingChart.EntryID =" + PostingChartFK).FirstOrDefault());
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @" @DataContext=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @SearchText=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @DataContext=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @SearchText=" + Utils.valNull(search) + @", @IdFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @DataContext=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @SearchText=" + Utils.valNull(search) + @", @IdLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @DataContext=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @SearchText=" + Utils.valNull(search) + @", @IdPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @DataContext=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", @SearchText=" + Utils.valNull(search) + @", @IdNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime DateDue { get { return _DateDue; } set { _DateDue = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public decimal? InterestAmountDue { get { return _InterestAmountDue; } set { _InterestAmountDue = value; } }
        public decimal? InterestAmountRepaid { get { return _InterestAmountRepaid; } set { _InterestAmountRepaid = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int LoanFK { get { return _LoanFK; } set { _LoanFK = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int? PostingChartFK { get { return _PostingChartFK; } set { _PostingChartFK = value; } }
        public decimal PrincipalAmountDue { get { return _PrincipalAmountDue; } set { _PrincipalAmountDue = value; } }
        public decimal PrincipalAmountRepaid { get { return _PrincipalAmountRepaid; } set { _PrincipalAmountRepaid = value; } }
        public decimal? RunningBalance { get { return _RunningBalance; } set { _RunningBalance = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    public partial class LoanRepaymentSchedule_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _LoanFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _LoanFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateDue_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateDue_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PrincipalAmountDue_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PrincipalAmountDue_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _InterestAmountDue_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _InterestAmountDue_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PrincipalAmountRepaid_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PrincipalAmountRepaid_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _InterestAmountRepaid_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _InterestAmountRepaid_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _RunningBalance_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _RunningBalance_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PostingChartFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PostingChartFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;

        private string _ModelName = "LoanRepaymentSchedule";

        public LoanRepaymentSchedule_Search()
        {
        }

        #if REPEAT // built in LoanRepaymentSchedule_Search.cs
        public string Search()
        {
            return @"EXEC " + SysDataSP + @" @DataContext=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (EntryID_1 == null ? "" : @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), isNull: true)) + (EntryID_2 == null ? "" : @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), isNull: true)) + (LoanFK_1 == null ? "" : @", @LoanFK_1=" + Utils.valNull(LoanFK_1.ToString(), isNull: true)) + (LoanFK_2 == null ? "" : @", @LoanFK_2=" + Utils.valNull(LoanFK_2.ToString(), isNull: true)) + (DateDue_1 == null ? "" : @", @DateDue_1=" + Utils.valNull(Utils.ToDateString(DateDue_1))) + (DateDue_2 == null ? "" : @", @DateDue_2=" + Utils.valNull(Utils.ToDateString(DateDue_2))) + (PrincipalAmountDue_1 == null ? "" : @", @PrincipalAmountDue_1=" + Utils.valNull(PrincipalAmountDue_1.ToString(), isNull: true)) + (PrincipalAmountDue_2 == null ? "" : @", @PrincipalAmountDue_2=" + Utils.valNull(PrincipalAmountDue_2.ToString(), isNull: true)) + (InterestAmountDue_1 == null ? "" : @", @InterestAmountDue_1=" + Utils.valNull(InterestAmountDue_1.ToString(), isNull: true)) + (InterestAmountDue_2 == null ? "" : @", @InterestAmountDue_2=" + Utils.valNull(InterestAmountDue_2.ToString(), isNull: true)) + (PrincipalAmountRepaid_1 == null ? "" : @", @PrincipalAmountRepaid_1=" + Utils.valNull(PrincipalAmountRepaid_1.ToString(), isNull: true)) + (PrincipalAmountRepaid_2 == null ? "" : @", @PrincipalAmountRepaid_2=" + Utils.valNull(PrincipalAmountRepaid_2.ToString(), isNull: true)) + (InterestAmountRepaid_1 == null ? "" : @", @InterestAmountRepaid_1=" + Utils.valNull(InterestAmountRepaid_1.ToString(), isNull: true)) + (InterestAmountRepaid_2 == null ? "" : @", @InterestAmountRepaid_2=" + Utils.valNull(InterestAmountRepaid_2.ToString(), isNull: true)) + (RunningBalance_1 == null ? "" : @", @RunningBalance_1=" + Utils.valNull(RunningBalance_1.ToString(), isNull: true)) + (RunningBalance_2 == null ? "" : @", @RunningBalance_2=" + Utils.valNull(RunningBalance_2.ToString(), isNull: true)) + (PostingChartFK_1 == null ? "" : @", @PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), isNull: true)) + (PostingChartFK_2 == null ? "" : @", @PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), isNull: true)) + (Notes_1 == null ? "" : @", @Notes_1=" + Utils.valNull(Notes_1));
        }
        #endif
    }
}
