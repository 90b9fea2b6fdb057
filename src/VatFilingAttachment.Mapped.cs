namespace ErpWeb.Services.Models
{
using ErpWeb.Services.MyCode;

using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

	/// <summary>
	/// This maps to the tbVatFilingAttachment table in the / sql server database.
	/// </summary>
	[Table("tbVatFilingAttachment", Schema = "dbo")]
	public partial class VatFilingAttachment
	{
		private static string _sysDataSP = Constants.wcGetDataSP;


		#region fields
		
		///<summary>
		/// Id
		///</summary>
		
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[Key]
		public int EntryID { get; set; } 

		///<summary>
		/// Vat Filing
		///</summary>
		
		[ForeignKey("VatFilingVatFilingFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Vat Filing")]
		[Required]
		public int VatFilingFK { get; set; } 

		///<summary>
		/// Filename
		///</summary>
		
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Display(Name = "Filename")]
		[Required]
		public string Filename { get; set; } 

		///<summary>
		/// File Size
		///</summary>
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "File Size")]
		public int? FileSize { get; set; } 

		///<summary>
		/// Mime Type
		///</summary>
		
		[MaxLength(150)]
		[Display(Name = "Mime Type")]
		public string MimeType { get; set; } 

		///<summary>
		/// Notes
		///</summary>
		
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes { get; set; } 

		///<summary>
		/// Attachment Type
		///</summary>
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Attachment Type")]
		public int? AttachmentType { get; set; } 

		///<summary>
		/// Created By
		///</summary>
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; } 

		///<summary>
		/// Created On
		///</summary>
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; } 

		///<summary>
		/// Updated By
		///</summary>
		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; } 

		///<summary>
		/// Updated On
		///</summary>
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; } 

		///<summary>
		/// Deleted?
		///</summary>
		
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; } 

		///<summary>
		/// Sys Row Version
		///</summary>
		
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; } 

		///<summary>
		/// Sys Ref
		///</summary>
		
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; } 

		///<summary>
		/// Base64Data
		///</summary>
		public string Base64Data { get; set; }

		#endregion fields

		/// <summary>
		/// Model Name
		/// </summary>
		#if REPEAT // built in VatFilingAttachment.cs
		public string _ModelName { get { return "VatFilingAttachment"; } }
		#endif
		/// <summary>
		/// Table Name
		/// </summary>
		#if REPEAT // built in VatFilingAttachment.cs
		public string _TableName { get { return "tbVatFilingAttachment"; } }
		#endif
		/// <summary>
		/// This is copied from the sproc used for selection
		/// </summary>
		#if REPEAT // built in VatFilingAttachment.cs
		public string _SelectSQL { get { return "SELECT VatFilingAttachment.* FROM VatFilingAttachment "; } }
		#endif

		#region toString

		///<summary>
		/// This is used build url parameters from the current object for passing to an http get
		///</summary>
		public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&","/").Replace("=","/");           
        }

		///<summary>
		/// This is used build url parameters from the current object for passing to an http get
		///</summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "/").Replace("true", "1").Replace("false", "0").Replace("'", "|");
		}

		///<summary>
		/// This is used build url parameters from the current object for passing to an http get
		///</summary>
		#if REPEAT // built in VatFilingAttachment.cs
		public string ToStringUrlParameters(bool withParents = false)
        {
            var url = "?";
			
			url += EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString()+"";			
			url += (VatFilingFK < 1) ? ""							: (withParents) ? "&VatFilingVatFilingFK=" + VatFilingVatFilingFK.ToStringUrlParameters(withParents) +"" : "&VatFilingFK=" + VatFilingFK.ToString()+"";			
			url += string.IsNullOrEmpty(Filename) ? ""				: "&Filename=" + Filename +"";			
			url += !FileSize.HasValue ? ""							: "&FileSize=" + FileSize.ToString()+"";			
			url += string.IsNullOrEmpty(MimeType) ? ""				: "&MimeType=" + MimeType +"";			
			url += string.IsNullOrEmpty(Notes) ? ""					: "&Notes=" + Notes +"";			
			url += (!AttachmentType.HasValue) ? ""					: (withParents) ? "&VatFilingAttachmentTypeAttachmentType=" + VatFilingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) +"" : "&AttachmentType=" + AttachmentType.ToString()+"";			
			url += !CreatedBy.HasValue ? ""							: "&CreatedBy=" + CreatedBy.ToString()+"";			
			url += !CreatedOn.HasValue ? ""							: "&CreatedOn=" + CreatedOn.ToString()+"";			
			url += !UpdatedBy.HasValue ? ""							: "&UpdatedBy=" + UpdatedBy.ToString()+"";			
			url += !UpdatedOn.HasValue ? ""							: "&UpdatedOn=" + UpdatedOn.ToString()+"";			
			url += "&IsDeleted=" + IsDeleted+"";			
			url += "&SysRowVersion=" + SysRowVersion+"";			
			url += string.IsNullOrEmpty(SysRef) ? ""				: "&SysRef=" + SysRef +"";			
            
            return url;
        }
		#endif

		///<summary>
		/// This is used build url parameters from the current object for passing to an http get
		///</summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}
		#endregion toString

		// relationship properties

		///<summary>
		/// One to many relationship with many VatFilingAttachment objects
		///</summary>
		[ForeignKey("VatFilingFK")]
		[InverseProperty("VatFilingAttachmentVatFilingFKs")]
		public virtual VatFiling VatFilingVatFilingFK
		{
			get
			{ 
				if( VatFilingFK < 1)
					return null; 

				return _VatFilingVatFilingFK ?? (_VatFilingVatFilingFK = DTO.VatFiling_X("SELECT * FROM tbVatFiling WHERE EntryID = " + VatFilingFK.ToString()).FirstOrDefault() ); 
			} 
		}
		VatFiling _VatFilingVatFilingFK;


		///<summary>
 		/// This maps to the schema on the VatFilingAttachmentType table
 		///</summary>
		[ForeignKey("AttachmentType")]
		[InverseProperty("VatFilingAttachmentAttachmentTypes")]
		public virtual VatFilingAttachmentType VatFilingAttachmentTypeAttachmentType
		{
			get
			{ 
				if (!AttachmentType.HasValue)
					return null; 

				return _VatFilingAttachmentTypeAttachmentType ?? (_VatFilingAttachmentTypeAttachmentType = DTO.VatFilingAttachmentType_X("SELECT * FROM tbVatFilingAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault() ); 
			}

		}
		VatFilingAttachmentType _VatFilingAttachmentTypeAttachmentType;

		// define statements used on the various pages		
		
		
		/// <summary>
		/// This specifies the sproc used to get rows from the database.
		/// </summary>
		public static string SysDataSP {
			private get {
				return _sysDataSP;
            }

			set
			{ // Note: we need this setter to make set static properties in the user model usage.s
				_sysDataSP = value;
			}
		}

		/// <summary>
		/// This is used to get all the data to the vatfilingattachments
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"dbo.{SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','VATFilingAttachment',{Utils.valNull(search)},'', {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        
		public static string RowFirst(int id, string search = "")
		{
			return $"dbo.{SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','VATFilingAttachment',{Utils.valNull(search)},'', 1, {id.ToString(CultureInfo.InvariantCulture)}";
        }

		public static string RowLast(int id, string search = "")
		{
			return $"dbo.{SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','VATFilingAttachment',{Utils.valNull(search)},'', 8888, {id.ToString(CultureInfo.InvariantCulture)}";
        }

		public static string RowPrevious(int id, string search = "")
		{
			return $"dbo.{SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','VATFilingAttachment',{Utils.valNull(search)},'', 6662, {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowNext(int id, string search = "")
		{
			return $"dbo.{SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','VATFilingAttachment',{Utils.valNull(search)},'', 6663, {id.ToString(CultureInfo.InvariantCulture)}";
		}
	}


	/// <summary>
	/// This maps to the tbVatFilingAttachment table in the / sql server database.
	/// This class is used to define search parameters on the tbVatFilingAttachment table
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VatFilingAttachment_Search
	{
		private string _sysDataSP = Constants.wcGetDataSP;

		#region fields for search parmaeters
		
		///<summary>
		/// Id
		///</summary>		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		///<summary>
		/// Vat Filing
		///</summary>		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	
		[Display(Name = "VatFilingFK")]
		public int? VatFilingFK_1 { get; set; }

		///<summary>
		/// Filename
		///</summary>		
		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1 { get; set; }

		///<summary>
		/// File Size
		///</summary>		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	
		[Display(Name = "FileSize")]
		public int? FileSize_1 { get; set; }

		///<summary>
		/// Mime Type
		///</summary>		
		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_1 { get; set; }

		///<summary>
		/// Notes
		///</summary>		
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }

		///<summary>
		/// Attachment Type
		///</summary>		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_1 { get; set; }

		///<summary>
		/// Id
		///</summary>		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

		///<summary>
		/// Vat Filing
		///</summary>		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	
		[GenericCompare(CompareToPropertyName = "VatFilingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "VatFilingFK")]
		public int? VatFilingFK_2 { get; set; }

		///<summary>
		/// Filename
		///</summary>		
		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2 { get; set; }

		///<summary>
		/// File Size
		///</summary>		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	
		[GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "FileSize")]
		public int? FileSize_2 { get; set; }

		///<summary>
		/// Mime Type
		///</summary>		
		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 { get; set; }

		///<summary>
		/// Notes
		///</summary>		
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }

		///<summary>
		/// Attachment Type
		///</summary>		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_2 { get; set; }

		#endregion fields for search parmaeters

		
		/// <summary>
		/// This specifies the sproc used to get rows from the database.
		/// </summary>
		public string SysDataSP {
			private get {
				return _sysDataSP;
            }

			set
			{ // Note: we need this setter to make set static properties in the user model usage.s
				_sysDataSP = value;
			}
		}
		
		///<summary>
		///This is used to get all the data to the vatfilingattachments
		///</summary>
		public string Search()
		{
			return $"dbo.{SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}" +
			 $"{"','VATFilingAttachment'," + Utils.valNull(EntryID_1?.ToString(),true)}{"," + Utils.valNull(EntryID_2?.ToString(),true)}" +
			 $"{"," + Utils.valNull(VatFilingFK_1?.ToString(),true)}{"," + Utils.valNull(VatFilingFK_2?.ToString(),true)}" +
			 $"{"," + Utils.valNull(Filename_1, false)}" +
			 $"{"," + Utils.valNull(FileSize_1?.ToString(),true)}{"," + Utils.valNull(FileSize_2?.ToString(),true)}" +
			 $"{"," + Utils.valNull(MimeType_1, false)}" +
			 $"{"," + Utils.valNull(Notes_1, false)}" +
			 $"{"," + Utils.valNull(AttachmentType_1?.ToString(),true)}{"," + Utils.valNull(AttachmentType_2?.ToString(),true)}";
		}       
	}
}
