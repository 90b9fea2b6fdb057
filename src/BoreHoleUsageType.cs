/*
 * Defines a reference entity for the tbBoreHoleUsageType table and a companion search-argument
 * class. The entity and its search class never execute the SQL commands they build. They only
 * return "EXEC [BoreHoleUsageType_Search]" strings that carry the session's user id and quoted
 * session id, for callers to run. The entity also flattens its filled fields into "&name=value&"
 * text, which ToString, ToStringJson and ToStringUrl post-process. One async method queries the
 * related BoreHoleUsage rows through Utils.GetModelsAsync.
 */
namespace ErpWeb.Services.Models;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

/// <summary>
/// BoreHoleUsageType_Search Model Search Argument Class
/// </summary>
public partial class BoreHoleUsageType_Search
{
    #region Primitive Properties

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? _BoreHoleUsageTypeName_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? _BoreHoleUsageTypeName_2;

    /// <summary>
    /// Procedure name already wrapped in brackets, so it is interpolated straight after EXEC.
    /// </summary>
    private readonly string SysDataSP = $"[BoreHoleUsageType_Search]";

    #endregion Primitive Properties

    public string Search()
    {
        return $"EXEC {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
            (!EntryID_1.HasValue ? "" : $",@search = {Utils.valNull(EntryID_1.ToString(), true)}") +
            (!EntryID_2.HasValue ? "" : $",@search = {Utils.valNull(EntryID_2.ToString(), true)}") +
            (BoreHoleUsageTypeName_1 == null ? "" : $",@search = {Utils.valNull(BoreHoleUsageTypeName_1, false)}");
    }

    public string BoreHoleUsageTypeName_1 { get { return _BoreHoleUsageTypeName_1; } set { _BoreHoleUsageTypeName_1 = value; } }
    public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
    public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
}// Model
/// <summary>
/// BoreHoleUsageType Class Model
/// </summary>
[Table("tbBoreHoleUsageType", Schema="dbo")]
public partial class BoreHoleUsageType
{
    #region Primitive Properties

    /// <summary>
    /// Starts at 0 and is filled by the database identity; ToStringUrlParameters treats any value
    /// below 1 as absent and omits it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID = 0;

    /// <summary>
    /// EntryID Entity Primitive Property
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int EntryID
    {
        get => _EntryID;
        set => _EntryID = value;
    }// EntryID Property

    /// <summary>
    /// Annotated as required with at most 60 characters, yet it starts null, so validation fails
    /// until a name is assigned.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? _BoreHoleUsageTypeName = null;

    /// <summary>
    /// BoreHoleUsageTypeName Entity Primitive Property
    /// </summary>
    [MaxLength(60)]
    [Required]
    public string? BoreHoleUsageTypeName
    {
        get => _BoreHoleUsageTypeName;
        set => _BoreHoleUsageTypeName = value;
    }// BoreHoleUsageTypeName Property

    /// <summary>
    /// The audit fields are marked Required but typed nullable; ToStringUrlParameters skips each
    /// one while it has no value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CreatedBy = null;

    /// <summary>
    /// CreatedBy Entity Primitive Property
    /// </summary>
    [Required]
    public int? CreatedBy
    {
        get => _CreatedBy;
        set => _CreatedBy = value;
    }// CreatedBy Property

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _CreatedOn = null;

    /// <summary>
    /// CreatedOn Entity Primitive Property
    /// </summary>
    [Required]
    public DateTime? CreatedOn
    {
        get => _CreatedOn;
        set => _CreatedOn = value;
    }// CreatedOn Property

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _UpdatedBy = null;

    /// <summary>
    /// UpdatedBy Entity Primitive Property
    /// </summary>
    [Required]
    public int? UpdatedBy
    {
        get => _UpdatedBy;
        set => _UpdatedBy = value;
    }// UpdatedBy Property

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _UpdatedOn = null;

    /// <summary>
    /// UpdatedOn Entity Primitive Property
    /// </summary>
    [Required]
    public DateTime? UpdatedOn
    {
        get => _UpdatedOn;
        set => _UpdatedOn = value;
    }// UpdatedOn Property

    #endregion Primitive Properties

    /// <summary>
    /// Always written by ToStringUrlParameters, even when false.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDeleted = false;

    /// <summary>
    /// IsDeleted Entity Primitive Property
    /// </summary>
    [Required]
    public bool IsDeleted
    {
        get => _IsDeleted;
        set => _IsDeleted = value;
    }// IsDeleted Property

    /// <summary>
    /// Always written by ToStringUrlParameters, including the initial 0.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long _SysRowVersion = 0;

    /// <summary>
    /// SysRowVersion Entity Primitive Property
    /// </summary>
    [Required]
    public long SysRowVersion
    {
        get => _SysRowVersion;
        set => _SysRowVersion = value;
    }// SysRowVersion Property

    /// <summary>
    /// _SelectSQL reads from awBoreHoleUsageType rather than the tbBoreHoleUsageType table named in
    /// the Table attribute. Other models' _SelectSQL is used the same way as a query prefix, as at
    /// 225.
    /// </summary>
    public string _ModelName => "BoreHoleUsageType";

    public string _TableName => "tbBoreHoleUsageType";

    public string _SelectSQL => "Select * From awBoreHoleUsageType";

