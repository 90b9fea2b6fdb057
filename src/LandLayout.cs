using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Mail;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in LandLayout.Mapped.cs
    [Table("tbLandLayout", Schema = "dbo")]
    #endif
    public partial class LandLayout
    {
        #region Properties 

        #if REPEAT // built in LandLayout.Mapped.cs
        public virtual int EntryID { get; set; }
        public virtual string LayoutName { get; set; }
        public virtual decimal? PlotAreaSqFt { get; set; }
        public virtual decimal? PlotAreaSqM { get; set; }
        public virtual string FileRef { get; set; }
        public virtual string Notes { get; set; }
        public virtual int? CreatedBy { get; set; }
        public virtual DateTime? CreatedOn { get; set; }
        public virtual int? UpdatedBy { get; set; }
        public virtual DateTime? UpdatedOn { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual long SysRowVersion { get; set; }
        public string _ModelName => "LandLayout";
        public string _TableName => "tbLandLayout";
        public string _SelectSQL => "LandLayout_Load";
        public static string SysDataSP = "SysData_Tables";
        public override string ToString() => ToStringUrlParameters().Replace("{{root}}", "?").Replace("{{q}}", "").Replace("{", "");
        #endif

        #if REPEAT // built in LandLayout.Mapped.cs
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("{{root}}", "?").Replace("{{q}}", "").Replace("\'", "\"").Replace("False", "false").Replace("True", "true");
        #endif

        #if REPEAT // built in LandLayout.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) => "{{root}}" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "{{q}}" + "") + (string.IsNullOrEmpty(LayoutName) ? "LayoutName={{q}}" : "LayoutName=" + LayoutName + "{{q}}") + (PlotAreaSqFt == null ? "PlotAreaSqFt={{q}}" : "PlotAreaSqFt=" + PlotAreaSqFt + "{{q}}") + (PlotAreaSqM == null ? "PlotAreaSqM={{q}}" : "PlotAreaSqM=" + PlotAreaSqM + "{{q}}") + (string.IsNullOrEmpty(FileRef) ? "FileRef={{q}}" : "FileRef=" + FileRef + "{{q}}") + (string.IsNullOrEmpty(Notes) ? "Notes={{q}}" : "Notes=" + Notes + "{{q}}") + (CreatedBy == null ? "CreatedBy={{q}}" : "CreatedBy=" + CreatedBy + "{{q}}") + (CreatedOn == null ? "CreatedOn={{q}}" : "CreatedOn=" + CreatedOn + "{{q}}") + (UpdatedBy == null ? "UpdatedBy={{q}}" : "UpdatedBy=" + UpdatedBy + "{{q}}") + (UpdatedOn == null ? "UpdatedOn={{q}}" : "UpdatedOn=" + UpdatedOn + "{{q}}") + "" + "IsDeleted=" + IsDeleted + "{{q}}" + "" + "SysRowVersion=" + SysRowVersion + "{{end}}";
        public string ToStringUrl() => ToStringUrlParameters().Replace("{{root}}", "").Replace("{{end}}", "").Replace("{{q}}", "");
        #endif

        #endregion 

        public virtual async System.Threading.Tasks.Task<ICollection<Plot>> PlotLandLayoutFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.Plot_X("SELECT * FROM tbPlot WHERE LandLayoutFK = " + this.EntryID + " " + sqlFilter)
            );
        }


        #if REPEAT // built in LandLayout.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "exec " + SysDataSP + " 'tbLandLayout" + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  " + Utils.valNull(search) + ",  " + pageNo.ToString(CultureInfo.InvariantCulture) + ",  " + pageSize.ToString(CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = "") => "exec " + SysDataSP + " 'tbLandLayout" + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  " + Utils.valNull(search) + ",  null,  null, 'first', " + id.ToString(CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "") => "exec " + SysDataSP + " 'tbLandLayout" + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  " + Utils.valNull(search) + ",  null,  null, 'last', " + id.ToString(CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "") => "exec " + SysDataSP + " 'tbLandLayout" + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  " + Utils.valNull(search) + ",  null,  null, 'prev', " + id.ToString(CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "") => "exec " + SysDataSP + " 'tbLandLayout" + "', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  " + Utils.valNull(search) + ",  null,  null, 'next', " + id.ToString(CultureInfo.InvariantCulture);
        #endif
    }
}
