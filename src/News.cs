using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
///<summary>
///Details about articles in the news/media section both in the public FE apps as well as in the backoffice
///</summary>
[Table("tbNews",Schema="dbo")]
public partial class News
{
    // Column names read by DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs.
    public const string eEntryID = "EntryID";
    public const string eSummary = "Summary";
    public const string eTitle = "Title";
    public const string eBody = "Body";
    public const string ePublishStartDate = "PublishStartDate";
    public const string ePublishStopDate = "PublishStopDate";
    public const string eisBreakingNews = "isBreakingNews";
    public const string eViewCount = "ViewCount";
    public const string eupVoteCount = "upVoteCount";
    public const string edownVoteCount = "downVoteCount";
    public const string eIsCommentAllowed = "IsCommentAllowed";
    public const string eIsBlog = "IsBlog";
    public const string eCreatedBy = "CreatedBy";
    public const string eCreatedOn = "CreatedOn";
    public const string eUpdatedBy = "UpdatedBy";
    public const string eUpdatedOn = "UpdatedOn";
    public const string eIsDeleted = "IsDeleted";
    public const string eSysRowVersion = "SysRowVersion";
    public const string eNewsMenuFK = "NewsMenuFK";
    public const string eSysRef = "SysRef";
    public const string eNoncorporateFK = "NoncorporateFK";
    public const string eSeoTitle = "SeoTitle";
    public const string eSeoDescription = "SeoDescription";
    public const string eSeoKeywords = "SeoKeywords";

    #region Attributes

    #region Column attributes

    public string _ModelName
    {
        get
        {
            return "News";
        }
    }

