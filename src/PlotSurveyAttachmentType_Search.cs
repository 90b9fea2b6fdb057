using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PlotSurveyAttachmentType_Search
    {
        public string _ModelName { get; set; } = "PlotSurveyAttachmentType_Search";

        #if REPEAT // built in PlotSurveyAttachmentType_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in PlotSurveyAttachmentType_Search.Criteria.cs
        public string PlotSurveyAttachmentTypeName_1 { get; set; }
        public string PlotSurveyAttachmentTypeName_2 { get; set; }
        #endif

        #if REPEAT // built in PlotSurveyAttachmentType_Search.Criteria.cs
        public bool? IsRequired_1 { get; set; }
        public bool? IsRequired_2 { get; set; }
        #endif


        public PlotSurveyAttachmentType_Search() { }

        #if REPEAT // built in PlotSurveyAttachmentType_Search.Criteria.cs
        public string Search()
        {
            return "exec " + Consts.SysDataSP + " @UserEntryId='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                "" + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : string.Empty) +
                "" + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : string.Empty) +
                "" + (PlotSurveyAttachmentTypeName_1 == null ? string.Empty : ",@PlotSurveyAttachmentTypeName_1=" + Utils.valNull(PlotSurveyAttachmentTypeName_1, false)) +
                "" + (IsRequired_1.HasValue ? ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true) : string.Empty);
        }
        #endif


    }
}
