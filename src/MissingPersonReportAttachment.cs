using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in MissingPersonReportAttachment.Mapped.cs
    [Table("tbMissingPersonReportAttachment", Schema = "dbo")]
    #endif
    public partial class MissingPersonReportAttachment
    {
        private static string sysDataSP = "spGridSearch_MissingPersonReportAttachment";
        #if REPEAT // built in MissingPersonReportAttachment.Mapped.cs
        public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in MissingPersonReportAttachment.Mapped.cs
        public int EntryID { get; set; }
        public int MissingPersonReportFK { get; set; }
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
        #endif
        public string FileContent { get; set; }

        #if REPEAT // built in MissingPersonReportAttachment.Mapped.cs
        public string _ModelName { get { return "MissingPersonReportAttachment"; } }
        public string _TableName { get { return "tbMissingPersonReportAttachment"; } }
        public string _SelectSQL { get { return "[dbo].[spGridSearch_MissingPersonReportAttachment]"; } }
        public override string ToString() { return ToStringUrlParameters().Replace("[dbo]","").Replace("&", "?").Replace("=", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("[dbo]", "").Replace("&", ",").Replace("null", "0").Replace("'", "\\\"").Replace("=", ":"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "&EntryID=" + (EntryID > 0 ? EntryID.ToString() + "" : "null") +
                (MissingPersonReportFK < 1 ? "" : withParents ? "&MissingPersonReportFK=null" + MissingPersonReportMissingPersonReportFK.ToStringUrlParameters(withParents) : "&MissingPersonReportFK=" + MissingPersonReportFK.ToString() + "") +
                "&Filename=" + (string.IsNullOrEmpty(Filename) ? "null" : "'" + Filename + "'") +
                "&FileSize=" + (FileSize == null ? "null" : "" + FileSize.ToString() + "") +
                "&MimeType=" + (string.IsNullOrEmpty(MimeType) ? "null" : "'" + MimeType + "'") +
                "&Notes=" + (string.IsNullOrEmpty(Notes) ? "null" : "'" + Notes + "'") +
                (AttachmentType == null ? "" : withParents ? "&AttachmentType=null" + MissingPersonReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : "&AttachmentType=" + AttachmentType.ToString() + "") +
                "&CreatedBy=" + (CreatedBy == null ? "null" : "" + CreatedBy.ToString() + "") +
                "&CreatedOn=" + (CreatedOn == null ? "null" : "'" + CreatedOn.ToString() + "'") +
                "&UpdatedBy=" + (UpdatedBy == null ? "null" : "" + UpdatedBy.ToString() + "") +
                "&UpdatedOn=" + (UpdatedOn == null ? "null" : "'" + UpdatedOn.ToString() + "'") +
                "&IsDeleted=" + IsDeleted.ToString() +
                "&SysRowVersion=" + SysRowVersion.ToString() +
                "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "'" + SysRef + "'") +
                "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("''", "");
        }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "[dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                "@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@ForRowFirstEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@ForRowLastEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@ForRowPreviousEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@ForRowNextEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
