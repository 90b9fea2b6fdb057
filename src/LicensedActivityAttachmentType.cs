/*
 * Holds the record type for licensed-activity attachment types and the strings used to query it.
 * Static methods on the record class build `exec` statements for a stored procedure named by
 * `SysDataSP`, covering paging and first/last/previous/next navigation, and return them unexecuted
 * for a caller to run. Instances carry the table's columns with validation and display attributes,
 * serialize themselves into query-string-like text, and load related attachment rows. A separate
 * search class turns filled-in filter fields into a column/operator/value argument list for a
 * second procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Dynamic;
using System.Threading.Tasks;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
/// <summary>
/// Entity mapped to `dbo.tbLicensedActivityAttachmentType`, while `_SelectSQL` reads rows through a
/// table function instead of the table itself.
/// </summary>
[Table("tbLicensedActivityAttachmentType", Schema = "dbo")]
public class LicensedActivityAttachmentType
{
    public LicensedActivityAttachmentType() 
    {
    }

    /// <summary>
    /// Static, so assigning it changes the procedure name for every later query built by this class
    /// in the process. The private getter means outside code can set it but never read it back.
    /// </summary>
    public static string SysDataSP { private get; set;  } = "A_Sys_GetOneRowSP1";

    /// <summary>
    /// Builds a paged listing call passing table name, action `All`, user entry ID, the session ID
    /// through `SingleQuotesExceptNull`, the search text through `valNull`, then page number and
    /// size. Integers use invariant culture so digits never pick up locale-specific formatting.
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        var userEntryID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
        var sessionID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID);

        var qry = $"exec " + SysDataSP + $" 'LicensedActivityAttachmentType', 'All', {userEntryID}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(sessionID)}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        return qry;
    }

    /// <summary>
    /// Same argument layout as `ALL`, but with action `Row_First` and the current row `id` in place
    /// of paging values. `RowLast`, `RowPrevious` and `RowNext` differ only in the action string.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
        var userEntryID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
        var sessionID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID);

        var qry = $"exec " + SysDataSP + $" 'LicensedActivityAttachmentType', 'Row_First', {userEntryID}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(sessionID)}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        return qry;
    }
    
    public static string RowLast(int id, string search = "")
    {
        var userEntryID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
        var sessionID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID);

        var qry = $"exec " + SysDataSP + $" 'LicensedActivityAttachmentType', 'Row_Last', {userEntryID}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(sessionID)}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        return qry;
    }

    public static string RowPrevious(int id, string search = "")
    {
        var userEntryID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
        var sessionID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID);

        var qry = $"exec " + SysDataSP + $" 'LicensedActivityAttachmentType', 'Row_Previous', {userEntryID}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(sessionID)}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        return qry;
    }

    public static string RowNext(int id, string search = "")
    {
        var userEntryID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
        var sessionID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID);

        var qry = $"exec " + SysDataSP + $" 'LicensedActivityAttachmentType', 'Row_Next', {userEntryID}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(sessionID)}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        return qry;
    }

    /// <summary>
    /// Database identity key; rows not yet saved keep 0, which `ToStringUrlParameters` treats as
    /// "no ID".
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Key]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Id")]
    public int EntryID {get;set;}
    
    [MaxLength(150)]
    [Required]
    [Display(Name = "Licensed Activity Attachment Type Name")]
    public string LicensedActivityAttachmentTypeName {get;set;}
    
    [Required]
    [Display(Name = "Required?")]
    public bool IsRequired {get;set;}
    
    [Display(Name = "Created By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy {get;set;}
    
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    [Display(Name = "Created On")]
    public DateTime? CreatedOn {get;set;}
    
    [Display(Name = "Updated By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy {get;set;}
    
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
    [Display(Name = "Updated On")]
    public DateTime? UpdatedOn {get;set;}
    
    [Display(Name = "Deleted?")]
    [Required]
    public bool IsDeleted {get;set;}
    
    /// <summary>
    /// Rendered as a hidden input so the value makes the round trip through an edit form back to
    /// the server.
    /// </summary>
    [Display(Name = "Sys Row Version")]
    [HiddenInput]
    public Int64 SysRowVersion {get;set;}


    public string _ModelName
    {
        get {
            return "LicensedActivityAttachmentType";
        }
    }

    public string _TableName
    {
        get {
            return "[dbo].[tbLicensedActivityAttachmentType]";
        }
    }

    public string _SelectSQL
    {
        get {
            return "select * from fnLicensedActivityAttachmentType()";
        }
    }


    /// <summary>
    /// Flattens the parameter string by dropping `?`, the `LicensedActivityAttachmentType=` prefix
    /// and every `&amp;`. For `EntryID` 5, name "A", the result begins
    /// `ID=5LicensedActivityAttachmentTypeName=AIsRequired=False`. The name key survives because it
    /// has no `=` directly after "Type".
    /// </summary>
    public override string ToString()
    {
        var rs = ToStringUrlParameters().Replace("?", "")
                                    .Replace("LicensedActivityAttachmentType=", "")
                                    .Replace("&", "");
        return rs;
    }

    /// <summary>
    /// Same flattening as `ToString`, but it forwards `withParents` to `ToStringUrlParameters`.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
        var rs = ToStringUrlParameters(withParents).Replace("?", "")
                                    .Replace("LicensedActivityAttachmentType=", "")
                                    .Replace("LicensedActivityAttachment", "LicensedActivityAttachment")
                                    .Replace("&", "");
        return rs;
    }

    /// <summary>
    /// Emits every column as `&amp;key=value` after a leading marker key. The `ID` pair appears
    /// only when `EntryID` is at least 1. Null nullable columns produce an empty value, dates use
    /// the current culture's default `DateTime` text, and booleans print as `True` or `False`.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
        var rs = "?LicensedActivityAttachmentType=" 
                    + (EntryID >= 1 ? "&ID=" + EntryID.ToString() : "")
                    + (string.IsNullOrEmpty(LicensedActivityAttachmentTypeName) ? "&LicensedActivityAttachmentTypeName=" : "&LicensedActivityAttachmentTypeName=" + LicensedActivityAttachmentTypeName)
                    + "&IsRequired=" + IsRequired
                    + "&CreatedBy=" + (!CreatedBy.HasValue ? "" : "" + CreatedBy.ToString() + "")
                    + "&CreatedOn=" + (!CreatedOn.HasValue ? "" : "" + CreatedOn + "")
                    + "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : "" + UpdatedBy.ToString() + "")
                    + "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : "" + UpdatedOn + "")
                    + "&IsDeleted=" + IsDeleted 
                    + "&SysRowVersion=" + SysRowVersion;
        return rs;
    }

    /// <summary>
    /// Strips the leading `?LicensedActivityAttachmentType=` as one piece, then removes any
    /// remaining marker key and all `&amp;` separators.
    /// </summary>
    public string ToStringUrl()
    {
        var rs = ToStringUrlParameters().Replace("?LicensedActivityAttachmentType=", "")
                                    .Replace("LicensedActivityAttachmentType=", "")
                                    .Replace("&", "");
        return rs;
    }

    /// <summary>
    /// Loads up to 1000 attachment rows whose `LicensedActivityAttachmentTypeID` equals this
    /// record's `EntryID`. `sqlFilter` is appended verbatim after the `where` clause, so it must
    /// start with a continuation such as ` and ...`.
    /// </summary>
    public virtual async Task<ICollection<LicensedActivityAttachment>> LicensedActivityAttachmentAttachmentTypes(string sqlFilter = "")
    {
        var sql = $"select top 1000 * from tbLicensedActivityAttachment " +
                  $" where tbLicensedActivityAttachment.LicensedActivityAttachmentTypeID = {this.EntryID} "
                    + sqlFilter;

        // `SelectTypeList` is synchronous, so `Task.Run` moves it to a thread pool thread. Its
        // result is cast to the collection type the method returns.
        var list = await Task.Run(() => (ICollection<LicensedActivityAttachment>)MyCode.SQL.SelectTypeList(typeof(LicensedActivityAttachment), sql, GetType()));
        return list;
    }
}


/// <summary>
/// Excluding `SysDataSP` from MVC binding stops request data from setting the procedure name.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class LicensedActivityAttachmentType_Search
{
    public string SysDataSP { private get; set;  } = "A_Sys_GetAllRowsSP1";

    /// <summary>
    /// Builds a call passing the table name and the quoted user and session values, then appends a
    /// `,column, operator, value` triple for each filter that has a value. For example, `EntryID_1`
    /// = 10 and `IsRequired_1` = true add `'EntryID', '&gt;='` and `'IsRequired', '='` with the
    /// values "10" and "True" passed through `valNull`. With no filters set, only the first three
    /// arguments are sent.
    /// </summary>
    public string Search()
    {
        var sql = $"exec " + SysDataSP + $" 'LicensedActivityAttachmentType', " +
                    $" '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
                    $" '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}' "
                    + (EntryID_1.HasValue ? $" ,'EntryID', '>=', {ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)}" : "")
                    + (!EntryID_2.HasValue ? "" : $" ,'EntryID', '<=', {ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)}")
                    + (LicensedActivityAttachmentTypeName_1 == null ? "" : $" ,'LicensedActivityAttachmentTypeName', 'Starts', {ErpWeb.Services.MyCode.Utils.valNull(LicensedActivityAttachmentTypeName_1,false)}")
                    + (!IsRequired_1.HasValue ? "" : $" ,'IsRequired', '=', {ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(),true)}")
                    ;
        return sql;
    }

	
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_1 { get; set; }
    
    [MaxLength(150)]
    [Display(Name = "LicensedActivityAttachmentTypeName")]
    public string LicensedActivityAttachmentTypeName_1 { get; set; }
    
    [Display(Name = "IsRequired")]
    public bool? IsRequired_1 { get; set; }


	
    /// <summary>
    /// Validation rejects an upper bound below `EntryID_1`, so the `&gt;=` and `&lt;=` triples in
    /// `Search` form a non-empty range.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2 { get; set; }
    
    [Display(Name = "LicensedActivityAttachmentTypeName")]
    [MaxLength(150)]
    public string LicensedActivityAttachmentTypeName_2 { get; set; }
    
    [Display(Name = "IsRequired")]
    public bool? IsRequired_2 { get; set; }
}

}
