using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Diagnostics;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models {
  #if REPEAT // built in NewsPaper.Mapped.cs
  [Table("tbNewsPaper", Schema = "dbo")]
  #endif
  public partial class NewsPaper {
    #region fields

    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _NewsPaperName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _Publisher;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
    private Corporate _CorporatePublisher;

    #endregion
    #region constructors
    public NewsPaper() { }
    #endregion
    #region public properties

    #if REPEAT // built in NewsPaper.Mapped.cs
    public string _ModelName { get { return "NewsPaper"; } }
    public string _TableName { get { return "tbNewsPaper"; } }
    public string _SelectSQL { get { return "exec [dbo].[_DataIu-NewsPaper] @O=1, @P=-451"; } }
    #endif

    #endregion
    #region object model methods


    #if REPEAT // built in NewsPaper.Mapped.cs
    public override string ToString() {
      return ToStringUrlParameters().Replace("ModelName=NewsPaper&", "").Replace("ID{key}=0", "ModelName=NewsPaper").Replace("{key}", "");
    }
    #endif

    #if REPEAT // built in NewsPaper.Mapped.cs
    public string ToStringJson(bool withParents = true) {
      return ToStringUrlParameters(withParents).Replace("ModelName=NewsPaper&", "").Replace("ID{key}=0", "ModelName=NewsPaper").Replace("&", ",").Replace("ID{param}", "ID").Replace("%3f", "?");
    }
    #endif
    public string ToStringUrlParameters(bool withParents = false) {
      return "ModelName=NewsPaper"
        + (EntryID >= 1 ? "&ID{key}=" + EntryID.ToString() + "{key}" : "&ID{key}=0{key}")
        + (string.IsNullOrEmpty(NewsPaperName) ? "&ID{param}=%3f" : "&ID{param}=" + NewsPaperName + "{key}")
        + (Publisher < 1 ? "" : withParents ? "&Publisher=&CorporatePublisher=" + CorporatePublisher.ToStringUrlParameters(withParents) + "&" : "&Publisher=ModelName=Corporate&Publisher=" + Publisher.ToString() + "{key}") 
        + (CreatedBy == null ? "&CreatedBy=%3f" : "&CreatedBy=ModelName=User&CreatedBy=" + CreatedBy.ToString() + "{key}") 
        + (CreatedOn == null ? "&CreatedOn=%3f" : "&CreatedOn=" + CreatedOn.ToString() + "{key}") 
        + (UpdatedBy == null ? "&UpdatedBy=%3f" : "&UpdatedBy=ModelName=User&UpdatedBy=" + UpdatedBy.ToString() + "{key}") 
        + (UpdatedOn == null ? "&UpdatedOn=%3f" : "&UpdatedOn=" + UpdatedOn.ToString() + "{key}") 
        + "&IsDeleted=|" + IsDeleted.ToString() 
        + "&SysRowVersion={signed}" + SysRowVersion.ToString() + "{key}"
        + (string.IsNullOrEmpty(SysRef) ? "&SysRef=%3f{param}" : "&SysRef=" + SysRef + "{key}") 
        + "&";
    }

    #if REPEAT // built in NewsPaper.Mapped.cs
    public string ToStringUrl() {
      return ToStringUrlParameters().Replace("ModelName=NewsPaper", "").Replace("&", "").Replace("{key}", "");
    }
    #endif

    #endregion
    #region child collections

    #if REPEAT // built in NewsPaper.Mapped.cs
    [InverseProperty("NewsPaperPublishers")]
    [ForeignKey("Publisher")]
    public virtual Corporate CorporatePublisher { 
      get {
        return Publisher < 1 ? null : _CorporatePublisher ?? (_CorporatePublisher = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + Publisher.ToString()).FirstOrDefault());
      }
    }
    public virtual async System.Threading.Tasks.Task<ICollection<ProbateNotice>> ProbateNoticeNewsPaperFKs(string sqlFilter = "") { return await ProbateNotice.ALL("&NewsPaper=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : "&SqlFilter=" + sqlFilter)); }
    #endif

    #endregion
    #region SP data access
    private static string _SysDataSP = "[dbo].[_DataIu-NewsPaper]";
    public static string SysDataSP {
       private get { return _SysDataSP;} set { _SysDataSP = value;}
    }
    #if REPEAT // built in NewsPaper.Mapped.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + _SysDataSP + " @O=1" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowFirst(int id, string search = "") { return "exec " + _SysDataSP + " @O=1" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PageNo=-2,@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowLast(int id, string search = "") { return "exec " + _SysDataSP + " @O=1" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PageNo=-3,@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowPrevious(int id, string search = "") { return "exec " + _SysDataSP + " @O=1" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PageNo=-4,@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowNext(int id, string search = "") { return "exec " + _SysDataSP + " @O=1" + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PageNo=-5,@PageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    #endif
    #endregion
  }
}
