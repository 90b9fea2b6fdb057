using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;
using System.Net.Http;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #region AllegedCriminalsAttachment
    #if REPEAT // built in AllegedCriminalsAttachment.cs
    [Table("tbAllegedCriminalsAttachment", Schema = "dbo")]
    #endif
	public partial class AllegedCriminalsAttachment
	{
		public AllegedCriminalsAttachment() { }
		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "Id")]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[System.ComponentModel.DataAnnotations.Key]
		public Int32 EntryID { get; set; }
		

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("AllegedCriminalsAllegedCriminalsFK")]
		[System.ComponentModel.DataAnnotations.Display(Name = "Alleged Criminals")]
		public Int32 AllegedCriminalsFK { get; set; }
		
		
		
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.DataTypeAttribute(DataType.MultilineText)]
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
		public String Filename { get; set; }
		

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "File Size")]
		public Int32? FileSize { get; set; }
		
		
		
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Mime Type")]
		public String MimeType { get; set; }
		
		
		
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		public String Notes { get; set; }
				

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("AllegedCriminalsAttachmentTypeAttachmentType")]
		[System.ComponentModel.DataAnnotations.Display(Name = "Attachment Type")]
		public Int32? AttachmentType { get; set; }
		

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
		public Int32? CreatedBy { get; set; }
				

		[System.ComponentModel.DataAnnotations.DataTypeAttribute(DataType.Date)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
				

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
		public Int32? UpdatedBy { get; set; }
		

		[System.ComponentModel.DataAnnotations.DataTypeAttribute(DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		

		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
		public Boolean IsDeleted { get; set; }
		
		
		
		[HiddenInput]
		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }
		
		
		
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
		public String SysRef { get; set; }
		
		public String Base64Data { get; set; }

		#if REPEAT // built in AllegedCriminalsAttachment.cs
		public string _ModelName { get { return "AllegedCriminalsAttachment"; } }
		public string _TableName { get { return "tbAllegedCriminalsAttachment"; } }
		public string _SelectSQL { get { return @"tbAllegedCriminalsAttachment.MyWhereClause"; } }
		public static String SysDataSP { private get; set; } = "EXEC SysData";
		public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"{SysDataSP} 'AllegedCriminalsAttachment_ALL', {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, {Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static String RowFirst(int id, string search = "")
		{
			return $"{SysDataSP} 'AllegedCriminalsAttachment_ROW_FIRST', {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static String RowLast(int id, string search = "")
		{
			return $"{SysDataSP} 'AllegedCriminalsAttachment_ROW_LAST', {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static String RowPrevious(int id, string search = "")
		{
			return $"{SysDataSP} 'AllegedCriminalsAttachment_ROW_PREVIOUS', {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static String RowNext(int id, string search = "")
		{
			return $"{SysDataSP} 'AllegedCriminalsAttachment_ROW_NEXT', {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		#endif
		
		#if REPEAT // built in AllegedCriminalsAttachment.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("MODEL_NAME=X&", "").Replace("MODEL_NAME=AllegedCriminalsAttachment&", "").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("MODEL_NAME=X&", "").Replace("MODEL_NAME=AllegedCriminalsAttachment&", "").Replace("::", "$DC$").Replace(":", ":\"").Replace("&", "\",");
		}
		#endif

		#if REPEAT // built in AllegedCriminalsAttachment.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return $"MODEL_NAME=AllegedCriminalsAttachment" +
				$"&EntryID={(EntryID < 1 ? "" : EntryID + "&")}" +
				$"&AllegedCriminalsFK={(AllegedCriminalsFK < 1 ? "" : (withParents ? "AllegedCriminalsAllegedCriminalsFK::" + AllegedCriminalsAllegedCriminalsFK.ToStringUrlParameters(withParents) + "::" : AllegedCriminalsFK + "&"))}" +
				$"&Filename={(string.IsNullOrEmpty(Filename) ? "" : Filename + "&")}" +
				$"&FileSize={(!FileSize.HasValue ? "" : FileSize + "&")}" +
				$"&MimeType={(string.IsNullOrEmpty(MimeType) ? "" : MimeType + "&")}" +
				$"&Notes={(string.IsNullOrEmpty(Notes) ? "" : Notes + "&")}" +
				$"&AttachmentType={(!AttachmentType.HasValue ? "" : (withParents ? "AllegedCriminalsAttachmentTypeAttachmentType::" + AllegedCriminalsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "::" : AttachmentType + "&"))}" +
				$"&CreatedBy={(!CreatedBy.HasValue ? "" : CreatedBy + "&")}" +
				$"&CreatedOn={(!CreatedOn.HasValue ? "" : CreatedOn + "&")}" +
				$"&UpdatedBy={(!UpdatedBy.HasValue ? "" : UpdatedBy + "&")}" +
				$"&UpdatedOn={(!UpdatedOn.HasValue ? "" : UpdatedOn + "&")}" +
				$"&IsDeleted={IsDeleted}" +
				$"&SysRowVersion={SysRowVersion}&" +
				$"&SysRef={(string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&")}" +
				$"&_";
		}
		#endif

		#if REPEAT // built in AllegedCriminalsAttachment.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("MODEL_NAME=AllegedCriminalsAttachment&", "").Replace("&_", "").Replace("&", "");
		}
		#endif
		
		#if REPEAT // built in AllegedCriminalsAttachment.cs
		[ForeignKey("AllegedCriminalsFK")]
		[InverseProperty("AllegedCriminalsAttachmentAllegedCriminalsFKs")]
		public virtual AllegedCriminals AllegedCriminalsAllegedCriminalsFK
		{
            get { return (AllegedCriminalsFK < 1) ? null : _AllegedCriminalsAllegedCriminalsFK ?? (_AllegedCriminalsAllegedCriminalsFK = DTO.AllegedCriminals_X("SELECT * FROM tbAllegedCriminals WHERE EntryID=" + AllegedCriminalsFK).FirstOrDefault()); }
		}
		private AllegedCriminals _AllegedCriminalsAllegedCriminalsFK;
		#endif
		
		#if REPEAT // built in AllegedCriminalsAttachment.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("AllegedCriminalsAttachmentAttachmentTypes")]
		public virtual AllegedCriminalsAttachmentType AllegedCriminalsAttachmentTypeAttachmentType
		{
            get { return (!AttachmentType.HasValue) ? null : _AllegedCriminalsAttachmentTypeAttachmentType ?? (_AllegedCriminalsAttachmentTypeAttachmentType = DTO.AllegedCriminalsAttachmentType_X("SELECT * FROM tbAllegedCriminalsAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault()); }
		}
		private AllegedCriminalsAttachmentType _AllegedCriminalsAttachmentTypeAttachmentType;
		#endif
		
	}
	#endregion

	#region AllegedCriminalsAttachment SEARCH
	/// <summary>
	/// This class is used for searching database records. All of the properties in this class are defaulted to NULL. 
	/// If you set a property to something other than NULL it will be ANDed with all other previous ANDed search conditions.
	/// </summary>
	public partial class AllegedCriminalsAttachment_Search
	{
		#if REPEAT // built in AllegedCriminalsAttachment_Search.cs
		public String SysDataSP { private get; set; } = "EXEC SysData";
		#endif

		public AllegedCriminalsAttachment_Search() { }
		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
  		public Int32? EntryID_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "AllegedCriminalsFK")]
  		public Int32? AllegedCriminalsFK_1 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
  		public String Filename_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
  		public Int32? FileSize_1 { get; set; }

		
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
  		public String MimeType_1 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
  		public String Notes_1 { get; set; }
				

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
  		public Int32? AttachmentType_1 { get; set; }


		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
  		public Int32? EntryID_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AllegedCriminalsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "AllegedCriminalsFK")]
  		public Int32? AllegedCriminalsFK_2 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
  		public String Filename_2 { get; set; }

		
		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
  		public Int32? FileSize_2 { get; set; }

		
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
  		public String MimeType_2 { get; set; }
		
		
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
  		public String Notes_2 { get; set; }
				

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
  		public Int32? AttachmentType_2 { get; set; }

		
		#if REPEAT // built in AllegedCriminalsAttachment_Search.cs
		public string Search()
		{
			return $"{SysDataSP} 'AllegedCriminalsAttachment_SEARCH', {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}" +
				$"{(!EntryID_1.HasValue ? "" : " ,@intEntryIDMin="+Utils.valNull(EntryID_1.ToString(), true))}{(!EntryID_2.HasValue ? "" : " ,@intEntryIDMax=" + Utils.valNull(EntryID_2.ToString(), true))}" +
				$"{(!AllegedCriminalsFK_1.HasValue ? "" : (" ,@intAllegedCriminalsFKMin=" + Utils.valNull(AllegedCriminalsFK_1.ToString(), true)))}{(!AllegedCriminalsFK_2.HasValue ? "" : (" ,@intAllegedCriminalsFKMax=" + Utils.valNull(AllegedCriminalsFK_2.ToString(), true)))}" +
				$"{(Filename_1 == null ? "" : (" ,@strFilenameText=" + Utils.valNull(Filename_1, false)))}" +
				$"{(!FileSize_1.HasValue ? "" : (" ,@intFileSizeMin=" + Utils.valNull(FileSize_1.ToString(), true)))}{(!FileSize_2.HasValue ? "" : (" ,@intFileSizeMax=" + Utils.valNull(FileSize_2.ToString(), true)))}" +
				$"{(MimeType_1 == null ? "" : (" ,@strMimeTypeText=" + Utils.valNull(MimeType_1, false)))}" +
				$"{(Notes_1 == null ? "" : (" ,@strNotesText=" + Utils.valNull(Notes_1, false)))}" +
				$"{(!AttachmentType_1.HasValue ? "" : (" ,@intAttachmentTypeMin=" + Utils.valNull(AttachmentType_1.ToString(), true)))}{(!AttachmentType_2.HasValue ? "" : (" ,@intAttachmentTypeMax=" + Utils.valNull(AttachmentType_2.ToString(), true)))}";
		}
		#endif
	}
	#endregion
}
