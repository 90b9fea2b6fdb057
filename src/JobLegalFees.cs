using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbJobLegalFees", Schema = "dbo")]
    public partial class JobLegalFees
    {
        public JobLegalFees()
        {
        }

        #region Columns
        public string _ModelName
        {
            get
            {
                return ("JobLegalFees");
            }
        }
        public string _TableName
        {
            get
            {
                return ("tbJobLegalFees");
            }
        }
        public string _SelectSQL
        {
            get
            {
                return ("select * from tbJobLegalFees where IsDeleted=0");
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\r", " ").Replace("\n", " ").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\r", " ").Replace("\n", " ").Replace("\"", "\\\"").Replace("&", "\",\"").Replace("=", "\":\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"?"
                + $"EntryID={((EntryID >= 1) ? EntryID.ToString() + "&" : "")}"
                + (JobFK < 1 ? "" :
                        (withParents ? "JobFK={" + JobJobFK.ToStringUrlParameters(withParents) + "}" : "JobFK=" + JobFK.ToString()) + "&")
                + (LawyerFK < 1 ? "" :
                        (withParents ? "LawyerFK={" + CustomerLawyerFK.ToStringUrlParameters(withParents) + "}" : "LawyerFK=" + LawyerFK.ToString()) + "&")
                + $"TeamSize={((TeamSize < 1) ? byte.MinValue.ToString() : TeamSize.ToString() + "&")}"
                + (JudicialCaseFK < 1 ? "" :
                        (withParents ? "JudicialCaseFK={" + JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents) + "}" : "JudicialCaseFK=" + JudicialCaseFK.ToString()) + "&")
                + $"BillingRate={((!BillingRate.HasValue) ? decimal.MinValue.ToString() : BillingRate.ToString() + "&")}"
                + (!BillingFrequencyFK.HasValue ? "" :
                        (withParents ? "BillingFrequencyFK={" + FrequencyBillingFrequencyFK.ToStringUrlParameters(withParents) + "}" : "BillingFrequencyFK=" + BillingFrequencyFK.ToString()) + "&")
                + $"Amount={((Amount == decimal.Zero) ? decimal.Zero.ToString() : Amount.ToString() + "&")}"
                + (!CurrencyFK.HasValue ? "" :
                        (withParents ? "CurrencyFK={" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "}" : "CurrencyFK=" + CurrencyFK.ToString()) + "&")
                + $"TransDate={TransDate.ToString()}&"
                + $"Reference={(string.IsNullOrEmpty(Reference) ? string.Empty : Reference + "&")}"
                + $"Notes={(string.IsNullOrEmpty(Notes) ? string.Empty : Notes + "&")}"
                + $"CreatedBy={(!CreatedBy.HasValue ? string.Empty : CreatedBy.ToString() + "&")}"
                + $"CreatedOn={(!CreatedOn.HasValue ? string.Empty : CreatedOn.ToString() + "&")}"
                + $"UpdatedBy={(!UpdatedBy.HasValue ? string.Empty : UpdatedBy.ToString() + "&")}"
                + $"UpdatedOn={(!UpdatedOn.HasValue ? string.Empty : UpdatedOn.ToString() + "&")}"
                + $"IsDeleted={IsDeleted.ToString()}&"
                + $"SysRowVersion={SysRowVersion.ToString()}&"
                + $"SysRef={(string.IsNullOrEmpty(SysRef) ? string.Empty : SysRef + "&")}"
                + (!CostAllocation.HasValue ? "" :
                        (withParents ? "CostAllocation={" + JobCostAllocation.ToStringUrlParameters(withParents) + "}" : "CostAllocation=" + CostAllocation.ToString()) + "&")
                + $"ItemCount={(!ItemCount.HasValue ? int.MinValue.ToString() : ItemCount.ToString() + "&")}"
                + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "");
        }

        private Job _JobJobFK;

        // One-to-Many Relationship (Parent): JobLegalFeesJobFK
        [InverseProperty("JobLegalFeesJobFKs")]
        [ForeignKey("JobFK")]
        public virtual Job JobJobFK
        {
            get
            {
                if (JobFK < 1)
                    return null;
                else
                    return (this._JobJobFK ?? (this._JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + this.JobFK.ToString()).FirstOrDefault()));
            }
        }

        private Customer _CustomerLawyerFK;

        // One-to-Many Relationship (Parent): JobLegalFeesLawyerFK
        [ForeignKey("LawyerFK")]
        [InverseProperty("JobLegalFeesLawyerFKs")]
        public virtual Customer CustomerLawyerFK
        {
            get
            {
                if (LawyerFK < 1)
                    return null;
                else
                    return (this._CustomerLawyerFK ?? (this._CustomerLawyerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.LawyerFK.ToString()).FirstOrDefault()));
            }
        }

        private JudicialCase _JudicialCaseJudicialCaseFK;

        // One-to-Many Relationship (Parent): JobLegalFeesJudicialCaseFK
        [ForeignKey("JudicialCaseFK")]
        [InverseProperty("JobLegalFeesJudicialCaseFKs")]
        public virtual JudicialCase JudicialCaseJudicialCaseFK
        {
            get
            {
                if (JudicialCaseFK < 1)
                    return null;
                else
                    return (this._JudicialCaseJudicialCaseFK ?? (this._JudicialCaseJudicialCaseFK = DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE EntryID=" + this.JudicialCaseFK.ToString()).FirstOrDefault()));
            }
        }

        private Frequency _FrequencyBillingFrequencyFK;

        // One-to-Many Relationship (Parent): JobLegalFeesBillingFrequencyFK
        [InverseProperty("JobLegalFeesBillingFrequencyFKs")]
        [ForeignKey("BillingFrequencyFK")]
        public virtual Frequency FrequencyBillingFrequencyFK
        {
            get
            {
                if (!BillingFrequencyFK.HasValue)
                    return null;
                else
                    return (this._FrequencyBillingFrequencyFK ?? (this._FrequencyBillingFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + this.BillingFrequencyFK.ToString()).FirstOrDefault()));
            }
        }

        private Currency _CurrencyCurrencyFK;

        // One-to-Many Relationship (Parent): JobLegalFeesCurrencyFK
        [ForeignKey("CurrencyFK")]
        [InverseProperty("JobLegalFeesCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (!CurrencyFK.HasValue)
                    return null;
                else
                    return (this._CurrencyCurrencyFK ?? (this._CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + this.CurrencyFK.ToString()).FirstOrDefault()));
            }
        }

        private Job _JobCostAllocation;

        // One-to-Many Relationship (Parent): JobLegalFeesCostAllocation
        [ForeignKey("CostAllocation")]
        [InverseProperty("JobLegalFeesCostAllocations")]
        public virtual Job JobCostAllocation
        {
            get
            {
                if (!CostAllocation.HasValue)
                    return null;
                else
                    return (this._JobCostAllocation ?? (this._JobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + this.CostAllocation.ToString()).FirstOrDefault()));
            }
        }
        #endregion

        #region Database Calls
        private static string _SysDataSP = "SysData";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>       ///    Returns complete call to SP to return all data &database fetch=JobLegalFees
        /// </summary>       /// <param name="search">TEXT sent to SP to filter returned data - can be NULL / Empty String</param>       /// <param name="pageNo">page number to return</param>       /// <param name="pageSize">number of rows per page</param>       /// <returns>string length above zero when data valid</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} "
                    + $"@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, "
                    + $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, "
                    + $"@Search={Utils.valNull(search)}, "
                    + $"@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, "
                    + $"@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>       ///    Returns complete call to SP to return FIRST ROW  via database fetch=JobLegalFees
        /// </summary>       /// <param name="id">EntryID for this table JobLegalFees</param>       /// <param name="search">TEXT sent to SP to filter returned data - can be NULL / Empty String</param>       /// <returns>string length above zero when data valid</returns>
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} "
                    + $"@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, "
                    + $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, "
                    + $"@Search={Utils.valNull(search)}, "
                    + $"@First={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>       ///    Returns complete call to SP to return LAST ROW  via database fetch=JobLegalFees
        /// </summary>       /// <param name="id">EntryID for this table JobLegalFees</param>       /// <param name="search">TEXT sent to SP to filter returned data - can be NULL / Empty String</param>       /// <returns>string length above zero when data valid</returns>
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} "
                    + $"@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, "
                    + $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, "
                    + $"@Search={Utils.valNull(search)}, "
                    + $"@Last={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>       ///    Returns complete call to SP to return PREVIOUS ROW via database fetch=JobLegalFees
        /// </summary>       /// <param name="id">EntryID for this table JobLegalFees</param>       /// <param name="search">TEXT sent to SP to filter returned data - can be NULL / Empty String</param>       /// <returns>string length above zero when data valid</returns>
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} "
                    + $"@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, "
                    + $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, "
                    + $"@Search={Utils.valNull(search)}, "
                    + $"@Previous={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>       ///    Returns complete call to SP to return NEXT ROW     via database fetch=JobLegalFees
        /// </summary>       /// <param name="id">EntryID for this table JobLegalFees</param>       /// <param name="search">TEXT sent to SP to filter returned data - can be NULL / Empty String</param>       /// <returns>string length above zero when data valid</returns>
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} "
                    + $"@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, "
                    + $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, "
                    + $"@Search={Utils.valNull(search)}, "
                    + $"@Next={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion
        public decimal Amount { get; set; }
        public int? BillingFrequencyFK { get; set; }
        public decimal? BillingRate { get; set; }
        public int? CostAllocation { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public int EntryID { get; set; }
        public int? FeeTypeFK { get; set; }
        public bool IsDeleted { get; set; }
        public int? ItemCount { get; set; }
        public int JobFK { get; set; }
        public int JudicialCaseFK { get; set; }
        public int LawyerFK { get; set; }
        public string Notes { get; set; }
        public int PKID { get; set; }
        public int RecordIndex { get; set; }
        public string Reference { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public byte TeamSize { get; set; }
        public DateTime TransDate { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobLegalFees_Search
    {
        public JobLegalFees_Search()
        {
        }

        private string _SysDataSP = "SysData";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in JobLegalFees_Search.cs
        public string Search()
        {
            return $"exec {SysDataSP} "
            + $"@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, "
            + $"@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
            + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (JobFK_1.HasValue ? ", @JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true) : "")
            + (JobFK_2.HasValue ? ", @JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true) : "")
            + (LawyerFK_1.HasValue ? ", @CustomerLawyerFK_1=" + Utils.valNull(LawyerFK_1.ToString(), true) : "")
            + (LawyerFK_2.HasValue ? ", @CustomerLawyerFK_2=" + Utils.valNull(LawyerFK_2.ToString(), true) : "")
            + (TeamSize_1.HasValue ? ", @TeamSize_1=" + Utils.valNull(TeamSize_1.ToString(), true) : "")
            + (TeamSize_2.HasValue ? ", @TeamSize_2=" + Utils.valNull(TeamSize_2.ToString(), true) : "")
            + (JudicialCaseFK_1.HasValue ? ", @JudicialCaseFK_1=" + Utils.valNull(JudicialCaseFK_1.ToString(), true) : "")
            + (JudicialCaseFK_2.HasValue ? ", @JudicialCaseFK_2=" + Utils.valNull(JudicialCaseFK_2.ToString(), true) : "")
            + (BillingRate_1.HasValue ? ", @BillingRate_1=" + Utils.valNull(BillingRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (BillingRate_2.HasValue ? ", @BillingRate_2=" + Utils.valNull(BillingRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (BillingFrequencyFK_1.HasValue ? ", @BillingFrequencyFK_1=" + Utils.valNull(BillingFrequencyFK_1.ToString(), true) : "")
            + (BillingFrequencyFK_2.HasValue ? ", @BillingFrequencyFK_2=" + Utils.valNull(BillingFrequencyFK_2.ToString(), true) : "")
            + (Amount_1.HasValue ? ", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (Amount_2.HasValue ? ", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (CurrencyFK_1.HasValue ? ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "")
            + (CurrencyFK_2.HasValue ? ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "")
            + (TransDate_1.HasValue ? ", @TransDate_1=" + Utils.valNull(TransDate_1.ToDateString()) : "")
            + (TransDate_2.HasValue ? ", @TransDate_2=" + Utils.valNull(TransDate_2.ToDateString()) : "")
            + (Reference_1 != null ? ", @Reference_1=" + Utils.valNull(Reference_1, false) : "")
            + (Notes_1 != null ? ", @Notes_1=" + Utils.valNull(Notes_1, false) : "")
            + (CostAllocation_1.HasValue ? ", @CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString(), true) : "")
            + (CostAllocation_2.HasValue ? ", @CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString(), true) : "")
            + (ItemCount_1.HasValue ? ", @ItemCount_1=" + Utils.valNull(ItemCount_1.ToString(), true) : "")
            + (ItemCount_2.HasValue ? ", @ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(), true) : "")
            + "";
        }
        #endif
    }
}
