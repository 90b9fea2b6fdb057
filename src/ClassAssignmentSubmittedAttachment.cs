/*
 * Maps one row of the submitted-assignment attachment table and builds the SQL text that other
 * code runs for it. ToStringUrlParameters is the one serializer: ToString, ToStringUrl and
 * ToStringJson reshape its output. With withParents it also pulls in the lazily loaded parent
 * rows, which run their own queries. The static ALL and Row methods only compose EXEC calls for
 * the procedure named in the shared SysDataSP, filling @AppCode and @SessionID from the session.
 * The search class builds the same call with filter parameters.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
    [Table("tbClassAssignmentSubmittedAttachment", Schema = "dbo")]
    public partial class ClassAssignmentSubmittedAttachment {
        /// <summary>
        /// Cache for the parent submission, filled on the first read of
        /// ClassAssignmentSubmittedClassAssignmentSubmittedFK. Changing ClassAssignmentSubmittedFK
        /// afterwards does not clear it.
        /// </summary>
        private ClassAssignmentSubmitted ClassAssignmentSubmitteds;
        /// <summary>
        /// Cache for the attachment type row, filled on the first read of
        /// ClassAssignmentSubmittedAttachmentTypeAttachmentType.
        /// </summary>
        private ClassAssignmentSubmittedAttachmentType ClassAssignmentSubmittedAttachmentTypes;
        public ClassAssignmentSubmittedAttachment() { }
        public int EntryID { get; set; }
        public int ClassAssignmentSubmittedFK { get; set; }
        public string Filename { get; set; }
        public int? FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string SysTag { get; set; }
        /// <summary>
        /// Must stay above SysDataSP. Static initializers run in textual order, so SysDataSP copies
        /// this value only because it is already set.
        /// </summary>
        private static string SysDataSPValue = @"sprClassAssignmentSubmittedAttachment_Select";
        public string _ModelName { get { return @"ClassAssignmentSubmittedAttachment"; } }
        public string _TableName { get { return @"dbo.tbClassAssignmentSubmittedAttachment"; } }
        public string _SelectSQL { get { return @"SELECT * FROM dbo.tbClassAssignmentSubmittedAttachment"; } }
        /// <summary>
        /// Strips the type prefix and every &amp;, so fields run together. EntryID 5 with nothing
        /// else set gives EntryID=5IsDeleted=FalseSysRowVersion=0.
        /// </summary>
        public override string ToString() { return this.ToStringUrlParameters(false).Replace(@"ClassAssignmentSubmittedAttachment?", "").Replace(@"ClassAssignmentSubmittedAttachment.", "").Replace(@"&", ""); }
        /// <summary>
        /// Trims the trailing &amp;, turns each &amp; into "," and each = into ":", then wraps the
        /// result. The record above becomes
        /// {"EntryID":"5","IsDeleted":"False","SysRowVersion":"0"}. withParents defaults to true
        /// here, so parent rows are loaded and flattened into the same object.
        /// </summary>
        public String ToStringJson(bool withParents = true) { return @"{""" + this.ToStringUrlParameters(withParents).TrimEnd('&').Replace(@"ClassAssignmentSubmittedAttachment?", "").Replace(@"ClassAssignmentSubmittedAttachment.", "").Replace(@"&", @""",""").Replace(@"=", @""":""") + @"""}"; }
        /// <summary>
        /// Writes fields in a fixed order, each followed by &amp;. Ids appear only when &gt;= 1,
        /// strings only when non-empty and nullables only when set. IsDeleted and SysRowVersion are
        /// always written, and SysTag never is. Dates use the current culture. With withParents, a
        /// set foreign key is replaced by the parent's own parameter string, read through the
        /// properties below, so that row is expected to exist.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return @"ClassAssignmentSubmittedAttachment?" + (EntryID >= 1 ? @"EntryID=" + EntryID.ToString() + @"&" : @"") + (ClassAssignmentSubmittedFK >= 1 ? withParents ? @"ClassAssignmentSubmittedClassAssignmentSubmittedFK." + ClassAssignmentSubmittedClassAssignmentSubmittedFK.ToStringUrlParameters(withParents) + @"&" : @"ClassAssignmentSubmittedFK=" + ClassAssignmentSubmittedFK.ToString() + @"&" : @"") + (String.IsNullOrEmpty(Filename) ? @"" : @"Filename=" + Filename + @"&") + (!FileSize.HasValue ? @"" : @"FileSize=" + FileSize.ToString() + @"&") + (String.IsNullOrEmpty(MimeType) ? @"" : @"MimeType=" + MimeType + @"&") + (String.IsNullOrEmpty(Notes) ? @"" : @"Notes=" + Notes + @"&") + (!AttachmentType.HasValue ? @"" : withParents ? @"ClassAssignmentSubmittedAttachmentTypeAttachmentType." + ClassAssignmentSubmittedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @"&" : @"AttachmentType=" + AttachmentType.ToString() + @"&") + (!CreatedBy.HasValue ? @"" : @"CreatedBy=" + CreatedBy.ToString() + @"&") + (!CreatedOn.HasValue ? @"" : @"CreatedOn=" + CreatedOn.ToString() + @"&") + (!UpdatedBy.HasValue ? @"" : @"UpdatedBy=" + UpdatedBy.ToString() + @"&") + (!UpdatedOn.HasValue ? @"" : @"UpdatedOn=" + UpdatedOn.ToString() + @"&") + @"IsDeleted=" + IsDeleted.ToString() + @"&SysRowVersion=" + SysRowVersion.ToString() + @"&" + (String.IsNullOrEmpty(SysRef) ? @"" : @"SysRef=" + SysRef + @"&"); }
        /// <summary>
        /// Removes the prefix, &amp; and =, leaving a compact key such as
        /// EntryID5IsDeletedFalseSysRowVersion0.
        /// </summary>
        public string ToStringUrl() { return this.ToStringUrlParameters(false).Replace(@"ClassAssignmentSubmittedAttachment?", "").Replace(@"&", "").Replace(@"=", ""); }
        /// <summary>
        /// Returns null without querying when ClassAssignmentSubmittedFK is below 1. Otherwise it
        /// returns the cached row, or loads the first match by EntryID and caches it. A lookup that
        /// finds nothing leaves the cache null, so the next read queries again.
        /// </summary>
        [InverseProperty("ClassAssignmentSubmittedAttachmentClassAssignmentSubmittedFKs")]
        [ForeignKey("ClassAssignmentSubmittedFK")]
        public virtual ClassAssignmentSubmitted ClassAssignmentSubmittedClassAssignmentSubmittedFK { get { return this.ClassAssignmentSubmittedFK >= 1 ? this.ClassAssignmentSubmitteds != null ? this.ClassAssignmentSubmitteds : this.ClassAssignmentSubmitteds = DTO.ClassAssignmentSubmitted_X(@"SELECT * FROM tbClassAssignmentSubmitted WHERE EntryID=" + ClassAssignmentSubmittedFK.ToString()).FirstOrDefault() : null; } }
        /// <summary>
        /// Same lazy pattern, but keyed on AttachmentType having a value rather than on &gt;= 1, so
        /// a value of 0 still runs a lookup.
        /// </summary>
        [InverseProperty("ClassAssignmentSubmittedAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual ClassAssignmentSubmittedAttachmentType ClassAssignmentSubmittedAttachmentTypeAttachmentType { get { return this.AttachmentType.HasValue ? this.ClassAssignmentSubmittedAttachmentTypes != null ? this.ClassAssignmentSubmittedAttachmentTypes : this.ClassAssignmentSubmittedAttachmentTypes = DTO.ClassAssignmentSubmittedAttachmentType_X(@"SELECT * FROM tbClassAssignmentSubmittedAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault() : null; } }
        /// <summary>
        /// Static, so one assignment changes the procedure used by ALL and every Row method for all
        /// callers. The private getter lets only this class read it.
        /// </summary>
        public static String SysDataSP { private get; set; } = SysDataSPValue;
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowIndex='1', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowIndex='-1', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowIndex='-2', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"', @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @RowIndex='+2', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public int ClassAssignmentSubmittedAttachmentId { get; set; }
    }
    /// <summary>
    /// Excluding SysDataSP from MVC binding keeps request data from choosing the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ClassAssignmentSubmittedAttachment_Search {
        public ClassAssignmentSubmittedAttachment_Search() { }
        public int? EntryID_1 { get; set; }
        public int? ClassAssignmentSubmittedFK_1 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ClassAssignmentSubmittedFK_2 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? AttachmentType_2 { get; set; }
        public String SysDataSP { private get; set; } = @"sprClassAssignmentSubmittedAttachment_Select";
        public String Search() { return @"EXEC " + SysDataSP + @" @AppCode='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"") + @"', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"") + @"'" + (EntryID_1.HasValue ? @", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : @"") + (EntryID_2.HasValue ? @", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : @"") + (ClassAssignmentSubmittedFK_1.HasValue ? @", @ClassAssignmentSubmittedFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ClassAssignmentSubmittedFK_1.ToString(), true) : @"") + (ClassAssignmentSubmittedFK_2.HasValue ? @", @ClassAssignmentSubmittedFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ClassAssignmentSubmittedFK_2.ToString(), true) : @"") + (Filename_1 != null ? @", @Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1) : "") + (FileSize_1.HasValue ? @", @FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : @"") + (FileSize_2.HasValue ? @", @FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : @"") + (MimeType_1 != null ? @", @MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1) : "") + (Notes_1 != null ? @", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1) : "") + (AttachmentType_1.HasValue ? @", @AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : @"") + (AttachmentType_2.HasValue ? @", @AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : @""); }
    }
}
