using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbCmsFile", Schema = "dbo")]
	public partial class CmsFile
	{

		#region Properties: Data
		/// <summary>
		/// Record's ID.
		/// </summary>
		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }
		public bool VatYN { get; set; }
		public bool LitigationYN { get; set; }
		public bool ExtrajudicialYN { get; set; }
		public string NatureOfCase { get; set; }
		/// <summary>
		/// Cms_Site
		/// </summary>
		[Display(Name = "Cms Site")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("CmsSiteCmsSiteFK")]
		[Required]
		public int CmsSiteFK { get; set; }
		/// <summary>
		/// Filename
		/// </summary>
		[Display(Name = "Filename")]
		[MaxLength(250)]
		[Required]
		[DataType(DataType.MultilineText)]
		public string Filename { get; set; }
		/// <summary>
		/// PageUrl
		/// </summary>
		[Display(Name = "Page Url")]
		[MaxLength(250)]
		[Required]
		[DataType(DataType.Url)]
		public string PageUrl { get; set; }
		/// <summary>
		/// FileContent
		/// </summary>
		[Display(Name = "File Content")]
		[DataType(DataType.MultilineText)]
		[Required]
		[AllowHtml]
		public string FileContent { get; set; }
		/// <summary>
		/// Notes
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(800)]
		[DataType(DataType.MultilineText)]
		public string Notes { get; set; }
		/// <summary>
		/// Created By
		/// </summary>
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		/// <summary>
		/// Created On
		/// </summary>
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public System.DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Updated By
		/// </summary>
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		/// <summary>
		/// Updated On
		/// </summary>
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public System.DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// Deleted?
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Sys Row Version
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]

		public long SysRowVersion { get; set; }
		/// <summary>
		/// Sys Ref
		/// </summary>
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }


		#endregion
		#region Properties: Other
		#if REPEAT // built in CmsFile.cs
		public string _ModelName { get { return "CmsFile"; } }
		public string _TableName { get { return "tbCmsFile"; } }
		public string _SelectSQL { get { return "EntryID, CmsSiteFK, Filename, PageUrl, FileContent, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef"; } }
		#endif
		#endregion
		//
		// Summary:
		//     Returns a string that represents the current object.
		//
		// Returns:
		//     A string that represents the current object.
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("\\", "\\\\").Replace("&", "&amp;").Replace("=", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace("&", "&amp;").Replace("\\\\n", "\\n").Replace("\\\\r", "\\r").Replace("=", ":");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			string output =
				"&" +
				(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (CmsSiteFK >= 1 ? (withParents == false ? "CmsSiteFK=" + CmsSiteFK.ToString() + "&" : "CmsSiteCmsSiteFK=" + CmsSiteCmsSiteFK.ToStringUrlParameters(withParents) + "&") : "") +
				(string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
				(string.IsNullOrEmpty(PageUrl) ? "" : "PageUrl=" + PageUrl + "&") +
				(string.IsNullOrEmpty(FileContent) ? "" : "FileContent=" + FileContent + "&") +
				(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
				(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
				(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
				(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"IsDeleted=" + IsDeleted.ToString() + "&" + 
				"SysRowVersion=" + SysRowVersion.ToString() + "&" + 
				(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
				"";

			return output;
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("&amp;", "");
		}


		#region Reverse Navigation Methods
		/// <summary>
		/// Gets CmsHtml where CmsFileFK equals to this CmsFile's EntryId
		///</summary>
		public virtual async Task<ICollection<CmsHtml>> CmsHtmlCmsFileFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("and "))){sqlFilter = "and " + sqlFilter;}
			List<CmsHtml> cmshtmls = await DTO.CmsHtml("SELECT * FROM tbCmsHtml WHERE CmsFileFK = " + EntryID + sqlFilter);
			return cmshtmls;
		}
		/// <summary>
		/// Gets CmsValue where CmsFileFK equals to this CmsFile's EntryId
		///</summary>
		public virtual async Task<ICollection<CmsValue>> CmsValueCmsFileFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("and "))){sqlFilter = "and " + sqlFilter;}
			List<CmsValue> cmsvalues = await DTO.CmsValue("SELECT * FROM tbCmsValue WHERE CmsFileFK = " + EntryID + sqlFilter);
			return cmsvalues;
		}
		#endregion

		#region Navigation Methods
		private CmsSite _CmsSiteCmsSiteFK;
		/// <summary>
		/// Navigation to CmsSite
		///</summary>
		[ForeignKey("CmsSiteFK")]
		[InverseProperty("CmsFileCmsSiteFKs")]
		public virtual CmsSite CmsSiteCmsSiteFK
		{
			get
			{
				if (CmsSiteFK < 1) {return null;}
				if(_CmsSiteCmsSiteFK == null)
				{
					_CmsSiteCmsSiteFK = DTO.CmsSite_X("SELECT * FROM tbCmsSite WHERE EntryID = " + CmsSiteFK.ToString()).FirstOrDefault();
				}
				return _CmsSiteCmsSiteFK;
			}
		}
		#endregion

		/// <summary>
		/// Stored Procedure for All Rows
		/// </summary>
		public static string SysDataSP { private get; set; } = "tbCmsFile_API";
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC [dbo].[" + SysDataSP + "] " +
				   Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
				   Utils.valNull(search) + ", " +
				   pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
				   pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Stored Procedure to navigate to the first record
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] " +
				   Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
				   Utils.valNull(search) + ", -1, " +
				   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Stored Procedure to navigate to the last record
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] " +
				   Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
				   Utils.valNull(search) + ", -2, " +
				   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Stored Procedure to navigate to the previous record
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] " +
				   Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
				   Utils.valNull(search) + ", -3, " +
				   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Stored Procedure to navigate to the next record
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] " +
				   Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
				   Utils.valNull(search) + ", -4, " +
				   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public partial class CmsFile_Search
	{
		#region Start and end value properties
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "CmsSiteFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CmsSiteFK_1 { get; set; }
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_1 { get; set; }
		[Display(Name = "PageUrl")]
		[MaxLength(250)]
		public string PageUrl_1 { get; set; }
		[Display(Name = "FileContent")]
		public string FileContent_1 { get; set; }
		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes_1 { get; set; }
		[GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }
		[GenericCompare(CompareToPropertyName = nameof(CmsSiteFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "CmsSiteFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CmsSiteFK_2 { get; set; }
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }
		[Display(Name = "PageUrl")]
		[MaxLength(250)]
		public string PageUrl_2 { get; set; }
		[Display(Name = "FileContent")]
		public string FileContent_2 { get; set; }
		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes_2 { get; set; }

		#endregion


		/// <summary>
		/// Stored Procedure
		/// </summary>
		#if REPEAT // built in CmsFile.CmsHtml.cs
		public string SysDataSP { private get; set; } = "tbCmsFile_API";
		public string Search()
		{
			return "EXEC [dbo].[" + SysDataSP + "] " +
				   Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				   (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), csv: true): "") +  
				   (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), csv: true): "") +  
				   (CmsSiteFK_1.HasValue ? ", @CmsSiteFK_1 = " + Utils.valNull(CmsSiteFK_1.ToString(), csv: true): "") +  
				   (CmsSiteFK_2.HasValue ? ", @CmsSiteFK_2 = " + Utils.valNull(CmsSiteFK_2.ToString(), csv: true): "") +
				   (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1)) +  
				   (PageUrl_1 == null ? "" : ", @PageUrl_1 = " + Utils.valNull(PageUrl_1)) +  
				   (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1)) +
				   "";
		}
		#endif
	}
}
