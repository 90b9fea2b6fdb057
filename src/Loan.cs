/*
 * Maps one row of tbLoan to an object and renders it either as delimited text or as SQL command
 * strings. Scalar properties hold the columns; each read-only navigation property takes a foreign
 * key value, runs a SELECT through the matching DTO helper on first access and keeps the first row
 * in a private field for later reads. ToString, ToStringJson and ToStringUrl all post-process
 * ToStringUrlParameters, which recurses into those navigation properties when withParents is true.
 * The static methods only build exec strings around SysDataSP with the current session's user and
 * session values; executing them is up to the caller.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations; //required for Primary Key
using System.ComponentModel.DataAnnotations.Schema;  //required for Foreign Key
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbLoan", Schema = "dbo")]
    public partial class Loan
    {  
        /// <summary>
        /// Cache fields behind the navigation properties; each stays null until its getter first
        /// runs with a usable key, and once filled it is returned as is on every later read.
        /// </summary>
        private BankName _bankNameBankNameFK;
        private FacilityType _facilityTypeFacilityTypeFK;
        private Frequency _frequencyRepaymentFrequencyFK;
        /// <summary>
        /// Three separate PostingChart caches are needed because three different key columns point
        /// into tbPostingChart.
        /// </summary>
        private PostingChart _postingChartLoanPrincipalPostingFK;
        private PostingChart _postingChartLoanRepaymentPostingFK;
        private PostingChart _postingChartLoanInterestPostingFK;

        public string _ModelName
        {
            get { return "Loan"; }
        }
        
        public string _TableName
        {
            get { return "tbLoan"; }
        }
        
        public string _SelectSQL
        {
            // Every column is cast to a fixed type and aliased back to its own name, so the result
            // set's names and types line up with the properties in the Model Properties region; a
            // new column has to be added both here and there.
            get { return  "SELECT EntryID=CAST(EntryID as int),BankNameFK=CAST(BankNameFK as int),FacilityTypeFK=CAST(FacilityTypeFK as int),DaysTenor=CAST(DaysTenor as int),GracePeriod=CAST(GracePeriod as int),LoanAmount=CAST(LoanAmount as decimal),DateGranted=CAST(DateGranted as datetime),DateDrawn=CAST(DateDrawn as datetime),DateRepaymentStart=CAST(DateRepaymentStart as datetime),MaturityDate=CAST(MaturityDate as datetime),InterestRate=CAST(InterestRate as decimal),UpfrontCharges=CAST(UpfrontCharges as decimal),RepaymentFrequencyFK=CAST(RepaymentFrequencyFK as int),LoanPrincipalPostingFK=CAST(LoanPrincipalPostingFK as int),LoanRepaymentPostingFK=CAST(LoanRepaymentPostingFK as int),LoanInterestPostingFK=CAST(LoanInterestPostingFK as int),Notes=CAST(Notes as varchar),CreatedBy=CAST(CreatedBy as int),CreatedOn=CAST(CreatedOn as datetime),UpdatedBy=CAST(UpdatedBy as int),UpdatedOn=CAST(UpdatedOn as datetime),IsDeleted=CAST(IsDeleted as bit),SysRowVersion=CAST(SysRowVersion as bigint),SysRef=CAST(SysRef as varchar) FROM tbLoan"; 
            }
        }
        public override string ToString()
        {
            // Uses withParents false, then drops the leading ?, turns & separators into ; and any
            // = inside values into :, e.g. "?EntryID:5&DaysTenor:30&" becomes
            // "EntryID:5;DaysTenor:30;".
            return
                this.ToStringUrlParameters().Replace("?", "").Replace("&", ";").Replace("=", ":")
                ;
        }

        public string ToStringJson(bool withParents = true)
        {
            // The & to ; step must run before %3C and %3E become &lt; and &gt;, otherwise those
            // entities would turn into ;lt; and ;gt;. Because withParents defaults to true here,
            // nested parents are loaded and appear between &lt; and &gt;, and the ? of each nested
            // string is removed too.
            return
                 this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ";")
                 .Replace("%3C", "&lt;").Replace("%3E", "&gt;").Replace("%27%27","''")
                ;
        }

        /// <summary>
        /// Emits "Name:value&amp;" per column. Scalar columns always keep their label, with an
        /// empty value when null, zero or empty. Foreign key segments vanish entirely when the key
        /// is below 1 or null. With withParents, a key segment embeds the parent's own string
        /// between %3C and %3E, which triggers the lazy load and passes withParents on. With SysRef
        /// empty the string ends in "SysRef:" with no trailing &amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?"+
                "EntryID:" + (EntryID >= 1? EntryID.ToString() :  "")+"&" +
                (BankNameFK < 1 ? "" : withParents? $"BankNameFK:BankNameBankNameFK%3C{BankNameBankNameFK.ToStringUrlParameters(withParents)}%3E&": $"BankNameFK:{BankNameFK.ToString()}&") +
                (FacilityTypeFK < 1 ? "" : withParents? $"FacilityTypeFK:FacilityTypeFacilityTypeFK%3C{FacilityTypeFacilityTypeFK.ToStringUrlParameters(withParents)}%3E&": $"FacilityTypeFK:{FacilityTypeFK.ToString()}&") +
                "DaysTenor:" + (!DaysTenor.HasValue ? "" :  $"{DaysTenor.ToString()}") + "&" +
                "GracePeriod:" + (!GracePeriod.HasValue ? "" :  $"{GracePeriod.ToString()}") + "&" +
                "LoanAmount:" + (LoanAmount == 0 ? "" :  $"{LoanAmount.ToString()}") + "&" +
                "DateGranted:" + $"{DateGranted.ToString()}" + "&" +
                "DateDrawn:" + $"{DateDrawn.ToString()}" + "&" +
                "DateRepaymentStart:" + $"{DateRepaymentStart.ToString()}" + "&" +
                "MaturityDate:" + (!MaturityDate.HasValue ? "" :  $"{MaturityDate.ToString()}") + "&" +
                "InterestRate:" + (!InterestRate.HasValue ? "" :  $"{InterestRate.ToString()}") + "&" +
                "UpfrontCharges:" + (!UpfrontCharges.HasValue ? "" :  $"{UpfrontCharges.ToString()}") + "&" +
                (!RepaymentFrequencyFK.HasValue ? "" : withParents? $"RepaymentFrequencyFK:FrequencyRepaymentFrequencyFK%3C{FrequencyRepaymentFrequencyFK.ToStringUrlParameters(withParents)}%3E&": $"RepaymentFrequencyFK:{RepaymentFrequencyFK.ToString()}&") +
                (!LoanPrincipalPostingFK.HasValue ? "" : withParents? $"LoanPrincipalPostingFK:PostingChartLoanPrincipalPostingFK%3C{PostingChartLoanPrincipalPostingFK.ToStringUrlParameters(withParents)}%3E&": $"LoanPrincipalPostingFK:{LoanPrincipalPostingFK.ToString()}&") +
                (!LoanRepaymentPostingFK.HasValue ? "" : withParents? $"LoanRepaymentPostingFK:PostingChartLoanRepaymentPostingFK%3C{PostingChartLoanRepaymentPostingFK.ToStringUrlParameters(withParents)}%3E&": $"LoanRepaymentPostingFK:{LoanRepaymentPostingFK.ToString()}&") +
                (!LoanInterestPostingFK.HasValue ? "" : withParents? $"LoanInterestPostingFK:PostingChartLoanInterestPostingFK%3C{PostingChartLoanInterestPostingFK.ToStringUrlParameters(withParents)}%3E&": $"LoanInterestPostingFK:{LoanInterestPostingFK.ToString()}&") +
                "Notes:" + (string.IsNullOrEmpty(Notes) ? "" : $"{Notes}") + "&" +
                "CreatedBy:" + (!CreatedBy.HasValue ? "" :  $"{CreatedBy.ToString()}") + "&" +
                "CreatedOn:" + (!CreatedOn.HasValue ? "" :  $"{CreatedOn.ToString()}")+"&" +
                "UpdatedBy:" + (!UpdatedBy.HasValue ? "" :  $"{UpdatedBy.ToString()}") + "&" +
                "UpdatedOn:" + (!UpdatedOn.HasValue ? "" :  $"{UpdatedOn.ToString()}")+"&" +
                "IsDeleted:" + $"{IsDeleted.ToString()}" + "&" +
                "SysRowVersion:" + $"{SysRowVersion.ToString()}" + "&" +
                "SysRef:" + (string.IsNullOrEmpty(SysRef) ? "" : $"{SysRef}&") +
                ""
                ;
        }
        
        public string ToStringUrl()
        {
            // Removing every & runs fields together, e.g. "?EntryID:5&DaysTenor:30&" becomes
            // "EntryID:5DaysTenor:30".
            return
                 this.ToStringUrlParameters().Replace("?", "").Replace("&", "")
                ;
        }
        

        // Virtual fields

        [InverseProperty("LoanBankNameFKs")]
        [ForeignKey("BankNameFK")]
        public virtual BankName BankNameBankNameFK
        {
            // A key below 1 returns null without querying. Otherwise the SELECT uses the key's
            // number and takes FirstOrDefault; when no row matches, the cache stays null and the
            // query runs again on the next read.
            get { return (this.BankNameFK < 1 ? null :  _bankNameBankNameFK ?? (_bankNameBankNameFK = DTO.BankName_X("SELECT * FROM tbBankName WHERE EntryID = " + this.BankNameFK.ToString()).FirstOrDefault())); }
        }
        
        
        [ForeignKey("FacilityTypeFK")]
        [InverseProperty("LoanFacilityTypeFKs")]
        public virtual FacilityType FacilityTypeFacilityTypeFK
        {
            get { return (this.FacilityTypeFK < 1 ? null :  _facilityTypeFacilityTypeFK ?? (_facilityTypeFacilityTypeFK = DTO.FacilityType_X("SELECT * FROM tbFacilityType WHERE EntryID = " + this.FacilityTypeFK.ToString()).FirstOrDefault())); }
        }
        
        
        [InverseProperty("LoanRepaymentFrequencyFKs")]
        [ForeignKey("RepaymentFrequencyFK")]
        public virtual Frequency FrequencyRepaymentFrequencyFK
        {
            // Nullable keys are tested with HasValue rather than < 1, so a stored 0 still triggers
            // a lookup.
            get { return (!this.RepaymentFrequencyFK.HasValue ? null :  _frequencyRepaymentFrequencyFK ?? (_frequencyRepaymentFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + this.RepaymentFrequencyFK.ToString()).FirstOrDefault())); }
        }
        
        
        [InverseProperty("LoanLoanPrincipalPostingFKs")]
        [ForeignKey("LoanPrincipalPostingFK")]
        public virtual PostingChart PostingChartLoanPrincipalPostingFK
        {
            // Same pattern as the other lookups, reading tbPostingChart by LoanPrincipalPostingFK.
            get { return (!this.LoanPrincipalPostingFK.HasValue ? null :  _postingChartLoanPrincipalPostingFK ?? (_postingChartLoanPrincipalPostingFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.LoanPrincipalPostingFK.ToString()).FirstOrDefault())); }
        }
        
        
        [InverseProperty("LoanLoanRepaymentPostingFKs")]
        [ForeignKey("LoanRepaymentPostingFK")]
        public virtual PostingChart PostingChartLoanRepaymentPostingFK
        {
            // Reads tbPostingChart by LoanRepaymentPostingFK into its own cache.
            get { return (!this.LoanRepaymentPostingFK.HasValue ? null :  _postingChartLoanRepaymentPostingFK ?? (_postingChartLoanRepaymentPostingFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.LoanRepaymentPostingFK.ToString()).FirstOrDefault())); }
        }
        
        
        [InverseProperty("LoanLoanInterestPostingFKs")]
        [ForeignKey("LoanInterestPostingFK")]
        public virtual PostingChart PostingChartLoanInterestPostingFK
        {
            // Reads tbPostingChart by LoanInterestPostingFK into its own cache.
            get { return (!this.LoanInterestPostingFK.HasValue ? null :  _postingChartLoanInterestPostingFK ?? (_postingChartLoanInterestPostingFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.LoanInterestPostingFK.ToString()).FirstOrDefault())); }
        }
        
        
        public async virtual Task<ICollection<LoanRepaymentSchedule>> LoanRepaymentScheduleLoanFKs(string sqlFilter="")
        {
            // Nothing is awaited, so the task is already complete when returned. The filter uses
            // the ?Name:value& form, e.g. EntryID 7 with an empty sqlFilter gives "?LoanFK:7&".
            // Results are not cached, so each call queries again.
            return DTO.LoanRepaymentSchedule_X($"?LoanFK:{this.EntryID.ToString()}&{sqlFilter}");
        }
        

        //** Static Methods --- Do not modify

        /// <param name="search">Use this to search / filter the rows. Optional Vairable </param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // SysDataSP is joined straight to "@SqlFilter", so its value must carry any separating
            // space itself. Page numbers use the invariant culture, e.g. pageNo 2 and pageSize 25
            // give "@PageNo=2, @PageSize=25". The search text passes through valNull and then
            // ReplaceQuote before it is embedded in the N'...' literal.
            return
                $"exec {SysDataSP}" +
                $"@SqlFilter=N'EXEC upLoanALL @EntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search={MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(search))}, @PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        }
        
        public static string RowFirst(int id, string search = "")
        {
            // Same shape as ALL, but calls upLoanFirst and sends the given id as @IdRef instead of
            // paging values.
            return
                $"exec {SysDataSP}" +
                $"@SqlFilter=N'EXEC upLoanFirst @EntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search={MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(search))}, @IdRef={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        }
        
        public static string RowLast(int id, string search = "")
        {
            // Identical to RowFirst except that it calls upLoanLast.
            return
                $"exec {SysDataSP}" +
                $"@SqlFilter=N'EXEC upLoanLast @EntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search={MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(search))}, @IdRef={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Identical to RowFirst except that it calls upLoanPrevious; id is the row to step
            // back from.
            return
                $"exec {SysDataSP}" +
                $"@SqlFilter=N'EXEC upLoanPrevious @EntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search={MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(search))}, @IdRef={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        }

        public static string RowNext(int id, string search = "")
        {
            // Identical to RowFirst except that it calls upLoanNext; id is the row to step forward
            // from.
            return
                $"exec {SysDataSP}" +
                $"@SqlFilter=N'EXEC upLoanNext @EntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search={MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(search))}, @IdRef={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}'";
        }

        #region Model Properties 

        // Primary Key
        [Key]
        public int EntryID { get; set; } 
        /// <summary>
        /// Not nullable; any value below 1 is treated as no bank, both by the navigation property
        /// and by the string output.
        /// </summary>
        public int BankNameFK { get; set; } 
        /// <summary>
        /// Same below-1 rule as BankNameFK for the facility type lookup.
        /// </summary>
        public int FacilityTypeFK { get; set; } 
        public int? DaysTenor { get; set; } 
        public int? GracePeriod { get; set; } 
        /// <summary>
        /// A value of 0 is written as an empty value in ToStringUrlParameters.
        /// </summary>
        public decimal LoanAmount { get; set; } 
        /// <summary>
        /// The three non-nullable dates are always written, using the current culture's DateTime
        /// format.
        /// </summary>
        public DateTime DateGranted { get; set; } 
        public DateTime DateDrawn { get; set; } 
        public DateTime DateRepaymentStart { get; set; } 
        /// <summary>
        /// Null leaves MaturityDate's value empty in the string output.
        /// </summary>
        public DateTime? MaturityDate { get; set; } 
        public decimal? InterestRate { get; set; } 
        public decimal? UpfrontCharges { get; set; } 
        /// <summary>
        /// Null means no frequency: the segment is omitted and no lookup runs.
        /// </summary>
        public int? RepaymentFrequencyFK { get; set; } 
        public int? LoanPrincipalPostingFK { get; set; } 
        public int? LoanRepaymentPostingFK { get; set; } 
        public int? LoanInterestPostingFK { get; set; } 
        public string Notes { get; set; } 
        public int? CreatedBy { get; set; } 
        public DateTime? CreatedOn { get; set; } 
        public int? UpdatedBy { get; set; } 
        public DateTime? UpdatedOn { get; set; } 
        /// <summary>
        /// Always written in the string output as True or False.
        /// </summary>
        public bool IsDeleted { get; set; } 
        /// <summary>
        /// Always written in the string output, including 0.
        /// </summary>
        public long SysRowVersion { get; set; } 
        public string SysRef { get; set; } 
        
     
        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