    public string _TableName
    {
        get
        {
            return "tbNews";
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int pEntryID;
    public string _SelectSQL
    {
        get
        {
            return @"SELECT pEntryID,
                            Summary,
                            Title,
                            Body,
                            PublishStartDate,
                            PublishStopDate,
                            commons.getImageUrl(UploadedImage1) UploadedImage1,
                            commons.getImageUrl(UploadedImage2) UploadedImage2,
                            commons.getImageUrl(UploadedImage3) UploadedImage3,
                            isBreakingNews,
                            ViewCount,
                            upVoteCount,
                            downVoteCount,
                            IsCommentAllowed,
                            IsBlog,
                            CreatedBy,
                            CreatedOn,
                            UpdatedBy,
                            UpdatedOn,
                            IsDeleted,
                            SysRowVersion,
                            NewsMenuFK,
                            SysRef,
                            NoncorporateFK,
                            SeoTitle,
                            SeoDescription,
                            SeoKeywords
                            FROM " + _TableName;
        }
    }

    /// <summary>The rows of tbNews (named News_1) that meet sqlFilter (conditions after WHERE 1=1, e.g. " AND News_1.NewsMenuFK = 5").</summary>
    public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<News>> List(string sqlFilter)
    {
        return DTO.News(await ErpWeb.Services.MyCode.Utils.V("SELECT News_1.* FROM " + _TableName + " News_1 WHERE 1=1 " + sqlFilter));
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSummary;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pTitle;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pBody;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? pPublishStartDate;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? pPublishStopDate;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool pisBreakingNews;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pViewCount;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pupVoteCount;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pdownVoteCount;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool pIsCommentAllowed;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool pIsBlog;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pCreatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? pCreatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pUpdatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? pUpdatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool pIsDeleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long pSysRowVersion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pNewsMenuFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSysRef;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pNoncorporateFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSeoTitle;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSeoDescription;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSeoKeywords;

    /*Navigation attributes for n:m and lookups*/

    private NewsMenu m_pNewsMenuNewsMenuFK;
    private Noncorporate m_pNoncorporateNoncorporateFK;

    #endregion

    #endregion

    #region Override ToString()

    /// <summary>
    /// Returns the name of the object instance.
    /// </summary>
    /// <returns>
    /// The strings used in the report.
    /// </returns>

    #if REPEAT // built in News.Mapped.cs
    public override String ToString()
    {
        return ToStringUrlParameters().Replace("\r\n", "<br>").Replace("|", "&#124;").Replace("&", "");
    }
    #endif

    /// <summary>
    /// Returns the name of the object instance caters for json translation.
    /// </summary>
    /// <returns>
    /// The strings used in the report.
    /// </returns>

    #if REPEAT // built in News.Mapped.cs
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace("\r\n", "<br>").Replace("|", "&#124;").Replace("&", "").Replace("\\\"", " cm ").Replace("\t", "    ").Replace("\\", @"\\");
    }
    #endif

    /// <summary>
    /// Returns the name of the object instance caters for url parameters - not suitable for web url.
    /// </summary>
    /// <returns>
    /// The strings used in the report.
    /// </returns>

    #if REPEAT // built in News.Mapped.cs
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "" + (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "")
                    + (string.IsNullOrEmpty(Summary) ? "" : "Summary=" + Summary + "&")
                    + (string.IsNullOrEmpty(this.Title) ? "" : "Title=" + Title + "&")
                    + (string.IsNullOrEmpty(Body) ? "" : "Body=" + Body + "&")
                    + (!PublishStartDate.HasValue ? "" : "PublishStartDate=" + PublishStartDate + "&")
                    + (!PublishStopDate.HasValue ? "" : "PublishStopDate=" + PublishStopDate + "&")
                    + "isBreakingNews=" + isBreakingNews + "&"
                    + (!ViewCount.HasValue ? "" : "ViewCount=" + ViewCount + "&")
                    + (!upVoteCount.HasValue ? "" : "upVoteCount=" + upVoteCount + "&")
                    + (!downVoteCount.HasValue ? "" : "downVoteCount=" + downVoteCount + "&")
                    + "IsCommentAllowed=" + IsCommentAllowed + "&"
                    + "IsBlog=" + IsBlog + "&"
                    + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
                    + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
                    + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
                    + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
                    + "IsDeleted=" + IsDeleted + "&"
                    + "SysRowVersion=" + SysRowVersion + "&"
                    + (!NewsMenuFK.HasValue ? "" : withParents ? "NewsMenuNewsMenuFK=" + NewsMenuNewsMenuFK.ToStringUrlParameters(withParents) + "&" : "NewsMenuFK=" + NewsMenuFK + "&")
                    + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                    + (!NoncorporateFK.HasValue ? "" : withParents ? "NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateFK=" + NoncorporateFK + "&")
                    + (string.IsNullOrEmpty(SeoTitle) ? "" : "SeoTitle=" + SeoTitle + "&")
                    + (string.IsNullOrEmpty(SeoDescription) ? "" : "SeoDescription=" + SeoDescription + "&")
                    + (string.IsNullOrEmpty(SeoKeywords) ? "" : "SeoKeywords=" + SeoKeywords + "&")
                ;
    }
    #endif



    /// <summary>
    /// Returns the name of the object instance. Assumes you have UrlParameters prepared
    /// </summary>
    #if REPEAT // built in News.Mapped.cs
    public string ToStringUrl()
    {
        return ToStringUrlParameters().Replace("&&", "").Replace("&", "");
    }
    #endif
    #endregion

    #region Attribute functions



    #region Getters


    #if REPEAT // built in News.Mapped.cs
    [ForeignKey("NewsMenuFK"), InverseProperty("NewsNewsMenuFKs")]
    public virtual NewsMenu NewsMenuNewsMenuFK
    {
        get
        {
            return (NewsMenuFK.HasValue ? m_pNewsMenuNewsMenuFK ?? (m_pNewsMenuNewsMenuFK = DTO.NewsMenu_X("SELECT * FROM tbNewsMenu WHERE EntryID =" + NewsMenuFK).FirstOrDefault()) : null);
        }
    }
    #endif

    #if REPEAT // built in News.Mapped.cs
    [ForeignKey("NoncorporateFK"), InverseProperty("NewsNoncorporateFKs")]
    public virtual Noncorporate NoncorporateNoncorporateFK
    {
        get
        {
            return (NoncorporateFK.HasValue ? m_pNoncorporateNoncorporateFK ?? (m_pNoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID =" + NoncorporateFK).FirstOrDefault()) : null);
        }
    }
    #endif

    /// <summary>
    /// Relationship for all children of type NewsAttachment which have NewsFK pointing to the current instance of the object
    /// </summary>
    /// <param name="sqlFilter">
    /// SQL filter which has to be applied to the main query being rendered from the different assets on the object hierarchy
    /// </param>
    /// <returns>
    /// Return collection reference of type NewsAttachment
    /// </returns>
    #if REPEAT // built in News.Mapped.cs
    public virtual async Task<ICollection<NewsAttachment>> NewsAttachmentNewsFKs(string sqlFilter = "")
    {
        return await DTO.SQLHelper.GetAll<NewsAttachment>(DTO.NewsAttachment_X($"SELECT * FROM tbNewsAttachment WHERE NewsFK = {EntryID}" + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : $" {sqlFilter}"))) ?? await DTO.SQLHelper.GetAll<NewsAttachment>(" where 1=2");
    }
    #endif
    /// <summary>
    /// Relationship for all children of type NewsComment which have NewsFK pointing to the current instance of the object
    /// </summary>
    /// <param name="sqlFilter">
    /// SQL filter which has to be applied to the main query being rendered from the different assets on the object hierarchy
    /// </param>
    /// <returns>
    /// Return collection reference of type NewsComment
    /// </returns>
    #if REPEAT // built in News.Mapped.cs
    public virtual async Task<ICollection<NewsComment>> NewsCommentNewsFKs(string sqlFilter = "")
    {
        return await DTO.SQLHelper.GetAll<NewsComment>(DTO.NewsComment_X($"SELECT * FROM tbNewsComment WHERE NewsFK = {EntryID}" + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : $" {sqlFilter}"))) ?? await DTO.SQLHelper.GetAll<NewsComment>(" where 1=2");
    }
    #endif
    /// <summary>
    /// Relationship for all children of type NewsGroup which have NewsFK pointing to the current instance of the object
    /// </summary>
    /// <param name="sqlFilter">
    /// SQL filter which has to be applied to the main query being rendered from the different assets on the object hierarchy
    /// </param>
    /// <returns>
    /// Return collection reference of type NewsGroup
    /// </returns>
    #if REPEAT // built in News.Mapped.cs
    public virtual async Task<ICollection<NewsGroup>> NewsGroupNewsFKs(string sqlFilter = "")
    {
        return await DTO.SQLHelper.GetAll<NewsGroup>(DTO.NewsGroup_X($"SELECT * FROM tbNewsGroup WHERE NewsFK = {EntryID}" + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : $" {sqlFilter}"))) ?? await DTO.SQLHelper.GetAll<NewsGroup>(" where 1=2");
    }
    #endif


