using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPlotSurveyAttachment", Schema = "dbo")]
    public partial class PlotSurveyAttachment
    {
        private PlotSurvey _PlotSurveyPlotSurveyFK;
        public string _ModelName { get { return "PlotSurveyAttachment"; } }
        public string _TableName { get { return "tbPlotSurveyAttachment"; } }


        public string _SelectSQL { get { return SELECT_PlotSurveyAttachment.SQL; } }



        public override System.String ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("?", "#").Replace("&amp;", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?", "#").Replace("&", ",").Replace("\"=\"", "\":\"").Replace("#", "{\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string result = "?"
                 + (EntryID < 1 ? "EntryID=0" : "EntryID=" + EntryID + "" + "&amp;")
                 + (PlotSurveyFK < 1 ? "" : (!withParents ? "PlotSurveyFK=" + PlotSurveyFK + "" + "&amp;" : "" + this.PlotSurveyPlotSurveyFK.ToStringUrlParameters(withParents) + "&amp;"))
                 + (string.IsNullOrEmpty(Filename) ? "Filename=" : "Filename=" + Filename + "" + "&amp;")
                 + (!FileSize.HasValue ? "FileSize=" : "FileSize=" + FileSize + "" + "&amp;")
                 + (string.IsNullOrEmpty(MimeType) ? "MimeType=" : "MimeType=" + MimeType + "" + "&amp;")
                 + (string.IsNullOrEmpty(Notes) ? "Notes=" : "Notes=" + Notes + "" + "&amp;")
                 + (!AttachmentType.HasValue ? "" : (withParents ? "\"AttachmentType\": " + this.PlotSurveyAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&amp;" : "AttachmentType=" + AttachmentType + "" + "&amp;"))
                 + (!CreatedBy.HasValue ? "CreatedBy=" : "CreatedBy=" + CreatedBy + "" + "&amp;")
                 + (!CreatedOn.HasValue ? "CreatedOn=" : "CreatedOn=" + CreatedOn + "" + "&amp;")
                 + (!UpdatedBy.HasValue ? "UpdatedBy=" : "UpdatedBy=" + UpdatedBy + "" + "&amp;")
                 + (!UpdatedOn.HasValue ? "UpdatedOn=" : "UpdatedOn=" + UpdatedOn + "" + "&amp;")
                 + "IsDeleted=" + IsDeleted + "" + "&amp;"
                 + "SysRowVersion=" + SysRowVersion + "" + "&amp;"
                 + (string.IsNullOrEmpty(SysRef) ? "SysRef=" : "SysRef=" + SysRef + "" + "&amp;")
                 + "?";
            return result;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("?", "").Replace("&amp;", "");
        }





        #region "Parents"

        [InverseProperty("PlotSurveyAttachmentPlotSurveyFKs")]
        [ForeignKey("PlotSurveyFK")]
        public virtual PlotSurvey PlotSurveyPlotSurveyFK
        {
            get
            {
                return PlotSurveyFK >= 1 ? (_PlotSurveyPlotSurveyFK = _PlotSurveyPlotSurveyFK ?? DTO.PlotSurvey_X("EntryID=" + PlotSurveyFK)[0]) : null;
            }
        }

        #endregion

        #region "Childs"



        #endregion

        #region "ChildOf"



        #endregion

        private PlotSurveyAttachmentType _PlotSurveyAttachmentTypeAttachmentType;
        [InverseProperty("PlotSurveyAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual PlotSurveyAttachmentType PlotSurveyAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType.HasValue ? (_PlotSurveyAttachmentTypeAttachmentType = _PlotSurveyAttachmentTypeAttachmentType ?? DTO.PlotSurveyAttachmentType_X("EntryID=" + AttachmentType)[0]) : null;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + Consts.SysDataSP + " @UserEntryId='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'," + "" + Utils.valNull(search) + "," + "" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + "" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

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

    }
}
