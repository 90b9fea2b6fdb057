/*
 * Maps a row of dbo.tbIndustryClassificationManagement that links an industry classification to a
 * department over a start and optional stop date, with audit and row-version fields. Its two
 * parent rows are loaded lazily through DTO queries on first read and cached in private fields. It
 * also writes itself as a markup-like string of "&name=value&amp;" pairs opened by "<", where
 * embedded parents are closed by "&gt;". Static members build EXEC strings for a shared stored
 * procedure that cover paging and first, last, previous and next navigation, each carrying the
 * session user and session ids.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbIndustryClassificationManagement", Schema="dbo")]
	public class IndustryClassificationManagement
	{
		/// <summary>
		/// Filled only by the first successful read of
		/// IndustryClassificationIndustryClassificationFK and never cleared, so changing
		/// IndustryClassificationFK afterwards still returns the earlier parent.
		/// </summary>
		private IndustryClassification _IndustryClassificationIndustryClassificationFK;
		/// <summary>
		/// Cache for DepartmentDepartmentFK with the same fill-once rule as the classification
		/// cache.
		/// </summary>
		private Department _DepartmentDepartmentFK;

		public IndustryClassificationManagement()
		{
		}

		/// <summary>
		/// Values below 1 mean an unsaved row; the string writers then emit "&amp;EntryID=" with no
		/// value.
		/// </summary>
		[Key]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		/// <summary>
		/// The ForeignKey attribute names the navigation property, which pairs this id with
		/// IndustryClassificationIndustryClassificationFK.
		/// </summary>
		[ForeignKey("IndustryClassificationIndustryClassificationFK")]
		[Display(Name = "Industry Classification")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int IndustryClassificationFK { get; set; }

		[Display(Name = "Department")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int DepartmentFK { get; set; }

		[Display(Name = "Date Started")]
		[DataType(DataType.Date), Required]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime DateStarted { get; set; }

		[Display(Name = "Date Stopped")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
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

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Kept as a hidden input so the version round-trips unchanged through edit forms.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		public string _ModelName
		{
			get { return "IndustryClassificationManagement"; }
		}

		public string _TableName
		{
			get { return "tbIndustryClassificationManagement"; }
		}

		public string _SelectSQL
		{
			// Reads from the view vwIndustryClassificationManagement rather than from the table
			// named by _TableName.
			get { return "SELECT * FROM dbo.vwIndustryClassificationManagement"; }
		}

		public override string ToString()
		{
			// Uses the flat form, with parents written as ids, and turns the escaped "&amp;" and
			// "&lt;" back into their plain characters.
			return ToStringUrlParameters().Replace("&amp;", "&").Replace("&lt;", "<").Replace("&amp;", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Parents are embedded by default; apostrophes and quotes become numeric character
			// references, and carriage returns become the two characters \r.
			return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&lt;", "<").Replace("&apos;", "&#39;").Replace("&quot;", "&#34;").Replace("\r", "\\r");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// With EntryID=5, IndustryClassificationFK=0, DepartmentFK=3 and withParents false,
			// the output starts "<&EntryID=5&amp;&DepartmentFK=3&amp;&DateStarted=", because ids
			// below 1 and null optional fields are left out.
			return "<" +
				$"&EntryID={(this.EntryID < 1 ? "" : this.EntryID.ToString() + "&amp;")}" +
				$"{(this.IndustryClassificationFK < 1 ? "" : !withParents ? "&IndustryClassificationFK=" + this.IndustryClassificationFK.ToString() + "&amp;" : "&IndustryClassificationIndustryClassificationFK=" + this.IndustryClassificationIndustryClassificationFK.ToStringUrlParameters(withParents) + "&gt;")}" +
				$"{(this.DepartmentFK < 1 ? "" : withParents ? "&DepartmentDepartmentFK=" + this.DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "&gt;" : "&DepartmentFK=" + this.DepartmentFK.ToString() + "&amp;")}" +
				"&DateStarted=" + this.DateStarted + "&amp;" +
				$"{(!this.DateStopped.HasValue ? "" : "&DateStopped=" + this.DateStopped.ToString() + "&amp;")}" +
				$"{(!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "&amp;")}" +
				$"{(!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "&amp;")}" +
				$"{(!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "&amp;")}" +
				$"{(!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "&amp;")}" +
				"&IsDeleted=" + this.IsDeleted + "&amp;" +
				"&SysRowVersion=" + this.SysRowVersion + "&amp;" +
				$"{(string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef + "&amp;")}" +
				"&";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("<", "").Replace("&", "").Replace("&amp;", "");
		}

		[InverseProperty("IndustryClassificationManagementIndustryClassificationFKs")]
		[ForeignKey("IndustryClassificationFK")]
		public virtual IndustryClassification IndustryClassificationIndustryClassificationFK
		{
			// Ids below 1 return null without a query; otherwise the first row from
			// tbIndustryClassification, or null, is stored, and a null result is not cached, so
			// the query runs again on the next read.
			get { return this.IndustryClassificationFK < 1 ? null : this._IndustryClassificationIndustryClassificationFK ?? (this._IndustryClassificationIndustryClassificationFK = DTO.IndustryClassification_X("SELECT * FROM tbIndustryClassification WHERE EntryID=" + this.IndustryClassificationFK.ToString()).FirstOrDefault()); }
		}

		[ForeignKey("DepartmentFK")]
		[InverseProperty("IndustryClassificationManagementDepartmentFKs")]
		public virtual Department DepartmentDepartmentFK
		{
			// Same lazy load as the classification parent, run against tbDepartment by
			// DepartmentFK.
			get { return this.DepartmentFK < 1 ? null : this._DepartmentDepartmentFK ?? (this._DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + this.DepartmentFK.ToString()).FirstOrDefault()); }
		}

		/// <summary>
		/// Static, so a new value applies to every instance and every caller of the command
		/// builders below.
		/// </summary>
		public static string SysDataSP { private get; set; } = "dbo.SysData";

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Paging values are formatted with the invariant culture; the defaults ask for page 1
			// with 25 rows, and search goes through Utils.valNull.
			return $"EXEC {SysDataSP} 'GENERAL_INDUSTRYCLASSIFICATIONMANAGEMENT_LIST', @WebUserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// The four navigation builders differ only in the operation name; id is the current
			// row's EntryID, and search is passed so the stepping follows the same filter.
			return $"EXEC {SysDataSP} 'GENERAL_INDUSTRYCLASSIFICATIONMANAGEMENT_FIRST', @WebUserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return $"EXEC {SysDataSP} 'GENERAL_INDUSTRYCLASSIFICATIONMANAGEMENT_LAST', @WebUserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return $"EXEC {SysDataSP} 'GENERAL_INDUSTRYCLASSIFICATIONMANAGEMENT_PREVIOUS', @WebUserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return $"EXEC {SysDataSP} 'GENERAL_INDUSTRYCLASSIFICATIONMANAGEMENT_NEXT', @WebUserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @search=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
