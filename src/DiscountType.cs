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
/// DiscountType_Search Model Search Argument Class
/// </summary>
public partial class DiscountType_Search
{
    #region Primitive Properties

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? _DiscountTypeName_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? _DiscountTypeName_2;

    private readonly string SysDataSP = $"[DiscountType_Search]";

    #endregion Primitive Properties

    public string Search()
    {
        return $"Select * From {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
            (!EntryID_1.HasValue ? "" : $",@search = {Utils.valNull(EntryID_1.ToString(), true)}") +
            (!EntryID_2.HasValue ? "" : $",@search = {Utils.valNull(EntryID_2.ToString(), true)}") +
            (DiscountTypeName_1 == null ? "" : $",@search = {Utils.valNull(DiscountTypeName_1, false)}");
    }

}// Model
/// <summary>
/// DiscountType Class Model
/// </summary>
[Table("tbDiscountType", Schema="dbo")]
public partial class DiscountType
{
    #region Primitive Properties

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

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string? _DiscountTypeName = null;

    /// <summary>
    /// DiscountTypeName Entity Primitive Property
    /// </summary>
    [MaxLength(60)]
    [Required]
    public string? DiscountTypeName
    {
        get => _DiscountTypeName;
        set => _DiscountTypeName = value;
    }// DiscountTypeName Property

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

    #if REPEAT // built in DiscountType.Mapped.cs
    public string _ModelName => "DiscountType";
    #endif

    #if REPEAT // built in DiscountType.Mapped.cs
    public string _TableName => "tbDiscountType";
    #endif

    #if REPEAT // built in DiscountType.Mapped.cs
    public string _SelectSQL => "Select * From awDiscountType";
    #endif

    #if REPEAT // built in DiscountType.Mapped.cs
    private static string SysDataSP = "[DiscountType_Search]";
    #endif

    /// <summary>
    /// ToString override
    /// </summary>
    #if REPEAT // built in DiscountType.Mapped.cs
    public override string ToString()
    {
        return this.ToStringUrlParameters().Replace("&quot;", "'").Replace("&amp;", "&").Replace("&", "");
    }//ToString()
    #endif

    /// <summary>
    /// ToStringJson
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
        return this.ToStringUrlParameters(withParents).Replace("&quot;", "'").Replace("&amp;", "&")
            .Replace("%2C", ",").Replace("%20"," ").Replace("%27","'");
    }//ToStringJson()

    /// <summary>
    /// ToStringUrlParameters
    /// </summary>
    #if REPEAT // built in DiscountType.Mapped.cs
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "" +
          (EntryID < 1 ? "" : $"&EntryID={EntryID}&")
        + ((string.IsNullOrEmpty(DiscountTypeName)) ? "" : $"&DiscountTypeName={DiscountTypeName}&")
        + (!CreatedBy.HasValue?"": $"&CreatedBy={CreatedBy}&")
        + (!CreatedOn.HasValue?"": $"&CreatedOn={CreatedOn}&")
        + (!UpdatedBy.HasValue?"": $"&UpdatedBy={UpdatedBy}&")
        + (!UpdatedOn.HasValue?"": $"&UpdatedOn={UpdatedOn}&")
        + $"&IsDeleted={IsDeleted}&"
        + $"&SysRowVersion={SysRowVersion}&";
    }//ToStringUrlParameters
    #endif

    /// <summary>
    /// ToStringUrl
    /// </summary>
    public string ToStringUrl()
    {
        return this.ToStringUrlParameters().Replace("&EntryID=0&", "").Replace("&CreatedOn=&", "")
            .Replace("&", "");
    }//ToStringUrl()

    /// <summary>
    /// Get All BillingServiceDiscount_DiscountTypeFKs
    /// </summary>
    public virtual async Task<ICollection<BillingServiceDiscount>?> BillingServiceDiscountDiscountTypeFKs(string sqlFilter = "")
    {
        return await Task.Run(async () =>
        {
            string Sql = $"{BillingServiceDiscount._SelectSQL} WHERE EntryID IN (Select DiscountTypeFK From awBillingServiceDiscount" +
                $" WHERE (DiscountTypeFK = { EntryID }) {sqlFilter})";
            DataTable dt = await Task.Run(() => DbLayer.SqlToDt(Sql));
            return BillingServiceDiscount.GetList(dt);
        });
    }//BillingServiceDiscountDiscountTypeFKs()

    /// <summary>
    /// Get All InvoiceDiscount_DiscountTypeFKs
    /// </summary>
    public virtual async Task<ICollection<InvoiceDiscount>?> InvoiceDiscountDiscountTypeFKs(string sqlFilter = "")
    {
        return await Task.Run(async () =>
        {
            string Sql = $"{InvoiceDiscount._SelectSQL} WHERE EntryID IN (Select DiscountTypeFK From awInvoiceDiscount" +
                $" WHERE (DiscountTypeFK = { EntryID }) {sqlFilter})";
            DataTable dt = await Task.Run(() => DbLayer.SqlToDt(Sql));
            return InvoiceDiscount.GetList(dt);
        });
    }//InvoiceDiscountDiscountTypeFKs()

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return $"Select * From {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@search = {Utils.valNull(search)}" +
            $",@pageNumber = {pageNo.ToString(CultureInfo.InvariantCulture)}" +
            $",@pageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
    }// ALL;

    public static string RowFirst(int id, string search = "")
    {
        // Record Navigator Links
        return $"Select * From {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
            $"@search = {Utils.valNull(search)}," +
            $"@cmdSelect = 'First',@id = {id.ToString(CultureInfo.InvariantCulture)}";
    }//RowFirst;

    public static string RowLast(int id, string search = "")
    {
        // Record Navigator Links
        return $"Select * From {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
            $"@search = {Utils.valNull(search)}," +
            $"@cmdSelect = 'Last',@id = {id.ToString(CultureInfo.InvariantCulture)}";
    }//RowLast;

    public static string RowPrevious(int id, string search = "")
    {
        // Record Navigator Links
        return $"Select * From {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
            $"@search = {Utils.valNull(search)}," +
            $"@cmdSelect = 'Previous',@id = {id.ToString(CultureInfo.InvariantCulture)}";
    }//RowPrevious;

    public static string RowNext(int id, string search = "")
    {
        // Record Navigator Links
        return $"Select * From {SysDataSP}" +
            $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}" +
            $",@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}," +
            $"@search = {Utils.valNull(search)}," +
            $"@cmdSelect = 'Next',@id = {id.ToString(CultureInfo.InvariantCulture)}";
    }//RowNext;

}// Model
