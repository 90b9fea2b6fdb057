/*
 * Maps one row of tbEmployeeTerminatedProcessingAction for Entity Framework and MVC, with
 * validation rules and display labels on each column. Each foreign-key column has a read-only
 * navigation property that builds a SELECT by EntryID, passes it to a DTO method and caches the
 * first row found. Child rows are queried the same way, but again on every call.
 * ToStringUrlParameters writes the row as quoted key=value text, and the other string forms are
 * made from it by character replacement. Static methods build SQL text from the shared SysDataSP
 * name, session values, a search value and paging or navigation numbers.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Web.Mvc;
using System.Web.Security;
using System.Web;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Web.Configuration;
using System.Data.Entity.Core.Objects;
using System.Net.Http;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
// ROW

[Table("tbEmployeeTerminatedProcessingAction", Schema = "dbo")]
public class EmployeeTerminatedProcessingAction
{
    public EmployeeTerminatedProcessingAction()
    {
    }
	/// <summary>
	/// Static, so one value is shared by every instance and request in the process; the SysDataSP
	/// setter changes it for all later ALL and Row* calls.
	/// </summary>
	private static string _SysDataSP = "SysDataSpGet";


    // PRIMARY KEY - INT

    [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Id")]
    [System.ComponentModel.DataAnnotations.Key]
	[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
    public int EntryID { get; set; }


    // COLUMNS (ONE TO ONE)

    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Processing Action")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ProcessingActionProcessingActionFK")]
	public int ProcessingActionFK { get; set; }

    /// <summary>
    /// Nullable self-reference: only null means no parent, so a value of 0 still counts as present,
    /// is written out and makes the parent getter query EntryID = 0.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Parent")]
    public int? ParentFK { get; set; }

    /// <summary>
    /// Key of a Department row read through DepartmentActionBy; a value below 1 makes that getter
    /// return null and leaves the column out of ToStringUrlParameters.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Action By")]
	public int ActionBy { get; set; }

    [System.ComponentModel.DataAnnotations.MaxLength(500)]
	[System.ComponentModel.DataAnnotations.Display(Name = "Action Required")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
	public string ActionRequired { get; set; }

    /// <summary>
    /// Unlike the key columns, a value below 1 is still written by ToStringUrlParameters, as an
    /// empty quoted value and not as 0.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Expected Duration")]
	public int ExpectedDuration { get; set; }

    /// <summary>
    /// Key of a Frequency row read through FrequencyDurationUnit; a value below 1 means no unit,
    /// and the getter returns null without a query.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Duration Unit")]
	public int DurationUnit { get; set; }

    /// <summary>
    /// Held as text, so a string comparison puts "10" before "9".
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(10)]
	[System.ComponentModel.DataAnnotations.Display(Name = "Sort Order")]
	public string SortOrder { get; set; }

    [System.ComponentModel.DataAnnotations.Required]
	[System.ComponentModel.DataAnnotations.Display(Name = "Required?")]
	public bool IsRequired { get; set; }

    [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
	public int? CreatedBy { get; set; }

    /// <summary>
    /// Edit and display show day, short month name and four-digit year only, while
    /// ToStringUrlParameters writes the full DateTime in the current culture.
    /// </summary>
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
	[System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
    [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
	public DateTime? CreatedOn { get; set; }

    [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
	public int? UpdatedBy { get; set; }

    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
	[System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
    [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
	public DateTime? UpdatedOn { get; set; }

    [System.ComponentModel.DataAnnotations.Required]
	[System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
	public bool IsDeleted { get; set; }

    /// <summary>
    /// Rendered as a hidden form field so it goes back with an edit post; ToStringUrlParameters
    /// writes it even when it is 0.
    /// </summary>
    [System.Web.Mvc.HiddenInput]
	[System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
	public long SysRowVersion { get; set; }

    [System.ComponentModel.DataAnnotations.MaxLength(150)]
	[System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
	public string SysRef { get; set; }

    // FUNCTIONS

    public string _ModelName { get { return "EmployeeTerminatedProcessingAction"; } }
    public string _TableName { get { return "tbEmployeeTerminatedProcessingAction"; } }
    /// <summary>
    /// Reads from the view rather than the table, and the trailing space keeps a WHERE clause
    /// appended directly from joining the view name.
    /// </summary>
    public string _SelectSQL { get { return "Select * From vwEmployeeTerminatedProcessingAction "; } }

	public override string ToString()
	{
		// Drops every "?" and quote and turns "&" into commas, without parent rows; for example
		// "?&EntryID=5\"&IsDeleted=False\"" becomes ",EntryID=5,IsDeleted=False", with a leading
		// comma. A "?" or quote inside a text value is removed as well.
		return ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("\"", "");
	}

	public string ToStringJson(bool withParents = true)
	{
		// Defaults to including parents, so it can trigger the lazy queries. Line breaks become
		// <BR>, tabs four spaces, and braces parentheses, so nested parents show as
		// "(ProcessingAction=...)". Quotes are kept.
		return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("\r\n", "<BR>").Replace("\t", "    ").Replace("{", "(").Replace("}", ")");
	}

	public string ToStringUrlParameters(bool withParents = false)
	{
		// Each pair starts with "&" and ends with a quote. Keys below 1 and a null ParentFK are
		// left out, but empty text, a duration below 1 and null audit fields are written as empty
		// quotes. For example EntryID 5, ProcessingActionFK 3, ParentFK null and ActionBy 0 with
		// withParents false gives "?&EntryID=5\"&ProcessingActionFK=3\"&ActionRequired=\"\"...".
		// With withParents true, each present key is replaced by the parent's own
		// ToStringUrlParameters text inside braces, loaded through the navigation getters.
		return "?" + 
			(this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID + "\"") +
			(this.ProcessingActionFK < 1 ? "" : !withParents ? "&ProcessingActionFK=" + this.ProcessingActionFK + "\"" : "&{ProcessingAction=" + this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "}") +
			(!this.ParentFK.HasValue ? "" : withParents ? "&{EmployeeTerminatedProcessingActionParent=" + this.EmployeeTerminatedProcessingActionParentFK.ToStringUrlParameters(withParents) + "}" : "&ParentFK=" + this.ParentFK + "\"") +
			(this.ActionBy < 1 ? "" : withParents ? "&{DepartmentActionBy=" + this.DepartmentActionBy.ToStringUrlParameters(withParents) + "}" : "&ActionBy=" + this.ActionBy + "\"") +
			(string.IsNullOrEmpty(this.ActionRequired) ? "&ActionRequired=\"\"" : "&ActionRequired=" + this.ActionRequired + "\"") +
			(this.ExpectedDuration < 1 ? "&ExpectedDuration=\"\"" : "&ExpectedDuration=" + this.ExpectedDuration + "\"") +
			(this.DurationUnit < 1 ? "" : withParents ? "&{FrequencyDurationUnit=" + this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + "}" : "&DurationUnit=" + this.DurationUnit + "\"") +
			(string.IsNullOrEmpty(this.SortOrder) ? "&SortOrder=\"\"" : "&SortOrder=" + this.SortOrder + "\"") +
			"&IsRequired=" + this.IsRequired + "\"" +
			(!this.CreatedBy.HasValue ? "&CreatedBy=\"\"" : "&CreatedBy=" + this.CreatedBy + "\"") +
			(!this.CreatedOn.HasValue ? "&CreatedOn=\"\"" : "&CreatedOn=" + this.CreatedOn + "\"") +
			(!this.UpdatedBy.HasValue ? "&UpdatedBy=\"\"" : "&UpdatedBy=" + this.UpdatedBy + "\"") +
			(!this.UpdatedOn.HasValue ? "&UpdatedOn=\"\"" : "&UpdatedOn=" + this.UpdatedOn + "\"") +
			"&IsDeleted=" + this.IsDeleted + "\"" +
			"&SysRowVersion=" + this.SysRowVersion + "\"" +
			(string.IsNullOrEmpty(this.SysRef) ? "&SysRef=\"\"" : "&SysRef=" + this.SysRef + "\"") +
			"";
	}

	public string ToStringUrl()
	{
		// Keeps the "&" separators and removes "?" and quotes, so EntryID 5 and IsDeleted false
		// give "&EntryID=5&IsDeleted=False...". Values are inserted without URL encoding.
		return this.ToStringUrlParameters(false).Replace("?", "").Replace("\"", "");
	}

    // ASSOCIATED ROWS (ONE TO MANY TABLE RELATIONSHIPS)

    public virtual async Task<ICollection<EmployeeTerminatedProcessing>> EmployeeTerminatedProcessingEmployeeTerminatedProcessingActionFKs(string sqlFilter = "")
    {
        // Runs on every call with no caching. A filter is wrapped in parentheses so an OR inside
        // it stays bound to it: with EntryID 7 and "A=1 OR B=2" the query ends "= 7 AND (A=1 OR
        // B=2)".
        return DTO.EmployeeTerminatedProcessing_X("SELECT * FROM tbEmployeeTerminatedProcessing WHERE EmployeeTerminatedProcessingActionFK = " + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
    }

    public virtual async Task<ICollection<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingActionParentFKs(string sqlFilter = "")
    {
        // Children are the rows of this same table whose ParentFK equals this EntryID; the
        // optional filter is added in parentheses after AND, as for the processing rows.
        return DTO.EmployeeTerminatedProcessingAction_X("SELECT * FROM tbEmployeeTerminatedProcessingAction WHERE ParentFK = " + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
    }


    // PARENTS (MANY TO ONE TABLE RELATIONSHIPS)

	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ProcessingActionFK")]
	[System.ComponentModel.DataAnnotations.Schema.InverseProperty("EmployeeTerminatedProcessingActionProcessingActionFKs")]
	public virtual ProcessingAction ProcessingActionProcessingActionFK
	{
		get
		{
			// A key below 1 returns null at once, with no query and no cache.
			if (this.ProcessingActionFK < 1) return null;
			// The first row found is kept for later reads; if none matches, the field stays null
			// and the next read queries again.
			if (_ProcessingActionProcessingActionFK == null)
			{
				_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + this.ProcessingActionFK.ToString()).FirstOrDefault();
			}
			return _ProcessingActionProcessingActionFK; // GET CLASS
		}
	}
	private ProcessingAction _ProcessingActionProcessingActionFK;

	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ParentFK")]
	[System.ComponentModel.DataAnnotations.Schema.InverseProperty("EmployeeTerminatedProcessingActionParentFKs")]
	public virtual EmployeeTerminatedProcessingAction EmployeeTerminatedProcessingActionParentFK
	{
		get
		{
			// Tests only for null, so ParentFK 0 still runs the query.
			if (!this.ParentFK.HasValue) return null;
			if (_EmployeeTerminatedProcessingActionParentFK == null)
			{
				_EmployeeTerminatedProcessingActionParentFK = DTO.EmployeeTerminatedProcessingAction_X("SELECT * FROM tbEmployeeTerminatedProcessingAction WHERE EntryID = " + this.ParentFK.ToString()).FirstOrDefault();
			}
			return _EmployeeTerminatedProcessingActionParentFK; // GET CLASS
		}
	}
	private EmployeeTerminatedProcessingAction _EmployeeTerminatedProcessingActionParentFK;

	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ActionBy")]
	[System.ComponentModel.DataAnnotations.Schema.InverseProperty("EmployeeTerminatedProcessingActionActionBys")]
	public virtual Department DepartmentActionBy
	{
		get
		{
			// Same load-once pattern as the other parent getters, keyed by ActionBy.
			if (this.ActionBy < 1) return null;
			if (_DepartmentActionBy == null)
			{
				_DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + this.ActionBy.ToString()).FirstOrDefault();
			}
			return _DepartmentActionBy; // GET CLASS
		}
	}
	private Department _DepartmentActionBy;

	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("DurationUnit")]
	[System.ComponentModel.DataAnnotations.Schema.InverseProperty("EmployeeTerminatedProcessingActionDurationUnits")]
	public virtual Frequency FrequencyDurationUnit
	{
		get
		{
			// Same load-once pattern, keyed by DurationUnit; the cached Frequency row is reused on
			// later reads.
			if (this.DurationUnit < 1) return null;
			if (_FrequencyDurationUnit == null)
			{
				_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + this.DurationUnit.ToString()).FirstOrDefault();
			}
			return _FrequencyDurationUnit; // GET CLASS
		}
	}
	private Frequency _FrequencyDurationUnit;

	public static string SysDataSP
	{
		// The getter is private, so other code can replace the procedure name but only this class
		// reads it.
		private get { return _SysDataSP; }
		set { _SysDataSP = value; }
	}

	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{ 
		// The user id and session id come from session values, default to empty text and are put
		// in single quotes. Search is passed through valNull, and page number and size are
		// formatted with the invariant culture so no culture digits or separators enter the SQL.
		return "Select table_name = 'tbEmployeeTerminatedProcessingAction', *" + SysDataSP +
			" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" +
			", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
			", " + MyCode.Utils.valNull(search) + 
			", " + pageNo.ToString(CultureInfo.InvariantCulture) +
			", " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
	}

	public static string RowFirst(int id, string search = "")
	{ 
		// Built like ALL, but a fixed 1 takes the page-number place and the row id takes the
		// page-size place.
		return "Select table_name = 'tbEmployeeTerminatedProcessingAction', *" + SysDataSP +
			" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" +
			", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
			", " + MyCode.Utils.valNull(search) + 
			", 1" +
			", " + id.ToString(CultureInfo.InvariantCulture) + "";
	}

	public static string RowLast(int id, string search = "")
	{ 
		// Same layout as RowFirst, with the fixed value 2 in that place.
		return "Select table_name = 'tbEmployeeTerminatedProcessingAction', *" + SysDataSP +
			" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" +
			", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
			", " + MyCode.Utils.valNull(search) + 
			", 2" +
			", " + id.ToString(CultureInfo.InvariantCulture) + "";
	}

	public static string RowPrevious(int id, string search = "")
	{ 
		// Same layout, with the fixed value 3.
		return "Select table_name = 'tbEmployeeTerminatedProcessingAction', *" + SysDataSP +
			" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" +
			", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
			", " + MyCode.Utils.valNull(search) + 
			", 3" +
			", " + id.ToString(CultureInfo.InvariantCulture) + "";
	}

	public static string RowNext(int id, string search = "")
	{ 
		// Same layout, with the fixed value 4; only this number tells the four navigation texts
		// apart.
		return "Select table_name = 'tbEmployeeTerminatedProcessingAction', *" + SysDataSP +
			" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" +
			", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
			", " + MyCode.Utils.valNull(search) + 
			", 4" +
			", " + id.ToString(CultureInfo.InvariantCulture) + "";
	}

    public string PostSaveProcessingActionDescription { get; set; }
    public string PostSaveProcessingActionNotes { get; set; }
} // END ROW

} // END NAMESPACE
