/*
 * Maps rows of dbo.tbComplianceDocumentsRequested to an entity whose attributes drive validation,
 * display formatting and key and foreign-key mapping, and turns it into text: URL-style parameter
 * strings, and Exec commands for a stored procedure whose name is held in a static property. The
 * parent compliance visit and the optional attachment are fetched through DTO queries on first
 * access and cached per instance. The string builders reach these parents only when asked to
 * include them. A separate search model collects start/end pairs of filter values and appends the
 * ones that are set as named parameters of another Exec command.
 */
using System.Linq;
using ErpWeb.Services.MyCode;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// One requested document within a compliance visit, with audit columns, a soft-delete flag and
	/// a row version.
	/// </summary>
	[Table(name:"tbComplianceDocumentsRequested", Schema="dbo")]
	public class ComplianceDocumentsRequested
	{
		public ComplianceDocumentsRequested()
		{ }


		
		/// <summary>
		/// Backing store for SysDataSP. Because it is static, one value is shared by every instance
		/// and every request in the process.
		/// </summary>
		private static string SysDataSPVar = "";
		/// <summary>
		/// Identity key set by the database on insert. ToStringUrlParameters leaves it out while it
		/// is below 1.
		/// </summary>
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID {get; set; }

		/// <summary>
		/// Required link to the parent visit. The ForeignKey attribute pairs it with the navigation
		/// property ComplianceVisitComplianceVisitFK, which loads that visit.
		/// </summary>
		[Display(Name = "Compliance Visit")]
		[RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
		[Required]
		[ForeignKey("ComplianceVisitComplianceVisitFK")]
		public int ComplianceVisitFK {get; set; }

		[Display(Name = "Document Name")]
		[Required]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		public string DocumentName {get; set; }

		[Display(Name = "Date Requested")]
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime DateRequested {get; set; }

		[Display(Name = "Date Provided")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateProvided {get; set; }

		/// <summary>
		/// Optional link to an attachment. While null, the attachment navigation property returns
		/// null without running a query.
		/// </summary>
		[Display(Name = "Compliance Visit Attachment")]
		[RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
		public int? ComplianceVisitAttachmentFK {get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy {get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn {get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy {get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn {get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted {get; set; }

		/// <summary>
		/// Hidden in edit forms so it goes back to the server unchanged. ToStringUrlParameters
		/// always writes it, even when it is zero.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion {get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef {get; set; }

		
		/// <summary>
		/// Fixed names for generic code. _SelectSQL gives the table the alias t1, so any appended
		/// filter must use that alias.
		/// </summary>
		public string _ModelName { get { return "ComplianceDocumentsRequested"; } }

		public string _TableName { get { return "tbComplianceDocumentsRequested"; } }

		public string _SelectSQL { get { return "SELECT * FROM tbComplianceDocumentsRequested t1"; } }

		
		/// <summary>
		/// Applies three replacements in turn to the parent-free parameter string. Each Replace
		/// works on the previous one's output, so changing their order changes the result.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", "&amp;").Replace("&amp;amp;", "?").Replace("&", "");
		}

		/// <summary>
		/// Includes parents by default, which can run database queries for the visit and the
		/// attachment. It then swaps "MainTable" for "%mt%" and the trailing "LastVersion=False"
		/// for "false".
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("&amp;amp;", "?").Replace("MainTable", "%mt%").Replace("LastVersion=False", "false");
		}

		/// <summary>
		/// Adds each set field as name=value followed by "&amp;". Example with withParents false:
		/// EntryID 7, ComplianceVisitFK 3, DocumentName "Lease", IsDeleted false, SysRowVersion 2
		/// and no nullable values gives
		/// "?EntryID=7&amp;ComplianceVisitFK=3&amp;DocumentName=Lease&amp;DateRequested=&lt;date&gt;&amp;IsDeleted=False&amp;SysRowVersion=2&amp;LastVersion=False".
		/// Dates use current-culture formatting. With withParents true, each parent's own parameter
		/// string is nested recursively inside "ComplianceVisit=(...)" or
		/// "ComplianceVisitAttachment=(...)".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
				(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + (
				ComplianceVisitFK < 1 ? "" : withParents ? "ComplianceVisit=(" + ComplianceVisitComplianceVisitFK.ToStringUrlParameters(withParents) + ")&" : "ComplianceVisitFK=" + ComplianceVisitFK.ToString() + "&") + (
				String.IsNullOrEmpty(DocumentName) ? "" : "DocumentName=" + DocumentName + "&") + 
				"DateRequested=" + DateRequested.ToString() + "&" + (
				!DateProvided.HasValue ? "" : "DateProvided=" + DateProvided.ToString() + "&") + (
				!ComplianceVisitAttachmentFK.HasValue ? "" : withParents ? "ComplianceVisitAttachment=(" + ComplianceVisitAttachmentComplianceVisitAttachmentFK.ToStringUrlParameters(withParents) + ")&" : "ComplianceVisitAttachmentFK=" + ComplianceVisitAttachmentFK.ToString() + "&") + (
				!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (
				!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (
				!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (
				!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"IsDeleted=" + IsDeleted.ToString() + 
				"&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "LastVersion=False";
		}

		/// <summary>
		/// Strips "?", "LastVersion=False" and every "&amp;", so pairs run together. The example
		/// above becomes "EntryID=7ComplianceVisitFK=3DocumentName=Lease...SysRowVersion=2".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("LastVersion=False", "").Replace("&", "");
		}

		[InverseProperty("ComplianceDocumentsRequestedComplianceVisitFKs")]
		[ForeignKey("ComplianceVisitFK")]
		public virtual ComplianceVisit ComplianceVisitComplianceVisitFK
		{
			// Runs the query only when ComplianceVisitFK is at least 1 and nothing is cached yet.
			// If no row matches, FirstOrDefault yields null, nothing is cached, and the next
			// access queries again.
			get
			{
				return ComplianceVisitFK >= 1 ? ComplianceVisitComplianceVisitFKVar ?? (ComplianceVisitComplianceVisitFKVar = DTO.ComplianceVisit_X("SELECT * FROM tbComplianceVisit WHERE EntryID=" + ComplianceVisitFK.ToString()).FirstOrDefault()) : null;
			}
		}
		[ForeignKey("ComplianceVisitAttachmentFK")]
		[InverseProperty("ComplianceDocumentsRequestedComplianceVisitAttachmentFKs")]
		public virtual ComplianceVisitAttachment ComplianceVisitAttachmentComplianceVisitAttachmentFK
		{
			// Tests HasValue rather than a positive key, so a key of 0 still runs the query. A
			// null result is not cached, just as for the visit.
			get
			{
				return ComplianceVisitAttachmentFK.HasValue ? ComplianceVisitAttachmentComplianceVisitAttachmentFKVar ?? (ComplianceVisitAttachmentComplianceVisitAttachmentFKVar = DTO.ComplianceVisitAttachment_X("SELECT * FROM tbComplianceVisitAttachment WHERE EntryID=" + ComplianceVisitAttachmentFK.ToString()).FirstOrDefault()) : null;
			}
		}

		/// <summary>
		/// The stored procedure name for every command built below. It must be assigned before ALL
		/// or any Row method is called. The private getter means only this class reads it.
		/// </summary>
		public static string SysDataSP
		{
			private get { return SysDataSPVar; }
			set { SysDataSPVar = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @_RowsPerPage='10', @SPFilter=" + Utils.valNull(search) +
				", @_RowProc='GetPageRows', @_PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @_PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @_RowsPerPage='10', @SPFilter=" + Utils.valNull(search) +
				", @_RowProc='GetFirstRow', @_RecID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// As RowFirst, with the "GetLastRow" row procedure.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @_RowsPerPage='10', @SPFilter=" + Utils.valNull(search) +
				", @_RowProc='GetLastRow', @_RecID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// As RowFirst, with "GetPrevRow", using id as the position to move back from.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @_RowsPerPage='10', @SPFilter=" + Utils.valNull(search) +
				", @_RowProc='GetPrevRow', @_RecID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// As RowFirst, with "GetNextRow", using id as the position to move forward from.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', @_RowsPerPage='10', @SPFilter=" + Utils.valNull(search) +
				", @_RowProc='GetNextRow', @_RecID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Per-instance cache filled by the navigation getters. Only a non-null query result is
		/// stored.
		/// </summary>
		private ComplianceVisit ComplianceVisitComplianceVisitFKVar;
		private ComplianceVisitAttachment ComplianceVisitAttachmentComplianceVisitAttachmentFKVar;
	}

	
	/// <summary>
	/// Excluding SysDataSP from model binding keeps posted form or query values from choosing the
	/// stored procedure name.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ComplianceDocumentsRequested_Search
	{
		public ComplianceDocumentsRequested_Search()
		{ }

		
		/// <summary>
		/// An instance field here, unlike the entity's static one, so each search object carries
		/// its own procedure name.
		/// </summary>
		private string SysDataSPVar = "";
		/// <summary>
		/// Each _1 property is the start of a range and its _2 twin is the end. Either may be left
		/// null for an open-ended range.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		public int? EntryID_1 { get; set; }

		[Display(Name = "ComplianceVisitFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		public int? ComplianceVisitFK_1 { get; set; }

		/// <summary>
		/// Search sends this value whenever it is not null, including an empty string.
		/// </summary>
		[Display(Name = "DocumentName")]
		[MaxLength(250)]
		public string DocumentName_1 { get; set; }

		[Display(Name = "DateRequested")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateRequested_1 { get; set; }

		[Display(Name = "DateProvided")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateProvided_1 { get; set; }

		[Display(Name = "ComplianceVisitAttachmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		public int? ComplianceVisitAttachmentFK_1 { get; set; }

		/// <summary>
		/// GenericCompare rejects an end below its start. For example, EntryID_1 10 with EntryID_2
		/// 5 fails validation, while equal values pass.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]

		public int? EntryID_2 { get; set; }

		[Display(Name = "ComplianceVisitFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ComplianceVisitFK_1", ErrorMessage = "End value must be greater than or equal to start value")]

		public int? ComplianceVisitFK_2 { get; set; }

		[Display(Name = "DocumentName")]
		[MaxLength(250)]
		public string DocumentName_2 { get; set; }

		[Display(Name = "DateRequested")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateRequested_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateRequested_2 { get; set; }

		[Display(Name = "DateProvided")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateProvided_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateProvided_2 { get; set; }

		[Display(Name = "ComplianceVisitAttachmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ComplianceVisitAttachmentFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ComplianceVisitAttachmentFK_2 { get; set; }

		public string SysDataSP
		{
			private get { return SysDataSPVar; }
			set { SysDataSPVar = value; }
		}

		/// <summary>
		/// Appends only the filters that hold a value, so the procedure receives just those
		/// parameters. Key bounds go through valNull with true and the name with false. Dates go
		/// through Utils.ToDateString first.
		/// </summary>
		public string Search()
		{
			return "Exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
				(!EntryID_1.HasValue ? "" : ", @EntryIDStart=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ", @EntryIDEnd=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(!ComplianceVisitFK_1.HasValue ? "" : ", @ComplianceVisitFKStart=" + Utils.valNull(ComplianceVisitFK_1.ToString(), true)) +
				(!ComplianceVisitFK_2.HasValue ? "" : ", @ComplianceVisitFKEnd=" + Utils.valNull(ComplianceVisitFK_2.ToString(), true)) +
				(DocumentName_1 == null ? "" : ", @SearchDocumentName=" + Utils.valNull(DocumentName_1, false)) +
				(!DateRequested_1.HasValue ? "" : ", @DateRequestedStart=" + Utils.valNull(Utils.ToDateString(DateRequested_1))) +
				(!DateRequested_2.HasValue ? "" : ", @DateRequestedEnd=" + Utils.valNull(Utils.ToDateString(DateRequested_2))) +
				(!DateProvided_1.HasValue ? "" : ", @DateProvidedStart=" + Utils.valNull(Utils.ToDateString(DateProvided_1))) +
				(!DateProvided_2.HasValue ? "" : ", @DateProvidedEnd=" + Utils.valNull(Utils.ToDateString(DateProvided_2))) +
				(!ComplianceVisitAttachmentFK_1.HasValue ? "" : ", @ComplianceVisitAttachmentFKStart=" + Utils.valNull(ComplianceVisitAttachmentFK_1.ToString(), true)) +
				(!ComplianceVisitAttachmentFK_2.HasValue ? "" : ", @ComplianceVisitAttachmentFKEnd=" + Utils.valNull(ComplianceVisitAttachmentFK_2.ToString(), true));
		}
	}
}
