using System.Linq;
using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    // row class
    #if REPEAT // built in StaffReportIssuesAttachment.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbStaffReportIssuesAttachment", Schema = "dbo")]
    #endif
    public partial class StaffReportIssuesAttachment
    {
        #if REPEAT // built in StaffReportIssuesAttachment.Mapped.cs
        public StaffReportIssuesAttachment() {}
        #endif

        private Models.StaffReportIssues _StaffReportIssues;

        private Models.StaffReportIssuesAttachmentType _StaffReportIssuesAttachmentType;

        #if REPEAT // built in StaffReportIssuesAttachment.Mapped.cs
        private static string _SysDataSP = "note";
        public string _ModelName { get { return "StaffReportIssuesAttachment"; } }
        public string _TableName { get { return "tbStaffReportIssuesAttachment"; } }
        public string _SelectSQL { get { return "SELECT rv.* FROM rvStaffReportIssuesAttachment rv"; } }
        #endif
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("StaffReportIssuesFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("StaffReportIssuesAttachmentStaffReportIssuesFKs")]
        public virtual Models.StaffReportIssues StaffReportIssuesStaffReportIssuesFK
        {
            get
            {
                if (StaffReportIssuesFK >= 1)
                    return (_StaffReportIssues != null) ? _StaffReportIssues : _StaffReportIssues = DTO.StaffReportIssues_X("SELECT * FROM tbStaffReportIssues WHERE EntryID = " + StaffReportIssuesFK.ToString()).FirstOrDefault();
                else
                    return null;
            }
        }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("StaffReportIssuesAttachmentAttachmentTypes")]
        public virtual Models.StaffReportIssuesAttachmentType StaffReportIssuesAttachmentTypeAttachmentType
        {
            get
            {
                if (this.AttachmentType.HasValue)
                    return (_StaffReportIssuesAttachmentType != null) ? _StaffReportIssuesAttachmentType : _StaffReportIssuesAttachmentType = DTO.StaffReportIssuesAttachmentType_X("SELECT * FROM tbStaffReportIssuesAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();
                else
                    return null;
            }
        }
        // ToString
        #if REPEAT // built in StaffReportIssuesAttachment.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("/StaffReportIssuesAttachment/", "").Replace("params:?", "").Replace("&", "");
        }
        #endif
        // ToStringJson
        #if REPEAT // built in StaffReportIssuesAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("/StaffReportIssuesAttachment/", "").Replace("params:?", "").Replace("&amp;", "&").Replace("=", ": ").Replace(" ", "%20");
        }
        #endif
        // ToString for Urls
        public string ToStringUrlParameters(bool withParents = false)
        {
            var rtn = "/StaffReportIssuesAttachment" + "?" + "EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString()) + "&";
            rtn += ((StaffReportIssuesFK >= 1) ? ((!withParents) ? "StaffReportIssuesFK=" + StaffReportIssuesFK.ToString() + "&" : "StaffReportIssuesFK=" + StaffReportIssuesStaffReportIssuesFK.ToStringUrlParameters(withParents) + "&") : "");
            rtn += ((string.IsNullOrEmpty(Filename)) ? "" : "Filename=" + Filename + "&");
            rtn += ((!FileSize.HasValue) ? "" : "FileSize=" + FileSize.ToString() + "&");
            rtn += ((string.IsNullOrEmpty(MimeType)) ? "" : "MimeType=" + MimeType + "&");
            rtn += ((string.IsNullOrEmpty(Notes)) ? "" : "Notes=" + Notes + "&");
            rtn += ((!AttachmentType.HasValue) ? "" : (withParents) ? "AttachmentType=" + StaffReportIssuesAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&");
            rtn += "CreatedBy=" + ((!CreatedBy.HasValue) ? "" : CreatedBy.ToString()) + "&";
            rtn += "CreatedOn=" + ((!CreatedOn.HasValue) ? "" : CreatedOn.ToString()) + "&";
            rtn += "UpdatedBy=" + ((!UpdatedBy.HasValue) ? "" : UpdatedBy.ToString()) + "&";
            rtn += "UpdatedOn=" + ((!UpdatedOn.HasValue) ? "" : UpdatedOn.ToString()) + "&";
            rtn += "IsDeleted=" + IsDeleted.ToString() + "&";
            rtn += "SysRowVersion=" + SysRowVersion.ToString() + "&";
            rtn += ((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&");
            rtn += "?";
            return rtn;
        }
        // ToStringUrl
        #if REPEAT // built in StaffReportIssuesAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("/StaffReportIssuesAttachment", "").Replace("?", "").Replace("&", "");
        }
        #endif

        // Static functions
        public static string SysDataSP
        {
            set
            {
                _SysDataSP = value;
            }
            private get
            {
                return _SysDataSP;
            }
        }
        #if REPEAT // built in StaffReportIssuesAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".Rv_StaffReportIssuesAttachment@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".Rv_StaffReportIssuesAttachment@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".Rv_StaffReportIssuesAttachment@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".Rv_StaffReportIssuesAttachment@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".Rv_StaffReportIssuesAttachment@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffReportIssuesAttachment_Search
    {
        public StaffReportIssuesAttachment_Search() { }

        #if REPEAT // built in StaffReportIssuesAttachment.Mapped.cs
        private string _SysDataSP = "note";
        #endif
        public string SysDataSP
        {
            set
            {
                _SysDataSP = value;
            }
            private get
            {
                return _SysDataSP;
            }
        }

        #if REPEAT // built in StaffReportIssuesAttachment.Mapped.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + ".Rv_StaffReportIssuesAttachment@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ((EntryID_1.HasValue) ? ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + ((EntryID_2.HasValue) ? ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + ((StaffReportIssuesFK_1.HasValue) ? ", @StaffReportIssuesFK_1 = " + MyCode.Utils.valNull(StaffReportIssuesFK_1.ToString(), true) : "") + ((StaffReportIssuesFK_2.HasValue) ? ", @StaffReportIssuesFK_2 = " + MyCode.Utils.valNull(StaffReportIssuesFK_2.ToString(), true) : "") + ((Filename_1 != null) ? ", @Filename_1 = " + MyCode.Utils.valNull(Filename_1, false) : "") + ((FileSize_1.HasValue) ? ", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true) : "") + ((FileSize_2.HasValue) ? ", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true) : "") + ((MimeType_1 != null) ? ", @MimeType_1 = " + MyCode.Utils.valNull(MimeType_1, false) : "") + ((Notes_1 != null) ? ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false) : "") + ((AttachmentType_1.HasValue) ? ", @AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "") + ((AttachmentType_2.HasValue) ? ", @AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "");
        }
        #endif
    }
}