    /// <summary>
    /// Shared by ALL and the four Row* navigation builders.
    /// </summary>
    private static string SysDataSP = "[BoreHoleUsageType_Search]";

    /// <summary>
    /// ToString override
    /// </summary>
    public override string ToString()
    {
        // Decodes &quot; to ' and &amp; to &, then removes every &, so pairs run together.
        // Example: EntryID 3, name "Well", SysRowVersion 1 gives
        // "EntryID=3BoreHoleUsageTypeName=WellIsDeleted=FalseSysRowVersion=1".
        return this.ToStringUrlParameters().Replace("&quot;", "'").Replace("&amp;", "&").Replace("&", "");
    }//ToString()

    /// <summary>
    /// ToStringJson
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
        // Keeps the & delimiters and also turns %2C, %20 and %27 back into comma, space and
        // apostrophe; withParents is passed on but ToStringUrlParameters does not read it.
        return this.ToStringUrlParameters(withParents).Replace("&quot;", "'").Replace("&amp;", "&")
            .Replace("%2C", ",").Replace("%20"," ").Replace("%27","'");
    }//ToStringJson()

    /// <summary>
    /// ToStringUrlParameters
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
        // Every pair is wrapped as "&name=value&", so neighbours meet as "&&". Dates and bools use
        // their default interpolated text, which follows the current culture for dates.
        return "" +
          (EntryID < 1 ? "" : $"&EntryID={EntryID}&")
        + ((string.IsNullOrEmpty(BoreHoleUsageTypeName)) ? "" : $"&BoreHoleUsageTypeName={BoreHoleUsageTypeName}&")
        + (!CreatedBy.HasValue?"": $"&CreatedBy={CreatedBy}&")
        + (!CreatedOn.HasValue?"": $"&CreatedOn={CreatedOn}&")
        + (!UpdatedBy.HasValue?"": $"&UpdatedBy={UpdatedBy}&")
        + (!UpdatedOn.HasValue?"": $"&UpdatedOn={UpdatedOn}&")
        + $"&IsDeleted={IsDeleted}&"
        + $"&SysRowVersion={SysRowVersion}&";
    }//ToStringUrlParameters

    /// <summary>
    /// ToStringUrl
    /// </summary>
    public string ToStringUrl()
    {
        // Unlike ToString, &quot; and &amp; inside values are not decoded before every & is
        // removed.
        return this.ToStringUrlParameters().Replace("&EntryID=0&", "").Replace("&CreatedOn=&", "")
            .Replace("&", "");
    }//ToStringUrl()

    /// <summary>
    /// Get All BoreHoleUsageType_BoreHoleUsageTypeFKs
    /// </summary>
    public virtual async Task<ICollection<BoreHoleUsage>?> BoreHoleUsageBoreHoleUsageTypeFKs(string sqlFilter = "")
    {
        // The query runs inside Task.Run. EntryID is embedded as a number, and sqlFilter is
        // appended verbatim after the closing parenthesis of the inner WHERE, so it must begin
        // with a connective such as AND. With EntryID 4 and no filter, the tail reads "WHERE
        // (BoreHoleUsageTypeFK = 4) )".
        return await Task.Run(async () =>
        {
            // A throwaway BoreHoleUsage instance is created only because _SelectSQL is an instance
            // property.
            string Sql = $"{new BoreHoleUsage()._SelectSQL} WHERE EntryID IN (Select BoreHoleUsageTypeFK From awBoreHoleUsageType" +
                $" WHERE (BoreHoleUsageTypeFK = { EntryID }) {sqlFilter})";
            return await MyCode.Utils.GetModelsAsync<BoreHoleUsage>(0, Sql);
        });
    }//BoreHoleUsageBoreHoleUsageTypeFKs()

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return $"EXEC {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@search = {Utils.valNull(search)}" +
            $",@pageNumber = {pageNo.ToString(CultureInfo.InvariantCulture)}" +
            $",@pageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
    }// ALL;

    public static string RowFirst(int id, string search = "")
    {
        // Record Navigator Links
        return $"EXEC {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
            $"@search = {Utils.valNull(search)}," +
            $"@cmdSelect = 'First',@id = {id.ToString(CultureInfo.InvariantCulture)}";
    }//RowFirst;

    public static string RowLast(int id, string search = "")
    {
        // Record Navigator Links
        return $"EXEC {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
            $"@search = {Utils.valNull(search)}," +
            $"@cmdSelect = 'Last',@id = {id.ToString(CultureInfo.InvariantCulture)}";
    }//RowLast;

    public static string RowPrevious(int id, string search = "")
    {
        // Record Navigator Links
        return $"EXEC {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
            $"@search = {Utils.valNull(search)}," +
            $"@cmdSelect = 'Previous',@id = {id.ToString(CultureInfo.InvariantCulture)}";
    }//RowPrevious;

    public static string RowNext(int id, string search = "")
    {
        // Record Navigator Links
        return $"EXEC {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
            $"@search = {Utils.valNull(search)}," +
            $"@cmdSelect = 'Next',@id = {id.ToString(CultureInfo.InvariantCulture)}";
    }//RowNext;

    /// <summary>
    /// Plain auto-property with no validation attributes; none of the string builders above include
    /// it.
    /// </summary>
    public string BoreHoleUsageTypeDescription { get; set; }
}// Model
