using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in SkypeTopic.Mapped.cs
    [Table(name:"tbSkypeTopic", Schema="dbo")]
    #endif
    public partial class SkypeTopic  { // tbSkypeTopic

private SkypeUser _skypeUserStartedBy;

private static string _sysDataSP = "";

        #if REPEAT // built in SkypeTopic.Mapped.cs
        public  string _ModelName { get { return "SkypeTopic"; } } // SkypeTopic
        public  string _TableName { get { return "tbSkypeTopic"; } } // dbo.tbSkypeTopic
        public  string _SelectSQL { get { return "SELECT * FROM dbo.tbSkypeTopic WHERE `SkypeTopicID` "; } } // dbo.tbSkypeTopic
        #endif



        public override string ToString()
        {

            return ToStringUrlParameters()
            .Replace(": true",": 1")
            .Replace(": false",": 0")
            .Replace("'","")
            ;
        }

        public string ToStringJson(bool withParents = true)
        {

            return ToStringUrlParameters(withParents)
            .Replace(": true",": 1")
            .Replace(": false",": 0")
            .Replace("\"null\"","null")
            .Replace("\"true\"","true")
            .Replace("\"false\"","false")
            ;
        }

        public string ToStringUrlParameters(bool withParents = false) { return ""

 + ", EntryID = " + (this.EntryID<1 ? "'0'" : EntryID.ToString() + "")
 + ", TopicName = " + (string.IsNullOrEmpty(TopicName) ? "NULL" : "'"+TopicName+"'")
 + (StartedBy < 1 ? "" : ", StartedBy = " + (withParents ? "(" + SkypeUserStartedBy.ToStringUrlParameters(withParents) + ")" : StartedBy.ToString() + ""))
 + ", DateStarted = " + DateStarted
 + ", ConversationsID = " + (this.ConversationsID<1 ? "'0'" : ConversationsID.ToString() + "")
 + ", IsExternal = " + IsExternal
 + ", CreatedBy = " + (this.CreatedBy==null ? "NULL" : CreatedBy.ToString() + "")
 + ", CreatedOn = " + (this.CreatedOn==null ? "NULL" : CreatedOn.ToString() + "")
 + ", UpdatedBy = " + (this.UpdatedBy==null ? "NULL" : UpdatedBy.ToString() + "")
 + ", UpdatedOn = " + (this.UpdatedOn==null ? "NULL" : UpdatedOn.ToString() + "")
 + ", IsDeleted = " + IsDeleted
 + ", SysRowVersion = " + SysRowVersion
 + ", SysRef = " + (string.IsNullOrEmpty(SysRef) ? "NULL" : "'"+SysRef+"'")


 ;}





        #if REPEAT // built in SkypeTopic.Mapped.cs
        public string ToStringUrl() { return this.ToStringUrlParameters()
        .Replace(", EntryID", "")
        .Replace("'","")
        ; }
        #endif


        #if REPEAT // built in SkypeTopic.Mapped.cs
        public virtual async Task<ICollection<SkypeMessage>> SkypeMessageSkypeTopicFKs(string sqlFilter = "") { return await SkypeMessage.SelectWhere("WHERE (`SkypeTopicFK` = " + EntryID + ")" + " " + sqlFilter.Trim()); }
        public virtual async Task<ICollection<SkypeParticipants>> SkypeParticipantsSkypeTopicFKs(string sqlFilter = "") { return await SkypeParticipants.SelectWhere("WHERE (`SkypeTopicFK` = " + EntryID + ")" + " " + sqlFilter.Trim()); }
        #endif

        #if REPEAT // built in SkypeTopic.Mapped.cs
        [ForeignKey("StartedBy")] // tbSkypeTopic ,  tbSkypeUser
        [InverseProperty("SkypeTopicStartedBys")]
        public virtual SkypeUser SkypeUserStartedBy { get  { return (this.StartedBy < 1) ? null : this._skypeUserStartedBy = this._skypeUserStartedBy ?? DTO.SkypeUser_X("SELECT * FROM tbSkypeUser WHERE EntryID = " + this.StartedBy).FirstOrDefault(); }  }
        #endif




        #if REPEAT // built in SkypeTopic.Mapped.cs
        public static string ALL(string search = "",int pageNo=1,int pageSize=25) { return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in SkypeTopic.Mapped.cs
        public static string RowFirst(int id,string search = "") { return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in SkypeTopic.Mapped.cs
        public static string RowLast(int id,string search = "") { return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @pre = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in SkypeTopic.Mapped.cs
        public static string RowPrevious(int id,string search = "") { return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @pre = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in SkypeTopic.Mapped.cs
        public static string RowNext(int id,string search = "") { return "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @nxt = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

    }

}
