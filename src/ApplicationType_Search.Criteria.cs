/*
 * Collects start and end criteria for searching application types and renders them as a T-SQL Exec
 * call through Search. Each property wraps a private backing field, and Search reads those fields
 * directly, so setting a property is what changes the generated call. The procedure name defaults
 * to cBuilder_ApplicationType_Select per instance. Code outside the class can set it but not read
 * it, and Bind keeps posted form values from setting it.
 */
using ErpWeb.Services.MyCode;


using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class ApplicationType_Search
  {
	public ApplicationType_Search()
	{
	}

	/// <summary>
	/// Null means the criterion was not entered, and Search then leaves out the matching parameter.
	/// </summary>
	private int? _EntryID_1;
	private string _ApplicationTypeName_1;
	private string _ViewTemplate_1;
	private string _ReportTemplate_1;
	private int? _EntryID_2;
	private string _ApplicationTypeName_2;
	private string _ViewTemplate_2;
	private string _ReportTemplate_2;
	/// <summary>
	/// This default procedure name belongs to each instance, so changing it affects only that
	/// object.
	/// </summary>
	private string _SysDataSP = "cBuilder_ApplicationType_Select";

	
	[Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EntryID_1
	{
		get
		{
			return _EntryID_1;
		}
		set
		{
			_EntryID_1 = value;
		}
	}

	[Display(Name = "ApplicationTypeName")]
    [MaxLength(150)]
	public string ApplicationTypeName_1
	{
		get
		{
			return _ApplicationTypeName_1;
		}
		set
		{
			_ApplicationTypeName_1 = value;
		}
	}

	[Display(Name = "ViewTemplate")]
    [MaxLength(150)]
	public string ViewTemplate_1
	{
		get
		{
			return _ViewTemplate_1;
		}
		set
		{
			_ViewTemplate_1 = value;
		}
	}

	[Display(Name = "ReportTemplate")]
    [MaxLength(150)]
	public string ReportTemplate_1
	{
		get
		{
			return _ReportTemplate_1;
		}
		set
		{
			_ReportTemplate_1 = value;
		}
	}

	/// <summary>
	/// Rejects an EntryID_2 below EntryID_1; for example, an end of 7 after a start of 9 fails.
	/// </summary>
	[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
	[Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EntryID_2
	{
		get
		{
			return _EntryID_2;
		}
		set
		{
			_EntryID_2 = value;
		}
	}

	[Display(Name = "ApplicationTypeName")]
    [MaxLength(150)]
	public string ApplicationTypeName_2
	{
		get
		{
			return _ApplicationTypeName_2;
		}
		set
		{
			_ApplicationTypeName_2 = value;
		}
	}

	[Display(Name = "ViewTemplate")]
    [MaxLength(150)]
	public string ViewTemplate_2
	{
		get
		{
			return _ViewTemplate_2;
		}
		set
		{
			_ViewTemplate_2 = value;
		}
	}

	[Display(Name = "ReportTemplate")]
    [MaxLength(150)]
	public string ReportTemplate_2
	{
		get
		{
			return _ReportTemplate_2;
		}
		set
		{
			_ReportTemplate_2 = value;
		}
	}

	public string SysDataSP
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

	public string Search()
	{
		return @"Exec " + SysDataSP + @" @UID="+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID="+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ((!_EntryID_1.HasValue) ? "" : ", @EntryID_1="+ Utils.valNull(_EntryID_1.ToString(), true) + "") 
 + ((!_EntryID_2.HasValue) ? "" : ", @EntryID_2="+ Utils.valNull(_EntryID_2.ToString(), true) + "") 
 + ((_ApplicationTypeName_1 == null) ? "" : ", @ApplicationTypeName_1=N" + Utils.valNull(_ApplicationTypeName_1, false) + "") 
 + ((_ViewTemplate_1 == null) ? "" : ", @ViewTemplate_1=N" + Utils.valNull(_ViewTemplate_1, false) + "") 
 + ((_ReportTemplate_1 == null) ? "" : ", @ReportTemplate_1=N" + Utils.valNull(_ReportTemplate_1, false) + "");
	}
  }
}
