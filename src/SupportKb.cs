/*
 * Maps a support knowledge-base entry to the tbSupportKb table and builds the T-SQL text used to
 * read it. The static ALL and Row* methods each return an exec string for one stored procedure
 * whose name is held in a static field, passing the session user and session id plus a UiAction
 * value; callers run these strings themselves. Instance members flatten the entry's set fields
 * into text and load its attachment rows over a SqlConnection keyed by EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace  ErpWeb.Services.Models
{
	
	[Table("tbSupportKb", Schema = @"dbo")]
	public class SupportKb
	{
		
		
		
		
		public SupportKb(){
		}
		
		public string _ModelName {
			get {
				string ModelName = @"SupportKb";
				return ModelName;
			}
		}
		
		public string _TableName {
			get {
				string TableName = @"tbSupportKb";
				return TableName;
			}
		}
		
		public string _SelectSQL {
			get {
				// Reads every column of every row with no filter; the database and schema are
				// named in full rather than taken from the connection's default database.
				string SelectSQL = @"select * from [ErpSec7227_].[dbo].[tbSupportKb]    ";
				return SelectSQL;
			}
		}

        


		
		/// <summary>
		/// Assigned by the database; ToStringUrlParameters treats values below 1, such as the
		/// default 0 of an unsaved entry, as absent.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Key]
		public int EntryID { get; set; }


		/// <summary>
		/// Required and at most 800 characters; with no AllowHtml here, MVC request validation
		/// rejects markup posted for this field, unlike the detail and resolution fields.
		/// </summary>
		[MaxLength(800)]
		[Display(Name = "Error Message")]
		[DataType(DataType.MultilineText)]
		[Required]
		public  string ErrorMessage { get; set; }

		
		/// <summary>
		/// AllowHtml lets this field and Resolution accept posted HTML; Resolution below has no
		/// length limit.
		/// </summary>
		[MaxLength(2000)]
		[AllowHtml]
		[Display(Name = "Error Message Detail")]
		[DataType(DataType.MultilineText)]
		public  string ErrorMessageDetail { get; set; }

		
		[AllowHtml]
		[Display(Name = "Resolution")]
		[DataType(DataType.MultilineText)]
		public  string Resolution { get; set; }


		
		

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public  int? CreatedBy { get; set; }

		
		/// <summary>
		/// Formatted as day, abbreviated month and four-digit year in edit fields as well as in
		/// display.
		/// </summary>
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public  DateTime? CreatedOn { get; set; }

		
		

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public  int? UpdatedBy { get; set; }

		
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public  DateTime? UpdatedOn { get; set; }

		
		/// <summary>
		/// Always written by ToStringUrlParameters, even when false.
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required]
		public  bool IsDeleted { get; set; }

		
		/// <summary>
		/// Rendered as a hidden input so the value posts back with an edit form.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public  long SysRowVersion { get; set; }

		
		/// <summary>
		/// Static, so a value set through SysDataSP changes the procedure for every later ALL and
		/// Row* call in the process; the getter is private, so only this class reads it.
		/// </summary>
		private static string sysDataSP = "up_BizSupportKb";

		public static string SysDataSP {
			private get {
				return sysDataSP;
			}
			set {
				sysDataSP = value;
			}
		}

		/// <summary>
		/// Brackets the name and doubles any closing bracket inside it: "up_BizSupportKb" gives
		/// "[up_BizSupportKb]", "a]b" gives "[a]]b]", and null gives "[]".
		/// </summary>
		private static string QuotedSysDataSP() {
			return "[" + (SysDataSP ?? "").Replace("]", "]]") + "]";
		}

		public static string ALL(string search = ""
		, int pageNo = 1
		, int pageSize = 25) {
			string SQL;
			SQL = @"exec " + QuotedSysDataSP() + " " +
			 @"  @UserNo = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			 @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
			 @", @Filter = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			 @", @UiAction = 'grid' " +
			 @", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
			 @", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return SQL;
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext differ only in the UiAction text; each passes
		/// the given id and filter, and which row comes back is left to the procedure.
		/// </summary>
		public static string RowFirst(int id
		, string search = "") {
			string SQL;
			SQL = @"exec " + QuotedSysDataSP() + " " +
			 @"  @UserNo = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			 @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
			 @", @Filter = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			 @", @UiAction = 'first' " +
			 @", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return SQL;
		}

		public static string RowLast(int id
		, string search = "") {
			string SQL;
			SQL = @"exec " + QuotedSysDataSP() + " " +
			 @"  @UserNo = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			 @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
			 @", @Filter = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			 @", @UiAction = 'last' " +
			 @", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return SQL;
		}

		public static string RowPrevious(int id
		, string search = "") {
			string SQL;
			SQL = @"exec " + QuotedSysDataSP() + " " +
			 @"  @UserNo = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			 @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
			 @", @Filter = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			 @", @UiAction = 'previous' " +
			 @", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return SQL;
		}

		public static string RowNext(int id
		, string search = "") {
			string SQL;
			SQL = @"exec " + QuotedSysDataSP() + " " +
			 @"  @UserNo = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			 @", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
			 @", @Filter = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			 @", @UiAction = 'next' " +
			 @", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return SQL;
		}
		

		
		public override string ToString()
		{
			// For EntryID 5, ErrorMessage "x", IsDeleted false and SysRowVersion 0 the parameter
			// string is "?&EntryID=5&ErrorMessage=x&IsDeleted=False&SysRowVersion=0", which
			// becomes ",EntryID5,ErrorMessagex,IsDeletedFalse,SysRowVersion0".
			string ToStringRet = ToStringUrlParameters(withParents: false)
				.Replace("&", @",")
				.Replace("?", @"")
				.Replace("=", @"");
			return ToStringRet;
		}
		
		public string ToStringJson(bool withParents = true)
		{
			// With the same values this yields ",EntryID: 5,ErrorMessage: x,IsDeleted:
			// False,SysRowVersion: 0".
			string ToStringRet = ToStringUrlParameters(withParents)
				.Replace("&", @",")
				.Replace("?", @"")
				.Replace("=", @": ")
				.Replace("{EntryID}", @"""SupportKb.EntryID""")
				.Replace("{SupportKbEntryID}", @"""EntryID""");
			return ToStringRet;
		}
		
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Starts with "?" and prefixes every field with "&", so the result always begins "?&";
			// values are appended as they are, without URL encoding.
			string ToStringRet = "?" + (
				((this.EntryID >= 1) ? "&EntryID=" + this.EntryID.ToString() : "") +
				((string.IsNullOrEmpty(this.ErrorMessage)) ? "" : "&ErrorMessage=" + this.ErrorMessage) +
				((string.IsNullOrEmpty(this.ErrorMessageDetail)) ? "" : "&ErrorMessageDetail=" + this.ErrorMessageDetail) +
				((string.IsNullOrEmpty(this.Resolution)) ? "" : "&Resolution=" + this.Resolution) +
				((this.CreatedBy == null ) ? "" : "&CreatedBy=" + this.CreatedBy.ToString()) +
				((this.CreatedOn == null) ? "" : "&CreatedOn=" + this.CreatedOn.ToString()) +
				((this.UpdatedBy == null ) ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString()) +
				((this.UpdatedOn == null) ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString()) +
				"&IsDeleted=" + this.IsDeleted.ToString() +
				"&SysRowVersion=" + this.SysRowVersion.ToString() + "");
			return ToStringRet;
		}
		
		public string ToStringUrl()
		{
			// Removing all separators gives "EntryID5ErrorMessagexIsDeletedFalseSysRowVersion0"
			// for the example above.
			string ToStringRet = ToStringUrlParameters(withParents: false)
				.Replace("?", @"")
				.Replace("&", @"")
				.Replace("=", @"");
			return ToStringRet;
		}
		
		/// <summary>
		/// Throws before opening a connection when CRUD.IsFilterCondition rejects sqlFilter; the
		/// entry's own EntryID is always bound as a parameter.
		/// </summary>
		public virtual async Task<ICollection<SupportKbAttachment>> SupportKbAttachmentSupportKbFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			List<SupportKbAttachment> SupportKbAttachmentSupportKbFKsRet  = new List<SupportKbAttachment>();
			using (SqlConnection cn = new SqlConnection(ErpWeb.Services.MyCode.Utils.GetDataSource())) {
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = cn;
				cmd.Parameters.AddWithValue("@SupportKbEntryId", EntryID);
				// An empty filter reads attachments by EntryID alone; otherwise the filter is
				// joined to that condition with "and".
				if (sqlFilter == "") {
					cmd.CommandText = "SELECT * FROM [ErpSec7227_].[dbo].[tbSupportKbAttachment] WHERE [tbSupportKbAttachment].[SupportKbEntryID]=@SupportKbEntryId";
					await cn.OpenAsync();
					var reader = await cmd.ExecuteReaderAsync();
				  while (reader.Read()) {
						SupportKbAttachmentSupportKbFKsRet.Add(new SupportKbAttachment(reader));
					}
					reader.Close();
 				}
 				else {
					// For sqlFilter "x = 1" the query ends "...=@SupportKbEntryId and x = 1".
					sqlFilter = " and " + sqlFilter;
					cmd.CommandText = "SELECT tbSupportKbAttachment.* FROM [ErpSec7227_].[dbo].[tbSupportKbAttachment] WHERE [tbSupportKbAttachment].[SupportKbEntryID]=@SupportKbEntryId" + sqlFilter;
					await cn.OpenAsync();
					var reader = await cmd.ExecuteReaderAsync();
				  while (reader.Read()) {
						SupportKbAttachmentSupportKbFKsRet.Add(new SupportKbAttachment(reader));
					}
					reader.Close();
				}
				// The using block also disposes the connection if a read throws before this line.
				if (cn.State == System.Data.ConnectionState.Open) { cn.Close();};
			}
			return SupportKbAttachmentSupportKbFKsRet;
		}
		
	}
}
