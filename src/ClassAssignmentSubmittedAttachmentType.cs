/*
 * Maps one row of the attachment type table and builds SQL text for it. ToStringUrlParameters
 * produces the key=value list that ToString, ToStringUrl and ToStringJson trim or reshape. The
 * static ALL and Row methods compose EXEC calls for the procedure in the shared SysDataSP, taking
 * @AppCode and @SessionID from the session. ClassAssignmentSubmittedAttachmentAttachmentTypes
 * fetches the attachments that point at this type through a filter string. The search class builds
 * the filtered EXEC call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
    [Table("tbClassAssignmentSubmittedAttachmentType", Schema = "dbo")]
    public partial class ClassAssignmentSubmittedAttachmentType {
        public ClassAssignmentSubmittedAttachmentType() { }
        public int EntryID { get; set; }
        public string ClassAssignmentSubmittedAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Must stay above SysDataSP, because static initializers run in textual order and
        /// SysDataSP copies this value.
        /// </summary>
        private static string SysDataSPValue = @"sprClassAssignmentSubmittedAttachmentType_Select";
        public string _ModelName { get { return @"ClassAssignmentSubmittedAttachmentType"; } }
        public string _TableName { get { return @"dbo.tbClassAssignmentSubmittedAttachmentType"; } }
        public string _SelectSQL { get { return @"SELECT * FROM dbo.tbClassAssignmentSubmittedAttachmentType"; } }
        public override string ToString() { return this.ToStringUrlParameters(false).Replace(@"ClassAssignmentSubmittedAttachmentType?", "").Replace(@"ClassAssignmentSubmittedAttachmentType.", "").Replace(@"&", ""); }
        /// <summary>
        /// withParents has no effect here, since ToStringUrlParameters writes no parent rows.
        /// EntryID 3 with IsRequired true gives
        /// {"EntryID":"3","IsRequired":"True","IsDeleted":"False","SysRowVersion":"0"}.
        /// </summary>
        public String ToStringJson(bool withParents = true) { return @"{""" + this.ToStringUrlParameters(withParents).TrimEnd('&').Replace(@"ClassAssignmentSubmittedAttachmentType?", "").Replace(@"ClassAssignmentSubmittedAttachmentType.", "").Replace(@"&", @""",""").Replace(@"=", @""":""") + @"""}"; }
        /// <summary>
        /// IsRequired, IsDeleted and SysRowVersion are always written. EntryID appears only when
        /// &gt;= 1, the name only when non-empty, and the audit fields only when set. Each field
        /// ends with &amp;, which the callers above strip or convert.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return @"ClassAssignmentSubmittedAttachmentType?" + (EntryID >= 1 ? @"EntryID=" + EntryID.ToString() + @"&" : @"") + (String.IsNullOrEmpty(ClassAssignmentSubmittedAttachmentTypeName) ? @"" : @"ClassAssignmentSubmittedAttachmentTypeName=" + ClassAssignmentSubmittedAttachmentTypeName + @"&") + @"IsRequired=" + IsRequired.ToString() + @"&" + (!CreatedBy.HasValue ? @"" : @"CreatedBy=" + CreatedBy.ToString() + @"&") + (!CreatedOn.HasValue ? @"" : @"CreatedOn=" + CreatedOn.ToString() + @"&") + (!UpdatedBy.HasValue ? @"" : @"UpdatedBy=" + UpdatedBy.ToString() + @"&") + (!UpdatedOn.HasValue ? @"" : @"UpdatedOn=" + UpdatedOn.ToString() + @"&") + @"IsDeleted=" + IsDeleted.ToString() + @"&SysRowVersion=" + SysRowVersion.ToString() + @"&"; }
        /// <summary>
        /// Removes the prefix, &amp; and =, so the record above becomes
        /// EntryID3IsRequiredTrueIsDeletedFalseSysRowVersion0.
        /// </summary>
        public string ToStringUrl() { return this.ToStringUrlParameters(false).Replace(@"ClassAssignmentSubmittedAttachmentType?", "").Replace(@"&", "").Replace(@"=", ""); }
        public virtual async Task<ICollection<ClassAssignmentSubmittedAttachment>> ClassAssignmentSubmittedAttachmentAttachmentTypes(string sqlFilter = @"") { return DTO.ClassAssignmentSubmittedAttachment_X(@"AttachmentType=@AttachmentType" + (String.IsNullOrEmpty(sqlFilter) ? @"" : @" AND " + sqlFilter.Replace(@"""", @""""""))); }
        /// <summary>
        /// Static, so setting it changes the procedure for every caller of ALL and the Row methods.
        /// Only this class can read it.
        /// </summary>
        public static String SysDataSP { private get; set; } = SysDataSPValue;
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowIndex='1', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowIndex='-1', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowIndex='-2', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowIndex='+2', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public int ClassAssignmentSubmittedAttachmentTypeId { get; set; }
    }
    /// <summary>
    /// The Bind exclusion stops request data from setting SysDataSP during MVC model binding.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ClassAssignmentSubmittedAttachmentType_Search {
        public ClassAssignmentSubmittedAttachmentType_Search() { }
        public int? EntryID_1 { get; set; }
        public string ClassAssignmentSubmittedAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ClassAssignmentSubmittedAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_2 { get; set; }
        public String SysDataSP { private get; set; } = @"sprClassAssignmentSubmittedAttachmentType_Select";
        /// <summary>
        /// Adds EntryID_1 and EntryID_2 when they have values, the name filter when not null (empty
        /// included), and IsRequired_1 as its text True or False. With nothing set, only the
        /// session parameters remain.
        /// </summary>
        public String Search() { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"'" + (EntryID_1.HasValue ? @", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : @"") + (EntryID_2.HasValue ? @", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : @"") + (ClassAssignmentSubmittedAttachmentTypeName_1 != null ? @", @ClassAssignmentSubmittedAttachmentTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(ClassAssignmentSubmittedAttachmentTypeName_1) : "") + (IsRequired_1.HasValue ? @", @IsRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true) : @""); }
    }
}
