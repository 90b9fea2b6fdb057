/*
 * Collects paired range filters for a job advert search and renders them as a single EXEC command
 * string for a stored procedure. Each filter is a property backed by an m_ field. Every _2
 * property except Reference and Notes carries a GenericCompare rule against its _1 partner, and
 * integer filters also require digits only. Model binding fills the properties and leaves
 * SysDataSP alone. Search then reads the properties in a fixed order: it bracket-quotes the
 * procedure name, puts two session values first, and adds a filter parameter only when that filter
 * holds a value.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobAdvert_Search
    {
        public JobAdvert_Search() { }

        private int? m_EntryID_1;
        /// <summary>
        /// The ^\d+$ pattern is tested against the number's text form. So 7 passes, -7 fails on its
        /// sign, and null skips the check.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return m_EntryID_1; }
            set { m_EntryID_1 = value; }
        }

        private int? m_JobFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JobFK")]
        public int? JobFK_1
        {
            get { return m_JobFK_1; }
            set { m_JobFK_1 = value; }
        }

        /// <summary>
        /// Same digits-only rule as the other integer filters. Search sends AdvertMediumFK_1 and
        /// AdvertMediumFK_2 as separate parameters, so either bound may be set alone.
        /// </summary>
        private int? m_AdvertMediumFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AdvertMediumFK")]
        public int? AdvertMediumFK_1
        {
            get { return m_AdvertMediumFK_1; }
            set { m_AdvertMediumFK_1 = value; }
        }

        private int? m_AdvertCategoryFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AdvertCategoryFK")]
        public int? AdvertCategoryFK_1
        {
            get { return m_AdvertCategoryFK_1; }
            set { m_AdvertCategoryFK_1 = value; }
        }

        private int? m_PublisherFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PublisherFK")]
        public int? PublisherFK_1
        {
            get { return m_PublisherFK_1; }
            set { m_PublisherFK_1 = value; }
        }

        /// <summary>
        /// PublicationStartDate_1 and PublicationStartDate_2 bound the start date.
        /// PublicationEndDate_1 and PublicationEndDate_2 form a separate pair for the end date.
        /// Search sends all four independently, so one pair can be used without the other.
        /// </summary>
        private DateTime? m_PublicationStartDate_1;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "PublicationStartDate")]
        [DataType(DataType.Date)]
        public DateTime? PublicationStartDate_1
        {
            get { return m_PublicationStartDate_1; }
            set { m_PublicationStartDate_1 = value; }
        }

        private DateTime? m_PublicationEndDate_1;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "PublicationEndDate")]
        public DateTime? PublicationEndDate_1
        {
            get { return m_PublicationEndDate_1; }
            set { m_PublicationEndDate_1 = value; }
        }

        /// <summary>
        /// Shown with two decimals in display and edit views, so 3.5 appears as 3.50. There is no
        /// digits-only pattern, because a decimal point must be accepted.
        /// </summary>
        private decimal? m_Amount_1;
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        public decimal? Amount_1
        {
            get { return m_Amount_1; }
            set { m_Amount_1 = value; }
        }

        private int? m_CurrencyFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1
        {
            get { return m_CurrencyFK_1; }
            set { m_CurrencyFK_1 = value; }
        }

        /// <summary>
        /// Formatted for display and editing as a two-digit day, an abbreviated month and a
        /// four-digit year. Search converts it with Utils.ToDateString instead.
        /// </summary>
        private DateTime? m_TransDate_1;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "TransDate")]
        public DateTime? TransDate_1
        {
            get { return m_TransDate_1; }
            set { m_TransDate_1 = value; }
        }

        private string m_Reference_1;
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_1
        {
            get { return m_Reference_1; }
            set { m_Reference_1 = value; }
        }

        /// <summary>
        /// Limited to 800 characters by validation. Like Reference_1, it is sent whenever it is not
        /// null and passed to Utils.valNull with false.
        /// </summary>
        private string m_Notes_1;
        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get { return m_Notes_1; }
            set { m_Notes_1 = value; }
        }

        private int? m_CostAllocation_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CostAllocation")]
        public int? CostAllocation_1
        {
            get { return m_CostAllocation_1; }
            set { m_CostAllocation_1 = value; }
        }

        private int? m_ItemCount_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ItemCount")]
        public int? ItemCount_1
        {
            get { return m_ItemCount_1; }
            set { m_ItemCount_1 = value; }
        }

        private int? m_EntryID_2;
        /// <summary>
        /// Carries two rules: the digits-only pattern and GenericCompare against EntryID_1 with
        /// GreaterThanOrEqual. A range of 20 to 3 is configured to fail with the message shown,
        /// while 3 to 3 is accepted.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return m_EntryID_2; }
            set { m_EntryID_2 = value; }
        }

        private int? m_JobFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "JobFK")]
        public int? JobFK_2
        {
            get { return m_JobFK_2; }
            set { m_JobFK_2 = value; }
        }

        private int? m_AdvertMediumFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AdvertMediumFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AdvertMediumFK")]
        public int? AdvertMediumFK_2
        {
            get { return m_AdvertMediumFK_2; }
            set { m_AdvertMediumFK_2 = value; }
        }

        private int? m_AdvertCategoryFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AdvertCategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AdvertCategoryFK")]
        public int? AdvertCategoryFK_2
        {
            get { return m_AdvertCategoryFK_2; }
            set { m_AdvertCategoryFK_2 = value; }
        }

        private int? m_PublisherFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "PublisherFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PublisherFK")]
        public int? PublisherFK_2
        {
            get { return m_PublisherFK_2; }
            set { m_PublisherFK_2 = value; }
        }

        private DateTime? m_PublicationStartDate_2;
        /// <summary>
        /// This end bound is compared with PublicationStartDate_1 as a full DateTime, so equal
        /// values pass the GreaterThanOrEqual rule.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "PublicationStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PublicationStartDate")]
        public DateTime? PublicationStartDate_2
        {
            get { return m_PublicationStartDate_2; }
            set { m_PublicationStartDate_2 = value; }
        }

        private DateTime? m_PublicationEndDate_2;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "PublicationEndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PublicationEndDate")]
        public DateTime? PublicationEndDate_2
        {
            get { return m_PublicationEndDate_2; }
            set { m_PublicationEndDate_2 = value; }
        }

        private decimal? m_Amount_2;
        /// <summary>
        /// Decimal range bound compared with Amount_1, so a range of 50.00 to 49.99 is configured
        /// to fail. It carries no digits-only pattern, unlike the integer filters.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        public decimal? Amount_2
        {
            get { return m_Amount_2; }
            set { m_Amount_2 = value; }
        }

        private int? m_CurrencyFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_2
        {
            get { return m_CurrencyFK_2; }
            set { m_CurrencyFK_2 = value; }
        }

        private DateTime? m_TransDate_2;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TransDate")]
        public DateTime? TransDate_2
        {
            get { return m_TransDate_2; }
            set { m_TransDate_2 = value; }
        }

        private string m_Reference_2;
        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_2
        {
            get { return m_Reference_2; }
            set { m_Reference_2 = value; }
        }

        private string m_Notes_2;
        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get { return m_Notes_2; }
            set { m_Notes_2 = value; }
        }

        private int? m_CostAllocation_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CostAllocation")]
        public int? CostAllocation_2
        {
            get { return m_CostAllocation_2; }
            set { m_CostAllocation_2 = value; }
        }

        private int? m_ItemCount_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ItemCount")]
        public int? ItemCount_2
        {
            get { return m_ItemCount_2; }
            set { m_ItemCount_2 = value; }
        }

        /// <summary>
        /// Default procedure name for Search. It stays in force unless code assigns SysDataSP,
        /// because the class's Bind attribute keeps model binding from setting it.
        /// </summary>
        private string m_SysDataSP = "sys_SearchJobAdvert";
        /// <summary>
        /// The getter is private, so callers can replace the procedure name but cannot read it.
        /// Search reads the m_SysDataSP field directly rather than this property.
        /// </summary>
        public string SysDataSP { private get { return m_SysDataSP; } set { m_SysDataSP = value; } }

        /// <summary>
        /// Returns the command text and does not run it. Numeric filters pass true to Utils.valNull
        /// and the two text filters pass false. Date filters go through Utils.ToDateString and then
        /// valNull without a flag. The order is fixed: the session parameters first, then EntryID,
        /// JobFK, AdvertMediumFK, AdvertCategoryFK, PublisherFK, the two publication date pairs,
        /// Amount, CurrencyFK, TransDate, Reference_1, Notes_1, CostAllocation and ItemCount, each
        /// with _1 before _2.
        /// </summary>
        public string Search()
        {
            // The name is wrapped in square brackets with each ] doubled, so the default becomes
            // [sys_SearchJobAdvert] and a name a]b becomes [a]]b]. A null name turns into []. The
            // UserEntryID session value is sent as @EntryID and the SessionID value as @StoreID,
            // both read with "Admin_dashboard" as the second argument and appended with no quotes
            // added here. Each optional fragment begins with its own comma, so any filter can be
            // dropped without breaking the list. Amounts use the invariant culture, so 9.5m is
            // written as 9.5 in every culture.
            return "EXEC ["+ (m_SysDataSP ?? "").Replace("]", "]]") + "]" +
            	" @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "Admin_dashboard") +
            	", @StoreID = " + Utils.GetSessionValue(Sessions.SessionID, "Admin_dashboard") +
            	(EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
            	(EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
            	(JobFK_1.HasValue ? ", @JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true) : "") +
            	(JobFK_2.HasValue ? ", @JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true) : "") +
            	(AdvertMediumFK_1.HasValue ? ", @AdvertMediumFK_1 = " + Utils.valNull(AdvertMediumFK_1.ToString(), true) : "") +
            	(AdvertMediumFK_2.HasValue ? ", @AdvertMediumFK_2 = " + Utils.valNull(AdvertMediumFK_2.ToString(), true) : "") +
            	(AdvertCategoryFK_1.HasValue ? ", @AdvertCategoryFK_1 = " + Utils.valNull(AdvertCategoryFK_1.ToString(), true) : "") +
            	(AdvertCategoryFK_2.HasValue ? ", @AdvertCategoryFK_2 = " + Utils.valNull(AdvertCategoryFK_2.ToString(), true) : "") +
            	(PublisherFK_1.HasValue ? ", @PublisherFK_1 = " + Utils.valNull(PublisherFK_1.ToString(), true) : "") +
            	(PublisherFK_2.HasValue ? ", @PublisherFK_2 = " + Utils.valNull(PublisherFK_2.ToString(), true) : "") +
            	(PublicationStartDate_1.HasValue ? ", @PublicationStartDate_1 = " + Utils.valNull(Utils.ToDateString(PublicationStartDate_1)) : "") +
            	(PublicationStartDate_2.HasValue ? ", @PublicationStartDate_2 = " + Utils.valNull(Utils.ToDateString(PublicationStartDate_2)) : "") +
            	(PublicationEndDate_1.HasValue ? ", @PublicationEndDate_1 = " + Utils.valNull(Utils.ToDateString(PublicationEndDate_1)) : "") +
            	(PublicationEndDate_2.HasValue ? ", @PublicationEndDate_2 = " + Utils.valNull(Utils.ToDateString(PublicationEndDate_2)) : "") +
            	(Amount_1.HasValue ? ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            	(Amount_2.HasValue ? ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            	(CurrencyFK_1.HasValue ? ", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true) : "") +
            	(CurrencyFK_2.HasValue ? ", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true) : "") +
            	(TransDate_1.HasValue ? ", @TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1)) : "") +
            	(TransDate_2.HasValue ? ", @TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2)) : "") +
            	(Reference_1 != null ? ", @Reference_1 = " + Utils.valNull(Reference_1, false) : "") +
            	(Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1, false) : "") +
            	(CostAllocation_1.HasValue ? ", @CostAllocation_1 = " + Utils.valNull(CostAllocation_1.ToString(), true) : "") +
            	(CostAllocation_2.HasValue ? ", @CostAllocation_2 = " + Utils.valNull(CostAllocation_2.ToString(), true) : "") +
            	(ItemCount_1.HasValue ? ", @ItemCount_1 = " + Utils.valNull(ItemCount_1.ToString(), true) : "") +
            	(ItemCount_2.HasValue ? ", @ItemCount_2 = " + Utils.valNull(ItemCount_2.ToString(), true) : "");
        	}
    }
}
