/*
 * Maps one premium row of tbHealthInsurancePremium for Entity Framework and MVC forms, with
 * validation and display attributes on each column. Each row can be written as a pipe-delimited
 * key=value string, and ToString, ToStringJson and ToStringUrl are built from that string by
 * replacing characters. The parent plan and frequency load lazily through DTO queries keyed by the
 * foreign key values, and each instance caches them. Static helpers build EXEC statements for one
 * stored procedure, taking the user and session ids from the session, for paging and for first,
 * last, previous and next row navigation.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;


using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Globalization;


namespace ErpWeb.Services.Models
{
	[Table("tbHealthInsurancePremium", Schema = "dbo")]
	public class HealthInsurancePremium
	{
		public HealthInsurancePremium(){
		}
		#region PrimaryKey
		/// <summary>
		/// ToStringUrlParameters writes EntryID only when it is 1 or more, so a row not yet saved
		/// (0) leaves it out.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[Key]
		public int EntryID { get; set; }
		#endregion PrimaryKey

		#region Fields
		/// <summary>
		/// The navigation property named here returns null when this value is below 1, and
		/// serialization skips the plan then too.
		/// </summary>
		[Required]
		[ForeignKey("HealthInsurancePlanHealthInsurancePlanFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Health Insurance Plan")]
		public int HealthInsurancePlanFK { get; set; }

		/// <summary>
		/// ToStringUrlParameters skips amounts below 1, so 0.50 is left out of the serialized
		/// string while 1 is written as PremiumAmount=1.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Premium Amount")]
		[DataType(DataType.Currency)]
		[Required]
		public decimal PremiumAmount { get; set; }

		/// <summary>
		/// Null means no frequency, and both serialization and FrequencyPremiumAnnualFrequencyFK
		/// treat null as absent.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Premium Annual Frequency")]
		public int? PremiumAnnualFrequencyFK { get; set; }

		/// <summary>
		/// Because this is not nullable, DateStarted is always written, formatted with the current
		/// culture's DateTime.ToString.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Date Started")]
		[Required]
		public DateTime DateStarted { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Date Stopped")]
		public DateTime? DateStopped { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }


		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// SysRowVersion and IsDeleted are always written, even when they are zero or false.
		/// </summary>
		[HiddenInput()]
		[Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		public string _ModelName{get{return "HealthInsurancePremium";}}
		public string _TableName{get{return "tbHealthInsurancePremium";}}
		/// <summary>
		/// The select text reads from a view, not from the table named in _TableName.
		/// </summary>
		public string _SelectSQL{get{return "SELECT * FROM Mirevel_ERP.viwHealthInsurancePremiums";}}

		public override string ToString()
		{
			// This removes the leading ? and every pipe, so the pairs run together, for example
			// EntryID=5HealthInsurancePlanFK=2, and the closing ò stays in the result.
			return ToStringUrlParameters().Replace(@"?", @"").Replace(@"&", @"?").Replace(@"|", @"");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Parents are embedded by default here, and each parent's own string sits between ò
			// markers, which are then removed. Doubled single quotes are collapsed to one.
			return ToStringUrlParameters(withParents).Replace(@"?", @"").Replace(@"&", @"?").Replace(@"ò", @"").Replace(@"''", @"'").Replace(@"'||'", @"'");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each pair ends in a pipe and the whole string ends in ò, which marks where a nested
			// parent string stops. With EntryID 5, plan 2, amount 100, no frequency and
			// withParents false, it starts ?EntryID=5|HealthInsurancePlanFK=2|PremiumAmount=100|
			// and ends with IsDeleted=False|SysRowVersion=0|ò.
			return
				@"?"
					+ (EntryID is int && (Int64)EntryID >= 1 ? @"EntryID=" + EntryID.ToString() + @"|" : "")
					+ (HealthInsurancePlanFK is int && (Int64)HealthInsurancePlanFK < 1  ? "" : withParents ? @"HealthInsurancePlanFK=ò" + HealthInsurancePlanHealthInsurancePlanFK.ToStringUrlParameters(withParents)+@"ò|" : @"HealthInsurancePlanFK=" + HealthInsurancePlanFK.ToString() + @"|")
					+ (PremiumAmount is decimal && PremiumAmount < 1  ? "" : @"PremiumAmount=" + PremiumAmount.ToString() + @"|")
					+ (!PremiumAnnualFrequencyFK.HasValue  ? "" : withParents ? @"PremiumAnnualFrequencyFK=ò" + FrequencyPremiumAnnualFrequencyFK.ToStringUrlParameters(withParents)+@"ò|" : @"PremiumAnnualFrequencyFK=" + PremiumAnnualFrequencyFK.ToString() + @"|")
					+ @"DateStarted="+DateStarted.ToString()+@"|"
					+ (!DateStopped.HasValue  ? "" : @"DateStopped="+DateStopped.ToString()+@"|")
					+ (!CreatedBy.HasValue  ? "" : @"CreatedBy=" + CreatedBy.ToString() + @"|")
					+ (!CreatedOn.HasValue  ? "" : @"CreatedOn="+CreatedOn.ToString()+@"|")
					+ (!UpdatedBy.HasValue  ? "" : @"UpdatedBy=" + UpdatedBy.ToString() + @"|")
					+ (!UpdatedOn.HasValue  ? "" : @"UpdatedOn="+UpdatedOn.ToString()+@"|")
					+ @"IsDeleted="+IsDeleted.ToString()+@"|"
					+ @"SysRowVersion="+SysRowVersion.ToString()+@"|"
					+ (string.IsNullOrEmpty(SysRef) ? "" : @"SysRef="+SysRef+@"|")
					+ @"ò";
		}

		public string ToStringUrl()
		{
			// Only foreign key ids are written here, and the ?, ò and pipe characters are all
			// removed.
			return ToStringUrlParameters(false).Replace(@"?", "").Replace(@"ò", "").Replace(@"|", "");
		}

		[ForeignKey("HealthInsurancePlanFK")]
		[InverseProperty("HealthInsurancePremiumHealthInsurancePlanFKs")]
		public virtual HealthInsurancePlan HealthInsurancePlanHealthInsurancePlanFK {
			// The first read with an id of 1 or more runs the query and caches the first match.
			// Later reads return the cached plan even if HealthInsurancePlanFK has changed since.
			// An id below 1 returns null without a query.
			get => HealthInsurancePlanFK >= 1 ? _HealthInsurancePlanHealthInsurancePlanFK ?? (_HealthInsurancePlanHealthInsurancePlanFK = DTO.HealthInsurancePlan_X("SELECT * FROM tbHealthInsurancePlan WHERE EntryID=" + HealthInsurancePlanFK).FirstOrDefault()) : null;
		}

		private HealthInsurancePlan _HealthInsurancePlanHealthInsurancePlanFK;

		[ForeignKey("PremiumAnnualFrequencyFK")]
		[InverseProperty("HealthInsurancePremiumPremiumAnnualFrequencyFKs")]
		public virtual Frequency FrequencyPremiumAnnualFrequencyFK {
			// Any non-null id, including 0, runs the lookup, and the result is cached for later
			// reads in the same way as the plan.
			get => PremiumAnnualFrequencyFK is int ? _FrequencyPremiumAnnualFrequencyFK ?? (_FrequencyPremiumAnnualFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + PremiumAnnualFrequencyFK).FirstOrDefault()) : null;
		}

		private Frequency _FrequencyPremiumAnnualFrequencyFK;

		#endregion Fields
		#region StoredProcedure
		/// <summary>
		/// The getter is private and the setter public, so other code can redirect every static
		/// builder to another procedure. Since the field is static, the change holds for all
		/// instances.
		/// </summary>
		public static string SysDataSP {
			private get {return _SysDataSP;}
			set {_SysDataSP = value;}
		}
        private static string _SysDataSP = "dbo.spHealthInsurancePremiums";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ", @WhereClause=" + Utils.valNull(search)
				+ ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
				+ ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share the same header and differ only in the
		/// last parameter they pass the id as.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ", @WhereClause=" + Utils.valNull(search)
				+ ", @FirstRowPageNo=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ", @WhereClause=" + Utils.valNull(search)
				+ ", @LastRowPageNo=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ", @WhereClause=" + Utils.valNull(search)
				+ ", @PreviousRowId=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ", @WhereClause=" + Utils.valNull(search)
				+ ", @NextRowId=" + id.ToString(CultureInfo.InvariantCulture);
		}
        #endregion StoredProcedure
        /// <summary>
        /// BillItemFK through MaximumBenefitFK are not used by the serialization strings or the SQL
        /// builders above.
        /// </summary>
        public int BillItemFK { get; set; }
        public DateTime EffectiveDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int HealthInsuranceFK { get; set; }
        public int? MaximumBenefitFK { get; set; }
        /// <summary>
        /// This static TableName is separate from the instance _TableName and has no default value.
        /// </summary>
        public static string TableName { get; set; }
    }
}
