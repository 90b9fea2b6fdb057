using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in AppraisalNotes.Mapped.cs
    [Table("tbAppraisalNotes", Schema = "dbo")]
    #endif
    public partial class AppraisalNotes
    {
        #if REPEAT // built in AppraisalNotes.Mapped.cs
        public string _ModelName { get { return "AppraisalNotes"; } }
        public string _TableName { get { return "tbAppraisalNotes"; } }
        public string _SelectSQL { get { return "SELECT * FROM " + _TableName; } }
        #endif

        private Models.Appraisal appraisalAppraisalFK;
        #if REPEAT // built in AppraisalNotes.Mapped.cs
        private static string SysDataSP = "SysDataSP";
        public override string ToString() { return ToStringUrlParameters(false).Replace("%3D", "=").Replace("%2F", "/").Replace("%26", "&"); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("%3D", "=").Replace("%2F", "/").Replace("%22", "\"").Replace("%26", "&").Replace("%25", "%"); }
        public string ToStringUrlParameters(bool withParents = false) { return ("") + ("EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&") + ("AppraisalFK=" + (AppraisalFK < 1 ? "&" : !withParents ? AppraisalFK.ToString() + "&" : "(" + AppraisalAppraisalFK.ToStringUrlParameters(withParents) + ")")) + ("Notes=" + (String.IsNullOrEmpty(Notes) ? "" : Notes) + "&") + ("IsHodNotes=" + IsHodNotes.ToString() + "&") + ("IsHhrmdNotes=" + IsHhrmdNotes.ToString() + "&") + ("IsMdNotes=" + IsMdNotes.ToString() + "&") + ("CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&") + ("CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&") + ("UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&") + ("UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&") + ("IsDeleted=" + IsDeleted.ToString() + "&") + ("SysRowVersion=" + SysRowVersion.ToString() + "&") + ("SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : SysRef + "&")) + ""; }
        public string ToStringUrl() { return (ToStringUrlParameters(false)).Replace("&", ""); }
        #endif

        /// <summary>
        /// AppraisalAppraisalFK
        /// </summary>
        #if REPEAT // built in AppraisalNotes.Mapped.cs
        [ForeignKey("AppraisalFK")]
        [InverseProperty("AppraisalNotesAppraisalFKs")]
        public virtual Models.Appraisal AppraisalAppraisalFK { get { return AppraisalFK < 1 ? null : (this.appraisalAppraisalFK ?? (this.appraisalAppraisalFK = DTO.Appraisal_X("SELECT * FROM tbAppraisal WHERE EntryID = " + AppraisalFK).FirstOrDefault() )); } }
        #endif

        #if REPEAT // built in AppraisalNotes.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID) + ",@Model='AppraisalNotes',@Method='ALL',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID) + ",@Model='AppraisalNotes',@Method='RowFirst',@Search=" + Utils.valNull(search) + ",@RowID=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID) + ",@Model='AppraisalNotes',@Method='RowLast',@Search=" + Utils.valNull(search) + ",@RowID=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID) + ",@Model='AppraisalNotes',@Method='RowPrevious',@Search=" + Utils.valNull(search) + ",@RowID=" + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID) + ",@Model='AppraisalNotes',@Method='RowNext',@Search=" + Utils.valNull(search) + ",@RowID=" + id.ToString(CultureInfo.InvariantCulture); }
        #endif
    }
    public partial class AppraisalNotes_Search
    {
        private string _SysDataSP = "SysDataSP";
        #if REPEAT // built in AppraisalNotes.Mapped.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID)
                           + (EntryID_1 != null ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                           + (EntryID_2 != null ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                           + (AppraisalFK_1 != null ? ",@AppraisalFK_1=" + Utils.valNull(AppraisalFK_1.ToString(), true) : "")
                           + (AppraisalFK_2 != null ? ",@AppraisalFK_2=" + Utils.valNull(AppraisalFK_2.ToString(), true) : "")
                           + (Notes_1 != null ? ",@Notes_1=" + Utils.valNull(Notes_1) : "")
                           + (IsHodNotes_1 != null ? ",@IsHodNotes_1=" + Utils.valNull(IsHodNotes_1.ToString(), true) : "")
                           + (IsHhrmdNotes_1 != null ? ",@IsHhrmdNotes_1=" + Utils.valNull(IsHhrmdNotes_1.ToString(), true) : "")
                           + (IsMdNotes_1 != null ? ",@IsMdNotes_1=" + Utils.valNull(IsMdNotes_1.ToString(), true) : "")
                    ;
        }
        #endif
    }
}
