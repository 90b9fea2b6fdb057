/*
 * Maps a row of the dbo.tbJobAdvert table to an object, renders its values as text, lazily loads
 * its parent rows and builds EXEC statements for search procedures. The six navigation properties
 * run a SELECT through DTO on first read and cache the row in a private field.
 * ToStringUrlParameters can walk into those parents when asked, so rendering with parents may hit
 * the database once per parent. ToString, ToStringJson and ToStringUrl all derive from
 * ToStringUrlParameters by text replacement. The static procedure methods read the user and
 * session values through Utils and share one static procedure name prefix.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbJobAdvert", Schema = "dbo")]
    public partial class JobAdvert
    {
        public JobAdvert() { }

        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int jobFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int advertMediumFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int advertCategoryFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int publisherFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime publicationStartDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? publicationEndDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? currencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime transDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string reference;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? costAllocation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? itemCount;

        private Job jobJobFK;
        private AdvertMedium advertMediumAdvertMediumFK;
        private AdvertCategory advertCategoryAdvertCategoryFK;
        private Customer customerPublisherFK;
        private Currency currencyCurrencyFK;
        private Job jobCostAllocation;

        /// <summary>
        /// Constant values that read no instance state, so they are the same for every JobAdvert;
        /// _SelectSQL returns the whole table with no filter.
        /// </summary>
        public string _ModelName
        {
            get { return "JobAdvert"; }
        }

        public string _TableName
        {
            get { return "tbJobAdvert"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.tbJobAdvert"; }
        }

        /// <summary>
        /// Drops every "&amp;" separator, so the keys and values run together; for example
        /// "&amp;EntryID=7&amp;IsDeleted=False&amp;?" becomes "EntryID=7IsDeleted=False?". The
        /// bracket replacements only change output when some value such as Notes contains "[{" or
        /// "}]".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("[{", "{")
                .Replace("}]", "}")
                .Replace("&", "");
        }

        /// <summary>
        /// Defaults to withParents true, so every set foreign key is replaced by the parent's own
        /// rendering, and each parent may trigger a lazy database load. The "&amp;" separators are
        /// kept. The replacements turn escaped slashes into plain ones and cut the "/Date(" and
        /// ")/" wrappers, leaving whatever sat between them.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents: withParents)
                .Replace("[{", "{")
                .Replace("}]", "}")
                .Replace("\\/", "/")
                .Replace("/Date(","")
                .Replace(")/", "");
        }       

        /// <summary>
        /// Concatenates name=value pairs, each followed by "&amp;", between a leading "&amp;" and a
        /// trailing "?". Foreign keys below 1, null nullables, a zero Amount, and null or empty
        /// strings are left out. The start date, transaction date, IsDeleted and SysRowVersion
        /// always appear. Example: EntryID 7, JobFK 3, everything else default and withParents
        /// false gives
        /// "&amp;EntryID=7&amp;JobFK=3&amp;PublicationStartDate=…&amp;TransDate=…&amp;IsDeleted=False&amp;SysRowVersion=0&amp;?".
        /// With withParents true, the JobFK pair becomes "JobJobFK=" plus the loaded Job's own
        /// rendering. Values are inserted as they are, and dates and Amount use the current
        /// culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" + (EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
                + (JobFK < 1 ? "" : (!withParents ? "JobFK=" + this.JobFK.ToString() + "&" : "JobJobFK=" + this.JobJobFK.ToStringUrlParameters(withParents) + "&"))
                + (AdvertMediumFK < 1 ? "" : (!withParents ? "AdvertMediumFK=" + this.AdvertMediumFK.ToString() + "&" : "AdvertMediumAdvertMediumFK=" + this.AdvertMediumAdvertMediumFK.ToStringUrlParameters(withParents) + "&"))
                + (AdvertCategoryFK < 1 ? "" : (!withParents ? "AdvertCategoryFK=" + this.AdvertCategoryFK.ToString() + "&" : "AdvertCategoryAdvertCategoryFK=" + this.AdvertCategoryAdvertCategoryFK.ToStringUrlParameters(withParents) + "&"))
                + (PublisherFK < 1 ? "" : (!withParents ? "PublisherFK=" + this.PublisherFK.ToString() + "&" : "CustomerPublisherFK=" + this.CustomerPublisherFK.ToStringUrlParameters(withParents) + "&"))
                + "PublicationStartDate=" + this.PublicationStartDate.ToString() + "&"
                + (!PublicationEndDate.HasValue ? "" : "PublicationEndDate=" + this.PublicationEndDate.ToString() + "&")
                + (Amount == 0m ? "" : "Amount=" + this.Amount.ToString() + "&")
                + (!CurrencyFK.HasValue ? "" : (!withParents ? "CurrencyFK=" + this.CurrencyFK.ToString() + "&" : "CurrencyCurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&"))
                + "TransDate=" + this.TransDate.ToString() + "&"
                + (String.IsNullOrEmpty(this.Reference) ? "" : "Reference=" + this.Reference + "&")
                + (String.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                + "IsDeleted=" + this.IsDeleted.ToString() + "&"
                + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
                + (String.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")
                + (!CostAllocation.HasValue ? "" : (!withParents ? "CostAllocation=" + this.CostAllocation.ToString() + "&" : "JobCostAllocation=" + this.JobCostAllocation.ToStringUrlParameters(withParents) + "&"))
                + (!ItemCount.HasValue ? "" : "ItemCount=" + this.ItemCount.ToString() + "&")
                + "?"
                ;
        }

        /// <summary>
        /// Removes both the "&amp;" separators and the "?", so the example
        /// "&amp;EntryID=7&amp;…&amp;?" becomes "EntryID=7…". It always renders without parents, so
        /// it never triggers a load.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("&","")
                .Replace("?", "");
        }

        [InverseProperty("JobAdvertJobFKs")]
        [ForeignKey("JobFK")]
        public virtual Job JobJobFK
        {
            // Returns null without a query when JobFK is below 1. Otherwise the first read runs
            // the SELECT through DTO.Job_X and keeps the first row in jobJobFK. Later reads return
            // that cached object even if JobFK has since changed. If no row matches,
            // FirstOrDefault yields null, nothing is cached, and the next read queries again.
            get { return (JobFK < 1 ? null : jobJobFK ?? (jobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + this.JobFK.ToString()).FirstOrDefault())); }
        }
        
        [InverseProperty("JobAdvertAdvertMediumFKs")]
        [ForeignKey("AdvertMediumFK")]
        public virtual AdvertMedium AdvertMediumAdvertMediumFK
        {
            // Same lazy, cached pattern as JobJobFK, keyed on AdvertMediumFK being at least 1.
            get { return (AdvertMediumFK < 1 ? null : advertMediumAdvertMediumFK ?? (advertMediumAdvertMediumFK = DTO.AdvertMedium_X("SELECT * FROM tbAdvertMedium WHERE EntryID=" + this.AdvertMediumFK.ToString()).FirstOrDefault())); }
        }
        
        [InverseProperty("JobAdvertAdvertCategoryFKs")]
        [ForeignKey("AdvertCategoryFK")]
        public virtual AdvertCategory AdvertCategoryAdvertCategoryFK
        {
            // Same lazy, cached pattern, keyed on AdvertCategoryFK being at least 1.
            get { return (AdvertCategoryFK < 1 ? null : advertCategoryAdvertCategoryFK ?? (advertCategoryAdvertCategoryFK = DTO.AdvertCategory_X("SELECT * FROM tbAdvertCategory WHERE EntryID=" + this.AdvertCategoryFK.ToString()).FirstOrDefault())); }
        }
        
        [InverseProperty("JobAdvertPublisherFKs")]
        [ForeignKey("PublisherFK")]
        public virtual Customer CustomerPublisherFK
        {
            // Loads from tbCustomer although the key is named PublisherFK, and caches the row in
            // customerPublisherFK.
            get { return (PublisherFK < 1 ? null : customerPublisherFK ?? (customerPublisherFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.PublisherFK.ToString()).FirstOrDefault())); }
        }
        
        [InverseProperty("JobAdvertCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            // Checks HasValue rather than a below-1 test, so a CurrencyFK of 0 still runs a query;
            // only null skips it.
            get { return (!CurrencyFK.HasValue ? null : currencyCurrencyFK ?? (currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + this.CurrencyFK.ToString()).FirstOrDefault())); }
        }
        
        [InverseProperty("JobAdvertCostAllocations")]
        [ForeignKey("CostAllocation")]
        public virtual Job JobCostAllocation
        {
            // Loads a second Job, keyed on CostAllocation, into its own cache field. This stays
            // separate from jobJobFK even when both ids are equal, so the same row may be fetched
            // twice.
            get { return (!CostAllocation.HasValue ? null : jobCostAllocation ?? (jobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + this.CostAllocation.ToString()).FirstOrDefault())); }
        }
        
        #endregion Properties
        
        #region Stored Procedures

        /// <summary>
        /// Static, so the prefix is shared by every caller in the process. Assigning SysDataSP
        /// changes the procedure names that ALL and the Row methods build for all of them.
        /// </summary>
        static string sysDataSP = "JobAdvert_Search";

        /// <summary>
        /// The getter is private, so outside code can set the prefix but not read it back.
        /// </summary>
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + sysDataSP + "_Select @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + sysDataSP + "_RowFirst @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + sysDataSP + "_RowLast @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + sysDataSP + "_RowPrevious @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + sysDataSP + "_RowNext @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion Stored Procedures

        /// <summary>
        /// Auto-properties holding the row values. The int foreign keys count as unset below 1 and
        /// the nullable ones when null, both in ToStringUrlParameters and in the navigation
        /// properties.
        /// </summary>
        public int AdvertCategoryFK { get; set; }
        public int AdvertMediumFK { get; set; }
        /// <summary>
        /// A zero Amount is omitted from ToStringUrlParameters, so zero and unset render the same.
        /// </summary>
        public decimal Amount { get; set; }
        public int? CostAllocation { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public int EntryID { get; set; }
        /// <summary>
        /// Rendered as True or False by ToStringUrlParameters even when false, unlike the optional
        /// values.
        /// </summary>
        public bool IsDeleted { get; set; }
        public int? ItemCount { get; set; }
        public int JobFK { get; set; }
        public string Notes { get; set; }
        public DateTime? PublicationEndDate { get; set; }
        public DateTime PublicationStartDate { get; set; }
        public int PublisherFK { get; set; }
        public string Reference { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always rendered, so SysRowVersion=0 appears even on a new object.
        /// </summary>
        public long SysRowVersion { get; set; }
        public DateTime TransDate { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
