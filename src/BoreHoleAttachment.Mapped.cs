using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbBoreHoleAttachment", Schema = "dbo")]
	public partial class BoreHoleAttachment
	{
		public BoreHoleAttachment()
		{
		}

		#region Model Properties: Database Table columns and foreign keys

		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		public int EntryID { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("BoreHoleBoreHoleFK")]
		[Required]
		[Display(Name = "Bore Hole")]
		public int BoreHoleFK { get; set; }

		[Required]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Filename")]
		public string Filename { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "File Size")]
		public int? FileSize { get; set; }

		[MaxLength(150)]
		[Display(Name = "Mime Type")]
		public string MimeType { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Attachment Type")]
		public int? AttachmentType { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		// HiddenInputAttribute is required to save/update sys row version. Cannot use RowVersion because that does not model bind.
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		#endregion

		public string Base64Data { get; set; }

		#region ViewModel Constants
		// Facilitate contants to be accessed in views for DTO model
		public string _ModelName
		{
			get
			{
				return "BoreHoleAttachment";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbBoreHoleAttachment";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "SELECT * FROM tbBoreHoleAttachment";
			}
		}

		#endregion

		#region ToString methods

		// Override the ToString method.
		public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("%26", "&")
				.Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// quotes iteself cause failure of REST API on Mobile. Quotes need to be removed
			return ToStringUrlParameters(withParents)
				.Replace("?", "")
				.Replace("%26", "&")
				.Replace("\"", "")
				.Replace("'", "")
				.Replace("'", "");
		}

		public string ToStringUrlParameters(bool withParents=false)
		{
			return "?"
				+ (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&")
				+ (BoreHoleFK < 1 ? "" :
						(withParents ? "&BoreHoleBoreHoleFK=" + BoreHoleBoreHoleFK.ToStringUrlParameters(withParents) + "?" :
						"&BoreHoleFK=" + BoreHoleFK.ToString() + "&"))
				+ (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "&")
				+ (FileSize == null ? "" : "&FileSize=" + FileSize.ToString() + "&")
				+ (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "&")
				+ (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "&")
				+ (AttachmentType == null ? "" :
						(withParents ? "&BoreHoleAttachmentTypeAttachmentType=" + BoreHoleAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "?" :
						"&AttachmentType=" + AttachmentType.ToString() + "&"))
				+ (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&")
				+ (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&")
				+ (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "&IsDeleted=" + IsDeleted.ToString()
				+ "&SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
				+ "";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("&", "");
		}

		#endregion

		#region Foreign Key (Parents ) Properties and Methods

		#if REPEAT // built in BoreHoleAttachment.cs
		[InverseProperty("BoreHoleAttachmentBoreHoleFKs")]
		[ForeignKey("BoreHoleFK")]
		public virtual BoreHole BoreHoleBoreHoleFK
		{
			get { return (BoreHoleFK < 1) ? null : __BoreHoleBoreHoleFK ?? (__BoreHoleBoreHoleFK = DTO.BoreHole_X("SELECT * FROM BoreHoleView WHERE EntryID = " + BoreHoleFK.ToString()).FirstOrDefault()); }
		}
		#endif
		private BoreHole __BoreHoleBoreHoleFK;

		#if REPEAT // built in BoreHoleAttachment.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("BoreHoleAttachmentAttachmentTypes")]
		public virtual BoreHoleAttachmentType BoreHoleAttachmentTypeAttachmentType
		{
			get { return (AttachmentType == null) ? null : __BoreHoleAttachmentTypeAttachmentType ?? (__BoreHoleAttachmentTypeAttachmentType = DTO.BoreHoleAttachmentType_X("SELECT * FROM BoreHoleAttachmentTypeView WHERE UID = " + AttachmentType.ToString()).FirstOrDefault()); }
		}
		#endif
		private BoreHoleAttachmentType __BoreHoleAttachmentTypeAttachmentType;

		#endregion

		#region SQL SP for paging and first, last, previous, next
		public static string SysDataSP { private get; set; } = "sysspBoreHoleAttachment";

		#if REPEAT // built in BoreHoleAttachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BoreHoleAttachment.cs
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + Utils.valNull(search) + ", " + "First" + ", " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BoreHoleAttachment.cs
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + Utils.valNull(search) + ", " + "Last" + ", " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BoreHoleAttachment.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + Utils.valNull(search) + ", " + "Previous" + ", " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BoreHoleAttachment.cs
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + Utils.valNull(search) + ", " + "Next" + ", " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#endregion

	}

	//Create a search object to pass in search params
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BoreHoleAttachment_Search
	{
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BoreHoleFK")]
		public int? BoreHoleFK_1 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		public int? FileSize_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_1 { get; set; }

		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BoreHoleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "BoreHoleFK")]
		public int? BoreHoleFK_2 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "FileSize")]
		public int? FileSize_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 { get; set; }

		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_2 { get; set; }

		public string SysDataSP { private get; set; } = "sysspBoreHoleAttachment";

		public string Search()
		{
			// does not check for pagingStrings (i.e. "Next", "Previous", etc)
			return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))

				+ (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (BoreHoleFK_1 == null ? "" : ", @BoreHoleFK_1=" + Utils.valNull(BoreHoleFK_1.ToString(), true))
				+ (BoreHoleFK_2 == null ? "" : ", @BoreHoleFK_2=" + Utils.valNull(BoreHoleFK_2.ToString(), true))

				+ (Filename_1 == null ? "" : ", @Filename_1=" + Utils.valNull(Filename_1, false))
				+ (FileSize_1 == null ? "" : ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))
				+ (FileSize_2 == null ? "" : ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))
				+ (MimeType_1 == null ? "" : ", @MimeType_1=" + Utils.valNull(MimeType_1, false))

				+ (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false))
				+ (AttachmentType_1 == null ? "" : ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))
				+ (AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))

				+ "";
		}
	}

}
