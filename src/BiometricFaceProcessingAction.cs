/*
 * Maps one row of tbBiometricFaceProcessingAction to an entity whose data annotations drive forms
 * and validation. The four key columns resolve lazily to related objects: each sends SELECT text
 * through a DTO helper and caches the first match. Two methods fetch child rows whose key points
 * back at this EntryID. The ToString family builds one key-value text and reshapes it by character
 * replacement into plain, URL and JSON-like forms, optionally nesting the related objects' own
 * text. Static methods only compose EXEC strings for a shared stored procedure, stamped with the
 * current session's user and session ids, and the caller runs them.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbBiometricFaceProcessingAction", Schema="dbo")]
	public class BiometricFaceProcessingAction
	{
		/// <summary>
		/// The database assigns this identity value on insert, so an unsaved instance holds 0,
		/// which the text builders write as -1.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		public int EntryID { get; set; }

		/// <summary>
		/// The ForeignKey attribute names the navigation property below, pairing this key with
		/// ProcessingActionProcessingActionFK.
		/// </summary>
		[Required]
		[ForeignKey(nameof(ProcessingActionProcessingActionFK))]
		[Display(Name = "Processing Action")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int ProcessingActionFK { get; set; }

		/// <summary>
		/// Nullable self-reference to another row of the same table; null means no parent, and both
		/// the navigation property and the text builders then skip it.
		/// </summary>
		[Display(Name = "Parent")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK { get; set; }

		/// <summary>
		/// DepartmentActionBy reads this as a Department key, and values below 1 mean no
		/// department.
		/// </summary>
		[Required]
		[Display(Name = "Action By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int ActionBy { get; set; }

		[Display(Name = "Action Required")]
		[DataType(DataType.MultilineText)]
		[MaxLength(500)]
		public string ActionRequired { get; set; }

		[Required]
		[Display(Name = "Expected Duration")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int ExpectedDuration { get; set; }

		/// <summary>
		/// FrequencyDurationUnit reads this as a Frequency key, giving the unit in which
		/// ExpectedDuration is counted.
		/// </summary>
		[Required]
		[Display(Name = "Duration Unit")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int DurationUnit { get; set; }

		[Display(Name = "Sort Order")]
		[MaxLength(10)]
		public string SortOrder { get; set; }

		[Required]
		[Display(Name = "Required?")]
		public bool IsRequired { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		/// <summary>
		/// Shown as two-digit day, abbreviated month and four-digit year, and edit fields use the
		/// same format.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Rendered as a hidden field rather than a visible editor.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		public string _ModelName { get { return "BiometricFaceProcessingAction"; } }
		public string _TableName { get { return "tbBiometricFaceProcessingAction"; } }
		/// <summary>
		/// Lists the sixteen table columns in the order the properties above declare them; the four
		/// strings at the end of the class are not among them.
		/// </summary>
		public string _SelectSQL { get { return "SELECT EntryID, ProcessingActionFK, ParentFK, ActionBy, ActionRequired, ExpectedDuration, DurationUnit, SortOrder, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbBiometricFaceProcessingAction"; } }

		#region > ToString...
		/// <summary>
		/// Takes the URL form, turns the leading ? into &amp;, renames EntryID to Id and then
		/// deletes every &amp;, so pairs run together; an unsaved row with nothing set starts
		/// Id=-1ActionRequired=.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "&").Replace("EntryID", "Id").Replace("&", "");
		}

		/// <summary>
		/// Defaults withParents to true, so related objects are nested. Each &amp; becomes a comma
		/// and quote, each = becomes quote-colon-quote and each $ becomes a quote, so
		/// &amp;IsDeleted=False turns into ,"IsDeleted":"False. An = inside a value is replaced the
		/// same way.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			 return ToStringUrlParameters(withParents).Replace("?", "&").Replace("EntryID", "Id").Replace("&", ",\"").Replace("=", "\":\"").Replace("$", "\"");
		}

		/// <summary>
		/// Opens with ? and closes with $, which the other forms rewrite. EntryID below 1 is
		/// written as -1. A key column below 1, or a null ParentFK, is left out entirely. Otherwise
		/// withParents swaps the number for the related object's own text, wrapped as Name{...$}
		/// and loaded through its navigation property. Nullable and string columns always emit
		/// their &amp;Name= key, even when empty, and booleans print as True or False.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ""
				+ "?"
				+ "&EntryID=" + ((EntryID >= 1) ? EntryID.ToString() + "" : "-1")
				+ ((ProcessingActionFK < 1) ? "" : (withParents ? "ProcessingActionProcessingActionFK{" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "$}" : "ProcessingActionFK=" + ProcessingActionFK.ToString() + ""))
				+ (!(ParentFK.HasValue) ? "" : (withParents ? "BiometricFaceProcessingActionParentFK{" + BiometricFaceProcessingActionParentFK.ToStringUrlParameters(withParents) + "$}" : "ParentFK=" + ParentFK.ToString() + ""))
				+ ((ActionBy < 1) ? "" : (withParents ? "DepartmentActionBy{" + DepartmentActionBy.ToStringUrlParameters(withParents) + "$}" : "ActionBy=" + ActionBy.ToString() + ""))
				+ "&ActionRequired=" + (string.IsNullOrEmpty(ActionRequired) ? "" : "ActionRequired=" + ActionRequired + "")
				+ "&ExpectedDuration=" + ((ExpectedDuration < 1) ? "" : "ExpectedDuration=" + ExpectedDuration.ToString() + "")
				+ ((DurationUnit < 1) ? "" : (withParents ? "FrequencyDurationUnit{" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "$}" : "DurationUnit=" + DurationUnit.ToString() + ""))
				+ "&SortOrder=" + (string.IsNullOrEmpty(SortOrder) ? "" : "SortOrder=" + SortOrder + "")
				+ "&IsRequired=" + IsRequired
				+ "&CreatedBy=" + (!(CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy.ToString() + "")
				+ "&CreatedOn=" + (!(CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn.ToString() + "")
				+ "&UpdatedBy=" + (!(UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "")
				+ "&UpdatedOn=" + (!(UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "")
				+ "&IsDeleted=" + IsDeleted
				+ "&SysRowVersion=" + SysRowVersion.ToString()
				+ "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "")
				+ "$";
		}

		/// <summary>
		/// Strips ?, $ and &amp; outright and, unlike ToString, keeps the name EntryID.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("$", "").Replace("&", "");
		}
		#endregion


		#region > One to Many...
		/// <summary>
		/// Selects tbBiometricFaceProcessing rows whose BiometricFaceProcessingActionFK equals this
		/// EntryID and returns what DTO.BiometricFaceProcessing_X yields. The body never awaits, so
		/// the query finishes before the task is handed back.
		/// </summary>
		public virtual async Task<ICollection<BiometricFaceProcessing>> BiometricFaceProcessingBiometricFaceProcessingActionFKs(string sqlFilter = "")
		{
			return DTO.BiometricFaceProcessing_X("SELECT * FROM tbBiometricFaceProcessing WHERE BiometricFaceProcessingActionFK=" + EntryID.ToString());
		}

		/// <summary>
		/// Children in the self-referencing tree are rows whose ParentFK is this EntryID. An
		/// unsaved instance with EntryID 0 queries ParentFK=0.
		/// </summary>
		public virtual async Task<ICollection<BiometricFaceProcessingAction>> BiometricFaceProcessingActionParentFKs(string sqlFilter = "")
		{
			return DTO.BiometricFaceProcessingAction_X("SELECT * FROM tbBiometricFaceProcessingAction WHERE ParentFK=" + EntryID.ToString());
		}
		#endregion


		#region > Many to One...
		/// <summary>
		/// Backing cache for the navigation below, filled on the first successful read and reused
		/// after that.
		/// </summary>
		ProcessingAction _ProcessingActionProcessingActionFK;
		[ForeignKey(nameof(ProcessingActionFK))]
		[InverseProperty("BiometricFaceProcessingActionProcessingActionFKs")]
		public virtual ProcessingAction ProcessingActionProcessingActionFK
		{
			get
			{
				// Queries only when nothing is cached and the key is at least 1. If no row
				// matches, FirstOrDefault leaves the cache null, so the next read queries again.
				// Once filled, the cache stays as it is when ProcessingActionFK changes to another
				// positive value.
				if (_ProcessingActionProcessingActionFK == null && ProcessingActionFK >= 1)
					_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + ProcessingActionFK.ToString()).FirstOrDefault();
				
				// Tests the key again, so a key set below 1 after loading yields null instead of
				// the cached object.
				return ((ProcessingActionFK >= 1) ? _ProcessingActionProcessingActionFK : null);
			}
		}

		BiometricFaceProcessingAction _BiometricFaceProcessingActionParentFK;
		[ForeignKey(nameof(ParentFK))]
		[InverseProperty("BiometricFaceProcessingActionParentFKs")]
		public virtual BiometricFaceProcessingAction BiometricFaceProcessingActionParentFK
		{
			get
			{
				// Follows the same load-once pattern, but the only test is whether ParentFK has a
				// value, so a ParentFK of 0 still runs a query.
				if (_BiometricFaceProcessingActionParentFK == null && ParentFK.HasValue)
					_BiometricFaceProcessingActionParentFK = DTO.BiometricFaceProcessingAction_X("SELECT * FROM tbBiometricFaceProcessingAction WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault();
				
				return (ParentFK.HasValue ? _BiometricFaceProcessingActionParentFK : null);
			}
		}

		Department _DepartmentActionBy;
		[ForeignKey(nameof(ActionBy))]
		[InverseProperty("BiometricFaceProcessingActionActionBys")]
		public virtual Department DepartmentActionBy
		{
			get
			{
				// Loads the Department whose EntryID equals ActionBy and keeps it for later reads.
				if (_DepartmentActionBy == null && ActionBy >= 1)
					_DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault();

				return ((ActionBy >= 1) ? _DepartmentActionBy : null);
			}
		}

		Frequency _FrequencyDurationUnit;
		[ForeignKey(nameof(DurationUnit))]
		[InverseProperty("BiometricFaceProcessingActionDurationUnits")]
		public virtual Frequency FrequencyDurationUnit
		{
			get
			{
				// Loads the Frequency row named by DurationUnit, and the value returned is null
				// whenever DurationUnit is below 1.
				if (_FrequencyDurationUnit == null && DurationUnit >= 1)
					_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + DurationUnit.ToString()).FirstOrDefault();

				return ((DurationUnit >= 1) ? _FrequencyDurationUnit : null);
			}
		}
		#endregion


		#region > Calls To Database Stored Procedures
		/// <summary>
		/// Static and shared by every instance and request. The setter is public but the getter is
		/// private, so outside code can change the procedure every builder names without reading it
		/// back.
		/// </summary>
		static string _SysDataSP = "cmsp_SysDataSP"; public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @jsonOUT OUT, @Operation='All', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@Option='BiometricFaceProcessingAction',@Filter=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @jsonOUT OUT, @Operation='Row-First', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@Option='BiometricFaceProcessingAction',@Filter=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @jsonOUT OUT, @Operation='Row-Last', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@Option='BiometricFaceProcessingAction',@Filter=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @jsonOUT OUT, @Operation='Row-Previous', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@Option='BiometricFaceProcessingAction',@Filter=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @jsonOUT OUT, @Operation='Row-Next', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@Option='BiometricFaceProcessingAction',@Filter=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		#endregion
		/// <summary>
		/// These four strings appear neither in _SelectSQL nor in any of the text builders.
		/// </summary>
		public string RefEntryDTitle { get; set; }
		public string Remarks { get; set; }
		public string Status { get; set; }
		public string Action { get; set; }
	}
}
