/*
 * Maps rows of dbo.tbNewsAttachmentType onto a class, turns a row into several text forms, and
 * loads the NewsAttachment rows whose AttachmentType equals this row's EntryID. Its static
 * builders and the search class build exec strings for stored procedures whose names start with
 * the shared "dbo.sp" prefix. Each exec string carries the session user id and session token.
 * Search criteria are added to the exec string only when they are set.
 */
namespace ErpWeb.Services.Models
{
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

[Table("tbNewsAttachmentType", Schema="dbo")]
public partial class NewsAttachmentType
{
    // Column names read by DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs.
    public const string eEntryID = "EntryID";
    public const string eNewsAttachmentTypeName = "NewsAttachmentTypeName";
    public const string eIsRequired = "IsRequired";
    public const string eCreatedBy = "CreatedBy";
    public const string eCreatedOn = "CreatedOn";
    public const string eUpdatedBy = "UpdatedBy";
    public const string eUpdatedOn = "UpdatedOn";
    public const string eIsDeleted = "IsDeleted";
    public const string eSysRowVersion = "SysRowVersion";

    /// <summary>
    /// Each row builder joins this prefix with "_NewsAttachmentType_ALL", so every builder calls
    /// dbo.sp_NewsAttachmentType_ALL.
    /// </summary>
    private static string _SysDataSP = "dbo.sp";

    public string _ModelName
    {
        get
        {
            return "NewsAttachmentType";
        }
    }
    public string _TableName
    {
        get
        {
            return "dbo.tbNewsAttachmentType";
        }
    }
    public string _SelectSQL
    {
        get
        {
            return "SELECT * FROM [dbo].[tbNewsAttachmentType]";
        }
    }

    /// <summary>
    /// Example with EntryID 5, name "A", IsRequired true, null audit fields, IsDeleted false and
    /// SysRowVersion 7 gives
    /// ";EntryID5NewsAttachmentTypeNameAIsRequiredTrueIsDeletedFalseSysRowVersion7". The
    /// replacements also act on characters inside values.
    /// </summary>
    public override string ToString()
    {
        return ToStringUrlParameters(false).Replace("&", "").Replace("?", ";").Replace("=", "");
    }

    /// <summary>
    /// The parameter string adds no braces, so "{" and "}" are changed only where a value contains
    /// them. Every "=" becomes ":".
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace("&", "").Replace("?", ";").Replace("{", "").Replace("=", ":").Replace("}", ",");
    }

    /// <summary>
    /// EntryID is left out below 1, the name is left out when null or empty, and each nullable
    /// audit field is left out when null. IsRequired, IsDeleted and SysRowVersion are always
    /// written. Every pair ends with "&amp;", so the result ends with "&amp;", and values are
    /// joined as their default ToString text.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "?"
            + ((EntryID < 1) ? "" : ("EntryID=" + EntryID + "&"))
            + (String.IsNullOrEmpty(NewsAttachmentTypeName) ? "" : "NewsAttachmentTypeName=" + NewsAttachmentTypeName + "&")
            + "IsRequired="
            + IsRequired + "&"
            + ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy + "&")
            + ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn + "&")
            + ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy + "&")
            + ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn + "&")
            + "IsDeleted="
            + IsDeleted + "&"
            + "SysRowVersion="
            + SysRowVersion + "&"
            + "";
    }

    /// <summary>
    /// Unlike ToString, this keeps "=", giving text such as "EntryID=5NewsAttachmentTypeName=A...".
    /// </summary>
    public string ToStringUrl()
    {
        return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
    }

    public virtual async Task<ICollection<NewsAttachment>> NewsAttachmentAttachmentTypes(string sqlFilter = "")
    {
        // An empty filter passes through and adds no condition. Any filter that
        // CRUD.IsFilterCondition rejects raises a plain Exception before any query is built.
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
        // EntryID travels as the @EntryID parameter. A non-empty filter is joined to the query
        // with " AND ".
        return DTO.NewsAttachment(await MyCode.Utils.V("SELECT * FROM [dbo].[tbNewsAttachment] WHERE [AttachmentType] = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return "exec " + _SysDataSP + "_NewsAttachmentType_ALL "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + ", @Search = " + Utils.valNull(search)
            + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
    /// <summary>
    /// Sends the same procedure, user and search values as ALL, with an anchor row id in place of
    /// the paging values. The other three row builders differ only in the anchor parameter's name.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
        return "exec " + _SysDataSP + "_NewsAttachmentType_ALL "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + ", @Search = " + Utils.valNull(search)
            + ", @FirstRowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
    public static string RowLast(int id, string search = "")
    {
        return "exec " + _SysDataSP + "_NewsAttachmentType_ALL "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + ", @Search = " + Utils.valNull(search)
            + ", @LastRowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
    public static string RowPrevious(int id, string search = "")
    {
        return "exec " + _SysDataSP + "_NewsAttachmentType_ALL "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + ", @Search = " + Utils.valNull(search)
            + ", @PreviousRowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
    public static string RowNext(int id, string search = "")
    {
        return "exec " + _SysDataSP + "_NewsAttachmentType_ALL "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + ", @Search = " + Utils.valNull(search)
            + ", @NextRowEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
    }
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int EntryID { get; set; }
    public bool IsDeleted { get; set; }
    public bool IsRequired { get; set; }
    public string NewsAttachmentTypeName { get; set; }
    /// <summary>
    /// Always written to the parameter string, whatever its value.
    /// </summary>
    public long SysRowVersion { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
}


public partial class NewsAttachmentType_Search
{
    /// <summary>
    /// An instance field here, unlike the static prefix in the model class. It yields
    /// dbo.sp_NewsAttachmentType_Search.
    /// </summary>
    private string _SysDataSP = "dbo.sp";

    /// <summary>
    /// Nullable numbers and the flag are added only when HasValue is true. The name is added
    /// whenever it is not null, so an empty name is still sent. valNull gets true for the numeric
    /// and flag values and false for the name.
    /// </summary>
    public string Search()
    {
        return "exec " + _SysDataSP + "_NewsAttachmentType_Search "
            + "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
            + ", @UserToken = '" + Utils.GetSessionValue(Sessions.SessionID, "-") + "'"
            + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
            + "" + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + "" + (NewsAttachmentTypeName_1 == null ? "" : ", @NewsAttachmentTypeName_1 = " + Utils.valNull(NewsAttachmentTypeName_1, false))
            + "" + (!IsRequired_1.HasValue ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true))
            + "";
    }
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int? EntryID_1 { get; set; }
    /// <summary>
    /// When both EntryID_1 and EntryID_2 are set, both are sent as separate parameters.
    /// </summary>
    public int? EntryID_2 { get; set; }
    public bool? IsRequired_1 { get; set; }
    /// <summary>
    /// Null means no name criterion, while an empty string still adds one.
    /// </summary>
    public string NewsAttachmentTypeName_1 { get; set; }
}
}
