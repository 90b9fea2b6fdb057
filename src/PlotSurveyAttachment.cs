using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in PlotSurveyAttachment.Mapped.cs
    [Table("tbPlotSurveyAttachment", Schema = "dbo")]
    #endif
    public partial class PlotSurveyAttachment
    {
        #if REPEAT // built in PlotSurveyAttachment.Mapped.cs
        private PlotSurvey _PlotSurveyPlotSurveyFK;
        public string _ModelName { get { return "PlotSurveyAttachment"; } }
        public string _TableName { get { return "tbPlotSurveyAttachment"; } }
        #endif


        #if REPEAT // built in PlotSurveyAttachment.Mapped.cs
        public string _SelectSQL { get { return SELECT_PlotSurveyAttachment.SQL; } }
        #endif



        #if REPEAT // built in PlotSurveyAttachment.Mapped.cs
        public override System.String ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("?", "#").Replace("&amp;", "");
        }
        #endif

        #if REPEAT // built in PlotSurveyAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?", "#").Replace("&", ",").Replace("\"=\"", "\":\"").Replace("#", "{\"");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            string result = "?"
                 + (EntryID < 1 ? "EntryID=0&amp;" : "EntryID=" + EntryID + "" + "&amp;")
                 + (PlotSurveyFK < 1 ? "" : (!withParents ? "PlotSurveyFK=" + PlotSurveyFK + "" + "&amp;" : "" + this.PlotSurveyPlotSurveyFK.ToStringUrlParameters(withParents) + "&amp;"))
                 + (string.IsNullOrEmpty(Filename) ? "Filename=&amp;" : "Filename=" + Filename + "" + "&amp;")
                 + (!FileSize.HasValue ? "FileSize=&amp;" : "FileSize=" + FileSize + "" + "&amp;")
                 + (string.IsNullOrEmpty(MimeType) ? "MimeType=&amp;" : "MimeType=" + MimeType + "" + "&amp;")
                 + (string.IsNullOrEmpty(Notes) ? "Notes=&amp;" : "Notes=" + Notes + "" + "&amp;")
                 + (!AttachmentType.HasValue ? "" : (withParents ? "\"AttachmentType\": " + this.PlotSurveyAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&amp;" : "AttachmentType=" + AttachmentType + "" + "&amp;"))
                 + (!CreatedBy.HasValue ? "CreatedBy=&amp;" : "CreatedBy=" + CreatedBy + "" + "&amp;")
                 + (!CreatedOn.HasValue ? "CreatedOn=&amp;" : "CreatedOn=" + CreatedOn + "" + "&amp;")
                 + (!UpdatedBy.HasValue ? "UpdatedBy=&amp;" : "UpdatedBy=" + UpdatedBy + "" + "&amp;")
                 + (!UpdatedOn.HasValue ? "UpdatedOn=&amp;" : "UpdatedOn=" + UpdatedOn + "" + "&amp;")
                 + "IsDeleted=" + IsDeleted + "" + "&amp;"
                 + "SysRowVersion=" + SysRowVersion + "" + "&amp;"
                 + (string.IsNullOrEmpty(SysRef) ? "SysRef=&amp;" : "SysRef=" + SysRef + "" + "&amp;")
                 + "?";
            return result;
        }

        #if REPEAT // built in PlotSurveyAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("?", "").Replace("&amp;", "");
        }
        #endif





        #region "Parents"

        #if REPEAT // built in PlotSurveyAttachment.Mapped.cs
        [InverseProperty("PlotSurveyAttachmentPlotSurveyFKs")]
        [ForeignKey("PlotSurveyFK")]
        public virtual PlotSurvey PlotSurveyPlotSurveyFK
        {
            get
            {
                return PlotSurveyFK >= 1 ? (_PlotSurveyPlotSurveyFK = _PlotSurveyPlotSurveyFK ?? DTO.PlotSurvey_X("SELECT * FROM tbPlotSurvey WHERE EntryID=" + PlotSurveyFK).FirstOrDefault()) : null;
            }
        }
        #endif

        #endregion

        #region "Childs"



        #endregion

        #region "ChildOf"



        #endregion

        #if REPEAT // built in PlotSurveyAttachment.Mapped.cs
        private PlotSurveyAttachmentType _PlotSurveyAttachmentTypeAttachmentType;
        [InverseProperty("PlotSurveyAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual PlotSurveyAttachmentType PlotSurveyAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType.HasValue ? (_PlotSurveyAttachmentTypeAttachmentType = _PlotSurveyAttachmentTypeAttachmentType ?? DTO.PlotSurveyAttachmentType_X("SELECT * FROM tbPlotSurveyAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault()) : null;
            }
        }
        #endif

        #if REPEAT // built in PlotSurveyAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + Consts.SysDataSP + " @UserEntryId='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'," + "" + Utils.valNull(search) + "," + "" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + "" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in PlotSurveyAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + Consts.SysDataSP + " @UserEntryId='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'," + "" + Utils.valNull(search) + "," + "RowFirst" + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + Consts.SysDataSP + " @UserEntryId='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'," + "" + Utils.valNull(search) + "," + "RowLast" + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + Consts.SysDataSP + " @UserEntryId='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'," + "" + Utils.valNull(search) + "," + "RowPrevious" + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + Consts.SysDataSP + " @UserEntryId='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'," + "" + Utils.valNull(search) + "," + "RowNext" + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

    }
}
