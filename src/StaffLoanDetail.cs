/*
 * Holds one staff loan detail row of tbStaffLoanDetail and links it to its request, currency,
 * repayment frequency and two posting-chart accounts. ToStringUrlParameters builds the key=value
 * list that ToString, ToStringJson and ToStringUrl reshape by string replacement. With parents
 * included, each set foreign key is expanded through the matching navigation getter, which loads
 * its row once and caches it. Repayment rows are the exception: they are queried fresh on every
 * call, as a parameterized async query. The static ALL and Row* methods only build EXEC text for
 * the procedure in the static SysDataSP, which must be set first.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using System.Globalization;
    using ErpWeb.Services.MyCode;

    [Table("tbStaffLoanDetail", Schema = "dbo")]
    public partial class StaffLoanDetail
    {
        /// <summary>
        /// Backing fields are hidden from the debugger, so only the wrapping properties show in
        /// watch windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _StaffLoanRequestFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Amount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CurrencyFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _PeriodicRepmtAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _InterestRate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _RepmtFrequencyFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _LoanStartDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _RepmtStartDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _PostingChartPrincipalFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _PostingChartInterestFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _LoanTenorMonths;

        /// <summary>
        /// The five fields below cache parent rows for the navigation getters and stay null until a
        /// lookup finds a row. The principal and interest accounts each have their own cache, even
        /// when both keys point at the same account.
        /// </summary>
        private StaffLoanRequest _StaffLoanRequestStaffLoanRequestFK;

        private Currency _CurrencyCurrencyFK;

        private Frequency _FrequencyRepmtFrequencyFK;

        private PostingChart _PostingChartPostingChartPrincipalFK;

        private PostingChart _PostingChartPostingChartInterestFK;

        private static string _SelectSQLText = "SELECT * FROM tbStaffLoanDetail LEFT JOIN tbStaffLoanRequest AS EDITABLE2 ON .. LEFT JOIN tbCurrency AS EDITABLE3 ON .. LEFT JOIN tbFrequency AS EDITABLE4 ON .. LEFT JOIN tbPostingChart AS EDITABLE5 ON .. LEFT JOIN tbPostingChart AS EDITABLE6 ON ..";

        public string _ModelName => "StaffLoanDetail";

        public string _TableName => "tbStaffLoanDetail";

        public string _SelectSQL => 

        "SELECT * FROM tbStaffLoanDetail LEFT JOIN ..";

        /// <summary>
        /// Without parents and with quotes removed, a detail with EntryID 9 and Amount 500 gives
        /// ,EntryID:9,Amount:500,LoanStartDate:…, followed by the remaining values that are set.
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("&", ",").Replace("=", ":").Replace("\"", "");

        /// <summary>
        /// Parents are included by default, so this can run up to five lookups, one per set foreign
        /// key whose row is not yet cached.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&", ",").Replace("=", ":").Replace("\'", "\"").Replace("True", "true").Replace("False", "false");

        /// <summary>
        /// Amount is left out only when it is exactly zero. LoanStartDate, RepmtStartDate,
        /// IsDeleted and SysRowVersion are always written, so unset dates appear as
        /// DateTime.MinValue in the current culture's format. The int keys are skipped below 1. The
        /// nullable keys CurrencyFK and the two posting-chart keys are skipped only when null, so a
        /// stored 0 is still written or expanded.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => "" + ((EntryID < 1) ? "" : ("&EntryID=" + EntryID + "")) + "" + ((StaffLoanRequestFK < 1) ? "" : ((!withParents) ? ("&StaffLoanRequestFK=" + StaffLoanRequestFK + "") : ("&StaffLoanRequestStaffLoanRequestFK=" + StaffLoanRequestStaffLoanRequestFK.ToStringUrlParameters(withParents) + ""))) + "" + ((Amount == decimal.Zero) ? "" : ("&Amount=" + Amount + "")) + "" + ((!CurrencyFK.HasValue) ? "" : (withParents ? ("&CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "") : ("&CurrencyFK=" + CurrencyFK + ""))) + "" + ((!PeriodicRepmtAmount.HasValue) ? "" : ("&PeriodicRepmtAmount=" + PeriodicRepmtAmount + "")) + "" + ((!InterestRate.HasValue) ? "" : ("&InterestRate=" + InterestRate + "")) + "" + ((RepmtFrequencyFK < 1) ? "" : (withParents ? ("&FrequencyRepmtFrequencyFK=" + FrequencyRepmtFrequencyFK.ToStringUrlParameters(withParents) + "") : ("&RepmtFrequencyFK=" + RepmtFrequencyFK + ""))) + "&LoanStartDate=" + LoanStartDate + "&RepmtStartDate=" + RepmtStartDate + "" + ((!PostingChartPrincipalFK.HasValue) ? "" : (withParents ? ("&PostingChartPostingChartPrincipalFK=" + PostingChartPostingChartPrincipalFK.ToStringUrlParameters(withParents) + "") : ("&PostingChartPrincipalFK=" + PostingChartPrincipalFK + ""))) + "" + ((!PostingChartInterestFK.HasValue) ? "" : (withParents ? ("&PostingChartPostingChartInterestFK=" + PostingChartPostingChartInterestFK.ToStringUrlParameters(withParents) + "") : ("&PostingChartInterestFK=" + PostingChartInterestFK + ""))) + "" + ((string.IsNullOrEmpty(Notes)) ? "" : ("&Notes=" + Notes + "")) + "" + ((!CreatedBy.HasValue) ? "" : ("&CreatedBy=" + CreatedBy + "")) + "" + ((!CreatedOn.HasValue) ? "" : ("&CreatedOn=" + CreatedOn + "")) + "" + ((!UpdatedBy.HasValue) ? "" : ("&UpdatedBy=" + UpdatedBy + "")) + "" + ((!UpdatedOn.HasValue) ? "" : ("&UpdatedOn=" + UpdatedOn + "")) + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "" + ((string.IsNullOrEmpty(SysRef)) ? "" : ("&SysRef=" + SysRef + "")) + "" + ((!LoanTenorMonths.HasValue) ? "" : ("&LoanTenorMonths=" + LoanTenorMonths + "")) + "";

        /// <summary>
        /// Uses the parameter list without parents, strips double quotes and any picSrc=&amp;
        /// fragment, and keeps the leading ampersand.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("picSrc=&", "").Replace("\"", "");

        /// <summary>
        /// Returns the repayment rows whose StaffLoanDetailFK equals this EntryID. Results are not
        /// cached, so every call runs a new query.
        /// </summary>
        public virtual async Task<ICollection<StaffLoanRepmt>> StaffLoanRepmtStaffLoanDetailFKs(string sqlFilter = "")
        {
            // EntryID goes in as a SQL parameter, and a non-empty sqlFilter is added as raw text
            // inside AND ( ). Example: the filter IsDeleted=0 gives … WHERE StaffLoanDetailFK =
            // @EntryID AND (IsDeleted=0). ConfigureAwait(false) lets the continuation run without
            // returning to the captured context.
            return DTO.StaffLoanRepmt(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbStaffLoanRepmt] WHERE StaffLoanDetailFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)).ConfigureAwait(continueOnCapturedContext: false));
        }

        [InverseProperty("StaffLoanDetailStaffLoanRequestFKs")]
        [ForeignKey("StaffLoanRequestFK")]
        public virtual StaffLoanRequest StaffLoanRequestStaffLoanRequestFK
        {
            get
            {
                // The request key is a non-nullable int, so 0 or below counts as no parent, and
                // null is returned without a query.
                if (StaffLoanRequestFK > 0)
                {
                    // A found request is cached and kept even if StaffLoanRequestFK changes later.
                    // When no row matches, nothing is cached and the next read queries again.
                    return _StaffLoanRequestStaffLoanRequestFK ?? (_StaffLoanRequestStaffLoanRequestFK = DTO.StaffLoanRequest_X("SELECT * FROM tbStaffLoanRequest WHERE EntryID=" + StaffLoanRequestFK + "").FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        [InverseProperty("StaffLoanDetailCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // CurrencyFK is nullable, so only null skips the lookup. A value of 0 still runs a
                // query, which then returns null when no currency row matches.
                if (CurrencyFK.HasValue)
                {
                    // The currency is loaded once and reused. A missing row leaves the cache null,
                    // so the next read queries again.
                    return _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK + "").FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        [InverseProperty("StaffLoanDetailRepmtFrequencyFKs")]
        [ForeignKey("RepmtFrequencyFK")]
        public virtual Frequency FrequencyRepmtFrequencyFK
        {
            get
            {
                // RepmtFrequencyFK is a non-nullable int, so a value below 1 means no frequency,
                // and no query is run.
                if (RepmtFrequencyFK > 0)
                {
                    return _FrequencyRepmtFrequencyFK ?? (_FrequencyRepmtFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + RepmtFrequencyFK + "").FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        [InverseProperty("StaffLoanDetailPostingChartPrincipalFKs")]
        [ForeignKey("PostingChartPrincipalFK")]
        public virtual PostingChart PostingChartPostingChartPrincipalFK
        {
            get
            {
                // Like the currency key, only null skips the principal-account lookup; 0 still
                // queries.
                if (PostingChartPrincipalFK.HasValue)
                {
                    return _PostingChartPostingChartPrincipalFK ?? (_PostingChartPostingChartPrincipalFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartPrincipalFK + "").FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        [InverseProperty("StaffLoanDetailPostingChartInterestFKs")]
        [ForeignKey("PostingChartInterestFK")]
        public virtual PostingChart PostingChartPostingChartInterestFK
        {
            get
            {
                // The interest account uses its own key and cache, so reading it never reuses the
                // principal account's loaded row.
                if (PostingChartInterestFK.HasValue)
                {
                    // The interest account follows the same load-once rule: it is cached when
                    // found and looked up again while missing.
                    return _PostingChartPostingChartInterestFK ?? (_PostingChartPostingChartInterestFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartInterestFK + "").FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => " EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",  @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext reuse the ALL prefix and change only the
        /// named parameter that receives id.
        /// </summary>
        public static string RowFirst(int id, string search = "") => " EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",  @RowFirst = " + id.ToString(CultureInfo.InvariantCulture) + "";

        public static string RowLast(int id, string search = "") => " EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",  @RowLast = " + id.ToString(CultureInfo.InvariantCulture) + "";

        public static string RowPrevious(int id, string search = "") => " EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",  @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture) + "";

        public static string RowNext(int id, string search = "") => " EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",  @RowNext = " + id.ToString(CultureInfo.InvariantCulture) + "";
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        public System.Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// A currency key set to 0 is not treated as empty here: it is still written to the
        /// parameter text and still queried.
        /// </summary>
        public System.Nullable<int> CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public System.Nullable<decimal> InterestRate { get { return _InterestRate; } set { _InterestRate = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// This is a non-nullable date, so a detail that was never given one holds
        /// DateTime.MinValue, and that value is still written to the parameter text.
        /// </summary>
        public DateTime LoanStartDate { get { return _LoanStartDate; } set { _LoanStartDate = value; } }
        public System.Nullable<int> LoanTenorMonths { get { return _LoanTenorMonths; } set { _LoanTenorMonths = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public System.Nullable<decimal> PeriodicRepmtAmount { get { return _PeriodicRepmtAmount; } set { _PeriodicRepmtAmount = value; } }
        public System.Nullable<int> PostingChartInterestFK { get { return _PostingChartInterestFK; } set { _PostingChartInterestFK = value; } }
        public System.Nullable<int> PostingChartPrincipalFK { get { return _PostingChartPrincipalFK; } set { _PostingChartPrincipalFK = value; } }
        public int RepmtFrequencyFK { get { return _RepmtFrequencyFK; } set { _RepmtFrequencyFK = value; } }
        public DateTime RepmtStartDate { get { return _RepmtStartDate; } set { _RepmtStartDate = value; } }
        public int StaffLoanRequestFK { get { return _StaffLoanRequestFK; } set { _StaffLoanRequestFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public System.Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
