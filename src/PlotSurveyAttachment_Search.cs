using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PlotSurveyAttachment_Search
    {
        public string _ModelName { get; set; } = "PlotSurveyAttachment_Search";

        #if REPEAT // built in PlotSurveyAttachment_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in PlotSurveyAttachment_Search.Criteria.cs
        public int? PlotSurveyFK_1 { get; set; }
        public int? PlotSurveyFK_2 { get; set; }
        #endif

        #if REPEAT // built in PlotSurveyAttachment_Search.Criteria.cs
        public string Filename_1 { get; set; }
        public string Filename_2 { get; set; }
        #endif

        #if REPEAT // built in PlotSurveyAttachment_Search.Criteria.cs
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        #endif

        #if REPEAT // built in PlotSurveyAttachment_Search.Criteria.cs
        public string MimeType_1 { get; set; }
        public string MimeType_2 { get; set; }
        #endif

        #if REPEAT // built in PlotSurveyAttachment_Search.Criteria.cs
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif

        #if REPEAT // built in PlotSurveyAttachment_Search.Criteria.cs
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif



        public PlotSurveyAttachment_Search() { }

        #if REPEAT // built in PlotSurveyAttachment_Search.Criteria.cs
        public string Search()
        {
            return "exec " + Consts.SysDataSP + " @UserEntryId='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                "" + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : string.Empty) +
                "" + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : string.Empty) +
                "" + (PlotSurveyFK_1.HasValue ? ",@PlotSurveyFK_1=" + Utils.valNull(PlotSurveyFK_1.ToString(), true) : string.Empty) +
                "" + (PlotSurveyFK_2.HasValue ? ",@PlotSurveyFK_2=" + Utils.valNull(PlotSurveyFK_2.ToString(), true) : string.Empty) +
                "" + (Filename_1 == null ? string.Empty : ",@Filename_1=" + Utils.valNull(Filename_1, false)) +
                "" + (FileSize_1.HasValue ? ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true) : string.Empty) +
                "" + (FileSize_2.HasValue ? ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) : string.Empty) +
                "" + (MimeType_1 == null ? string.Empty : ",@MimeType_1=" + Utils.valNull(MimeType_1, false)) +
                "" + (Notes_1 == null ? string.Empty : ",@Notes_1=" + Utils.valNull(Notes_1, false)) +
                "" + (AttachmentType_1.HasValue ? ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true) : string.Empty) +
                "" + (AttachmentType_2.HasValue ? ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) : string.Empty);
        }
        #endif


    }
}
