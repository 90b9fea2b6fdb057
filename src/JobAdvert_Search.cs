using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Builds the EXEC statement for the stored procedure named in SysDataSP. Assigned values are passed as parameters; values left null are not passed.
    /// </summary>
    public partial class JobAdvert_Search
    {
        #if REPEAT // built in JobAdvert_Search.Criteria.cs
        public JobAdvert_Search() { }
        #endif

        #if REPEAT // built in JobAdvert_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "JobAdvert_Search";
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? jobFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? jobFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? advertMediumFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? advertMediumFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? advertCategoryFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? advertCategoryFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? publisherFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? publisherFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? publicationStartDate_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? publicationStartDate_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? publicationEndDate_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? publicationEndDate_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? amount_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? amount_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? currencyFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? currencyFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? transDate_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? transDate_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string reference_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string reference_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? costAllocation_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? costAllocation_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? itemCount_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? itemCount_2 = null;

        /// <summary>
        /// Returns the EXEC statement with every assigned value passed as a parameter.
        /// </summary>
        #if REPEAT // built in JobAdvert_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (!JobFK_1.HasValue ? "" : ", @JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true))
                + (!JobFK_2.HasValue ? "" : ", @JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true))
                + (!AdvertMediumFK_1.HasValue ? "" : ", @AdvertMediumFK_1=" + Utils.valNull(AdvertMediumFK_1.ToString(), true))
                + (!AdvertMediumFK_2.HasValue ? "" : ", @AdvertMediumFK_2=" + Utils.valNull(AdvertMediumFK_2.ToString(), true))
                + (!AdvertCategoryFK_1.HasValue ? "" : ", @AdvertCategoryFK_1=" + Utils.valNull(AdvertCategoryFK_1.ToString(), true))
                + (!AdvertCategoryFK_2.HasValue ? "" : ", @AdvertCategoryFK_2=" + Utils.valNull(AdvertCategoryFK_2.ToString(), true))
                + (!PublisherFK_1.HasValue ? "" : ", @PublisherFK_1=" + Utils.valNull(PublisherFK_1.ToString(), true))
                + (!PublisherFK_2.HasValue ? "" : ", @PublisherFK_2=" + Utils.valNull(PublisherFK_2.ToString(), true))
                + (!PublicationStartDate_1.HasValue ? "" : ", @PublicationStartDate_1=" + Utils.valNull(Utils.ToDateString(PublicationStartDate_1)))
                + (!PublicationStartDate_2.HasValue ? "" : ", @PublicationStartDate_2=" + Utils.valNull(Utils.ToDateString(PublicationStartDate_2)))
                + (!PublicationEndDate_1.HasValue ? "" : ", @PublicationEndDate_1=" + Utils.valNull(Utils.ToDateString(PublicationEndDate_1)))
                + (!PublicationEndDate_2.HasValue ? "" : ", @PublicationEndDate_2=" + Utils.valNull(Utils.ToDateString(PublicationEndDate_2)))
                + (!Amount_1.HasValue ? "" : ", @Amount_1=" + Utils.valNull(Amount_1.Value.ToString(CultureInfo.InvariantCulture), true))
                + (!Amount_2.HasValue ? "" : ", @Amount_2=" + Utils.valNull(Amount_2.Value.ToString(CultureInfo.InvariantCulture), true))
                + (!CurrencyFK_1.HasValue ? "" : ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
                + (!CurrencyFK_2.HasValue ? "" : ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
                + (!TransDate_1.HasValue ? "" : ", @TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1)))
                + (!TransDate_2.HasValue ? "" : ", @TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2)))
                + (Reference_1 == null ? "" : ", @Reference_1=" + Utils.valNull(Reference_1))
                + (Reference_2 == null ? "" : ", @Reference_2=" + Utils.valNull(Reference_2))
                + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1))
                + (Notes_2 == null ? "" : ", @Notes_2=" + Utils.valNull(Notes_2))
                + (!CostAllocation_1.HasValue ? "" : ", @CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString(), true))
                + (!CostAllocation_2.HasValue ? "" : ", @CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString(), true))
                + (!ItemCount_1.HasValue ? "" : ", @ItemCount_1=" + Utils.valNull(ItemCount_1.ToString(), true))
                + (!ItemCount_2.HasValue ? "" : ", @ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(), true))
                ;
        }
        #endif

    }
}
