using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region Model

    #if REPEAT // built in PlotAttachment.Mapped.cs
    [Table("tbPlotAttachment", Schema = "dbo")]
    #endif
    public partial class PlotAttachment
    {
        private Plot _plot;
        private PlotAttachmentType _attachmentType;
        private static string _sysDataSP = @"";

        #if REPEAT // built in PlotAttachment.Mapped.cs
        public string _ModelName => "PlotAttachment";
        public string _TableName => "tbPlotAttachment";
        public string _SelectSQL => "SELECT * FROM [dbo].[tbPlotAttachment] ";
        #endif

        #if REPEAT // built in PlotAttachment.Mapped.cs
        public override string ToString()
            => ToStringUrlParameters().Replace(@"	", @"\t").Replace(@"
", @"\r\n").Replace(@"""", @"");
        #endif

        #if REPEAT // built in PlotAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
               => ToStringUrlParameters(withParents).Replace(@"	", @"\t").Replace(@"
", @"\r\n").Replace(@"""", @"\""").Replace(@"Infinity", @"""""").Replace(@"NaN", @"""""");
        #endif

        #if REPEAT // built in PlotAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
               => @"" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + @"")
                + (PlotFK < 1 ? "" : withParents ? "PlotPlotFK={" + PlotPlotFK.ToStringUrlParameters(withParents) + "}" : "PlotFK=" + PlotFK.ToString() + @"")
                + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + @"")
                + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + @"")
                + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + @"")
                + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + @"")
                + (!AttachmentType.HasValue ? "" : withParents ? "PlotAttachmentTypeAttachmentType={" + PlotAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}" : "AttachmentType=" + AttachmentType.ToString() + @"")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + @"")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + @"")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + @"")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + @"")
                + "IsDeleted=" + IsDeleted.ToString() + @""
                + "SysRowVersion=" + SysRowVersion.ToString() + @""
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + @"") + "";
        #endif

        #if REPEAT // built in PlotAttachment.Mapped.cs
        public string ToStringUrl() => ToStringUrlParameters();
        [ForeignKey("PlotFK")]
        [InverseProperty("PlotAttachmentPlotFKs")]
        public virtual Plot PlotPlotFK => PlotFK < 1 ? null : _plot ?? (_plot = DTO.Plot_X("SELECT * FROM tbPlot WHERE EntryID=" + PlotFK.ToString()).FirstOrDefault());
        #endif

        #if REPEAT // built in PlotAttachment.Mapped.cs
        [InverseProperty("PlotAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual PlotAttachmentType PlotAttachmentTypeAttachmentType => !AttachmentType.HasValue ? null : _attachmentType ?? (_attachmentType = DTO.PlotAttachmentType_X("SELECT * FROM tbPlotAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => @"" + SysDataSP
             + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
             + ", @Search=" + Utils.valNull(search)
             + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
             + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
             + @"";

        public static string RowFirst(int id, string search = "")
            => @"" + SysDataSP
             + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
             + ", @Search=" + Utils.valNull(search)
             + ", @CurrentEntryID=" + id.ToString(CultureInfo.InvariantCulture)
             + "";

        public static string RowLast(int id, string search = "")
            => @"" + SysDataSP
             + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
             + ", @Search=" + Utils.valNull(search)
             + ", @CurrentEntryID=" + id.ToString(CultureInfo.InvariantCulture)
             + "";

        public static string RowPrevious(int id, string search = "")
            => @"" + SysDataSP
             + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
             + ", @Search=" + Utils.valNull(search)
             + ", @CurrentEntryID=" + id.ToString(CultureInfo.InvariantCulture)
             + "";

        public static string RowNext(int id, string search = "")
             => @"" + SysDataSP
              + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
              + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
              + ", @Search=" + Utils.valNull(search)
              + ", @CurrentEntryID=" + id.ToString(CultureInfo.InvariantCulture)
              + "";
    }

    public partial class PlotAttachment_Search
    {
        #if REPEAT // built in PlotAttachment_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PlotFK_1 { get; set; }
        public int? PlotFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif
        private string _sysDataSP = @"";

        public string Search()
             => @"" + SysDataSP
             + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
             + (!EntryID_1.HasValue ? "" : ", @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true))
             + (!EntryID_2.HasValue ? "" : ", @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true))
             + (!PlotFK_1.HasValue ? "" : ", @PlotFK1=" + Utils.valNull(PlotFK_1.ToString(), true))
             + (!PlotFK_2.HasValue ? "" : ", @PlotFK2=" + Utils.valNull(PlotFK_2.ToString(), true))
             + (Filename_1 == null ? "" : ", @Filename1=" + Utils.valNull(Filename_1, false))
             + (!FileSize_1.HasValue ? "" : ", @FileSize1=" + Utils.valNull(FileSize_1.ToString(), true))
             + (!FileSize_2.HasValue ? "" : ", @FileSize2=" + Utils.valNull(FileSize_2.ToString(), true))
             + (MimeType_1 == null ? "" : ", @MimeType1=" + Utils.valNull(MimeType_1, false))
             + (Notes_1 == null ? "" : ", @Notes1=" + Utils.valNull(Notes_1, false))
             + (!AttachmentType_1.HasValue ? "" : ", @AttachmentType1=" + Utils.valNull(AttachmentType_1.ToString(), true))
             + (!AttachmentType_2.HasValue ? "" : ", @AttachmentType2=" + Utils.valNull(AttachmentType_2.ToString(), true))
             + @"";
    }

    #endregion
}
