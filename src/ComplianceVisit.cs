/*
 * Represents one compliance visit row in dbo.tbComplianceVisit, whose integer keys point to
 * corporate, corporate-location and earlier-visit rows. Each parent getter loads its row on first
 * read through a DTO query and keeps it in a private field. Child lists are fetched on demand
 * through DataHelper.ObjectListAsync, keyed by this row's EntryID. The serializers build
 * query-string style text from the current field values and can nest the parents' own text. The
 * static paging builders only compose EXEC statements for the procedure named in the shared
 * SysDataSP, filling in values from the current session.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbComplianceVisit", Schema = "dbo")]
	public class ComplianceVisit
	{
     /// <summary>
     /// Leaves every field at its default: int keys are 0, nullable keys are null and strings are
     /// null. Until keys are assigned, the parent getters return null and the serializers leave out
     /// those keys.
     /// </summary>
     public ComplianceVisit()
     {
		}


	/// <summary>
	/// Static, so one procedure name is shared by every instance and every request, and all paging
	/// builders read it.
	/// </summary>
	private static string _SysDataSP = "Sys_Data";

	/// <summary>
	/// Outside code can replace the procedure name but cannot read it back. Because the field is
	/// static, a new value affects every statement built afterwards.
	/// </summary>
	public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		#region Properties
		/// <summary>
		/// Identity value that the database assigns, so it stays 0 on an unsaved object;
		/// ToStringUrlParameters writes it only when it is 1 or more.
		/// </summary>
		private int _EntryID;

		 [Key]
		 [Display(Name = "Id")]
		 
		 [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
         [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int EntryID { get { return _EntryID; } set { _EntryID = value; } }


		/// <summary>
		/// Key of a Corporate row, resolved by CorporateVisitorCorporateName. A value below 1
		/// counts as unset in both the getter and the serializer.
		/// </summary>
		private int _VisitorCorporateName;

		 [Display(Name = "Visitor Corporate Name")]
         [ForeignKey("CorporateVisitorCorporateName")]
         [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 [Required]
		 public int VisitorCorporateName { get { return _VisitorCorporateName; } set { _VisitorCorporateName = value; } }


		/// <summary>
		/// Optional key of a CorporateLocation row. Null means no address, and then the matching
		/// getter returns null without running a query.
		/// </summary>
		private int? _VisitorCorporateAddress;

		 [Display(Name = "Visitor Corporate Address")]
         
         [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? VisitorCorporateAddress { get { return _VisitorCorporateAddress; } set { _VisitorCorporateAddress = value; } }


		/// <summary>
		/// Required key of a Corporate row, read through CorporateVisitedCompanyName; 0 is treated
		/// as unset.
		/// </summary>
		private int _VisitedCompanyName;

		 [Display(Name = "Visited Company Name")]
         [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 [Required]
		 public int VisitedCompanyName { get { return _VisitedCompanyName; } set { _VisitedCompanyName = value; } }


		/// <summary>
		/// Required key of a CorporateLocation row, read through CorporateLocationVisitedAddress; 0
		/// is treated as unset.
		/// </summary>
		private int _VisitedAddress;

		 [Display(Name = "Visited Address")]
         [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 [Required]
		 public int VisitedAddress { get { return _VisitedAddress; } set { _VisitedAddress = value; } }


		/// <summary>
		/// Not nullable, so ToStringUrlParameters always writes it, even when it still holds
		/// DateTime.MinValue. Display and edit both use the dd-MMM-yyyy format.
		/// </summary>
		private DateTime _VisitStartDate;

		 [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		 [Display(Name = "Visit Start Date")]
		 [Required]
		 [DataType(DataType.Date)]
		 public DateTime VisitStartDate { get { return _VisitStartDate; } set { _VisitStartDate = value; } }


		/// <summary>
		/// Optional, so ToStringUrlParameters leaves it out while it has no value.
		/// </summary>
		private DateTime? _VisitEndDate;

		 [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		 [Display(Name = "Visit End Date")]
		 [DataType(DataType.Date)]
		 public DateTime? VisitEndDate { get { return _VisitEndDate; } set { _VisitEndDate = value; } }


		/// <summary>
		/// Capped at 250 characters, and it is left out of the serialized text when null or empty.
		/// </summary>
		private string _VisitPurpose;

		 [Display(Name = "Visit Purpose")]
		 [DataType(DataType.MultilineText)]
		 [MaxLength(250)]
		 [Required]
		 public string VisitPurpose { get { return _VisitPurpose; } set { _VisitPurpose = value; } }


		private DateTime? _NextFollowUpVisitDate;

		 [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		 [Display(Name = "Next Follow Up Visit Date")]
		 [DataType(DataType.Date)]
		 public DateTime? NextFollowUpVisitDate { get { return _NextFollowUpVisitDate; } set { _NextFollowUpVisitDate = value; } }


		/// <summary>
		/// Self-reference to another ComplianceVisit's EntryID. ComplianceVisitLastComplianceVisits
		/// walks the same link from the other side.
		/// </summary>
		private int? _LastComplianceVisit;

		 [Display(Name = "Last Compliance Visit")]
         [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? LastComplianceVisit { get { return _LastComplianceVisit; } set { _LastComplianceVisit = value; } }


		private int? _CreatedBy;

		 [Display(Name = "Created By")]
         
         [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }


		private DateTime? _CreatedOn;

		 [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		 [Display(Name = "Created On")]
		 [DataType(DataType.Date)]
		 public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }


		private int? _UpdatedBy;

		 [Display(Name = "Updated By")]
         
         [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }


		private DateTime? _UpdatedOn;

		 [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		 [Display(Name = "Updated On")]
		 [DataType(DataType.Date)]
		 public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }


		/// <summary>
		/// Serialized on every call as True or False through bool.ToString.
		/// </summary>
		private bool _IsDeleted;

		 [Display(Name = "Deleted?")]
		 [Required]
		 public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }


		/// <summary>
		/// Hidden in forms so that it round-trips unchanged, and it is written on every
		/// serialization, even when it is 0.
		/// </summary>
		private long _SysRowVersion;

		 [HiddenInput]
		 [Display(Name = "Sys Row Version")]
		 
		 public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }


		/// <summary>
		/// Capped at 150 characters and left out of the serialized text when null or empty.
		/// </summary>
		private string _SysRef;

		 [Display(Name = "Sys Ref")]
		 
		 [MaxLength(150)]
		 public string SysRef { get { return _SysRef; } set { _SysRef = value; } }

		#endregion
		#region Override

			public string _ModelName { get { return "ComplianceVisit"; } }
			public string _TableName { get { return "tbComplianceVisit"; } }
			/// <summary>
			/// Lists the columns in the same order as the properties above, read from the same
			/// table named in the Table attribute.
			/// </summary>
			public string _SelectSQL { get { return "SELECT [EntryID],[VisitorCorporateName],[VisitorCorporateAddress],[VisitedCompanyName],[VisitedAddress],[VisitStartDate],[VisitEndDate],[VisitPurpose],[NextFollowUpVisitDate],[LastComplianceVisit],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM [dbo].[tbComplianceVisit]"; } }
		#endregion

		/// <summary>
		/// Turns the URL form into one unbroken string. "?EntryID=7&amp;IsDeleted=False&amp;t="
		/// becomes "&amp;EntryID=7&amp;IsDeleted=False&amp;t=" once "?" is swapped for "&amp;", and
		/// then "EntryID=7IsDeleted=Falset=" once every "&amp;" is removed.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "&").Replace("~/h5","~/api").Replace("&", "");
		}

		/// <summary>
		/// Defaults to withParents true, so parent rows are nested in the text and may be loaded
		/// from the database. After the replacements, a pair of single quotes becomes null and any
		/// remaining single quote is stripped.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "&").Replace("~/h5", "~/api").Replace("createFrom?t=", "p=").Replace("''", "null").Replace("'", "");
		}

		/// <summary>
		/// Starts with "?", adds name=value&amp; for each field that is present and ends with "t=".
		/// Keys below 1 and nulls are skipped. For example, EntryID 7 and VisitedCompanyName 3,
		/// with everything else at its default, give
		/// "?EntryID=7&amp;VisitedCompanyName=3&amp;VisitStartDate=…&amp;IsDeleted=False&amp;SysRowVersion=0&amp;t=".
		/// With withParents set, each key is replaced by its parent's own string, built
		/// recursively. This requires each referenced parent row to exist, because the nested call
		/// is made on the object that was loaded.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return $"?"
			+ (this.EntryID >= 1 ? $"EntryID={ this.EntryID}&" : "")
			+ (this.VisitorCorporateName < 1 ? "" : withParents ? $"VisitorCorporateName={CorporateVisitorCorporateName.ToStringUrlParameters(withParents)}&" : $"VisitorCorporateName={this.VisitorCorporateName}&")

			+ (!this.VisitorCorporateAddress.HasValue ? "" : withParents ? $"VisitorCorporateAddress={CorporateLocationVisitorCorporateAddress.ToStringUrlParameters(withParents)}&" : $"VisitorCorporateAddress={this.VisitorCorporateAddress}&")

			+ (this.VisitedCompanyName < 1 ? "" : withParents ? $"VisitedCompanyName={CorporateVisitedCompanyName.ToStringUrlParameters(withParents)}&" : $"VisitedCompanyName={this.VisitedCompanyName}&")

			+ (this.VisitedAddress < 1 ? "" : withParents ? $"VisitedAddress={CorporateLocationVisitedAddress.ToStringUrlParameters(withParents)}&" : $"VisitedAddress={this.VisitedAddress}&")
			+ $"VisitStartDate={this.VisitStartDate}&"
			+ (!this.VisitEndDate.HasValue ? "" : $"VisitEndDate={this.VisitEndDate}&")
			+ (string.IsNullOrEmpty(this.VisitPurpose) ? "" : $"VisitPurpose={this.VisitPurpose}&")
			+ (!this.NextFollowUpVisitDate.HasValue ? "" : $"NextFollowUpVisitDate={this.NextFollowUpVisitDate}&")

			+ (!this.LastComplianceVisit.HasValue ? "" : withParents ? $"LastComplianceVisit={ComplianceVisitLastComplianceVisit.ToStringUrlParameters(withParents)}&" : $"LastComplianceVisit={this.LastComplianceVisit}&")

			+ (!this.CreatedBy.HasValue ? "" : $"CreatedBy={this.CreatedBy}&")
			+ (!this.CreatedOn.HasValue ? "" : $"CreatedOn={this.CreatedOn}&")
			+ (!this.UpdatedBy.HasValue ? "" : $"UpdatedBy={this.UpdatedBy}&")
			+ (!this.UpdatedOn.HasValue ? "" : $"UpdatedOn={this.UpdatedOn}&")

			+ $"IsDeleted={this.IsDeleted.ToString()}&"

			+ $"SysRowVersion={ this.SysRowVersion}&"
			+ (string.IsNullOrEmpty(this.SysRef) ? "" : $"SysRef={this.SysRef}&")
			+ $"t=";
			}
		 /// <summary>
		 /// Strips "?", "t=" and every "&amp;" from the non-nested form, which leaves the
		 /// name=value pairs joined together with no separator.
		 /// </summary>
		 public string ToStringUrl()
			{
			return ToStringUrlParameters().Replace("?", "").Replace("t=", "").Replace("&", "");
			}

		#region Parents
 
		/// <summary>
		/// Holds the loaded parent visit. It is not cleared when LastComplianceVisit changes, so
		/// after the first successful read the getter keeps returning the earlier object. When the
		/// lookup finds nothing, null is stored and the query runs again on the next read.
		/// </summary>
		private ComplianceVisit _parentComplianceVisit;
		/// <summary>
		/// ComplianceVisit:ComplianceVisit is ComplianceVisit(LastComplianceVisit) ->ComplianceVisit(EntryID), which is N:1 cardinality
		/// </summary>
		[InverseProperty("ComplianceVisitLastComplianceVisits")]
		[ForeignKey("LastComplianceVisit")]
		public virtual ComplianceVisit ComplianceVisitLastComplianceVisit { get { if (LastComplianceVisit.HasValue) { return this._parentComplianceVisit ?? (this._parentComplianceVisit = DTO.ComplianceVisit_X("SELECT * FROM tbComplianceVisit WHERE EntryID="+LastComplianceVisit.ToString()).FirstOrDefault()); } else { return null; } } }

		/// <summary>
		/// Caches the CorporateLocation for VisitedAddress. The getter queries only when the key is
		/// 1 or more and returns null otherwise.
		/// </summary>
		private CorporateLocation _parentCorporateLocationVisitedAddress;
		/// <summary>
		/// ComplianceVisit:CorporateLocationVisitedAddress is CorporateLocation(VisitedAddress) ->CorporateLocation(EntryID), which is N:1 cardinality
		/// </summary>
		[InverseProperty("ComplianceVisitVisitedAddresss")]
		[ForeignKey("VisitedAddress")]
		public virtual CorporateLocation CorporateLocationVisitedAddress { get { if (VisitedAddress >= 1) { return this._parentCorporateLocationVisitedAddress ?? (this._parentCorporateLocationVisitedAddress = DTO.CorporateLocation_X("SELECT * FROM tbCorporateLocation WHERE EntryID="+VisitedAddress.ToString()).FirstOrDefault()); } else { return null; } } }

		/// <summary>
		/// Caches the CorporateLocation for VisitorCorporateAddress. The getter checks HasValue
		/// rather than a range, so a stored value of 0 still triggers a query.
		/// </summary>
		private CorporateLocation _parentCorporateLocationVisitorCorporateAddress;
		/// <summary>
		/// ComplianceVisit:CorporateLocationVisitorCorporateAddress is CorporateLocation(VisitorCorporateAddress) ->CorporateLocation(EntryID), which is N:1 cardinality
		/// </summary>
		[InverseProperty("ComplianceVisitVisitorCorporateAddresss")]
		[ForeignKey("VisitorCorporateAddress")]
		public virtual CorporateLocation CorporateLocationVisitorCorporateAddress { get { if (VisitorCorporateAddress.HasValue) { return this._parentCorporateLocationVisitorCorporateAddress ?? (this._parentCorporateLocationVisitorCorporateAddress = DTO.CorporateLocation_X("SELECT * FROM tbCorporateLocation WHERE EntryID="+VisitorCorporateAddress.ToString()).FirstOrDefault()); } else { return null; } } }

		/// <summary>
		/// Caches the Corporate for VisitedCompanyName, using the same rule as the other parents:
		/// query once when the key is 1 or more, then reuse the object.
		/// </summary>
		private Corporate _parentCorporateVisitedCompanyName;
		/// <summary>
		/// ComplianceVisit:CorporateVisitedCompanyName is Corporate(VisitedCompanyName) ->Corporate(EntryID), which is N:1 cardinality
		/// </summary>
		[InverseProperty("ComplianceVisitVisitedCompanyNames")]
		[ForeignKey("VisitedCompanyName")]
		public virtual Corporate CorporateVisitedCompanyName { get { if (VisitedCompanyName >= 1) { return this._parentCorporateVisitedCompanyName ?? (this._parentCorporateVisitedCompanyName = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID="+VisitedCompanyName.ToString()).FirstOrDefault()); } else { return null; } } }

		/// <summary>
		/// Caches the Corporate for VisitorCorporateName; the serializer reads this property when
		/// withParents is true.
		/// </summary>
		private Corporate _parentCorporateVisitorCorporateName;
		/// <summary>
		/// ComplianceVisit:CorporateVisitorCorporateName is Corporate(VisitorCorporateName) ->Corporate(EntryID), which is N:1 cardinality
		/// </summary>
		[InverseProperty("ComplianceVisitVisitorCorporateNames")]
		[ForeignKey("VisitorCorporateName")]
		public virtual Corporate CorporateVisitorCorporateName { get { if (VisitorCorporateName >= 1) { return this._parentCorporateVisitorCorporateName ?? (this._parentCorporateVisitorCorporateName = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID="+VisitorCorporateName.ToString()).FirstOrDefault()); } else { return null; } } }


		#endregion

		#region Children

		/// <summary>
		/// ComplianceVisit:ComplianceDocumentsRequested is ComplianceVisit(EntryID) <-ComplianceDocumentsRequested(ComplianceVisit), which is 1:N cardinality.
		/// </summary>
		public virtual async Task<ICollection<ComplianceDocumentsRequested>> ComplianceDocumentsRequestedComplianceVisitFKs(string sqlFilter = "")
		{
		// Passes the child's foreign-key column name, this row's EntryID and the caller's extra
		// filter to ObjectListAsync. Nothing is stored on this instance, so each call awaits a new
		// ObjectListAsync call.
		return await DataHelper.ObjectListAsync<ComplianceDocumentsRequested>(null, "ComplianceVisitFK", EntryID, sqlFilter);
		}


		/// <summary>
		/// ComplianceVisit:ComplianceExpense is ComplianceVisit(EntryID) <-ComplianceExpense(ComplianceVisit), which is 1:N cardinality.
		/// </summary>
		public virtual async Task<ICollection<ComplianceExpense>> ComplianceExpenseComplianceVisitFKs(string sqlFilter = "")
		{
		// Same pattern as the other child loaders: keyed by ComplianceVisitFK and this EntryID.
		return await DataHelper.ObjectListAsync<ComplianceExpense>(null, "ComplianceVisitFK", EntryID, sqlFilter);
		}


		/// <summary>
		/// ComplianceVisit:ComplianceRecommendation is ComplianceVisit(EntryID) <-ComplianceRecommendation(ComplianceVisit), which is 1:N cardinality.
		/// </summary>
		public virtual async Task<ICollection<ComplianceRecommendation>> ComplianceRecommendationComplianceVisitFKs(string sqlFilter = "")
		{
		return await DataHelper.ObjectListAsync<ComplianceRecommendation>(null, "ComplianceVisitFK", EntryID, sqlFilter);
		}


		/// <summary>
		/// ComplianceVisit:ComplianceResponseTeam is ComplianceVisit(EntryID) <-ComplianceResponseTeam(ComplianceVisit), which is 1:N cardinality.
		/// </summary>
		public virtual async Task<ICollection<ComplianceResponseTeam>> ComplianceResponseTeamComplianceVisitFKs(string sqlFilter = "")
		{
		// Same pattern, for response-team rows keyed by ComplianceVisitFK.
		return await DataHelper.ObjectListAsync<ComplianceResponseTeam>(null, "ComplianceVisitFK", EntryID, sqlFilter);
		}


		/// <summary>
		/// ComplianceVisit:ComplianceVisit is ComplianceVisit(EntryID) <-ComplianceVisit(LastComplianceVisit), which is 1:N cardinality.
		/// </summary>
		public virtual async Task<ICollection<ComplianceVisit>> ComplianceVisitLastComplianceVisits(string sqlFilter = "")
		{
		// Uses the LastComplianceVisit column instead of ComplianceVisitFK, which returns the
		// visits that name this one as their previous visit.
		return await DataHelper.ObjectListAsync<ComplianceVisit>(null, "LastComplianceVisit", EntryID, sqlFilter);
		}


		/// <summary>
		/// ComplianceVisit:ComplianceVisitAttachment is ComplianceVisit(EntryID) <-ComplianceVisitAttachment(ComplianceVisit), which is 1:N cardinality.
		/// </summary>
		public virtual async Task<ICollection<ComplianceVisitAttachment>> ComplianceVisitAttachmentComplianceVisitFKs(string sqlFilter = "")
		{
		// Same pattern, for attachment rows keyed by ComplianceVisitFK.
		return await DataHelper.ObjectListAsync<ComplianceVisitAttachment>(null, "ComplianceVisitFK", EntryID, sqlFilter);
		}


		/// <summary>
		/// ComplianceVisit:ComplianceVisitingTeam is ComplianceVisit(EntryID) <-ComplianceVisitingTeam(ComplianceVisit), which is 1:N cardinality.
		/// </summary>
		public virtual async Task<ICollection<ComplianceVisitingTeam>> ComplianceVisitingTeamComplianceVisitFKs(string sqlFilter = "")
		{
		// Same pattern, for visiting-team rows keyed by ComplianceVisitFK.
		return await DataHelper.ObjectListAsync<ComplianceVisitingTeam>(null, "ComplianceVisitFK", EntryID, sqlFilter);
		}

		#endregion

		#region Paging

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @Model='ComplianceVisit', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Model='ComplianceVisit', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Model='ComplianceVisit', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Model='ComplianceVisit', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Model='ComplianceVisit', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion

	}
}
