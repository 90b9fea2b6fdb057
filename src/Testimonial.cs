using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models;

// ************************************************
// Model: Testimonial
// ************************************************
#if REPEAT // built in Testimonial.Mapped.cs
[Table("tbTestimonial", Schema = "dbo")]
#endif
public partial class Testimonial {
    #if REPEAT // built in Testimonial.Mapped.cs
    public string _SelectSQL => @"Select * from vTestimonial";
    public string _ModelName => @"Testimonial";
    public string _TableName => @"tbTestimonial";
    #endif

    #region Public Variables

    #if REPEAT // built in Testimonial.Mapped.cs
    private int _EntryID;
    [Display(Name = "EntryID")]
    public int EntryID { get => _EntryID; set { _EntryID = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private string _FullName;
    [Display(Name = "FullName")]
    public string FullName { get => _FullName; set { _FullName = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private string _CompanyName;
    [Display(Name = "CompanyName")]
    public string CompanyName { get => _CompanyName; set { _CompanyName = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private string _CorporateTitle;
    [Display(Name = "CorporateTitle")]
    public string CorporateTitle { get => _CorporateTitle; set { _CorporateTitle = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private string _CommentsHeader;
    [Display(Name = "CommentsHeader")]
    public string CommentsHeader { get => _CommentsHeader; set { _CommentsHeader = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private string _CommentsBody;
    [Display(Name = "CommentsBody")]
    public string CommentsBody { get => _CommentsBody; set { _CommentsBody = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private string _EmailAddress;
    [Display(Name = "EmailAddress")]
    public string EmailAddress { get => _EmailAddress; set { _EmailAddress = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private string _ipAddress;
    [Display(Name = "ipAddress")]
    public string ipAddress { get => _ipAddress; set { _ipAddress = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private int? _CreatedBy;
    [Display(Name = "CreatedBy")]
    public int? CreatedBy { get => _CreatedBy; set { _CreatedBy = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private DateTime? _CreatedOn;
    [Display(Name = "CreatedOn")]
    public DateTime? CreatedOn { get => _CreatedOn; set { _CreatedOn = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private int? _UpdatedBy;
    [Display(Name = "UpdatedBy")]
    public int? UpdatedBy { get => _UpdatedBy; set { _UpdatedBy = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private DateTime? _UpdatedOn;
    [Display(Name = "UpdatedOn")]
    public DateTime? UpdatedOn { get => _UpdatedOn; set { _UpdatedOn = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private bool _IsDeleted;
    [Display(Name = "IsDeleted")]
    public bool IsDeleted { get => _IsDeleted; set { _IsDeleted = value; } }
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    private long _SysRowVersion;
    [Display(Name = "SysRowVersion")]
    public long SysRowVersion { get => _SysRowVersion; set { _SysRowVersion = value; } }
    #endif

    #endregion Public Variables

    public override string ToString() {
        var returnValue = ToStringUrlParameters(false);
        returnValue = returnValue.Replace("'", "");
        returnValue = returnValue.Replace("?", null);
        returnValue = returnValue.Replace("`", null);
        return returnValue;
    }

    public string ToStringJson(bool withParents = true) {
        var returnValue = ToStringUrlParameters(withParents);
        returnValue = returnValue.Replace("'", "");
        returnValue = returnValue.Replace("?", null);
        returnValue = returnValue.Replace("`", null);
        returnValue = returnValue.Replace(@"""", @"\""");
        return returnValue;
    }

    #if REPEAT // built in Testimonial.Mapped.cs
    public string ToStringUrlParameters(bool withParents = false) {
        var returnValue = "?" +
            ((EntryID < 1) ? "" : $"EntryID={EntryID}&") +
            ((string.IsNullOrEmpty(FullName)) ? "" : $"FullName={FullName}&") +
            ((string.IsNullOrEmpty(CompanyName)) ? "" : $"CompanyName={CompanyName}&") +
            ((string.IsNullOrEmpty(CorporateTitle)) ? "" : $"CorporateTitle={CorporateTitle}&") +
            ((string.IsNullOrEmpty(CommentsHeader)) ? "" : $"CommentsHeader={CommentsHeader}&") +
            ((string.IsNullOrEmpty(CommentsBody)) ? "" : $"CommentsBody={CommentsBody}&") +
            ((string.IsNullOrEmpty(EmailAddress)) ? "" : $"EmailAddress={EmailAddress}&") +
            ((string.IsNullOrEmpty(ipAddress)) ? "" : $"ipAddress={ipAddress}&") +
            ((CreatedBy == null) ? "" : $"CreatedBy={CreatedBy}&") +
            ((CreatedOn == null) ? "" : $"CreatedOn={CreatedOn}&") +
            ((UpdatedBy == null) ? "" : $"UpdatedBy={UpdatedBy}&") +
            ((UpdatedOn == null) ? "" : $"UpdatedOn={UpdatedOn}&") +
            $"IsDeleted={IsDeleted}&" +
            $"SysRowVersion={SysRowVersion}" +
            "";
        return returnValue;
    }
    #endif

    public string ToStringUrl() {
        var returnValue = ToStringUrlParameters()
            .Replace("?", "")
            .Replace("&", "/")
            .Replace("=", "/");
        return returnValue;
    }

    #region Search tbTestimonial
    #if REPEAT // built in Testimonial.Mapped.cs
    public static string SysDataSP { get; set; } = "dbo.[spTestimonialSearch]";
    #endif

    #if REPEAT // built in Testimonial.Mapped.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
        return $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', " +
            $"@Search = {MyCode.Utils.valNull(search)}, " +
            $"@PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, " +
            $"@PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
    }
    #endif

    public static string RowFirst(int id, string search = "") {
        return $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', " +
            $"@Search = {MyCode.Utils.valNull(search)}, " +
            $"@EntryID = {id.ToString(CultureInfo.InvariantCulture)}";
    }

    public static string RowLast(int id, string search = "") {
        return $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', " +
            $"@Search = {MyCode.Utils.valNull(search)}, " +
            $"@EntryID = {id.ToString(CultureInfo.InvariantCulture)}";
    }

    public static string RowPrevious(int id, string search = "") {
        return $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', " +
            $"@Search = {MyCode.Utils.valNull(search)}, " +
            $"@EntryID = {id.ToString(CultureInfo.InvariantCulture)}";
    }

    public static string RowNext(int id, string search = "") {
        return $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', " +
            $"@Search = {MyCode.Utils.valNull(search)}, " +
            $"@EntryID = {id.ToString(CultureInfo.InvariantCulture)}";
    }

    #endregion Search tbTestimonial
} // Class
