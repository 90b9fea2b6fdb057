/*
 * Maps the tbPlotAttachmentType table and builds text from a row: a readable or JSON-escaped list
 * of its column values, and command strings for paging, row navigation and search. Each command
 * starts with whatever SysDataSP holds, then appends the session user id, the quoted session id
 * and call-specific parameters. Because SysDataSP starts empty, a command built before it is set
 * begins with ", @UserEntryID=". The search class builds the same kind of command from optional
 * filter fields, but keeps its own per-instance SysDataSP.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region Model

    [Table("tbPlotAttachmentType", Schema = "dbo")]
    public partial class PlotAttachmentType
    {
        /// <summary>
        /// Static, so one value is shared by every instance and every static builder in the
        /// process.
        /// </summary>
        private static string _sysDataSP = @"";

        public string _ModelName => "PlotType";
        public string _TableName => "tbPlotAttachmentType";
        /// <summary>
        /// The trailing space lets a caller append a WHERE clause directly.
        /// </summary>
        public string _SelectSQL => "SELECT * FROM [dbo].[tbPlotAttachmentType] ";

        /// <summary>
        /// Tabs and line breaks become the literal escapes \t and \r\n, and double quotes are
        /// dropped entirely.
        /// </summary>
        public override string ToString()
            => ToStringUrlParameters().Replace(@"	", @"\t").Replace(@"
", @"\r\n").Replace(@"""", @"");

        /// <summary>
        /// Unlike ToString, double quotes are backslash-escaped rather than removed. Infinity and
        /// NaN are then replaced with a pair of quotes, and because that happens after escaping,
        /// those inserted quotes stay unescaped.
        /// </summary>
        public string ToStringJson(bool withParents = true)
               => ToStringUrlParameters(withParents).Replace(@"	", @"\t").Replace(@"
", @"\r\n").Replace(@"""", @"\""").Replace(@"Infinity", @"""""").Replace(@"NaN", @"""""");

        /// <summary>
        /// Pairs are joined with no separator. EntryID is skipped below 1, the name when null or
        /// empty, and each nullable when null. IsRequired, IsDeleted and SysRowVersion are always
        /// written. For example, EntryID 5, name Deed, IsRequired true and all else default gives
        /// EntryID=5PlotAttachmentTypeName=DeedIsRequired=TrueIsDeleted=FalseSysRowVersion=0. Dates
        /// use the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
               => @"" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + @"")
                + (string.IsNullOrEmpty(PlotAttachmentTypeName) ? "" : "PlotAttachmentTypeName=" + PlotAttachmentTypeName + @"")
                + "IsRequired=" + IsRequired.ToString() + @""
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + @"")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + @"")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + @"")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + @"")
                + "IsDeleted=" + IsDeleted.ToString() + @""
                + "SysRowVersion=" + SysRowVersion.ToString() + @"" + "";

        public string ToStringUrl() => ToStringUrlParameters();

        /// <summary>
        /// sqlFilter is appended right after the id, so it must open with its own leading space and
        /// clause, such as " AND ...".
        /// </summary>
        public virtual async Task<ICollection<PlotAttachment>> PlotAttachmentAttachmentTypes(string sqlFilter = "")
        => DTO.PlotAttachment_X("SELECT * FROM tbPlotAttachment WHERE AttachmentType=" + EntryID + sqlFilter);

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => @"" + SysDataSP
             + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
             + ", @Search=" + Utils.valNull(search)
             + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
             + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
             + @"";

        /// <summary>
        /// The four row builders append identical parameters, so their commands differ only by what
        /// SysDataSP holds at the moment each is called.
        /// </summary>
        public static string RowFirst(int id, string search = "")
            => @"" + SysDataSP
             + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
             + ", @Search=" + Utils.valNull(search)
             + ", @CurrentEntryID=" + id.ToString(CultureInfo.InvariantCulture)
             + "";

        public static string RowLast(int id, string search = "")
            => @"" + SysDataSP
             + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
             + ", @Search=" + Utils.valNull(search)
             + ", @CurrentEntryID=" + id.ToString(CultureInfo.InvariantCulture)
             + "";

        public static string RowPrevious(int id, string search = "")
            => @"" + SysDataSP
             + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
             + ", @Search=" + Utils.valNull(search)
             + ", @CurrentEntryID=" + id.ToString(CultureInfo.InvariantCulture)
             + "";

        public static string RowNext(int id, string search = "")
             => @"" + SysDataSP
              + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
              + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
              + ", @Search=" + Utils.valNull(search)
              + ", @CurrentEntryID=" + id.ToString(CultureInfo.InvariantCulture)
              + "";
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public string PlotAttachmentTypeName { get; set; }
        /// <summary>
        /// Setting this changes the command text produced by every later call to ALL and the Row
        /// builders, on any instance.
        /// </summary>
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotAttachmentType_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string PlotAttachmentTypeName_1 { get; set; }
        public string PlotAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public bool? IsRequired_2 { get; set; }
        /// <summary>
        /// This is per instance, and the Bind attribute keeps the SysDataSP property from being
        /// filled from request data.
        /// </summary>
        private string _sysDataSP = @"";

        /// <summary>
        /// Each filter is appended only when set. The name is tested only for null, so an empty
        /// string is still sent. Ids and the flag go through valNull with true, and the name with
        /// false.
        /// </summary>
        public string Search()
             => @"" + SysDataSP
             + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
             + (!EntryID_1.HasValue ? "" : ", @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true))
             + (!EntryID_2.HasValue ? "" : ", @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true))
             + (PlotAttachmentTypeName_1 == null ? "" : ", @PlotAttachmentTypeName1=" + Utils.valNull(PlotAttachmentTypeName_1, false))
             + (!IsRequired_1.HasValue ? "" : ", @IsRequired1=" + Utils.valNull(IsRequired_1.ToString(), true))
             + @"";
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
    }

    #endregion
}
