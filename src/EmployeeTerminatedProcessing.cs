/*
 * Maps one row of dbo.tbEmployeeTerminatedProcessing, with validation and display attributes for
 * MVC forms. It also serialises the row to query-string text and builds EXEC statements for a
 * stored procedure. ToString, ToStringJson and ToStringUrl all start from ToStringUrlParameters
 * and then apply their own character replacements. The three parent properties each run a raw
 * SELECT through DTO on first access and cache the row in a private field. The procedure name
 * lives in a static property shared by every caller, so it must be set before ALL or the Row*
 * methods build their command text.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Data.Entity;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
   /// <summary>
   /// The table name here matches the value _TableName returns.
   /// </summary>
   [Table("tbEmployeeTerminatedProcessing", Schema = "dbo")]
public class EmployeeTerminatedProcessing
{
	public EmployeeTerminatedProcessing()
	{
	}

	/// <summary>
	/// Identity key assigned by the database, so it stays 0 until the row is saved;
	/// ToStringUrlParameters writes it as empty while it is below 1.
	/// </summary>
	[Key]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[Display(Name = "Id")]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	public int EntryID { get; set; }

	/// <summary>
	/// The ForeignKey attribute names the navigation property that loads the parent; values below 1
	/// mean no parent and skip its lookup.
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[ForeignKey("EmployeeTerminatedEmployeeTerminatedFK")]
	[Display(Name = "Employee Terminated")]
	[Required]
	public int EmployeeTerminatedFK { get; set; }


	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Employee Terminated Processing Action")]
	[Required]
	public int EmployeeTerminatedProcessingActionFK { get; set; }


	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Action By")]
	[Required]
	public int ActionBy { get; set; }


	/// <summary>
	/// This is non-nullable, so an unset value is DateTime.MinValue rather than null, and it is
	/// always written out by ToStringUrlParameters.
	/// </summary>
	[Display(Name = "Date Started")]
	[Required]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime DateStarted { get; set; }


	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Display(Name = "Date Completed")]
	public DateTime? DateCompleted { get; set; }


	[MaxLength(150)]
	[Display(Name = "Notes")]
	public string Notes { get; set; }


	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Created By")]
	public int? CreatedBy { get; set; }


	[Display(Name = "Created On")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? CreatedOn { get; set; }


	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Updated By")]
	public int? UpdatedBy { get; set; }


	[Display(Name = "Updated On")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? UpdatedOn { get; set; }


	[Display(Name = "Deleted?")]
	[Required]
	public Boolean IsDeleted { get; set; }


	/// <summary>
	/// Rendered as a hidden field, so the value travels with a form post.
	/// </summary>
	[HiddenInput]
	[Display(Name = "Sys Row Version")]
	public Int64 SysRowVersion { get; set; }


	[MaxLength(150)]
	[Display(Name = "Sys Ref")]
	public string SysRef { get; set; }

	/// <summary>
	/// Constant names returned for every instance, independent of the row's data.
	/// </summary>
	public string _ModelName { get { return "EmployeeTerminatedProcessing"; } }
	public string _TableName { get { return "tbEmployeeTerminatedProcessing"; } }
	public string _SelectSQL { get { return "employeeTerminatedProcessing_SELECT"; } }

	public override string ToString()
	{
		// Uses withParents=false, then backslash-escapes both quote kinds and removes newlines.
		return this.ToStringUrlParameters().Replace("\"", "\\\"").Replace( "'", "\\'" ).Replace( Environment.NewLine, "" );
	}
	public string ToStringJson( bool withParents = true )
	{
		// withParents defaults to true here, so parent getters run and may query the database.
		// Every '&', including the separators, becomes %26: "?EntryID=5&Notes=a" turns into
		// "?EntryID=5%26Notes=a".
		return this.ToStringUrlParameters( withParents ).Replace( "\"", "\\\"" ).Replace( "'", "\\'" ).Replace( "&", "%26" ).Replace( "+", "%2B" ).Replace( "\r\n", "\\r\\n" );
	}

	public string ToStringUrlParameters( bool withParents = false )
	{
		// Each FK of 1 or more yields either "FK=value&" or, with withParents, the property name
		// followed by the parent's own parameter string. For example, with EmployeeTerminatedFK=7
		// and withParents false, the output contains "EmployeeTerminatedFK=7&". Values are not
		// URL-encoded, and dates use the current culture's ToString.
		return $"?EntryID={( EntryID >= 1 ? EntryID.ToString() : null )}&{(( EmployeeTerminatedFK >= 1 ) ? ( withParents ? "EmployeeTerminatedEmployeeTerminatedFK" + this.EmployeeTerminatedEmployeeTerminatedFK.ToStringUrlParameters( withParents ) + "&" : "EmployeeTerminatedFK=" + this.EmployeeTerminatedFK.ToString() + "&" ) : "")}{(( EmployeeTerminatedProcessingActionFK >= 1 ) ? ( withParents ? "EmployeeTerminatedProcessingActionEmployeeTerminatedProcessingActionFK" + this.EmployeeTerminatedProcessingActionEmployeeTerminatedProcessingActionFK.ToStringUrlParameters( withParents ) + "&" : "EmployeeTerminatedProcessingActionFK=" + this.EmployeeTerminatedProcessingActionFK.ToString() + "&" ) : "")}{(( ActionBy >= 1 ) ? ( withParents ? "EmployeeActionBy" + this.EmployeeActionBy.ToStringUrlParameters( withParents ) + "&" : "ActionBy=" + this.ActionBy.ToString() + "&" ) : "")}DateStarted={this.DateStarted}&DateCompleted={(!(this.DateCompleted == null) ? "" + this.DateCompleted.ToString() + "" : "")}&Notes={(string.IsNullOrEmpty( Notes ) ? "" : "" + Notes + "" )}&CreatedBy={(!(this.CreatedBy == null) ? "" + this.CreatedBy.ToString() + "" : "")}&CreatedOn={(!(this.CreatedOn == null) ? "" + this.CreatedOn.ToString() + "" : "")}&UpdatedBy={(!(this.UpdatedBy == null) ? "" + this.UpdatedBy.ToString() + "" : "")}&UpdatedOn={(!(this.UpdatedOn == null) ? "" + this.UpdatedOn.ToString() + "" : "")}&IsDeleted={this.IsDeleted}&SysRowVersion={this.SysRowVersion}&SysRef={(string.IsNullOrEmpty( SysRef ) ? "" : "" + SysRef + "" )}";
	}

	public string ToStringUrl()
	{
		// Removes every '?' and '.', including those inside values such as Notes or formatted
		// dates.
		return this.ToStringUrlParameters().Replace("?", "").Replace(".", "").Replace( Environment.NewLine, "" );
	}

	// ---- FK 'Parents' -----------------------------------

	private EmployeeTerminated _EmployeeTerminatedEmployeeTerminatedFK;
	/// <summary>
	/// Cache fields filled by the matching parent getters; a null means not yet loaded or no row
	/// found.
	/// </summary>
	private EmployeeTerminatedProcessingAction _EmployeeTerminatedProcessingActionEmployeeTerminatedProcessingActionFK;
	private Employee _EmployeeActionBy;

	[ForeignKey("EmployeeTerminatedFK")]
	[InverseProperty("EmployeeTerminatedProcessingEmployeeTerminatedFKs")]
	public virtual EmployeeTerminated EmployeeTerminatedEmployeeTerminatedFK
	{
		get
		{
			// Skips the query when no FK is set.
			if (this.EmployeeTerminatedFK < 1) return null;
			// If the SELECT returns no row, the field stays null and the next access queries
			// again.
			return _EmployeeTerminatedEmployeeTerminatedFK = _EmployeeTerminatedEmployeeTerminatedFK ?? DTO.EmployeeTerminated_X( "SELECT * FROM tbEmployeeTerminated WHERE EntryID=" + EmployeeTerminatedFK.ToString() ).FirstOrDefault();
		}
	}

	[ForeignKey("EmployeeTerminatedProcessingActionFK")]
	[InverseProperty("EmployeeTerminatedProcessingEmployeeTerminatedProcessingActionFKs")]
	public virtual EmployeeTerminatedProcessingAction EmployeeTerminatedProcessingActionEmployeeTerminatedProcessingActionFK
	{
		get
		{
			if (this.EmployeeTerminatedProcessingActionFK < 1) return null;
			// Same caching rule: a found row is reused, while a missing row is looked up again on
			// each access.
			return _EmployeeTerminatedProcessingActionEmployeeTerminatedProcessingActionFK = _EmployeeTerminatedProcessingActionEmployeeTerminatedProcessingActionFK ?? DTO.EmployeeTerminatedProcessingAction_X( "SELECT * FROM tbEmployeeTerminatedProcessingAction WHERE EntryID=" + EmployeeTerminatedProcessingActionFK.ToString() ).FirstOrDefault();
		}
	}

	[ForeignKey("ActionBy")]
	[InverseProperty("EmployeeTerminatedProcessingActionBys")]
	public virtual Employee EmployeeActionBy
	{
		get
		{
			if (this.ActionBy < 1) return null;
			// ActionBy is used as the key into tbEmployee, so EmployeeActionBy resolves the
			// employee who took the action.
			return _EmployeeActionBy = _EmployeeActionBy ?? DTO.Employee_X( "SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString() ).FirstOrDefault();
		}
	}

	// ---- SQL Data Functions -----------------------------------

	private static string _SysDataSP = "SysDataEmployeeTerminatedProcessing";
	/// <summary>
	/// Static, so a new value applies to every later ALL and Row* call in the process; the getter
	/// is private, so outside code can only set it.
	/// </summary>
	public static string SysDataSP
	{
		private get
		{
            return _SysDataSP;
		}
		set
		{
            _SysDataSP = value;
		}
	}
    public static string ALL( string search = "", int pageNo = 1, int pageSize = 25 )
    {
        return $"{( "EXEC " + SysDataSP + " @userId=" + Utils.GetSessionValue(Sessions.UserEntryID,"") + ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"")) + ", @search=" + Utils.valNull( search?.Replace( "'", "''" ) ) + ", @pageNo=" + pageNo.ToString( CultureInfo.InvariantCulture ) + ", @pageSize=" + pageSize.ToString( CultureInfo.InvariantCulture ) )}";
    }

    public static string RowFirst( int id, string search = "" )
    {
        return $"{( "EXEC " + SysDataSP + " @userId=" + Utils.GetSessionValue(Sessions.UserEntryID,"") + ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"")) + ", @search=" + Utils.valNull( search?.Replace( "'", "''" ) ) + ", @first=" + id.ToString( CultureInfo.InvariantCulture ) )}";
    }

    public static string RowLast( int id, string search = "" )
    {
        // Same as RowFirst with @last in place of @first.
        return $"{( "EXEC " + SysDataSP + " @userId=" + Utils.GetSessionValue(Sessions.UserEntryID,"") + ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"")) + ", @search=" + Utils.valNull( search?.Replace( "'", "''" ) ) + ", @last=" + id.ToString( CultureInfo.InvariantCulture ) )}";
    }

    public static string RowPrevious( int id, string search = "" )
    {
        // Same prefix, ending in @previous=id.
        return $"{( "EXEC " + SysDataSP + " @userId=" + Utils.GetSessionValue(Sessions.UserEntryID,"") + ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"")) + ", @search=" + Utils.valNull( search?.Replace( "'", "''" ) ) + ", @previous=" + id.ToString( CultureInfo.InvariantCulture ) )}";
    }

    public static string RowNext( int id, string search = "" )
    {
        // Same prefix, ending in @next=id.
        return $"{( "EXEC " + SysDataSP + " @userId=" + Utils.GetSessionValue(Sessions.UserEntryID,"") + ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"")) + ", @search=" + Utils.valNull( search?.Replace( "'", "''" ) ) + ", @next=" + id.ToString( CultureInfo.InvariantCulture ) )}";
    }

	/// <summary>
	/// These properties carry no attributes and are left out of ToStringUrlParameters, so none of
	/// the string forms include them.
	/// </summary>
	public int? CompletedByPersonFK { get; set; }
	public DateTime? DateProcessingCompleted { get; set; }
	public DateTime? EmailDate { get; set; }
	/// <summary>
	/// A non-nullable int, so it is 0 unless assigned.
	/// </summary>
	public int EmployeeFK { get; set; }
	public string EntryReference { get; set; }
	public int? ProcessingTypeFK { get; set; }
	public DateTime? TerminationDate { get; set; }
	public string EmailAddressesCC { get; set; }
	public string EmailAddressesTo { get; set; }
}

}
