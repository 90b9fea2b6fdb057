/*
 * Maps one row of the dbo.tbInsuranceBenefits table and carries the validation and display
 * attributes that data-annotation validation and MVC forms read. The related Frequency is loaded
 * through DTO on first read and kept in a private field. Child InsurancePlanBenefits rows are
 * fetched by building a WHERE clause on this row's EntryID. All ToString variants derive from
 * ToStringUrlParameters by rewriting its "Name=value, " pairs. The static ALL and Row* methods
 * only build EXEC text for the procedure held in the static SysDataSP, so that name must be set
 * before they are called, and it is shared by every instance.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
[Table("tbInsuranceBenefits", Schema = "dbo")]
public partial class InsuranceBenefits 
{
	#region "Constructors"
	public InsuranceBenefits()
	{	}
	#endregion
	
	#region "Private variables"
	private int _EntryID;
	private string _BenefitName;
	private int? _BenefitFrequencyFK;
	private decimal? _MaxAmount;
	private bool _IsCashable;
	private int? _CreatedBy;
	private DateTime? _CreatedOn;
	private int? _UpdatedBy;
	private DateTime? _UpdatedOn;
	private bool _IsDeleted;
	private long _SysRowVersion;
	private string _SysRef;
	private Frequency _FrequencyBenefitFrequencyFK;
 	/// <summary>
 	/// Static, so one procedure name serves every InsuranceBenefits and every caller of ALL and the
 	/// Row* methods.
 	/// </summary>
 	private static string _SysDataSP = "INSERT SP NAME HERE";
	#endregion

	#region "Public Properties"
	/// <summary>
	/// The database fills this identity column. ToStringUrlParameters treats any value below 1,
	/// such as the default 0, as a new row and writes "(New)" instead of the id.
	/// </summary>
	[Key]
	[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
	[Display (Name = "Id")]
	[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
	public int EntryID { get{ return _EntryID;} set { _EntryID = value;} }
	
	[DataType(DataType.MultilineText)]
	[Required()]
	[Display (Name = "Benefit Name")]
	[MaxLength(250)]
	public string BenefitName { get{ return _BenefitName;} set { _BenefitName = value;} }
	
	/// <summary>
	/// This ForeignKey names the navigation property FrequencyBenefitFrequencyFK, and that property
	/// names this one back, which pairs the two.
	/// </summary>
	[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
	[Display (Name = "Benefit Frequency")]
	[ForeignKey("FrequencyBenefitFrequencyFK")]
	public int? BenefitFrequencyFK { get{ return _BenefitFrequencyFK;} set { _BenefitFrequencyFK = value;} }
	
	[DataType(DataType.Currency)]
	[Display (Name = "Max Amount")]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public decimal? MaxAmount { get{ return _MaxAmount;} set { _MaxAmount = value;} }
	
	[Required()]
	[Display (Name = "Cashable?")]
	public bool IsCashable { get{ return _IsCashable;} set { _IsCashable = value;} }
	
	[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
	[Display (Name = "Created By")]
	public int? CreatedBy { get{ return _CreatedBy;} set { _CreatedBy = value;} }
	
	[DataType(DataType.Date)]
	[Display (Name = "Created On")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? CreatedOn { get{ return _CreatedOn;} set { _CreatedOn = value;} }
	
	[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
	[Display (Name = "Updated By")]
	public int? UpdatedBy { get{ return _UpdatedBy;} set { _UpdatedBy = value;} }
	
	[DataType(DataType.Date)]
	[Display (Name = "Updated On")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? UpdatedOn { get{ return _UpdatedOn;} set { _UpdatedOn = value;} }
	
	[Required()]
	[Display (Name = "Deleted?")]
	public bool IsDeleted { get{ return _IsDeleted;} set { _IsDeleted = value;} }
	
	/// <summary>
	/// The hidden field carries the value through a form post. ToStringUrlParameters always writes
	/// it, even when it is 0.
	/// </summary>
	[HiddenInput]
	[Display (Name = "Sys Row Version")]
	public long SysRowVersion { get{ return _SysRowVersion;} set { _SysRowVersion = value;} }
	
	[MaxLength(150)]
	[Display (Name = "Sys Ref")]
	public string SysRef { get{ return _SysRef;} set { _SysRef = value;} }

	public string _ModelName { get { return "INSERT MODEL NAME HERE"; } }

	public string _TableName { get { return "INSERT TABLE NAME HERE"; } }

	public string _SelectSQL { get { return "INSERT SELECT SQL HERE"; } }
	#endregion
	
	#region "Private Properties"
	#endregion
	
	#region "Get Properties for Related Objects"
	/// <summary>
	/// Returns null without a query when BenefitFrequencyFK has no value. Otherwise the first read
	/// queries vFrequency with the key appended to the SQL text and caches the first row. If no row
	/// is found, FirstOrDefault gives null, the cache stays empty and the next read queries again.
	/// </summary>
	[InverseProperty("InsuranceBenefitsBenefitFrequencyFKs")]
	[ForeignKey("BenefitFrequencyFK")]
	public virtual Frequency FrequencyBenefitFrequencyFK
	{get { return BenefitFrequencyFK.HasValue ? _FrequencyBenefitFrequencyFK ?? (_FrequencyBenefitFrequencyFK = DTO.Frequency_X("Select * From vFrequency Where EntryID = " + BenefitFrequencyFK.ToString()).FirstOrDefault()) : null; }}
	#endregion
	
	#region "ToString"
    /// <summary>
    /// Returns Entry(Parameters) format
    /// </summary>
	public override string ToString()
	{
		// Example: "Entry(EntryID=5, BenefitName=Meal, IsCashable=True, " becomes
		// "Entry(EntryID=5|BenefitName=Meal|IsCashable=True|". Backticks become slashes and carets
		// are dropped.
		return ToStringUrlParameters().Replace(", ", "|").Replace("`", "/").Replace("^", "");
	}
    /// <summary>
    /// JSON format
    /// </summary>
    /// <param name="withParents">Include parent references when true, only FK when false</param>
	public string ToStringJson(bool withParents = true)
	{
		// The order of replacements matters. Colons get a quote first, then the "|" made from ", "
		// becomes "'," and "=" becomes "':'". So "EntryID=5, BenefitName=Meal" turns into
		// "EntryID':'5',BenefitName':'Meal". Unlike ToStringUrlParameters, this includes parents
		// by default.
		return ToStringUrlParameters(withParents).Replace(", ", "|").Replace("`", "/").Replace(":", ":'").Replace("|", "',").Replace("=", "':'");
	}
    /// <summary>
    /// Each optional field adds "Name=value, " only when it has a value. IsCashable, IsDeleted and
    /// SysRowVersion are always written, and an empty BenefitName adds ConstantsWeb._TilleryString.
    /// With withParents true, the related Frequency's own string is nested in place of the key,
    /// which triggers its lazy load. Example: EntryID 5, BenefitName "Meal", IsCashable true and
    /// nothing else set gives "Entry(EntryID=5, BenefitName=Meal, IsCashable=True, IsDeleted=False,
    /// SysRowVersion=0, )".
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "Entry(" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + ", " : "(New)") + (string.IsNullOrEmpty(BenefitName) ? ConstantsWeb._TilleryString : "BenefitName=" + BenefitName + ", ") + (!BenefitFrequencyFK.HasValue ? "" : withParents ? "FrequencyBenefitFrequencyFK" + FrequencyBenefitFrequencyFK.ToStringUrlParameters(withParents) + ", " : "BenefitFrequencyFK=" + BenefitFrequencyFK.ToString() + ", ") + (!MaxAmount.HasValue ? System.String.Empty : "MaxAmount=" + MaxAmount.ToString() + ", ") + "IsCashable=" + IsCashable.ToString() + ", " + (!CreatedBy.HasValue ? System.String.Empty : "CreatedBy=" + CreatedBy.ToString() + ", ") + (!CreatedOn.HasValue ? System.String.Empty : "CreatedOn=" + CreatedOn.ToString() + ", ") + (!UpdatedBy.HasValue ? System.String.Empty : "UpdatedBy=" + UpdatedBy.ToString() + ", ") + (!UpdatedOn.HasValue ? System.String.Empty : "UpdatedOn=" + UpdatedOn.ToString() + ", ") + "IsDeleted=" + IsDeleted.ToString() + ", " + "SysRowVersion=" + SysRowVersion.ToString() + ", " + (string.IsNullOrEmpty(SysRef) ? System.String.Empty : "SysRef=" + SysRef + ", ") + ")";
    }
	public string ToStringUrl()
	{
        // Removes "Entry(", every ")" including any inside values, and carets. The trailing
        // separator stays, giving for example "EntryID=5, BenefitName=Meal, IsCashable=True,
        // IsDeleted=False, SysRowVersion=0, ".
        return ToStringUrlParameters().Replace("Entry(", "").Replace(")", "").Replace("^", "");
	}
	#endregion
	#region "ChildLists"
	/// <summary>
	/// Results are always limited to InsuranceBenefitsFK equal to EntryID and ordered by
	/// InsurancePlanBenefits.EntryID. A null filter throws at Trim.
	/// </summary>
	public async virtual System.Threading.Tasks.Task<ICollection<InsurancePlanBenefits>> InsurancePlanBenefitsInsuranceBenefitsFKs(string sqlFilter = "")
	{
		// If a filter is sent then join it to the FK condition with AND, without its own WHERE
		if (sqlFilter.Trim() != "")
		{
			// A leading "where", in any case, is cut off so the filter can follow AND. "where
			// Amount > 0" becomes " AND  Amount > 0", and the full clause is "WHERE
			// InsuranceBenefitsFK = 7  AND  Amount > 0 Order by InsurancePlanBenefits.EntryID ".
			sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
		}
		// Add in the FK or Link
		sqlFilter = "WHERE InsuranceBenefitsFK = " + EntryID.ToString() + " " + sqlFilter + " Order by InsurancePlanBenefits.EntryID ";
		return await DTO.InsurancePlanBenefits(sqlFilter);
	}
	#endregion
	
	#region "Only on main table (not in inherited tables)"
	#endregion

    /// <summary>
    /// Public setter with a private getter: callers assign the procedure name, and only the string
    /// builders below read it.
    /// </summary>
    public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return "EXEC " + SysDataSP + " @CurrentUser= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @Page=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @CurrentUser= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @CurrentUser= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @CurrentUser= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @CurrentUser= " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
    }
}
}
