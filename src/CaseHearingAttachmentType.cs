/*
 * Maps the dbo.tbCaseHearingAttachmentType table to an entity whose annotations drive MVC
 * validation and display. ToString, ToStringJson and ToStringUrl all start from the text built by
 * ToStringUrlParameters and only post-process it. CaseHearingAttachmentAttachmentTypes loads
 * CaseHearingAttachment rows under a caller filter. The static builders return Exec text for a
 * stored procedure whose name sits in one static field shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    //// --------------------------------------------------------
	//// CaseHearingAttachmentType Model
	//// --------------------------------------------------------
	[Table("tbCaseHearingAttachmentType", Schema = "dbo")]
	public class CaseHearingAttachmentType
	{
        public CaseHearingAttachmentType()        
        {			

		}
        //// --------------------------------------------------------
		//// Attributes 		
		[Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public Int32 EntryID {get; set;} 
        
		[Required]
		[Display(Name="Case Hearing Attachment Type Name")]
		[MaxLength(150)]
		public String CaseHearingAttachmentTypeName {get; set;} 
         
		[Display(Name="Required?")]
		[Required]
		public Boolean IsRequired {get; set;} 
        
        [Display(Name="Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CreatedBy {get; set;} 
		        
        /// <summary>
        /// The dd-MMM-yyyy format applies in edit mode too, but ToStringUrlParameters ignores it
        /// and writes the full date and time.
        /// </summary>
        [Display(Name="Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn {get; set;} 
		        
        [Display(Name="Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? UpdatedBy {get; set;} 
		        
        [Display(Name="Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn {get; set;} 
		 
		[Display(Name="Deleted?")]
		[Required]
		public Boolean IsDeleted {get; set;} 
					        
        /// <summary>
        /// HiddenInput makes MVC editor templates emit this value as a hidden field, so it returns
        /// with a posted form without being shown.
        /// </summary>
        [Display(Name="Sys Row Version")]
		[HiddenInput]
		public Int64 SysRowVersion {get; set;} 


		public string _ModelName { get { return "CaseHearingAttachmentType"; } }
		public string _TableName { get { return "tbCaseHearingAttachmentType"; } }
		/// <summary>
		/// Selects every column of every row with the NOLOCK hint, which lets SQL Server read
		/// without shared locks and so may return uncommitted data.
		/// </summary>
		public string _SelectSQL { get { return @"SELECT A.* FROM [dbo].[tbCaseHearingAttachmentType] A WITH (NOLOCK)"; } }

		public override string ToString()
		{
			// Drops the question mark and turns each ampersand into a comma separator, so
			// ?&Id=5&IsRequired=True becomes ", Id=5, IsRequired=True", keeping a leading comma.
			return this.ToStringUrlParameters().Replace("?","").Replace("&", ", ").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Same cleanup as ToString, then turns any %20, %2F and %3A sequences in the values
			// into a space, slash and colon.
			return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("%20", " ").Replace("%2F", "/").Replace("%3A",":");
		}

		/// <summary>
		/// Appends "&amp;Name=value" pairs in field order after a "?" without URL encoding; null
		/// fields and an empty name are skipped, while IsRequired, IsDeleted and SysRowVersion are
		/// always written. For example, EntryID 5, name Writ, IsRequired true, IsDeleted false,
		/// SysRowVersion 3 and nulls elsewhere give
		/// ?&amp;Id=5&amp;CaseHearingAttachmentTypeName=Writ&amp;IsRequired=True&amp;IsDeleted=False&amp;SysRowVersion=3.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string ret = "?";		
			// EntryID is written under the key Id, and only when it is at least 1, so an entity
			// still holding 0 yields no Id pair.
			ret += ((EntryID >= 1) ? "&Id=" + EntryID.ToString() + "" : "");					
			ret += string.IsNullOrEmpty(this.CaseHearingAttachmentTypeName) ? "" : "&CaseHearingAttachmentTypeName=" + this.CaseHearingAttachmentTypeName + "";
			ret += "&IsRequired=" + this.IsRequired + "";
			ret += this.CreatedBy == null ? "" : "&CreatedBy=" + this.CreatedBy + "";
			// A nullable DateTime is concatenated in the current culture's default date-and-time
			// form.
			ret += this.CreatedOn == null ?  "" : "&CreatedOn=" + this.CreatedOn + "";
			ret += this.UpdatedBy == null ? "" : "&UpdatedBy=" + this.UpdatedBy + "";
			ret += this.UpdatedOn == null ?  "" : "&UpdatedOn=" + this.UpdatedOn + "";
			ret += "&IsDeleted=" + this.IsDeleted + "";
			ret += "&SysRowVersion=" + this.SysRowVersion + "";
			return ret;
		}

		public string ToStringUrl() 
        {
			return this.ToStringUrlParameters().Replace("?", "").Replace("&id=", "").Replace("&", "");
		}

		//// --------------------------------------------------------
		//// Navigation properties
		public virtual async System.Threading.Tasks.Task<ICollection<CaseHearingAttachment>> CaseHearingAttachmentAttachmentTypes(string sqlFilter = "")
		{
			// The filter is checked before the empty test, so an empty filter reaches the query
			// only if CRUD.IsFilterCondition accepts it; a rejected one throws a plain Exception.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
		    // The filter is inserted verbatim after WHERE and is the only limit on the rows;
		    // nothing ties the query to this instance's EntryID.
		    string mySql = @"SELECT A.* FROM [dbo].[tbCaseHearingAttachment] A WITH (NOLOCK) " + (string.IsNullOrEmpty(sqlFilter) ? "" : @" WHERE " + sqlFilter);

		    var list = await Utils.GetModelsAsync<CaseHearingAttachment>(0, mySql);
		    return list;
		} 

		//// --------------------------------------------------------
		//// Static methods

		private static string _SysDataSP = "";
		/// <summary>
		/// Static, so one assignment sets the procedure name for every later ALL and Row call; the
		/// private getter lets only this class read it.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{ return @"Exec " + SysDataSP + @" @Where=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@Opcode=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);}
		
		public static string RowFirst(int id, string search = "")
		{ return @"Exec " + SysDataSP + @" @Where=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@Opcode=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@DataNo=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		
		public static string RowLast(int id, string search = "")
		{ return @"Exec " + SysDataSP + @" @Where=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@Opcode=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@DataNo=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		
		public static string RowPrevious(int id, string search = "")
		{ return @"Exec " + SysDataSP + @" @Where=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@Opcode=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@DataNo=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		
		public static string RowNext(int id, string search = "")
		{ return @"Exec " + SysDataSP + @" @Where=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@Opcode=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@DataNo=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }			
		//// --------------------------------------------------------
	}
    //// --------------------------------------------------------	
}
