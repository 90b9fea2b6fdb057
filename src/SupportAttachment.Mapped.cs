/*
 * Maps one row of dbo.tbSupportAttachment and renders it as text in several forms.
 * ToStringUrlParameters is the single builder; ToString, ToStringJson and ToStringUrl differ only
 * in how they strip ampersands from its output. The two parent properties load their rows on first
 * read through DTO queries and cache them in private fields. The static members build Exec
 * statements for one shared procedure name, adding the session user and session id to each paging
 * or row-navigation call.
 */
namespace ErpWeb.Services.Models
{
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

	[Table("tbSupportAttachment", Schema = "dbo")]
	public partial class SupportAttachment
	{
		/// <summary>
		/// Identity key set by the database, so a new, unsaved instance holds 0 and
		/// ToStringUrlParameters leaves it out.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name="Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		/// <summary>
		/// Required parent id. The ForeignKey attribute links it to the SupportSupportFK
		/// navigation, which returns null without a query while the value is below 1.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.ComponentModel.DataAnnotations.Schema.ForeignKey(@"SupportSupportFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Support")]
		public int SupportFK { get; set; }

		[global::System.ComponentModel.DataAnnotations.Required]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Display(Name="Filename")]
		public string Filename { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="File Size")]
		public int? FileSize { get; set; }

		[MaxLength(150)]
		[Display(Name="Mime Type")]
		public string MimeType { get; set; }

		[MaxLength(50)]
		[Display(Name="Notes")]
		public string Notes { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Attachment Type")]
		public int? AttachmentType { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Created By")]
		public int? CreatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name="Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Updated By")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name="Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[global::System.ComponentModel.DataAnnotations.Required]
		[Display(Name="Deleted?")]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Row version kept in a hidden form field so it survives an edit round trip;
		/// ToStringUrlParameters always writes it, even when it is 0.
		/// </summary>
		[HiddenInput]
		[Display(Name="Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name="Sys Ref")]
		public string SysRef { get; set; }
		public string Base64Data { get; set; }

		private global::ErpWeb.Services.Models.Support _SupportSupportFK;

		private global::ErpWeb.Services.Models.SupportAttachmentType _SupportAttachmentTypeAttachmentType;

		public string _ModelName
		{
			get
			{
				return "SupportAttachment";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbSupportAttachment";
			}
		}

		/// <summary>
		/// Reads go through the SupportAttachment_View view, not the table named by _TableName.
		/// </summary>
		public string _SelectSQL
		{
			get
			{
				return "SELECT * FROM [SupportAttachment_View]";
			}
		}

		/// <summary>
		/// Removes every ampersand from the parameter string, so the pieces run together after the
		/// leading question mark. With EntryID 7, SupportFK 2 and Filename a.txt, the result begins
		/// ?EntryID=7SupportFK=2Filename=a.txt.
		/// </summary>
		public override string ToString()
        {
            return ToStringUrlParameters().Replace("?&", "?").Replace(",&", ",").Replace("&", "");
		}

		/// <summary>
		/// Unlike ToStringUrlParameters, this defaults to including parents. It removes ampersands
		/// only next to a question mark, comma or brace, so the doubled &amp;&amp; between pieces
		/// stay.
		/// </summary>
		public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?&", "?").Replace(",&", ",").Replace("{&", "{").Replace("&}", "}").Replace("&,", ",");
		}

		/// <summary>
		/// Each set value becomes &amp;Name=value&amp; and each empty optional value a bare
		/// &amp;Name with no equals sign. EntryID, SupportFK and AttachmentType are left out
		/// entirely when unset. With withParents true, the two foreign keys are replaced by the
		/// parent's own parameter string, which reads the parent property. IsDeleted and
		/// SysRowVersion are always written.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
				(EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&") +
				(SupportFK < 1 ? "" : 
					withParents ? 
						"&SupportSupportFK=" + SupportSupportFK.ToStringUrlParameters(withParents) + "&" :
						"&SupportFK=" + SupportFK.ToString() + "&"
				) +
				(string.IsNullOrEmpty(Filename) ? "&Filename" : "&Filename=" + Filename + "&") +
				(!FileSize.HasValue ? "&FileSize" : "&FileSize=" + FileSize.ToString() + "&") +
				(string.IsNullOrEmpty(MimeType) ? "&MimeType" : "&MimeType=" + MimeType + "&") +
				(string.IsNullOrEmpty(Notes) ? "&Notes" : "&Notes=" + Notes + "&") +
				(!AttachmentType.HasValue ? "" : 
					withParents ? 
						"&SupportAttachmentTypeAttachmentType=" + SupportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" :
						"&AttachmentType=" + AttachmentType.ToString() + "&"
				) +
				(!CreatedBy.HasValue ? "&CreatedBy" : "&CreatedBy=" + CreatedBy.ToString() + "&") +
				(!CreatedOn.HasValue ? "&CreatedOn" : "&CreatedOn=" + CreatedOn.ToString() + "&") +
				(!UpdatedBy.HasValue ? "&UpdatedBy" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(!UpdatedOn.HasValue ? "&UpdatedOn" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"&IsDeleted=" + IsDeleted.ToString() + "&" +
				"&SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "&SysRef" : "&SysRef=" + SysRef + "&") +
				"";
		}

		/// <summary>
		/// Removes every question mark and ampersand and never includes parents.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("&", "");
		}

		/// <summary>
		/// Returns null when SupportFK is below 1; otherwise the first read runs a tbSupport query
		/// for that id and caches the first row. The cached row is kept even if SupportFK changes
		/// later. When no row is found the field stays null, so the next read queries again.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("SupportFK")]
		[global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("SupportAttachmentSupportFKs")]
		public virtual global::ErpWeb.Services.Models.Support SupportSupportFK
        {
			get
            {
				return SupportFK < 1 ? null : _SupportSupportFK ?? (_SupportSupportFK = DTO.Support_X(@"SELECT * FROM tbSupport WHERE EntryID = " + SupportFK.ToString()).FirstOrDefault());
            }
        }

		/// <summary>
		/// Same lazy loading, keyed on AttachmentType; no query runs while it has no value.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
		[global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("SupportAttachmentAttachmentTypes")]
		public virtual global::ErpWeb.Services.Models.SupportAttachmentType SupportAttachmentTypeAttachmentType
		{
			get
            {
				return !AttachmentType.HasValue ? null : _SupportAttachmentTypeAttachmentType ?? (_SupportAttachmentTypeAttachmentType = DTO.SupportAttachmentType_X(@"SELECT * FROM tbSupportAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
            }
        }

		/// <summary>
		/// Static, so a value set through SysDataSP changes the procedure for every instance and
		/// every later call in the process.
		/// </summary>
		private static string _SysDataSP = "[sp_SupportAttachment]";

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

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);

		}

		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + MyCode.Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);

		}

	}
}
