/*
 * Models one row of the job applicant attachment type table and builds text from it: string forms
 * of its column values, a SQL query for the attachments that point to it, and exec commands for
 * paging and row stepping. ToStringUrlParameters is the base form, and the other ToString methods
 * rewrite its output with chained Replace calls. The static procedure builders read the current
 * user and session from session state and prefix each procedure name with the shared static
 * SysDataSP, so SysDataSP must be set before any of them are called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
	//Representing a row in table [dbo].[tbJobApplicantAttachmentType]
	[Table("tbJobApplicantAttachmentType", Schema = "dbo")]
	public partial class JobApplicantAttachmentType
	{
		#region Navigation Properties
		#endregion

		#region FindFK_ methods
		#endregion

		#region FetchFK_ Methods
		#endregion
		#region Table Properties
		public string _ModelName => @"JobApplicantAttachmentType";
		public string _TableName => @"[dbo].[tbJobApplicantAttachmentType]";
		/// <summary>
		/// Column list in table order, each column qualified by the table name.
		/// </summary>
		public string _SelectSQL => @"tbJobApplicantAttachmentType.EntryID, tbJobApplicantAttachmentType.JobApplicantAttachmentTypeName, tbJobApplicantAttachmentType.IsRequired, tbJobApplicantAttachmentType.CreatedBy, tbJobApplicantAttachmentType.CreatedOn, tbJobApplicantAttachmentType.UpdatedBy, tbJobApplicantAttachmentType.UpdatedOn, tbJobApplicantAttachmentType.IsDeleted, tbJobApplicantAttachmentType.SysRowVersion";
		#endregion Table Properties.

		#region ToString Methods
		/// <summary>
		/// Return CSV format string
		/// </summary>
		public override string ToString()
		{
			// The Replace calls work on the whole text, values included.
			// "&IsRequired=True&IsDeleted=False" becomes "_IsRequired=True_IsDeleted=False". All
			// separators are dropped, so the pairs run together.
			return ToStringUrlParameters().Replace("Is", "_Is").Replace("Obsolete_Remark", "Remark").Replace("&", "");
		}

		/// <summary>
		/// Return Json Object
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// "&EntryID=5&IsRequired=True" becomes ",EntryID:5,_IsRequired:True". withParents is
			// passed on, but ToStringUrlParameters does not use it. No field here produces
			// "_IsObsolete", so the last Replace has no effect on this type.
			return ToStringUrlParameters(withParents).Replace("Is", "_Is").Replace("Obsolete_Remark", "Remark").Replace("&", ",").Replace("=", ":").Replace("_IsObsolete", "Obsolete");
		}

		/// <summary>
		/// Return URL Query format string
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each pair is prefixed with "&". An EntryID below 1 (for example 0 on an unsaved
			// row), an empty or null name, and null audit values are all written as "null". Dates
			// use the current culture's format.
			return @"&" +
@"EntryID=" + (this.EntryID < 1 ? "null" : this.EntryID.ToString()) + @"&" +  
@"JobApplicantAttachmentTypeName=" + (string.IsNullOrEmpty(this.JobApplicantAttachmentTypeName) ? "null" : this.JobApplicantAttachmentTypeName) + @"&" + 
@"IsRequired=" + this.IsRequired.ToString() + @"&" +  
@"CreatedBy=" + (this.CreatedBy==null? "null": this.CreatedBy.ToString()) + @"&" +  
@"CreatedOn=" + (this.CreatedOn==null? "null": this.CreatedOn.ToString()) + @"&" +  
@"UpdatedBy=" + (this.UpdatedBy==null? "null": this.UpdatedBy.ToString()) + @"&" +  
@"UpdatedOn=" + (this.UpdatedOn==null? "null": this.UpdatedOn.ToString()) + @"&" +  
@"IsDeleted=" + this.IsDeleted.ToString() + @"&" +  
@"SysRowVersion=" + this.SysRowVersion.ToString() + @""; 
		}

		/// <summary>
		/// Return parameters only
		/// </summary>
		public string ToStringUrl()
		{
			// The first Replace already removes every "&", so the second one never matches.
			return ToStringUrlParameters(false).Replace("&", "").Replace("Obsolete_Remark", "").Replace("&", "");
		}
		#endregion ToString Methods.

		#region Methods
		#region Methods to Get Child Navigation
		#endregion
		#region Methods to Get Parent Navigation
		#endregion

		#region Virtual Navigation JobApplicantAttachmentAttachmentTypes
		
		/// <summary>
		/// The method contains no await, so it completes synchronously.
		/// </summary>
		public virtual async Task<ICollection<JobApplicantAttachment>> JobApplicantAttachmentAttachmentTypes(string sqlFilter = "")
		 { 
			// sqlFilter is appended directly after the id, so it must begin with its own
			// connector. With EntryID 3 and " AND IsDeleted=0", the query reads "... WHERE
			// AttachmentType=3 AND IsDeleted=0".
			return DTO.JobApplicantAttachment_X("SELECT * FROM dbo.[tbJobApplicantAttachment] WHERE AttachmentType=" + EntryID + sqlFilter);		

		}

		#endregion Virtual Navigation

		#region Basic CRUD.		
		#region StoreProcedure.
		public static string ALL(string search = @"", int pageNo = 1, int pageSize = 25)
		{
			// With SysDataSP "sp", user 7 and session "abc", the command starts "exec
			// sp_JobApplicantAttachmentType_ALL 7, 'abc', ". It then adds the search value and the
			// page number and page size, written in invariant culture. If SysDataSP is null, the
			// name begins with "_".
			return @"exec " + SysDataSP + @"_JobApplicantAttachmentType_ALL " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @", " + MyCode.Utils.valNull(search) + @", " + pageNo.ToString(CultureInfo.InvariantCulture) + @", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext build the same argument list, with id last.
		/// They differ only in the procedure suffix.
		/// </summary>
		public static string RowFirst(int id, string search = @"")
		{
			return @"exec " + SysDataSP + @"_JobApplicantAttachmentType_RowFirst " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @", " + MyCode.Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = @"")
		{
			return @"exec " + SysDataSP + @"_JobApplicantAttachmentType_RowLast " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @", " + MyCode.Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = @"")
		{
			return @"exec " + SysDataSP + @"_JobApplicantAttachmentType_RowPrevious " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @", " + MyCode.Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = @"")
		{
			return @"exec " + SysDataSP + @"_JobApplicantAttachmentType_RowNext " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @", " + MyCode.Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion StoreProcedure.
		#endregion Basic CRUD.
		#endregion Methods
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsRequired { get; set; }
		public string JobApplicantAttachmentTypeName { get; set; }
		/// <summary>
		/// Static, so one value is shared by every instance and all the builders above.
		/// </summary>
		public static string SysDataSP { get; set; }
		/// <summary>
		/// Appears in the select list and the string forms, but nothing here compares it.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
