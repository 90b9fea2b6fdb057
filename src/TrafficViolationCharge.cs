/*
 * Maps a traffic violation charge row (a penalty amount tied to a violation type, a bill item and
 * an optional currency) and a search form for it. Read-only navigation getters load related rows
 * on first use by passing a SELECT to DTO and caching the first result. ToStringUrlParameters
 * builds a "ca_"-prefixed key=value string, and ToString, ToStringJson and ToStringUrl derive
 * their output from it by replacing characters. The static builders and
 * TrafficViolationCharge_Search.Search only compose EXEC text for a browse procedure, always
 * passing the session user and session id first, and leave running it to the caller.
 */
using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table name is also hard-coded in _TableName and _SelectSQL, so a rename has to change
    /// all three.
    /// </summary>
    [Table("tbTrafficViolationCharge", Schema = "dbo")]
    public class TrafficViolationCharge
    {
        #region Constructors
        public TrafficViolationCharge() { }
        #endregion

        #region Properties
        /// <summary>
        /// Identity key; ToStringUrlParameters leaves it out while it is below 1, so an unsaved
        /// entity with 0 gives no ca_EntryID pair.
        /// </summary>
        [Key()]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// A value below 1 makes ViolationTypeViolationTypeFK return null without querying, and
        /// drops this key from the URL string.
        /// </summary>
        [Display(Name = "Violation Type")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("ViolationTypeViolationTypeFK")]
		public int ViolationTypeFK { get; set; }

        /// <summary>
        /// Has no ForeignKey attribute of its own; the link is declared on BillItemBillItemFK,
        /// which also returns null for values below 1.
        /// </summary>
        [Display(Name = "Bill Item")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int BillItemFK { get; set; }

        /// <summary>
        /// A zero amount is left out of the URL string, so there 0 cannot be told apart from an
        /// amount that was never set.
        /// </summary>
        [Display(Name = "Penalty Amount")]
        [Required]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal PenaltyAmount { get; set; }

        /// <summary>
        /// Only HasValue is checked here and in CurrencyCurrencyFK, so a stored 0 is still written
        /// out and still looked up, unlike the other two keys.
        /// </summary>
        [Display(Name = "Currency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK { get; set; }

        /// <summary>
        /// The audit fields are written to the URL string with plain ToString(), so the dates use
        /// the current culture rather than the dd-MMM-yyyy display format.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Always written to the URL string, as True or False.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Hidden in forms so it is posted back with edits; always written to the URL string, even
        /// when 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Written only when not empty, and as is, so any &amp; or = inside it is rewritten by
        /// ToStringJson along with the real separators.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName { get { return "TrafficViolationCharge"; } }
        public string _TableName { get { return "tbTrafficViolationCharge"; } }
        /// <summary>
        /// Lists all twelve columns in declaration order; a new property needs a matching column
        /// here.
        /// </summary>
        public string _SelectSQL { get {
            return "SELECT EntryID, ViolationTypeFK, BillItemFK, PenaltyAmount, CurrencyFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbTrafficViolationCharge";
    } }
        #endregion

        #region Methods
        /// <summary>
        /// Uses the parent-free form. For EntryID 5 the text "?ca_EntryID=5&amp;...&amp;#" becomes
        /// "ca_EntryID=5...#", with the pairs run together, slashes turned into ‗ and the trailing
        /// # kept.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("/", "‗").Replace("&", "");
        }

        /// <summary>
        /// Defaults to withParents true, so each key is replaced by its parent's own string. The
        /// order of replacements matters: "?ca_EntryID=5&amp;ca_IsDeleted=False&amp;#" loses the
        /// "?" first, then &amp; becomes "," and = becomes ":", giving
        /// ca_EntryID":"5","ca_IsDeleted":"False","# with no braces or outer quotes added.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("/", "‗").Replace("%27", "'").Replace("&", "\",\"").Replace("=", "\":\"");
        }

        /// <summary>
        /// Output starts with "?", ends each pair with "&amp;" and ends with "#". With withParents
        /// true, each key value is replaced by the parent's string, which fires the lazy getter
        /// query and recurses into the parent. A key with no matching row leaves the getter null,
        /// and this call then throws. PenaltyAmount uses the current culture, unlike Search.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "ca_EntryID=" + EntryID.ToString() + "&") +
                (ViolationTypeFK < 1 ? "" : withParents ? "ca_ViolationTypeFK=" + ViolationTypeViolationTypeFK.ToStringUrlParameters(withParents) + "&" : "ca_ViolationTypeFK=" + ViolationTypeFK.ToString() + "&" ) +
                (BillItemFK < 1 ? "" : withParents ? "ca_BillItemFK=" + BillItemBillItemFK.ToStringUrlParameters(withParents) + "&" : "ca_BillItemFK=" + BillItemFK.ToString() + "&" ) +
                (PenaltyAmount == 0 ? "" : "ca_PenaltyAmount=" + PenaltyAmount.ToString() + "&") +
                (!CurrencyFK.HasValue ? "" : withParents ? "ca_CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "ca_CurrencyFK=" + CurrencyFK.ToString() + "&" ) +
                (!CreatedBy.HasValue ? "" : "ca_CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "ca_CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "ca_UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "ca_UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "ca_IsDeleted=" + IsDeleted.ToString() + "&" +
                "ca_SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (String.IsNullOrEmpty(SysRef) ? "" : "ca_SysRef=" + SysRef + "&") +
                "#";
        }

        /// <summary>
        /// Removes "?", "#" and "&amp;" but keeps "/", so it differs from ToString by dropping the
        /// "#".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("#", "").Replace("&", "");
        }
        #endregion

        #region Navigation Properties

		/// <summary>
		/// The first read with a key of 1 or more runs the query through DTO.ViolationType_X and
		/// caches the first row. Later reads reuse the cache even if ViolationTypeFK has changed
		/// since. A lookup that finds no row caches nothing, so the query runs again on every read.
		/// </summary>
		[ForeignKey("ViolationTypeFK")]
		[InverseProperty("TrafficViolationChargeViolationTypeFKs")]
		public virtual ViolationType ViolationTypeViolationTypeFK
		{
			get
			{
				return (ViolationTypeFK < 1) ? null : this._ViolationTypeViolationTypeFK ?? (this._ViolationTypeViolationTypeFK = DTO.ViolationType_X("SELECT * FROM tbViolationType WHERE EntryID = " + ViolationTypeFK.ToString()).FirstOrDefault());
			}
		}
		private ViolationType _ViolationTypeViolationTypeFK;
		

		/// <summary>
		/// Follows the same lazy, cached lookup as ViolationTypeViolationTypeFK, against
		/// tbBillItem.
		/// </summary>
		[ForeignKey("BillItemFK")]
		[InverseProperty("TrafficViolationChargeBillItemFKs")]
		public virtual BillItem BillItemBillItemFK
		{
			get
			{
				return (BillItemFK < 1) ? null : this._BillItemBillItemFK ?? (this._BillItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID = " + BillItemFK.ToString()).FirstOrDefault());
			}
		}
		private BillItem _BillItemBillItemFK;
		

		/// <summary>
		/// Follows the same lazy lookup, gated on HasValue instead of a value of 1 or more, so a
		/// CurrencyFK of 0 still runs a query.
		/// </summary>
		[ForeignKey("CurrencyFK")]
		[InverseProperty("TrafficViolationChargeCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				return (!CurrencyFK.HasValue) ? null : this._CurrencyCurrencyFK ?? (this._CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault());
			}
		}
		private Currency _CurrencyCurrencyFK;
		#endregion

        #region Static Methods

        /// <summary>
        /// Static, so setting it switches the procedure for every caller in the process; the
        /// private getter lets only this class read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "[dbo].[sys_Browse]";
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
            "EXEC " + SysDataSP + " 'TrafficViolationCharge' "
                + " ,@SysLoginUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@SysSessionRowVersion = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + " ,@SearchText = " + Utils.valNull(search)
                + " ,@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + " ,@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same prefix as ALL but replaces paging with a single row id; which id parameter
        /// is present tells the procedure which way to move.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return 
            "EXEC " + SysDataSP + " 'TrafficViolationCharge' "
                + " ,@SysLoginUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@SysSessionRowVersion = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + " ,@SearchText = " + Utils.valNull(search)
                + " ,@FirstRowId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return 
            "EXEC " + SysDataSP + " 'TrafficViolationCharge' "
                + " ,@SysLoginUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@SysSessionRowVersion = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + " ,@SearchText = " + Utils.valNull(search)
                + " ,@LastRowId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
            "EXEC " + SysDataSP + " 'TrafficViolationCharge' "
                + " ,@SysLoginUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@SysSessionRowVersion = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + " ,@SearchText = " + Utils.valNull(search)
                + " ,@PrevRowId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// All four row builders, ALL and Search repeat the same session parameters, so a change to
        /// them has to be made in every one.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return
            "EXEC " + SysDataSP + " 'TrafficViolationCharge' "
                + " ,@SysLoginUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@SysSessionRowVersion = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + " ,@SearchText = " + Utils.valNull(search)
                + " ,@NextRowId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }

    /// <summary>
    /// Excluding SysDataSP from binding stops a posted field of that name from changing which
    /// procedure Search names.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TrafficViolationCharge_Search
    {
        #region Properties
    	/// <summary>
    	/// The _1 properties are range starts; each is paired with a _2 end below.
    	/// </summary>
    	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		
		[Display(Name = "ViolationTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ViolationTypeFK_1 { get; set; }
		
		[Display(Name = "BillItemFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillItemFK_1 { get; set; }
		
		[Display(Name = "PenaltyAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? PenaltyAmount_1 { get; set; }
		
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }
		
		/// <summary>
		/// The _2 properties are range ends; GenericCompare requires end &gt;= start, so EntryID_1
		/// = 10 with EntryID_2 = 5 fails validation.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		
		[Display(Name = "ViolationTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ViolationTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ViolationTypeFK_2 { get; set; }
		
		[Display(Name = "BillItemFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BillItemFK_2 { get; set; }
		
		[Display(Name = "PenaltyAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "PenaltyAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? PenaltyAmount_2 { get; set; }
		
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CurrencyFK_2 { get; set; }
		
		/// <summary>
		/// This is an instance property, separate from the static one on TrafficViolationCharge, so
		/// changing one does not change the other.
		/// </summary>
		public string SysDataSP { private get; set; } = "[dbo].[sys_Browse]";
        #endregion

        #region Methods
        /// <summary>
        /// Adds each filter only when it is not null, so an empty form yields just the procedure
        /// name and the two session parameters. Amounts are formatted with the invariant culture,
        /// so 12.5 is always passed to valNull as "12.5" whatever the server culture.
        /// </summary>
        public string Search()
        {
            return 
            "EXEC " + SysDataSP + " 'TrafficViolationCharge' "
                + " ,@SysLoginUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@SysSessionRowVersion = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1 == null ? "" : " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
				+ (ViolationTypeFK_1 == null ? "" : " ,@ViolationTypeFK_1 = " + Utils.valNull(ViolationTypeFK_1.ToString(), true))
				+ (ViolationTypeFK_2 == null ? "" : " ,@ViolationTypeFK_2 = " + Utils.valNull(ViolationTypeFK_2.ToString(), true))
				+ (BillItemFK_1 == null ? "" : " ,@BillItemFK_1 = " + Utils.valNull(BillItemFK_1.ToString(), true))
				+ (BillItemFK_2 == null ? "" : " ,@BillItemFK_2 = " + Utils.valNull(BillItemFK_2.ToString(), true))
				+ (PenaltyAmount_1 == null ? "" : " ,@PenaltyAmount_1 = " + Utils.valNull(PenaltyAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (PenaltyAmount_2 == null ? "" : " ,@PenaltyAmount_2 = " + Utils.valNull(PenaltyAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (CurrencyFK_1 == null ? "" : " ,@CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true))
				+ (CurrencyFK_2 == null ? "" : " ,@CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true));
        }
        #endregion
    }
}
