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
    /// Skype Message
    /// </summary>
    #if REPEAT // built in SkypeMessage.Mapped.cs
    [Table("tbSkypeMessage", Schema = "dbo")]
    #endif
    public partial class SkypeMessage
    {
        #region Primitive properties
        #if REPEAT // built in SkypeMessage.Mapped.cs
        public string _ModelName { get { return "SkypeMessage"; } }
        public string _TableName { get { return "tbSkypeMessage"; } }
        public string _SelectSQL { get { return "usp_tbSkypeMessage_Virtual_Select" + "";} }
        #endif

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int EntryID_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int SkypeTopicFK_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int PostedBy_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime DatePosted_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string MessageBody_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int MessagesID_;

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

        #if REPEAT // built in SkypeMessage.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace("=", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("=", ": ").Replace(": ", "\": ").Replace("EntryID", "EntryID");
        }
        #endif
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + "?" 
            + (EntryID < 1 ? "" : ("EntryID=" + EntryID + "&"))
            + (SkypeTopicFK < 1 ? "" : withParents ? "SkypeTopicFK="+ SkypeTopicSkypeTopicFK.ToStringUrlParameters(withParents) + "&" : "SkypeTopicFK="+ SkypeTopicFK + "&")
            + (PostedBy < 1 ? "" : withParents ? "PostedBy="+ SkypeUserPostedBy.ToStringUrlParameters(withParents) + "&" : "PostedBy="+ PostedBy + "&")
            + "DatePosted=" + (DatePosted) + "&"
            + (string.IsNullOrEmpty(MessageBody) ? "" : "MessageBody=" + MessageBody + "&") 
            + (MessagesID < 1 ? "" : "MessagesID=" + MessagesID + "&") 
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

        #if REPEAT // built in SkypeMessage.Mapped.cs
        SkypeTopic _SkypeTopicSkypeTopicFK;
        #endif

        #if REPEAT // built in SkypeMessage.Mapped.cs
        [ForeignKey("SkypeTopicFK")]
        [InverseProperty("SkypeMessageSkypeTopicFKs")]
        public virtual SkypeTopic SkypeTopicSkypeTopicFK { get { return SkypeTopicFK<1 ? null : _SkypeTopicSkypeTopicFK ?? (_SkypeTopicSkypeTopicFK = DTO.SkypeTopic_X("SELECT * FROM tbSkypeTopic WHERE EntryID=" + SkypeTopicFK).FirstOrDefault()); } }
        #endif

        #if REPEAT // built in SkypeMessage.Mapped.cs
        SkypeUser _SkypeUserPostedBy;
        #endif

        #if REPEAT // built in SkypeMessage.Mapped.cs
        [InverseProperty("SkypeMessagePostedBys")]
        [ForeignKey("PostedBy")]
        public virtual SkypeUser SkypeUserPostedBy { get { return PostedBy<1 ? null : _SkypeUserPostedBy ?? (_SkypeUserPostedBy = DTO.SkypeUser_X("SELECT * FROM tbSkypeUser WHERE EntryID=" + PostedBy).FirstOrDefault()); } }
        #endif

        #endregion
        #region Static Methods
        #if REPEAT // built in SkypeMessage.Mapped.cs
        static string SysDataSP = "usp_tbSkypeMessage_Virtual_Select";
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
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + Utils.valNull(search) + ","
            + "' AND tbSkypeMessage.EntryID=' + " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + Utils.valNull(search) + ","
            + "' AND tbSkypeMessage.EntryID=' + " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + Utils.valNull(search) + ","
            + "' AND tbSkypeMessage.EntryID=' + " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + Utils.valNull(search) + ","
            + "' AND tbSkypeMessage.EntryID=' + " + id.ToString(CultureInfo.InvariantCulture)
            + "";
        }
        #endregion
    }
    public partial class SkypeMessage_Search 
    {
        #region Primitive properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? EntryID_1_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? EntryID_2_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? SkypeTopicFK_1_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? SkypeTopicFK_2_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? PostedBy_1_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? PostedBy_2_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? DatePosted_1_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? DatePosted_2_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string MessageBody_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string MessageBody_2_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? MessagesID_1_;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? MessagesID_2_;
        #endregion

        #if REPEAT // built in SkypeMessage.Mapped.cs
        string SysDataSP = "usp_tbSkypeMessage_Virtual_Select";
        #endif
        public SkypeMessage_Search() { }
        public string Search()
        {
            return "exec "+SysDataSP+" " 
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",''"
            + (!EntryID_1.HasValue ? "" : "+' AND tbSkypeMessage.EntryID >= '+" + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : "+' AND tbSkypeMessage.EntryID <= '+" + Utils.valNull(EntryID_2.ToString(), true))
            + (!SkypeTopicFK_1.HasValue ? "" : "+' AND tbSkypeMessage.SkypeTopicFK >= '+" + Utils.valNull(SkypeTopicFK_1.ToString(), true))
            + (!SkypeTopicFK_2.HasValue ? "" : "+' AND tbSkypeMessage.SkypeTopicFK <= '+" + Utils.valNull(SkypeTopicFK_2.ToString(), true))
            + (!PostedBy_1.HasValue ? "" : "+' AND tbSkypeMessage.PostedBy >= '+" + Utils.valNull(PostedBy_1.ToString(), true))
            + (!PostedBy_2.HasValue ? "" : "+' AND tbSkypeMessage.PostedBy <= '+" + Utils.valNull(PostedBy_2.ToString(), true))
            + (!DatePosted_1.HasValue ? "" : "+' AND tbSkypeMessage.DatePosted >= '+" + Utils.valNull(Utils.ToDateString(DatePosted_1)))
            + (!DatePosted_2.HasValue ? "" : "+' AND tbSkypeMessage.DatePosted <= '+" + Utils.valNull(Utils.ToDateString(DatePosted_2)))
            + (!MessagesID_1.HasValue ? "" : "+' AND tbSkypeMessage.MessagesID >= '+" + Utils.valNull(MessagesID_1.ToString(), true))
            + (!MessagesID_2.HasValue ? "" : "+' AND tbSkypeMessage.MessagesID <= '+" + Utils.valNull(MessagesID_2.ToString(), true))
            + "";
        }
    }
}
