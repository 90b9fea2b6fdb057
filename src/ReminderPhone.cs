using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ReminderPhone.Mapped.cs
    [Table("tbReminderPhone", Schema = "dbo")]
    #endif
    public partial class ReminderPhone
    {
        #if REPEAT // built in ReminderPhone.Mapped.cs
        public ReminderPhone() { }
        #endif

        #if REPEAT // built in ReminderPhone.Mapped.cs
        public string _ModelName { get { return nameof(ReminderPhone); } }
        public string _TableName { get { return "tbReminderPhone"; } }
        public string _SelectSQL { get { return "SELECT 0  AS _CurrentModelRow, ISNULL((SELECT COUNT(*) FROM dbo.tbChatUser_v0 r WHERE r.ID = t.ChatUserFK), 0) AS ChatUserFKCount, ISNULL((SELECT COUNT(*) FROM dbo.tbBillReminderCall r WHERE r.ReminderPhoneFK = t.ID), 0) AS BillReminderCallReminderPhoneFKCount, ISNULL((SELECT COUNT(*) FROM dbo.tbBillReminderSms r WHERE r.ReminderPhoneFK = t.ID), 0) AS BillReminderSmsReminderPhoneFKCount, NULL AS _Filler, t.* FROM dbo.tbReminderPhone_v0 t ORDER BY t.ID DESC"; } }
        #endif

        /* Object to Json */
        #if REPEAT // built in ReminderPhone.Mapped.cs
        public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", "'").Replace("'null'", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "'").Replace("'null'", "null").Replace("':'", "':0'").Replace("'/Date(", "'\\/Date("); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&" ) +
                (ChatUserFK < 1 ? "" : (withParents ? "ChatUserChatUserFK=" + ChatUserChatUserFK.ToStringUrlParameters(withParents) + "&" : "ChatUserFK=" + ChatUserFK.ToString() + "&" )) +
                (PhoneNumber < 1 ? "" : "PhoneNumber=" + PhoneNumber.ToString() + "&" ) +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&" ) +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&" ) +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&" ) +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&" ) +
                "IsDeleted=" + IsDeleted.ToString() + "&" + 
                "SysRowVersion=" + SysRowVersion.ToString() + "&" + 
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&" ) +
            "";
        }
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("'null'", ""); }
        #endif

        #if REPEAT // built in ReminderPhone.Mapped.cs
        [InverseProperty(nameof(ChatUser.ReminderPhoneChatUserFKs)), ForeignKey(nameof(ChatUserFK))] public virtual ChatUser ChatUserChatUserFK { get { return ChatUserFK < 1 ? null : (_ChatUserChatUserFK ?? (_ChatUserChatUserFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID = " + ChatUserFK.ToString()).FirstOrDefault())); } }
        #endif

        // One to many

        #if REPEAT // built in ReminderPhone.Mapped.cs
        public virtual async Task<ICollection<BillReminderCall>> BillReminderCallReminderPhoneFKs(string sqlFilter = "") { return await DTO.BillReminderCall_X("SELECT * FROM tbBillReminderCall WHERE ReminderPhoneFK=" + EntryID.ToString() + sqlFilter); }
        public virtual async Task<ICollection<BillReminderSms>> BillReminderSmsReminderPhoneFKs(string sqlFilter = "") { return await DTO.BillReminderSms_X("SELECT * FROM tbBillReminderSms WHERE ReminderPhoneFK=" + EntryID.ToString() + sqlFilter); }
        #endif

        // SPs

        #if REPEAT // built in ReminderPhone.Mapped.cs
        public static string SysDataSP { private get; set; } = nameof(Sys.System.tbReminderPhone_PERI);
        #endif

        #if REPEAT // built in ReminderPhone.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC dbo." + SysDataSP + "_Search @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC dbo." + SysDataSP + "_Search @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @rowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC dbo." + SysDataSP + "_Search @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @rowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC dbo." + SysDataSP + "_Search @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @rowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC dbo." + SysDataSP + "_Search @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @rowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /* Fields... */

        #if REPEAT // built in ReminderPhone.Mapped.cs
        private ChatUser _ChatUserChatUserFK;
        #endif


    }

}
