/*
 * Defines the row model for treatment entries linked to a diagnosis and a drug category, plus a
 * search model, and builds the SQL text used to read them. The entity class carries validation and
 * mapping attributes. It loads its parent Diagnosis and InvoiceItemCategory rows on first access
 * through DTO queries keyed by its foreign key values. It also flattens itself into
 * slash-separated strings. Its static paging and row-navigation helpers and the search model's
 * Search method each compose an EXEC of the procedure named in a SysDataSP field, starting with
 * the current session's user and session ids.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models 
{
	/// <summary>
	/// Maps to dbo.tbDiagnosisTreatment; the key and foreign-key attributes below tell the mapper
	/// how the columns and parent links fit together.
	/// </summary>
	[Table("tbDiagnosisTreatment", Schema="dbo")]
	public class DiagnosisTreatment
	{
 		public DiagnosisTreatment() 
		{
		}

		/// <summary>
		/// Backing field shared by every static query builder in this class; its initial value is
		/// the procedure used until a setter replaces it.
		/// </summary>
		private static string _SysDataSP = "DiagnosisTreatment_Data";

		/// <summary>
		/// The getter is private, so outside code can only assign; because the field is static, an
		/// assignment changes the procedure for ALL and every Row builder, for every caller in the
		/// process.
		/// </summary>
		public static string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}

		/// <summary>
		/// The database assigns this identity value, so a new, unsaved entity keeps 0, and the
		/// string builders treat any value below 1 as absent.
		/// </summary>
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		public int EntryID { get; set; }


		/// <summary>
		/// Points at tbDiagnosis; DiagnosisDiagnosisFK queries that table only when this value is 1
		/// or more.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Diagnosis")]
		[ForeignKey("DiagnosisDiagnosisFK")]
		public int DiagnosisFK { get; set; }


		/// <summary>
		/// Points at tbInvoiceItemCategory through InvoiceItemCategoryDrugCategoryFK, with the same
		/// 1-or-more rule before any lookup.
		/// </summary>
		[Required]
		[Display(Name = "Drug Category")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int DrugCategoryFK { get; set; }


		[MaxLength(800)]
		[Required]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Dosage Instruction")]
		public string DosageInstruction { get; set; }


		[DataType(DataType.MultilineText)]
		[Display(Name = "Frequency")]
		[MaxLength(400)]
		public string Frequency { get; set; }


		[MaxLength(400)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Duration")]
		public string Duration { get; set; }


		[MaxLength(800)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Notes")]
		public string Notes { get; set; }


		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }


		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }


		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }


		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }


		/// <summary>
		/// Hidden in forms so it passes through an edit unchanged; it appears in the URL string but
		/// has no constant in Columns.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
 		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
 		public string SysRef { get; set; }

		/// <summary>The column names of the table (CRUD.DiagnosisTreatment.cs).</summary>
		public static class Columns
		{
			/// <summary>
			/// Each constant equals its property name, letting callers name columns without string
			/// literals; SysRowVersion and SysRef have no entry here.
			/// </summary>
			public const string EntryID = "EntryID";
			public const string DiagnosisFK = "DiagnosisFK";
			public const string DrugCategoryFK = "DrugCategoryFK";
			public const string DosageInstruction = "DosageInstruction";
			public const string Frequency = "Frequency";
			public const string Duration = "Duration";
			public const string Notes = "Notes";
			public const string CreatedBy = "CreatedBy";
			public const string CreatedOn = "CreatedOn";
			public const string UpdatedBy = "UpdatedBy";
			public const string UpdatedOn = "UpdatedOn";
			public const string IsDeleted = "IsDeleted";
		}

		/// <summary>
		/// Fixed metadata strings; _SelectSQL returns only the key column name.
		/// </summary>
		public string _ModelName
		{
			get
			{
				return "DiagnosisTreatment";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbDiagnosisTreatment";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "EntryID";
			}
		}

		/// <summary>
		/// Takes the URL form without parents, turns straight quotes into typographic ones and
		/// &amp; into ~, then drops every slash, so the values run together with no separator.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("'", "’").Replace("&", "~").Replace("/", ""); 
		}
		/// <summary>
		/// Unlike ToString this expands parents by default. It also replaces double quotes and
		/// strips every colon and comma, which alters those characters inside values such as Notes
		/// too.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("'", "’").Replace("&", "~").Replace("\"","”").Replace(":", "").Replace(",", "");
		}
		/// <summary>
		/// Joins field values with slashes, skipping ids below 1 and empty or null values, though
		/// Frequency and Notes always add their slash. Example: EntryID 5, DiagnosisFK 2,
		/// DrugCategoryFK 0, DosageInstruction "1 tab", other text empty, nullables null, IsDeleted
		/// false, SysRowVersion 0 gives "//5/2/1 tab///False/0". The drug category id is added with
		/// no slash of its own. Dates use the current culture's format. With withParents true, each
		/// parent is fetched through its property.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "/"
			 + (this.EntryID < 1 ? "" :  "/" + this.EntryID.ToString() + "" )
			 + (this.DiagnosisFK < 1 ? "" : !withParents ?  "/" + this.DiagnosisFK.ToString() + "" : "" + this.DiagnosisDiagnosisFK.ToStringUrlParameters(withParents) + "")
			 + (this.DrugCategoryFK < 1 ? "" : (withParents? "" + this.InvoiceItemCategoryDrugCategoryFK.ToStringUrlParameters(withParents) + "" : "" + this.DrugCategoryFK.ToString() + ""))
			 + (string.IsNullOrEmpty(this.DosageInstruction) ? "" :  "/" + this.DosageInstruction + "" )
			 + "/" + (string.IsNullOrEmpty(this.Frequency) ? "" :  "" + this.Frequency + "" )
			 + (string.IsNullOrEmpty(this.Duration) ? "" :  "/" + this.Duration + "" )
			 + "/" + (string.IsNullOrEmpty(this.Notes) ? "" :  "" + this.Notes + "" )
			 + (!this.CreatedBy.HasValue ? "" : "/" + this.CreatedBy.ToString() + "" )
			 + (!this.CreatedOn.HasValue ? "" : "/" + this.CreatedOn.ToString() + "" )
			 + (!this.UpdatedBy.HasValue ? "" : "/" + this.UpdatedBy.ToString() + "" )
			 + (!this.UpdatedOn.HasValue ? "" : "/" + this.UpdatedOn.ToString() + "" )
			 + "/" + (this.IsDeleted == true)
			 + "/" + this.SysRowVersion
			 + "" + (string.IsNullOrEmpty(this.SysRef) ? "" :  "/" + this.SysRef + "" )
			 + "";
		}
		/// <summary>
		/// Same string with every slash removed, so the example above becomes "521 tabFalse0".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("/", ""); 
		}
		/// <summary>
		/// Builds a tagged string naming the child model, its link column and this entry's EntryID,
		/// and hands it to DTO.PatientTreatment_X for the matching rows.
		/// </summary>
		public virtual async Task<ICollection<PatientTreatment>> PatientTreatmentDiagnosisTreatmentFKs(string sqlFilter = "")
		{
			string sql = "_SN = 'PatientTreatment|DiagnosisTreatmentFK|" + this.EntryID.ToString();
			return DTO.PatientTreatment_X(sql);
		}

		/// <summary>
		/// Caches the parent row; once set it is not refreshed, so changing DiagnosisFK later still
		/// returns the row loaded first.
		/// </summary>
		private Diagnosis _DiagnosisDiagnosisFK;

		[ForeignKey("DiagnosisFK")]
		[InverseProperty("DiagnosisTreatmentDiagnosisFKs")]
		public virtual Diagnosis DiagnosisDiagnosisFK
		{
			// Returns null without a query when the key is below 1. Otherwise the first access
			// selects from tbDiagnosis by EntryID and keeps the first match. If no row matches,
			// the cache stays null and the next access queries again.
			get
			{
				if(DiagnosisFK >= 1)
				{
					if(_DiagnosisDiagnosisFK == null)
					{
						_DiagnosisDiagnosisFK = DTO.Diagnosis_X("SELECT * FROM tbDiagnosis WHERE EntryID = " + DiagnosisFK.ToString() + "").FirstOrDefault();
					}
					return _DiagnosisDiagnosisFK;
				}
				return null;
			}
		}

		/// <summary>
		/// Caches the category row under the same rules as the diagnosis cache, keyed by
		/// DrugCategoryFK.
		/// </summary>
		private InvoiceItemCategory _InvoiceItemCategoryDrugCategoryFK;

		[ForeignKey("DrugCategoryFK")]
		[InverseProperty("DiagnosisTreatmentDrugCategoryFKs")]
		public virtual InvoiceItemCategory InvoiceItemCategoryDrugCategoryFK
		{
			// Skips the query when DrugCategoryFK is below 1. Otherwise it loads from
			// tbInvoiceItemCategory once and reuses the result while it is not null.
			get
			{
				if(DrugCategoryFK >= 1)
				{
					if(_InvoiceItemCategoryDrugCategoryFK == null)
					{
						_InvoiceItemCategoryDrugCategoryFK = DTO.InvoiceItemCategory_X("SELECT * FROM tbInvoiceItemCategory WHERE EntryID = " + DrugCategoryFK.ToString() + "").FirstOrDefault();
					}
					return _InvoiceItemCategoryDrugCategoryFK;
				}
				return null;
			}
		}


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @First = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @Last = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @Previous = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @Next = " + id.ToString(CultureInfo.InvariantCulture);
		}

	}


	/// <summary>
	/// Excluding SysDataSP from binding stops request data from setting the procedure name, so only
	/// code can change it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class DiagnosisTreatment_Search
	{
		/// <summary>
		/// Fields ending in _1 hold single-value filters or range starts, and fields ending in _2
		/// hold range ends.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DiagnosisFK")]
		public int? DiagnosisFK_1 { get; set; }


		[Display(Name = "DrugCategoryFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DrugCategoryFK_1 { get; set; }

		[MaxLength(800)]
		[Display(Name = "DosageInstruction")]
		public string DosageInstruction_1 { get; set; }


		[MaxLength(400)]
		[Display(Name = "Frequency")]
		public string Frequency_1 { get; set; }


		[MaxLength(400)]
		[Display(Name = "Duration")]
		public string Duration_1 { get; set; }


		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare requires this end to be at least EntryID_1, so a start of 10 with an end
        /// of 5 fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "DiagnosisFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DiagnosisFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DiagnosisFK_2 { get; set; }

        [Display(Name = "DrugCategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DrugCategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DrugCategoryFK_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "DosageInstruction")]
        public string DosageInstruction_2 { get; set; }


        [MaxLength(400)]
        [Display(Name = "Frequency")]
        public string Frequency_2 { get; set; }


        [MaxLength(400)]
        [Display(Name = "Duration")]
        public string Duration_2 { get; set; }


        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

		/// <summary>
		/// Held per instance, unlike the entity's static field, so assigning it affects only this
		/// search object.
		/// </summary>
		private string _SysDataSP = "DiagnosisTreatment_Data";

		public string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}

		public string Search()
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
			 + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "" )
			 + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) )
			 + (DiagnosisFK_1 == null ? "" : ", @DiagnosisFK_1 = " + Utils.valNull(DiagnosisFK_1.ToString(), true) )
			 + (DiagnosisFK_2 == null ? "" : ", @DiagnosisFK_2 = " + Utils.valNull(DiagnosisFK_2.ToString(), true) )
			 + (DrugCategoryFK_1 == null ? "" : ", @DrugCategoryFK_1 = " + Utils.valNull(DrugCategoryFK_1.ToString(), true) )
			 + (DrugCategoryFK_2 == null ? "" : ", @DrugCategoryFK_2 = " + Utils.valNull(DrugCategoryFK_2.ToString(), true) )
			 + (DosageInstruction_1 == null ? "" : ", @DosageInstruction_1 = " + Utils.valNull(DosageInstruction_1) )
			 + (Frequency_1 == null ? "" : ", @Frequency_1 = " + Utils.valNull(Frequency_1) )
			 + (Duration_1 == null ? "" : ", @Duration_1 = " + Utils.valNull(Duration_1) )
			 + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1) )
			 + "";
		}
	}
}
