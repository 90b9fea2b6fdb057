/*
 * Maps one row of the attachment-type table to an entity with validation and display attributes,
 * and renders it as text in two ways. ToStringUrlParameters writes the fields as a query string,
 * and ToString, ToStringJson and ToStringUrl each reshape that string by replacing characters. The
 * static builders return Exec command strings for a stored procedure named in a shared static
 * property, reading the user and session ids from session state on every call. The child-list
 * method filters attachments by this row's EntryID, so on an unsaved row it filters on 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;



namespace ErpWeb.Services.Models {
// Model

	[Table("tbEmployeePreviousWorkHistoryAttachmentType", Schema = "dbo")]
public partial class EmployeePreviousWorkHistoryAttachmentType {
		/// <summary>
		/// Identity key filled in by the database; ToStringUrlParameters leaves it out while it is
		/// below 1, as on a row not yet saved.
		/// </summary>
		[Display(Name="Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int EntryID { get; set; }
		[Required]
		[Display(Name="Employee Previous Work History Attachment Type Name")]
		[MaxLength(150)]
	public string EmployeePreviousWorkHistoryAttachmentTypeName { get; set; }
		[Required]
		[Display(Name="Required?")]
	public bool IsRequired { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Created By")]
	public int? CreatedBy { get; set; }
		[Display(Name="Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
	public DateTime? CreatedOn { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Updated By")]
	public int? UpdatedBy { get; set; }
		[Display(Name="Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
	public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name="Deleted?")]
	public bool IsDeleted { get; set; }
		[HiddenInput]
		[Display(Name="Sys Row Version")]
	public long SysRowVersion { get; set; }
		public string _ModelName {
			get {
				return "EmployeePreviousWorkHistoryAttachmentType";
			}
		}
		public string _TableName {
			get {
				return "tbEmployeePreviousWorkHistoryAttachmentType";
			}
		}
		public string _SelectSQL {
			get {
				return "Select * from tbEmployeePreviousWorkHistoryAttachmentType";
			}
		}

		public override string ToString()
		{
			// Gives the same pairs as ToStringUrlParameters with ? turned into { and & into },
			// e.g. {}EntryID=5}IsRequired=True...; a ? or & inside the name is turned too.
			return ToStringUrlParameters(false)
				.Replace("?","{")
				.Replace("&","}")
				;
		}

		public string ToStringJson(bool withParents = true) {

			// Quotes are dropped, = becomes :, and a value starting with $ loses that character,
			// so EntryID 5 yields {}EntryID:5}IsRequired:True...; keys and values stay unquoted.
			return ToStringUrlParameters(withParents)
				.Replace("?","{")
				.Replace("&","}")
				.Replace("\"","")
				.Replace("=",":")
				.Replace(":$",":")
				;
		}

		public string ToStringUrlParameters(bool withParents = false) {

			// Always starts with ? followed by &. Nullable fields are skipped when null and the
			// name when null or empty, while IsRequired, IsDeleted and SysRowVersion always
			// appear, e.g.
			// ?&EntryID=5&EmployeePreviousWorkHistoryAttachmentTypeName=Passport&IsRequired=True&IsDeleted=False&SysRowVersion=7.
			string res = "?"
				+(EntryID >= 1 ? "&EntryID="+EntryID.ToString()+"" : "") 
				+(string.IsNullOrEmpty(EmployeePreviousWorkHistoryAttachmentTypeName)? "" : "&EmployeePreviousWorkHistoryAttachmentTypeName=" + EmployeePreviousWorkHistoryAttachmentTypeName+"") 
				+"&IsRequired="+IsRequired.ToString() 
				+(CreatedBy != null ? "&CreatedBy="+CreatedBy.ToString()+"" : "") 
				+(CreatedOn != null ? "&CreatedOn="+CreatedOn.ToString()+"" : "") 
				+(UpdatedBy != null ? "&UpdatedBy="+UpdatedBy.ToString()+"" : "") 
				+(UpdatedOn != null ? "&UpdatedOn="+UpdatedOn.ToString()+"" : "") 
				+"&IsDeleted="+IsDeleted.ToString() 
				+"&SysRowVersion="+SysRowVersion.ToString() 
				+""
				;
			return res;
		}

		public string ToStringUrl() {
			// Removing ? and & runs the pairs together with no separator, e.g.
			// EntryID=5IsRequired=True...
			return ToStringUrlParameters(false)
				.Replace("?","")
				.Replace("&","")
				;
		}

		public virtual async Task<ICollection<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachmentAttachmentTypes (string sqlFilter = "") {
			// ANDs AttachmentType with this row's EntryID. Wrapping sqlFilter in parentheses keeps
			// an OR inside it from escaping that condition, so EntryID 3 with IsDeleted = 0 gives
			// " AND AttachmentType = 3 AND (IsDeleted = 0)".
			Task<List<EmployeePreviousWorkHistoryAttachment>> lst = 
				DataHelper.GetListAsync<EmployeePreviousWorkHistoryAttachment>(" AND AttachmentType = " + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
			return await lst;

		}

	    /// <summary>
	    /// Static, so setting it switches the procedure for every instance and every later ALL or
	    /// Row call; only this class can read it.
	    /// </summary>
	    public static string SysDataSP { private get; set; } = "sp_GetData_EmployeePreviousWorkHistoryAttachmentType";
	
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			// With the defaults this gives Exec
			// sp_GetData_EmployeePreviousWorkHistoryAttachmentType @UserEntryID=<user>,
			// @SessionID=<session>,@search=<valNull of search>,@pageNo=1,@pageSize=25; the
			// invariant culture writes the page numbers the same way whatever the thread culture.
			return @"Exec "
				+SysDataSP
				+" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" )+","
				+" @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" )+""
				+",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
				;
		}
	
public static string RowFirst(int id, string search = "") {
// Same layout as ALL, except that @id replaces the paging pair; RowLast, RowPrevious and RowNext
// build their text the same way from the same arguments.
return  @"Exec "
        +SysDataSP
				+" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" )+","
				+" @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" )+""
				+",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
;
}
	
public static string RowLast(int id, string search = "") {
return  @"Exec "
        +SysDataSP
				+" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" )+","
				+" @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" )+""
				+",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
;
}
	
public static string RowPrevious(int id, string search = "") {
return  @"Exec "
        +SysDataSP
				+" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" )+","
				+" @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" )+""
				+",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
;
}
	
public static string RowNext(int id, string search = "") {
return  @"Exec "
        +SysDataSP
				+" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0" )+","
				+" @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0" )+""
				+",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
;
}
	
}
}
