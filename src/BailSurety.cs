/*
 * Maps the dbo.tbBailSurety table through Entity Framework attributes, and adds helpers that
 * render a row as query-string text and build stored-procedure call text. Each row links a bail
 * request (BailRequestFK) to a surety (Surety, the key of a Noncorporate). The two navigation
 * properties fetch those parent records on first use through DTO queries and keep them in private
 * fields. Every string helper starts from ToStringUrlParameters and strips different separators
 * from its output. The static command builders share one static SysDataSP.
 */
using System.Linq;
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
[Table("tbBailSurety", Schema="dbo")]
public class BailSurety
{

	/// <summary>
	/// EntryID is generated by the database as an identity value. ToStringUrlParameters treats any
	/// value below 1 as unset and leaves it out.
	/// </summary>
	[Display(Name = "Id")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[Key]
	public int EntryID { get; set; }
	/// <summary>
	/// The ForeignKey attribute here names the BailRequestBailRequestFK navigation property, which
	/// pairs this column with its parent BailRequest.
	/// </summary>
	[Display(Name = "Bail Request")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Required]
	[ForeignKey("BailRequestBailRequestFK")]
	public int BailRequestFK { get; set; }

	[Required]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Surety")]
	public int Surety { get; set; }

	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Created By")]
	public int? CreatedBy { get; set; }

	[Display(Name = "Created On")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	public DateTime? CreatedOn { get; set; }

	[Display(Name = "Updated By")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? UpdatedBy { get; set; }

	[Display(Name = "Updated On")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	public DateTime? UpdatedOn { get; set; }

	[Required]
	[Display(Name = "Deleted?")]
	public bool IsDeleted { get; set; }

	/// <summary>
	/// HiddenInput renders SysRowVersion as a hidden field, so the value travels back with an edit
	/// form. ToStringUrlParameters always emits it, even when it is 0.
	/// </summary>
	[Display(Name = "Sys Row Version")]
	[HiddenInput]
	public long SysRowVersion { get; set; }

	[Display(Name = "Sys Ref")]
	[MaxLength(150)]
	public string SysRef { get; set; }



// Table constants
public string _ModelName
{
	get { return "BailSurety"; }
}

public string _TableName
{
	get { return "tbBailSurety"; }
}

/// <summary>
/// The column list follows the same order as the properties, so mapping a row back by position
/// lines up with them.
/// </summary>
public string _SelectSQL
{
	get { return "SELECT EntryID, BailRequestFK, Surety, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM [dbo].[tbBailSurety]"; }
}

/// <summary>
/// Used when we need a querystring representation of a model
/// </summary>
public override string ToString()
{
	// Strips "?", "amp;" and "/" from the parameter string. For example,
	// "?EntryID=7&amp;IsDeleted=False&amp;SysRowVersion=1&amp;" becomes
	// "EntryID=7&IsDeleted=False&SysRowVersion=1&". Any slashes that the culture's date format
	// puts into CreatedOn or UpdatedOn are removed as well.
	return ToStringUrlParameters().Replace("?", "").Replace("amp;", "").Replace("/", "");
} // end of ToString function

/// <summary>
/// Used when we need a querystring representation of a model for JSON
/// </summary>
public string ToStringJson(bool withParents = true)
{
	return ToStringUrlParameters(withParents).Replace("?", "").Replace("amp;", "").Replace("/", "").Replace("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa", "");
} // end of ToStringJson function

/// <summary>
/// Builds a querystring from the model property values, optionally expanding the parent models.
/// </summary>
public string ToStringUrlParameters(bool withParents = false)
{
	// Each value that is set becomes "Name=value&amp;". Keys below 1 and null nullables are
	// skipped, while IsDeleted and SysRowVersion always appear, with the bool written as True or
	// False. When withParents is true, BailRequestFK and Surety are followed by the parent's own
	// ToStringUrlParameters output and a run of 'a' characters instead of the plain number.
	return  
"?" + ((EntryID < 1) ? "" : "EntryID=" + EntryID.ToString() + "&amp;") + 
((BailRequestFK < 1) ? "" : (!withParents ? "BailRequestFK=" + BailRequestFK.ToString() + "&amp;" : "BailRequestFK=" + BailRequestBailRequestFK.ToStringUrlParameters(withParents) + "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa")) + 
((Surety < 1) ? "" : (withParents ? "Surety=" + NoncorporateSurety.ToStringUrlParameters(withParents) + "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa" :"Surety=" + Surety.ToString() + "&amp;")) + 
((!CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&amp;") + 
((!CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&amp;") + 
((!UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&amp;") + 
((!UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&amp;") + 
"IsDeleted=" + IsDeleted + "&amp;" + 
"SysRowVersion=" + SysRowVersion + "&amp;" + 
(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&amp;") + 
"";
}// end of ToStringUrlParameters function

/// <summary>
/// URL-friendly version of ToString()
/// </summary>
public string ToStringUrl()
{
	// Removes "?", the 'a' marker run and every "&amp;", so pairs join with no separator. For
	// example, EntryID 7, BailRequestFK 3 and SysRowVersion 1 give
	// "EntryID=7BailRequestFK=3IsDeleted=FalseSysRowVersion=1".
	return ToStringUrlParameters(false).Replace("?","").Replace("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa","").Replace("&amp;","");
} // end of ToStringUrl

/// <summary>
/// Foreign Key
/// </summary>		
[InverseProperty("BailSuretyBailRequestFKs")]
[ForeignKey("BailRequestFK")]
public virtual BailRequest BailRequestBailRequestFK {
	get
    {
        // A key below 1 returns null without running a query. Otherwise the first row from
        // DTO.BailRequest_X is cached in _BailRequestBailRequestFK. Because ?? only skips a
        // non-null cache, a lookup that found no row leaves the field null and queries again on
        // the next read.
        if (BailRequestFK >= 1) { return _BailRequestBailRequestFK ?? (_BailRequestBailRequestFK = DTO.BailRequest_X("SELECT * FROM tbBailRequest WHERE EntryID=" + this.BailRequestFK.ToString()).FirstOrDefault()); } else { return null; }
	} // end of get	
  } // end of navigation property
/// <summary>
/// Foreign Key
/// </summary>		
[ForeignKey("Surety")]
[InverseProperty("BailSuretySuretys")]
public virtual Noncorporate NoncorporateSurety {
	get
    {
        // Uses the same lazy pattern for the surety: Surety is the key of a tbNoncorporate row,
        // and the row it finds is cached in _NoncorporateSurety.
        if (Surety >= 1) { return _NoncorporateSurety ?? (_NoncorporateSurety = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.Surety.ToString()).FirstOrDefault()); } else { return null; }
	} // end of get	
  } // end of navigation property




	/// <summary>
	/// These caches back the two navigation getters and are filled only by those getters.
	/// </summary>
	private BailRequest _BailRequestBailRequestFK;
	private Noncorporate _NoncorporateSurety;

    /// <summary>
    /// Because this field is static, assigning SysDataSP changes the procedure name for every later
    /// ALL and Row call made by any caller.
    /// </summary>
    private static string _SysDataSP = "[rsm].[sm_SysData]";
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

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return "EXEC " + SysDataSP + " @WCFT='BailSurety',@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + "@search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    } // end of All function function

    public static string RowFirst(int id, string search = "")
    {
        // RowFirst, RowLast, RowPrevious and RowNext build the same text here. Each passes only
        // @search and @id after the session values.
        return "EXEC " + SysDataSP + " @WCFT='BailSurety',@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + "@search=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    } // end of RowFirst function

    public static string RowLast(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @WCFT='BailSurety',@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + "@search=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    } // end of RowLast function

    public static string RowPrevious(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @WCFT='BailSurety',@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + "@search=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    } // end of RowPrevious function

    public static string RowNext(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @WCFT='BailSurety',@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + "@search=" + Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    } // end of RowNext function



} // end of model class
} // end of namespace