    #endregion Getter Functions for Parent and Children

    #endregion Attribute functions

    #region Static Functions

    private static string modelToken = "rTRF e3DR1 w78r34 985OM U89tr iolu7tyzn iowbW64r MU89hgjوซTາAB";
    /// <summary>
    /// Returns a string which can be sent to a sqlserver stored procedure and the SysDataSP
    /// </summary>
    /// <returns>
    /// The EXEC statement
    /// </returns>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return "EXEC [erp].[" + SysDataSP + @"]"
            + $" @spEntryAction = 'R'"
            + $", @spEntryTableAction = 'ALL'"
            + $", @spEntryFrom = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
            + $", @spEntryOriginID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + $", @spSearch = " + Utils.valNull(search)
            + $", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + $", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// The call of the data procedure for a page of the news of a menu with a flag (CRUD.News.cs): ALL with the menu
    /// and the flag value added.
    /// </summary>
    public static string FLAGINFO(string search, string newsMenuFK, int pageNo, int pageSize, int flagValue)
    {
        return ALL(search, pageNo, pageSize)
            + ", @NewsMenuFK = " + Utils.valNull(newsMenuFK, true)
            + ", @Flag = " + flagValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowFirst(Int32 id, string search = "")
    {
        return "EXEC [erp].[" + SysDataSP + @"]"
            + $" @spEntryAction = 'R'"
            + $", @spEntryTableAction = 'RowFirst'"
            + $", @spEntryFrom = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
            + $", @spEntryOriginID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + $", @spSearch = " + Utils.valNull(search)
            + $", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowLast(Int32 id, string search = "")
    {
        return "EXEC [erp].[" + SysDataSP + @"]"
            + $" @spEntryAction = 'R'"
            + $", @spEntryTableAction = 'RowLast'"
            + $", @spEntryFrom = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
            + $", @spEntryOriginID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + $", @spSearch = " + Utils.valNull(search)
            + $", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(Int32 id, string search = "")
    {
        return "EXEC [erp].[" + SysDataSP + @"]"
            + $" @spEntryAction = 'R'"
            + $", @spEntryTableAction = 'RowPrevious'"
            + $", @spEntryFrom = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
            + $", @spEntryOriginID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + $", @spSearch = " + Utils.valNull(search)
            + $", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext(Int32 id, string search = "")
    {
        return "EXEC [erp].[" + SysDataSP + @"]"
            + $" @spEntryAction = 'R'"
            + $", @spEntryTableAction = 'RowNext'"
            + $", @spEntryFrom = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
            + $", @spEntryOriginID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + $", @spSearch = " + Utils.valNull(search)
            + $", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    #endregion Static Functions
}
}

namespace ErpWeb.Services.Models
{
public partial class News_Search
{
    private string modelToken = "rTRF e3DR1 w78r34 985OM U89tr iolu7tyzn iowbW64r MU89hgjوซTາAB";
    #region Search Attributes

    public News_Search()
    {

    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pEntryID_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSummary_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pTitle_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pBody_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? pPublishStartDate_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? pPublishStopDate_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? pisBreakingNews_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pViewCount_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pupVoteCount_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pdownVoteCount_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? pIsCommentAllowed_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? pIsBlog_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pNewsMenuFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pNoncorporateFK_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSeoTitle_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSeoDescription_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSeoKeywords_1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pEntryID_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSummary_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pTitle_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pBody_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? pPublishStartDate_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? pPublishStopDate_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? pisBreakingNews_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pViewCount_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pupVoteCount_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pdownVoteCount_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? pIsCommentAllowed_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? pIsBlog_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pNewsMenuFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? pNoncorporateFK_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSeoTitle_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSeoDescription_2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pSeoKeywords_2;

    #endregion Search Attributes

    #region Search Function

    public string Search()
    {
        return "EXEC [erp].[" + SysDataSP + @"]"
             + $" @spEntryAction = 'R'"
             + $", @spEntryTableAction = 'Search'"
             + $", @spEntryFrom = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
             + $", @spEntryOriginID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
             + (EntryID_1.HasValue ? $", @EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true) + "" : "")
             + (EntryID_2.HasValue ? $", @EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true) + "" : "")
             + (Summary_1 == null ? "" : $", @Summary_1= " + Utils.valNull(Summary_1) + "")
             + (Title_1 == null ? "" : $", @Title_1= " + Utils.valNull(Title_1) + "")
             + (PublishStartDate_1.HasValue ? $", @PublishStartDate_1= " + Utils.valNull(Utils.ToDateString(PublishStartDate_1)) + "" : "")
             + (PublishStartDate_2.HasValue ? $", @PublishStartDate_2= " + Utils.valNull(Utils.ToDateString(PublishStartDate_2)) + "" : "")
             + (PublishStopDate_1.HasValue ? $", @PublishStopDate_1= " + Utils.valNull(Utils.ToDateString(PublishStopDate_1)) + "" : "")
             + (PublishStopDate_2.HasValue ? $", @PublishStopDate_2= " + Utils.valNull(Utils.ToDateString(PublishStopDate_2)) + "" : "")
             + (isBreakingNews_1.HasValue ? $", @isBreakingNews_1= " + Utils.valNull(isBreakingNews_1.ToString(), true) + "" : "")
             + (ViewCount_1.HasValue ? $", @ViewCount_1= " + Utils.valNull(ViewCount_1.ToString(), true) + "" : "")
             + (ViewCount_2.HasValue ? $", @ViewCount_2= " + Utils.valNull(ViewCount_2.ToString(), true) + "" : "")
             + (upVoteCount_1.HasValue ? $", @upVoteCount_1= " + Utils.valNull(upVoteCount_1.ToString(), true) + "" : "")
             + (upVoteCount_2.HasValue ? $", @upVoteCount_2= " + Utils.valNull(upVoteCount_2.ToString(), true) + "" : "")
             + (downVoteCount_1.HasValue ? $", @downVoteCount_1= " + Utils.valNull(downVoteCount_1.ToString(), true) + "" : "")
             + (downVoteCount_2.HasValue ? $", @downVoteCount_2= " + Utils.valNull(downVoteCount_2.ToString(), true) + "" : "")
             + (IsCommentAllowed_1.HasValue ? $", @IsCommentAllowed_1= " + Utils.valNull(IsCommentAllowed_1.ToString(), true) + "" : "")
             + (IsBlog_1.HasValue ? $", @IsBlog_1= " + Utils.valNull(IsBlog_1.ToString(), true) + "" : "")
             + (NewsMenuFK_1.HasValue ? $", @NewsMenuFK_1= " + Utils.valNull(NewsMenuFK_1.ToString(), true) + "" : "")
             + (NewsMenuFK_2.HasValue ? $", @NewsMenuFK_2= " + Utils.valNull(NewsMenuFK_2.ToString(), true) + "" : "")
             + (NoncorporateFK_1.HasValue ? $", @NoncorporateFK_1= " + Utils.valNull(NoncorporateFK_1.ToString(), true) + "" : "")
             + (NoncorporateFK_2.HasValue ? $", @NoncorporateFK_2= " + Utils.valNull(NoncorporateFK_2.ToString(), true) + "" : "")
             + (SeoTitle_1 == null ? "" : $", @SeoTitle_1= " + Utils.valNull(SeoTitle_1) + "")
        ;
    }
    #endregion Search Function
}
}
