/*
 * Holds one row of dbo.tbJobAccountingTaxFees and turns it into text. It also builds command
 * strings for the sp_SysData_AccountingServices procedure. Five navigation properties load the
 * parent Job, Customer, Frequency and Currency rows on first read through DTO queries and keep
 * them in private fields. ToStringUrlParameters is the single serializer; ToString, ToStringJson
 * and ToStringUrl only post-process its output by replacing escape sequences. The static ALL and
 * Row* methods and JobAccountingTaxFees_Search.Search return command text built from session
 * values and arguments without running it.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Each instance mirrors one table row. The twenty properties in the Fields region match the
    /// columns listed in _SelectSQL. The fee and payable properties declared after the SP Access
    /// region appear in neither _SelectSQL nor the string output.
    /// </summary>
    [Table("tbJobAccountingTaxFees", Schema = "dbo")]
    public class JobAccountingTaxFees
    {
        public JobAccountingTaxFees()
        {
        }

        #region Fields

        /// <summary>
        /// Values below 1 count as unset, so ToStringUrlParameters leaves the EntryID pair out
        /// entirely.
        /// </summary>
        public int EntryID { get; set; }

        /// <summary>
        /// Non-nullable key, so 0 or any negative value means no job. In that case JobJobFK returns
        /// null and the pair is dropped from the string output.
        /// </summary>
        public int JobFK { get; set; }

        /// <summary>
        /// Key into tbCustomer, as CustomerAccountant shows. Values below 1 mean none.
        /// </summary>
        public int Accountant { get; set; }

        /// <summary>
        /// A byte, so 0 to 255. A value of 0 is written as an empty TeamSize= rather than
        /// TeamSize=0.
        /// </summary>
        public byte TeamSize { get; set; }

        /// <summary>
        /// Null is written as BillingRate= with no value. A set rate is concatenated with
        /// current-culture formatting.
        /// </summary>
        public decimal? BillingRate { get; set; }

        public int? BillingFrequencyFK { get; set; }

        /// <summary>
        /// Zero is written as Amount= with no value, so a zero amount reads the same as an empty
        /// one in the string output.
        /// </summary>
        public decimal Amount { get; set; }

        public int? CurrencyFK { get; set; }

        /// <summary>
        /// Always emitted, using the default DateTime.ToString of the current culture.
        /// </summary>
        public DateTime TransDate { get; set; }

        public string Reference { get; set; }

        public string Notes { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Written as True or False through bool.ToString.
        /// </summary>
        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        /// <summary>
        /// A second key into tbJob beside JobFK, resolved separately by JobCostAllocation.
        /// </summary>
        public int? CostAllocation { get; set; }

        public int? ItemCount { get; set; }

        #endregion

        #region Custom Properties

        public string _ModelName { get { return "Job_AccountingTaxFees"; } }
        public string _TableName { get { return "tbJobAccountingTaxFees"; } }
        /// <summary>
        /// Lists the twenty Fields columns with no WHERE clause, so on its own it returns every
        /// row, including those with IsDeleted set.
        /// </summary>
        public string _SelectSQL { get { return "SELECT tbJobAccountingTaxFees.EntryID,tbJobAccountingTaxFees.JobFK,tbJobAccountingTaxFees.Accountant,tbJobAccountingTaxFees.TeamSize,tbJobAccountingTaxFees.BillingRate,tbJobAccountingTaxFees.BillingFrequencyFK,tbJobAccountingTaxFees.Amount,tbJobAccountingTaxFees.CurrencyFK,tbJobAccountingTaxFees.TransDate,tbJobAccountingTaxFees.Reference,tbJobAccountingTaxFees.Notes,tbJobAccountingTaxFees.CreatedBy,tbJobAccountingTaxFees.CreatedOn,tbJobAccountingTaxFees.UpdatedBy,tbJobAccountingTaxFees.UpdatedOn,tbJobAccountingTaxFees.IsDeleted,tbJobAccountingTaxFees.SysRowVersion,tbJobAccountingTaxFees.SysRef,tbJobAccountingTaxFees.CostAllocation,tbJobAccountingTaxFees.ItemCount FROM dbo.tbJobAccountingTaxFees"; } }

        /// <summary>
        /// Uses the flat form (withParents false), so no parent lookups run. It deletes every
        /// &amp;amp; separator: EntryID=5&amp;amp;TeamSize=3&amp;amp; becomes EntryID=5TeamSize=3.
        /// Any &amp;quot; or &amp;#39; inside values turns back into a quote character.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&quot;", "\"").Replace("&#39;", "'").Replace("&amp;", "");
        }

        /// <summary>
        /// The output is the key=value string with each &amp;amp; turned back into &amp;, for
        /// example EntryID=5&amp;TeamSize=3&amp;. With the default withParents true it reads every
        /// set navigation property, which can trigger the DTO lookups below, and nests each
        /// parent's own string inline.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("&#39;", "'").Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">");
        }

        /// <summary>
        /// Builds key=value pairs, each ended by the literal &amp;amp;, in a fixed field order. The
        /// key fields are left out when unset: EntryID, JobFK, Accountant, BillingFrequencyFK,
        /// CurrencyFK and CostAllocation. Every other field always appears, with an empty value
        /// when null, empty or zero. With withParents, a key pair is replaced by the parent's own
        /// serialization under the navigation name, for example JobJobFK=&lt;job
        /// pairs&gt;&amp;amp;. The flag is passed on so grandparents nest too. A parent row that is
        /// not found yields JobJobFK=&amp;amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "" + (EntryID < 1 ? "" : ("EntryID=" + this.EntryID + "&amp;")) +
                "" + (this.JobFK < 1 ? "" : (withParents ? ("JobJobFK=" + (this.JobJobFK == null ? "" : this.JobJobFK.ToStringUrlParameters(withParents)) + "&amp;") : ("JobFK=" + this.JobFK + "&amp;"))) +
                "" + (this.Accountant < 1 ? "" : (withParents ? ("CustomerAccountant=" + (this.CustomerAccountant == null ? "" : this.CustomerAccountant.ToStringUrlParameters(withParents)) + "&amp;") : ("Accountant=" + this.Accountant + "&amp;"))) +
                (this.TeamSize < 1 ? "TeamSize=&amp;" : ("TeamSize=" + this.TeamSize + "&amp;")) +
                (!this.BillingRate.HasValue ? "BillingRate=&amp;" : ("BillingRate=" + this.BillingRate + "&amp;")) +
                "" + (!this.BillingFrequencyFK.HasValue ? "" : (withParents ? ("FrequencyBillingFrequencyFK=" + (this.FrequencyBillingFrequencyFK == null ? "" : this.FrequencyBillingFrequencyFK.ToStringUrlParameters(withParents)) + "&amp;") : ("BillingFrequencyFK=" + this.BillingFrequencyFK + "&amp;"))) +
                (this.Amount == 0 ? "Amount=&amp;" : ("Amount=" + this.Amount + "&amp;")) +
                "" + (!this.CurrencyFK.HasValue ? "" : (withParents ? ("CurrencyCurrencyFK=" + (this.CurrencyCurrencyFK == null ? "" : this.CurrencyCurrencyFK.ToStringUrlParameters(withParents)) + "&amp;") : ("CurrencyFK=" + this.CurrencyFK + "&amp;"))) +
                "TransDate=" + this.TransDate + "&amp;" +
                (string.IsNullOrEmpty(Reference) ? "Reference=&amp;" : ("Reference=" + this.Reference + "&amp;")) +
                (string.IsNullOrEmpty(Notes) ? "Notes=&amp;" : ("Notes=" + this.Notes + "&amp;")) +
                (!this.CreatedBy.HasValue ? "CreatedBy=&amp;" : ("CreatedBy=" + this.CreatedBy + "&amp;")) +
                (!this.CreatedOn.HasValue ? "CreatedOn=&amp;" : ("CreatedOn=" + this.CreatedOn + "&amp;")) +
                (!this.UpdatedBy.HasValue ? "UpdatedBy=&amp;" : ("UpdatedBy=" + this.UpdatedBy + "&amp;")) +
                (!this.UpdatedOn.HasValue ? "UpdatedOn=&amp;" : ("UpdatedOn=" + this.UpdatedOn + "&amp;")) +
                "IsDeleted=" + this.IsDeleted + "&amp;" +
                "SysRowVersion=" + this.SysRowVersion + "&amp;" +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=&amp;" : ("SysRef=" + this.SysRef + "&amp;")) +
                "" + (!this.CostAllocation.HasValue ? "" : (withParents ? ("JobCostAllocation=" + (this.JobCostAllocation == null ? "" : this.JobCostAllocation.ToStringUrlParameters(withParents)) + "&amp;") : ("CostAllocation=" + this.CostAllocation + "&amp;"))) +
                (!this.ItemCount.HasValue ? "ItemCount=&amp;" : ("ItemCount=" + this.ItemCount + "&amp;")) +
                "";
        }

        /// <summary>
        /// Takes the flat form and removes every &amp;amp;, then every remaining &amp;, so no
        /// separators survive. An &amp; typed inside Reference or Notes is dropped as well.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&amp;", "").Replace("&", "");
        }
        #endregion

        /// <summary>
        /// Lazy, cached lookup: the first read with JobFK of 1 or more queries tbJob by id and
        /// stores the first match. Once stored, that object is returned even if JobFK changes
        /// later. When no row matches, FirstOrDefault yields null, nothing is cached, and every
        /// later read queries again. The attributes pair it with JobFK and
        /// Job.JobAccountingTaxFeesJobFKs for mapping.
        /// </summary>
        [InverseProperty(nameof(Job.JobAccountingTaxFeesJobFKs))]
        [ForeignKey(nameof(JobFK))]
        public virtual Job JobJobFK
        {
            get
            {
                if (JobFK < 1) return null;
                if (_JobJobFK == null)
                    _JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE entryid = " + JobFK).FirstOrDefault();
                return _JobJobFK;
            }
        }
        /// <summary>
        /// Cache for JobJobFK; null means either not loaded yet or not found.
        /// </summary>
        private Job _JobJobFK;

        /// <summary>
        /// Same lazy, cached pattern as JobJobFK, reading tbCustomer by Accountant. A stored
        /// customer is not refreshed if Accountant changes.
        /// </summary>
        [InverseProperty(nameof(Customer.JobAccountingTaxFeesAccountants))]
        [ForeignKey(nameof(Accountant))]
        public virtual Customer CustomerAccountant
        {
            get
            {
                if (Accountant < 1) return null;
                if (_CustomerAccountant == null)
                    _CustomerAccountant = DTO.Customer_X("SELECT * FROM tbCustomer WHERE entryid = " + Accountant).FirstOrDefault();
                return _CustomerAccountant;
            }
        }
        private Customer _CustomerAccountant;

        /// <summary>
        /// Same pattern over tbFrequency, but the guard only tests for null. A BillingFrequencyFK
        /// of 0 or below therefore still runs the query.
        /// </summary>
        [InverseProperty(nameof(Frequency.JobAccountingTaxFeesBillingFrequencyFKs))]
        [ForeignKey(nameof(BillingFrequencyFK))]
        public virtual Frequency FrequencyBillingFrequencyFK
        {
            get
            {
                if (BillingFrequencyFK == null) return null;
                if (_FrequencyBillingFrequencyFK == null)
                    _FrequencyBillingFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE entryid = " + BillingFrequencyFK).FirstOrDefault();
                return _FrequencyBillingFrequencyFK;
            }
        }
        private Frequency _FrequencyBillingFrequencyFK;

        /// <summary>
        /// Same null-guarded, cached pattern over tbCurrency, keyed by CurrencyFK.
        /// </summary>
        [InverseProperty(nameof(Currency.JobAccountingTaxFeesCurrencyFKs))]
        [ForeignKey(nameof(CurrencyFK))]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (CurrencyFK == null) return null;
                if (_CurrencyCurrencyFK == null)
                    _CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE entryid = " + CurrencyFK).FirstOrDefault();
                return _CurrencyCurrencyFK;
            }
        }
        private Currency _CurrencyCurrencyFK;

        /// <summary>
        /// Independent second link to tbJob keyed by CostAllocation with its own cache. It and
        /// JobJobFK can hold different jobs, or the same job loaded twice.
        /// </summary>
        [InverseProperty(nameof(Job.JobAccountingTaxFeesCostAllocations))]
        [ForeignKey(nameof(CostAllocation))]
        public virtual Job JobCostAllocation
        {
            get
            {
                if (CostAllocation == null) return null;
                if (_JobCostAllocation == null)
                    _JobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE entryid = " + CostAllocation).FirstOrDefault();
                return _JobCostAllocation;
            }
        }
        private Job _JobCostAllocation;

        #region SP Access
        /// <summary>
        /// Static, so one procedure name is shared by every instance and thread. Assigning
        /// SysDataSP redirects all later ALL and Row* strings.
        /// </summary>
        private static string _SysDataSP = "sp_SysData_AccountingServices";
        /// <summary>
        /// Public to write but private to read, so outside code can change the name while only this
        /// class reads it.
        /// </summary>
        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        /// <summary>
        /// Returns command text, not results. The text is the procedure name, the code 2, the
        /// session user id, the quoted session id, the search passed through Utils.valNull, then
        /// page number and size in invariant culture. ALL("x", 3, 50) ends with , 3, 50 after the
        /// search argument.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + @" 2, "+ Utils.GetSessionValue(Sessions.UserEntryID)+ @", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ @", " + Utils.valNull(search) + @", " + pageNo.ToString(CultureInfo.InvariantCulture) + @", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Shares ALL's leading arguments but passes the code 6 where ALL passes pageNo, and id
        /// where ALL passes pageSize.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP + @" 2, "+ Utils.GetSessionValue(Sessions.UserEntryID)+ @", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ @", " + Utils.valNull(search) + @", 6, " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Differs from RowFirst only in passing the code 7.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + @" 2, "+ Utils.GetSessionValue(Sessions.UserEntryID)+ @", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ @", " + Utils.valNull(search) + @", 7, " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Differs from RowFirst only in passing the code 8.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + @" 2, "+ Utils.GetSessionValue(Sessions.UserEntryID)+ @", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ @", " + Utils.valNull(search) + @", 8, " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Differs from RowFirst only in passing the code 9.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + @" 2, "+ Utils.GetSessionValue(Sessions.UserEntryID)+ @", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ @", " + Utils.valNull(search) + @", 9, " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// These fee amounts, payable dates and payable strings sit outside the Fields region. They
        /// are not selected by _SelectSQL and are not serialized by ToStringUrlParameters.
        /// </summary>
        public DateTime? BookKeepingFeePayableDate { get; set; }
        public DateTime? FinancialStatementsFeePayableDate { get; set; }
        public int? JobAccountingTaxFeesFK { get; set; }
        public decimal? FeesPayable { get; set; }
        public decimal? FeesReceivable { get; set; }
        public DateTime? SalariesFeePayableDate { get; set; }
        public DateTime? TaxAssessmentFeePayableDate { get; set; }
        public DateTime? TaxFeePayableDate { get; set; }
        public DateTime? VATFeePayableDate { get; set; }
        public DateTime? VATafterAssessmentFeePayableDate { get; set; }
        public decimal? BookKeepingFee { get; set; }
        public decimal? FinancialStatementsFee { get; set; }
        public decimal? SalariesFee { get; set; }
        public decimal? TaxAssessmentFee { get; set; }
        public decimal? TaxFee { get; set; }
        public decimal? VATFee { get; set; }
        public decimal? VATafterAssessmentFee { get; set; }
        public string BookKeepingFeePayable { get; set; }
        public string FinancialStatementsFeePayable { get; set; }
        public string SalariesFeePayable { get; set; }
        public string TaxAssessmentFeePayable { get; set; }
        public string TaxFeePayable { get; set; }
        public string VATFeePayable { get; set; }
        public string VATafterAssessmentFeePayable { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobAccountingTaxFees_Search
    {
        #region SP Access
        /// <summary>
        /// Per-instance copy of the procedure name, separate from the static one on
        /// JobAccountingTaxFees. The Bind attribute on the class keeps MVC model binding from
        /// setting it from request data.
        /// </summary>
        private string _SysDataSP = "sp_SysData_AccountingServices";
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        #endregion

        #region Fields

        /// <summary>
        /// Each filter comes as a _1 and _2 pair. A null slot is simply left out of the command
        /// text built by Search.
        /// </summary>
        public int? EntryID_1 { get; set; }


        public int? EntryID_2 { get; set; }


        public int? JobFK_1 { get; set; }


        public int? JobFK_2 { get; set; }


        public int? Accountant_1 { get; set; }


        public int? Accountant_2 { get; set; }


        public byte? TeamSize_1 { get; set; }


        public byte? TeamSize_2 { get; set; }


        public decimal? BillingRate_1 { get; set; }


        public decimal? BillingRate_2 { get; set; }


        public int? BillingFrequencyFK_1 { get; set; }


        public int? BillingFrequencyFK_2 { get; set; }


        public decimal? Amount_1 { get; set; }


        public decimal? Amount_2 { get; set; }


        public int? CurrencyFK_1 { get; set; }


        public int? CurrencyFK_2 { get; set; }


        public DateTime? TransDate_1 { get; set; }


        public DateTime? TransDate_2 { get; set; }


        public string Reference_1 { get; set; }


        public string Reference_2 { get; set; }


        public string Notes_1 { get; set; }


        public string Notes_2 { get; set; }


        public int? CostAllocation_1 { get; set; }


        public int? CostAllocation_2 { get; set; }


        public int? ItemCount_1 { get; set; }


        public int? ItemCount_2 { get; set; }

        #endregion

        #region Methods
        public string Search()
        {
            return SysDataSP + @" 2, "+ Utils.GetSessionValue(Sessions.UserEntryID)+ @", "+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                                (this.EntryID_1 == null ? "" : (@", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(),true)))
                                 +
                                (this.EntryID_2 == null ? "" : (@", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(),true)))
                                 +
                                (this.JobFK_1 == null ? "" : (@", @JobFK_1=" + Utils.valNull(this.JobFK_1.ToString(),true)))
                                 +
                                (this.JobFK_2 == null ? "" : (@", @JobFK_2=" + Utils.valNull(this.JobFK_2.ToString(),true)))
                                 +
                                (this.Accountant_1 == null ? "" : (@", @Accountant_1=" + Utils.valNull(this.Accountant_1.ToString(),true)))
                                 +
                                (this.Accountant_2 == null ? "" : (@", @Accountant_2=" + Utils.valNull(this.Accountant_2.ToString(),true)))
                                 +
                                (this.TeamSize_1 == null ? "" : (@", @TeamSize_1=" + Utils.valNull(this.TeamSize_1.ToString(),true)))
                                 +
                                (this.TeamSize_2 == null ? "" : (@", @TeamSize_2=" + Utils.valNull(this.TeamSize_2.ToString(),true)))
                                 +
                                (this.BillingRate_1 == null ? "" : (@", @BillingRate_1=" + Utils.valNull(this.BillingRate_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
                                 +
                                (this.BillingRate_2 == null ? "" : (@", @BillingRate_2=" + Utils.valNull(this.BillingRate_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
                                 +
                                (this.BillingFrequencyFK_1 == null ? "" : (@", @BillingFrequencyFK_1=" + Utils.valNull(this.BillingFrequencyFK_1.ToString(),true)))
                                 +
                                (this.BillingFrequencyFK_2 == null ? "" : (@", @BillingFrequencyFK_2=" + Utils.valNull(this.BillingFrequencyFK_2.ToString(),true)))
                                 +
                                (this.Amount_1 == null ? "" : (@", @Amount_1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
                                 +
                                (this.Amount_2 == null ? "" : (@", @Amount_2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
                                 +
                                (this.CurrencyFK_1 == null ? "" : (@", @CurrencyFK_1=" + Utils.valNull(this.CurrencyFK_1.ToString(),true)))
                                 +
                                (this.CurrencyFK_2 == null ? "" : (@", @CurrencyFK_2=" + Utils.valNull(this.CurrencyFK_2.ToString(),true)))
                                 +
                                (this.TransDate_1 == null ? "" : (@", @TransDate_1=" + Utils.valNull(Utils.ToDateString(this.TransDate_1))))
                                 +
                                (this.TransDate_2 == null ? "" : (@", @TransDate_2=" + Utils.valNull(Utils.ToDateString(this.TransDate_2))))
                                 +
                                (this.Reference_1 == null ? "" : (@", @Reference_1=" + Utils.valNull(this.Reference_1,false)))
                                 +
                                (this.Notes_1 == null ? "" : (@", @Notes_1=" + Utils.valNull(this.Notes_1, false)))
                                 +
                                (this.CostAllocation_1 == null ? "" : (@", @CostAllocation_1=" + Utils.valNull(this.CostAllocation_1.ToString(),true)))
                                 +
                                (this.CostAllocation_2 == null ? "" : (@", @CostAllocation_2=" + Utils.valNull(this.CostAllocation_2.ToString(),true)))
                                 +
                                (this.ItemCount_1 == null ? "" : (@", @ItemCount_1=" + Utils.valNull(this.ItemCount_1.ToString(),true)))
                                 +
                                (this.ItemCount_2 == null ? "" : (@", @ItemCount_2=" + Utils.valNull(this.ItemCount_2.ToString(),true)))
                                 ;
        }
        #endregion
    }
}
