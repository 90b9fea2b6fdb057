using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{


    #if REPEAT // built in PlotSurveyAttachmentType.Mapped.cs
    [Table("tbPlotSurveyAttachmentType", Schema = "dbo")]
    #endif
    public partial class PlotSurveyAttachmentType
    {
        #if REPEAT // built in PlotSurveyAttachmentType.Mapped.cs
        public string _ModelName { get { return "PlotSurveyAttachmentType"; } }
        public string _TableName { get { return "tbPlotSurveyAttachmentType"; } }
        #endif

        #if REPEAT // built in PlotSurveyAttachmentType.Mapped.cs
        public string _SelectSQL { get { return SELECT_PlotSurveyAttachmentType.SQL; } }
        #endif

        #if REPEAT // built in PlotSurveyAttachmentType.Mapped.cs
        public override System.String ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("?", "#").Replace("&amp;", "");
        }
        #endif

        #if REPEAT // built in PlotSurveyAttachmentType.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", "\":\"").Replace("&amp;", "\",\"").Replace("?", "{\"") + "\"}";
        }
        #endif

        #if REPEAT // built in PlotSurveyAttachmentType.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string result = "?"
                 + (EntryID < 1 ? "EntryID=0&amp;" : "EntryID=" + EntryID + "" + "&amp;")
                 + (!string.IsNullOrEmpty(PlotSurveyAttachmentTypeName) ? "PlotSurveyAttachmentTypeName=" + PlotSurveyAttachmentTypeName + "" + "&amp;" : "PlotSurveyAttachmentTypeName=&amp;")
                 + "IsRequired=" + IsRequired + "" + "&amp;"
                 + (!CreatedBy.HasValue ? "CreatedBy=&amp;" : "CreatedBy=" + CreatedBy + "" + "&amp;")
                 + (!CreatedOn.HasValue ? "CreatedOn=&amp;" : "CreatedOn=" + CreatedOn + "" + "&amp;")
                 + (!UpdatedBy.HasValue ? "UpdatedBy=&amp;" : "UpdatedBy=" + UpdatedBy + "" + "&amp;")
                 + (!UpdatedOn.HasValue ? "UpdatedOn=&amp;" : "UpdatedOn=" + UpdatedOn + "" + "&amp;")
                 + "IsDeleted=" + IsDeleted + "" + "&amp;"
                 + "SysRowVersion=" + SysRowVersion + "";
            return result;
        }
        #endif

        #if REPEAT // built in PlotSurveyAttachmentType.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("?", "").Replace("&amp;", "");
        }
        #endif





        #region "Childs"

        #if REPEAT // built in PlotSurveyAttachmentType.Mapped.cs
        public virtual async Task<ICollection<PlotSurveyAttachment>> PlotSurveyAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await DTO.PlotSurveyAttachment_X("SELECT * FROM tbPlotSurveyAttachment WHERE AttachmentType=" + EntryID + "" + (string.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter) + "");
        }
        #endif

        #endregion

        #region "ChildOf"



        #endregion

        #if REPEAT // built in PlotSurveyAttachmentType.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + Consts.SysDataSP + " @UserEntryId='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'," + "" + Utils.valNull(search) + "," + "" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + "" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in PlotSurveyAttachmentType.Mapped.cs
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
