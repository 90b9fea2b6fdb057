using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

using System;
using System.Linq;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbApplicationTemplate",Schema="dbo")]  public partial class ApplicationTemplate
    {
        #if REPEAT // built in ApplicationTemplate.Columns.cs
        public string _ModelName { get { return "dbApplicationTemplate"; } }
        public string _TableName { get { return "tbApplicationTemplate"; } }
        public string _SelectSQL { get { return "SysDataSP"; } }
        public override string ToString() { return ToStringUrlParameters().Replace("&", "|").Replace("=", "^").Replace("?", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", "|").Replace("=", "^").Replace(":", "^cc^").Replace(",", "^c^").Replace("|FK.", "?FK."); }
        #endif
        public string ToStringUrlParameters(bool withParents = false) { return "?" + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
    + (ApplicationTypeFK < 1 ? "" : (withParents ? "ApplicationTypeFK=ApplicationTypeFK." + ApplicationTypeApplicationTypeFK.ToStringUrlParameters(withParents) + "&" : "ApplicationTypeFK=FK=" + ApplicationTypeFK.ToString() + "&"))
    + (ApplicationItemFK < 1 ? "" : (withParents ? "ApplicationItemFK=ApplicationItemFK." + ApplicationItemApplicationItemFK.ToStringUrlParameters(withParents) + "&" : "ApplicationItemFK=FK=" + ApplicationItemFK.ToString() + "&"))
    + "SortOrder=" + (string.IsNullOrEmpty(SortOrder) ? "dx.NullString&" : "^" + SortOrder + "&")
    + "IsRequired=" + IsRequired + "&"

    + "CreatedBy=" + (!CreatedBy.HasValue ? "dx.Null&" : "^" + CreatedBy.ToString() + "&")
    + "CreatedOn=" + (!CreatedOn.HasValue ? "dx.Null&" : "^" + CreatedOn.ToString() + "&")
    + "UpdatedBy=" + (!UpdatedBy.HasValue ? "dx.Null&" : "^" + UpdatedBy.ToString() + "&")
    + "UpdatedOn=" + (!UpdatedOn.HasValue ? "dx.Null&" : "^" + UpdatedOn.ToString() + "&")

    + "IsDeleted=" + IsDeleted + "&"
    + "SysRowVersion=" + SysRowVersion + "&"
    + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "dx.Null" : "^" + SysRef + "&")
+ "dxParam"; }
        #if REPEAT // built in ApplicationTemplate.Columns.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("dxParam", "").Replace("&", ""); }
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private int _ApplicationTypeFK;
        private ApplicationType _ApplicationType_ApplicationTypeFK = null;
        #if REPEAT // built in ApplicationTemplate.Columns.cs
        [ForeignKey("ApplicationTypeFK")]
        [InverseProperty("ApplicationTemplateApplicationTypeFKs")]
        public virtual ApplicationType ApplicationTypeApplicationTypeFK { get { if (ApplicationTypeFK < 1) return null; return _ApplicationType_ApplicationTypeFK ?? (_ApplicationType_ApplicationTypeFK = DTO.ApplicationType_X("SELECT * FROM tbApplicationType WHERE EntryID=" + ApplicationTypeFK.ToString()).FirstOrDefault());}}
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]  private int _ApplicationItemFK;
        private ApplicationItem _ApplicationItem_ApplicationItemFK = null;
        #if REPEAT // built in ApplicationTemplate.Columns.cs
        [ForeignKey("ApplicationItemFK")]
        [InverseProperty("ApplicationTemplateApplicationItemFKs")]
        public virtual ApplicationItem ApplicationItemApplicationItemFK { get { if (ApplicationItemFK < 1) return null; return _ApplicationItem_ApplicationItemFK ?? (_ApplicationItem_ApplicationItemFK = DTO.ApplicationItem_X("SELECT * FROM tbApplicationItem WHERE EntryID=" + ApplicationItemFK.ToString()).FirstOrDefault());}}
        #endif
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SortOrder;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsRequired;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;

        #if REPEAT // built in ApplicationTemplate.Columns.cs
        private static string _SysDataSP = "SysDataSP";
        #endif

        #if REPEAT // built in ApplicationTemplate.Columns.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "select * from " + SysDataSP + "(mpUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",mpSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ",mpParam_Search=" + Utils.valNull(search) + ",mpPageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",mpPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }
        public static string RowFirst(int id, string search = "") { return "select * from " + SysDataSP + "(mpUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",mpSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ",mpParam_Search=" + Utils.valNull(search) + ",mpParam_RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }
        public static string RowLast(int id, string search = "") { return "select * from " + SysDataSP + "(mpUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",mpSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ",mpParam_Search=" + Utils.valNull(search) + ",mpParam_RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }
        public static string RowPrevious(int id, string search = "") { return "select * from " + SysDataSP + "(mpUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",mpSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ",mpParam_Search=" + Utils.valNull(search) + ",mpParam_RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }
        public static string RowNext(int id, string search = "") { return "select * from " + SysDataSP + "(mpUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",mpSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + ",mpParam_Search=" + Utils.valNull(search) + ",mpParam_RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }
        #endif
    }
}
