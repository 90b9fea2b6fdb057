using System.Linq;
using ErpWeb.Services.MyCode;

using System;
using System.Globalization;
using System.Web;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration.Conventions;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Skype Participants
    /// </summary>
    #if REPEAT // built in SkypeParticipants.Mapped.cs
    [Table("tbSkypeParticipants", Schema = "dbo")]
    #endif
    public partial class SkypeParticipants
    {
        #region Primitive properties
        #if REPEAT // built in SkypeParticipants.Mapped.cs
        public string _ModelName { get { return "SkypeParticipants"; } }
        public string _TableName { get { return "tbSkypeParticipants"; } }
        public string _SelectSQL { get { return "usp_tbSkypeParticipants_Virtual_Select" + "";} }
        #endif

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int EntryID_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int SkypeTopicFK_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int SkypeUserFK_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime DateAdded_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int ParticipantsID_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? CreatedBy_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? CreatedOn_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? UpdatedBy_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? UpdatedOn_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool IsDeleted_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Int64 SysRowVersion_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string SysRef_;
        #endregion

        #if REPEAT // built in SkypeParticipants.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace("=", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("=", ": ").Replace(": ", "\": ").Replace("EntryID", "EntryID");
        }
        #endif
        
        #if REPEAT // built in SkypeParticipants.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + "?" 
            + (EntryID < 1 ? "" : ("EntryID=" + EntryID + "&"))
            + (SkypeTopicFK < 1 ? "" : withParents ? "SkypeTopicFK="+ SkypeTopicSkypeTopicFK.ToStringUrlParameters(withParents) + "&" : "SkypeTopicFK="+ SkypeTopicFK + "&")
            + (SkypeUserFK < 1 ? "" : withParents ? "SkypeUserFK="+ SkypeUserSkypeUserFK.ToStringUrlParameters(withParents) + "&" : "SkypeUserFK="+ SkypeUserFK + "&")
            + "DateAdded=" + (DateAdded) + "&"
            + (ParticipantsID < 1 ? "" : "ParticipantsID=" + ParticipantsID + "&") 
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") 
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") 
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") 
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") 
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + ""
            ;
        }
        #endif

        public string ToStringUrl()
        {
            return ""
            + ToStringUrlParameters(false)
            .Replace("?", "")
            .Replace("&", "")
            ;
        }
        
        #region Creation info

        #endregion

        #region Parent

        #if REPEAT // built in SkypeParticipants.Mapped.cs
        SkypeTopic _SkypeTopicSkypeTopicFK;
        #endif

        #if REPEAT // built in SkypeParticipants.Mapped.cs
        [ForeignKey("SkypeTopicFK")]
        [InverseProperty("SkypeParticipantsSkypeTopicFKs")]
        public virtual SkypeTopic SkypeTopicSkypeTopicFK { get { return SkypeTopicFK<1 ? null : _SkypeTopicSkypeTopicFK ?? (_SkypeTopicSkypeTopicFK = DTO.SkypeTopic_X("SELECT * FROM tbSkypeTopic WHERE EntryID=" + SkypeTopicFK).FirstOrDefault()); } }
        #endif

        #if REPEAT // built in SkypeParticipants.Mapped.cs
        SkypeUser _SkypeUserSkypeUserFK;
        #endif

        #if REPEAT // built in SkypeParticipants.Mapped.cs
        [InverseProperty("SkypeParticipantsSkypeUserFKs")]
        [ForeignKey("SkypeUserFK")]
        public virtual SkypeUser SkypeUserSkypeUserFK { get { return SkypeUserFK<1 ? null : _SkypeUserSkypeUserFK ?? (_SkypeUserSkypeUserFK = DTO.SkypeUser_X("SELECT * FROM tbSkypeUser WHERE EntryID=" + SkypeUserFK).FirstOrDefault()); } }
        #endif

        #endregion
        #region Static Methods
        #if REPEAT // built in SkypeParticipants.Mapped.cs
        static string SysDataSP = "usp_tbSkypeParticipants_Virtual_Select";
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + Utils.valNull(search) + ","
            + pageNo.ToString(CultureInfo.InvariantCulture) + ","
            + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + Utils.GetSessionValue(Sessions.SessionID, "0") + ","
            + Utils.valNull(search) + ","
            + "' AND tbSkypeParticipants.EntryID=' + " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + Utils.GetSessionValue(Sessions.SessionID, "0") + ","
            + Utils.valNull(search) + ","
            + "' AND tbSkypeParticipants.EntryID=' + " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + Utils.GetSessionValue(Sessions.SessionID, "0") + ","
            + Utils.valNull(search) + ","
            + "' AND tbSkypeParticipants.EntryID=' + " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + Utils.GetSessionValue(Sessions.SessionID, "0") + ","
            + Utils.valNull(search) + ","
            + "' AND tbSkypeParticipants.EntryID=' + " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }
        #endregion
    }
}
