/*
 * Maps the dbo knowledge-base attachment type table to an entity with MVC validation attributes,
 * and turns an instance into query-string or JSON-style text. It also builds SQL EXEC strings for
 * the shared data procedure. The static row helpers on the entity and Search() on the search model
 * start the call the same way: an empty first argument, then the session user id, then the session
 * id passed through Utils.SingleQuotesExceptNull. SupportKbAttachmentAttachmentTypes loads the
 * child attachment rows whose type column equals this instance's EntryID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
//
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using System.Web.Mvc;
//
using Newtonsoft.Json;
using System.Net.Http;
//
using System.Web.UI;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Name: tbSupportKbAttachmentType
	/// </summary>
	[Table(name: "tbSupportKbAttachmentType", Schema = "dbo")]
	public class SupportKbAttachmentType
	{
		public SupportKbAttachmentType() { }



		/// <summary>
		/// Identity value assigned by the database. ToStringUrlParameters treats anything below 1
		/// as unset, so a new unsaved row leaves out the Id pair.
		/// </summary>
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; } // Id (Primary key)

		[Required]
		[MaxLength(150)]
		[Display(Name = "Support Kb Attachment Type Name")]
		public string SupportKbAttachmentTypeName { get; set; } // SupportKbAttachmentTypeName (length: 150)

		[Display(Name = "Required?")]
		[Required]
		public bool IsRequired { get; set; } // IsRequired

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; } // CreatedBy

		/// <summary>
		/// This dd-MMM-yyyy format applies only to MVC display and editors. ToStringUrlParameters
		/// calls the plain DateTime ToString, which uses the current culture instead.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; } // CreatedOn

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; } // UpdatedBy

		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; } // UpdatedOn

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; } // IsDeleted




/// <summary>
/// HiddenInput makes MVC editors render this as a hidden field, so the value returns with the
/// posted form.
/// </summary>
[Display(Name = "Sys Row Version")]
[HiddenInput]
public Int64 SysRowVersion { get; set; }


/// <summary>
/// Static, so it is shared by every instance and thread. Setting it redirects ALL and every Row*
/// builder process-wide. The getter is private, so outside code can set the name but not read it.
/// </summary>
private static string _sysDataSP = "spSupportKbAttachmentTypeData";
public static string SysDataSP
{
private get { return _sysDataSP; }
set { _sysDataSP = value; }
}

/// <summary>
/// Constant metadata. _SelectSQL has no WHERE clause and returns every row.
/// </summary>
public string _ModelName { get { return "SupportKbAttachmentType"; } }
public string _TableName { get { return "tbSupportKbAttachmentType"; } }
public string _SelectSQL { get { return "select * from tbSupportKbAttachmentType"; } }

public override string ToString()
{
// Example: EntryID 5, name Pdf, no nullable values gives
// "?Id=5&SupportKbAttachmentTypeName=Pdf&IsRequired=False&IsDeleted=False&SysRowVersion=0". This
// method renames Id to EntryID and then drops every "&", giving
// "?EntryID=5SupportKbAttachmentTypeName=PdfIsRequired=False...".
return ToStringUrlParameters().Replace("Id=", "EntryID=").Replace("&sys1SortOrder=", "?").Replace("&", "");
}
public string ToStringJson(bool withParents = true)
{
// Keeps the "&" separators, turns "&amp;" back into "&" and fills a value left empty before "&"
// with null. withParents is forwarded unchanged.
return ToStringUrlParameters(withParents).Replace("Id=", "EntryID=").Replace("&sys1SortOrder=", "?").Replace("&amp;", "&").Replace("=&", "=null&").Replace("=$", "=null"); // replace each pair of "Id=", "=&" or "=$"
}
/// <summary>
/// A pair is added only when it has a value: Id when 1 or more, the name when not empty, nullable
/// fields when HasValue. IsRequired, IsDeleted and SysRowVersion are always written. Every optional
/// pair ends with its own "&amp;", and the string ends after SysRowVersion with no trailing
/// "&amp;".
/// </summary>
public string ToStringUrlParameters(bool withParents=false)
{
return "?"
+ "" + (EntryID < 1? "":("Id=" + EntryID.ToString() + "&"))
+ "" + (string.IsNullOrEmpty(SupportKbAttachmentTypeName)? "":("SupportKbAttachmentTypeName=" + SupportKbAttachmentTypeName + "&"))
+ "IsRequired=" + IsRequired.ToString()
+ "&" + (!CreatedBy.HasValue? "":("CreatedBy=" + CreatedBy.ToString() + "&"))
+ "" + (!CreatedOn.HasValue? "":("CreatedOn=" + CreatedOn.ToString() + "&"))
+ "" + (!UpdatedBy.HasValue? "":("UpdatedBy=" + UpdatedBy.ToString() + "&"))
+ "" + (!UpdatedOn.HasValue? "":("UpdatedOn=" + UpdatedOn.ToString() + "&"))
+ "IsDeleted=" + IsDeleted.ToString()
+ "&SysRowVersion=" + SysRowVersion.ToString()
+ "";
}
public string ToStringUrl()
{ // removes the default "?" at the start as this method is used in most cases where the url has a ket=value pair afterwards
string ss1 = ToStringUrlParameters();
// Removes every "?" and "&", so the pairs run together, e.g.
// "Id=5SupportKbAttachmentTypeName=Pdf...".
string ss2 = ss1.Replace("?", "").Replace("?&", "").Replace("&", "");
return ss2;
}
/// <summary>
/// sqlFilter is appended inside parentheses after AND, so it must be a valid SQL predicate. An
/// empty sqlFilter returns all attachments of this type. Utils.V runs the query, and
/// DTO.SupportKbAttachment maps the result.
/// </summary>
public virtual async Task<System.Collections.Generic.ICollection<SupportKbAttachment>> SupportKbAttachmentAttachmentTypes(string sqlFilter = "")
{
List<SupportKbAttachment> ss1 = DTO.SupportKbAttachment(await Utils.V("SELECT * FROM [dbo].[tbSupportKbAttachment] WHERE [SupportKbAttachmentType] = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")));
ICollection<SupportKbAttachment> ss2 = ss1; // 2nd line necessary
return ss2;
}
/// <summary>
/// Arguments are positional after the three caller values: search through Utils.valNull, then page
/// number and page size. These use invariant culture, so pageNo 2 and pageSize 25 become ", 2, 25"
/// with no locale formatting.
/// </summary>
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " '', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + "" + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " '', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", @intRowNo = 1, @intEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " '', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", @intRowNo = -1, @intEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " '', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", @intRowNo = -2, @intEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " '', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", @intRowNo = 2, @intEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
	}

	/// <summary>
	/// Model for the object(s) tbSupportKbAttachmentType used for server side validation Search()
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class SupportKbAttachmentType_Search
	{
		/// <summary>
		/// Fields ending in _1 and _2 form start and end bounds of a search range.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; } // EntryID (Primary key)

		[MaxLength(150)]
		[Display(Name = "SupportKbAttachmentTypeName")]
		public string SupportKbAttachmentTypeName_1 { get; set; } // SupportKbAttachmentTypeName (length: 150)

		[Display(Name = "IsRequired")]
		public bool? IsRequired_1 { get; set; } // IsRequired

		/// <summary>
		/// Validation fails when EntryID_2 is less than EntryID_1. For example, 10 to 3 is
		/// rejected.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; } // EntryID (Primary key)

		[Display(Name = "SupportKbAttachmentTypeName")]
		[MaxLength(150)]
		public string SupportKbAttachmentTypeName_2 { get; set; } // SupportKbAttachmentTypeName (length: 150)

		[Display(Name = "IsRequired")]
		public bool? IsRequired_2 { get; set; } // IsRequired

		/// <summary>
		/// This is an instance field, unlike the entity's static one. The Bind Exclude on the class
		/// stops model binding from setting it from request data.
		/// </summary>
		string _sysDataSP = "spSupportKbAttachmentTypeData";
		public string SysDataSP
		{
		private get { return _sysDataSP; }
		set { _sysDataSP = value; }
		}
public string Search()
{
// Named parameters are appended only for non-null values, in the order EntryID_1, EntryID_2,
// SupportKbAttachmentTypeName_1, IsRequired_1. For example, with only EntryID_1 = 3, the output
// ends with ", @EntryID_1 = " followed by Utils.valNull("3", true). A nullable bool is passed as
// "True" or "False".
return "EXEC " + SysDataSP + " '', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" + (EntryID_1 == null? "": (", @EntryID_1 = "+ Utils.valNull(EntryID_1.ToString(), true))) + "" + (EntryID_2 == null? "": (", @EntryID_2 = "+ Utils.valNull(EntryID_2.ToString(), true))) + "" + (SupportKbAttachmentTypeName_1 == null? "": (", @SupportKbAttachmentTypeName_1 = "+ Utils.valNull(SupportKbAttachmentTypeName_1) + "")) + "" + (IsRequired_1 == null? "": (", @IsRequired_1 = "+ Utils.valNull(IsRequired_1.ToString(), true))) + "";
}
	}

}
