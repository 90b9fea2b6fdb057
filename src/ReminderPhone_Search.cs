using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /* Search */
    public partial class ReminderPhone_Search
    {
        #if REPEAT // built in ReminderPhone.Mapped.cs
        public ReminderPhone_Search() { }
        #endif
        private string _SysDataSP = nameof(Sys.System.tbReminderPhone_PERI); 
        #if REPEAT // built in ReminderPhone.Mapped.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
    
        #if REPEAT // built in ReminderPhone.Mapped.cs
        public string Search()
        {
            return "EXEC dbo." + SysDataSP + "_Search" +
                " @UserFK="      + Utils.GetSessionValue(Sessions.UserEntryID     ) +
                ", @SessionID="  + Utils.GetSessionValue(Sessions.SessionID       ) +
                (!EntryID_1.HasValue ? "" : ", @EntryID_1="   + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", @EntryID_2="   + Utils.valNull(EntryID_2.ToString(), true)) +
                (!ChatUserFK_1.HasValue ? "" : ", @ChatUserFK_1="   + Utils.valNull(ChatUserFK_1.ToString(), true)) +
                (!ChatUserFK_2.HasValue ? "" : ", @ChatUserFK_2="   + Utils.valNull(ChatUserFK_2.ToString(), true)) +
                (!PhoneNumber_1.HasValue ? "" : ", @PhoneNumber_1="   + Utils.valNull(PhoneNumber_1.ToString(), true)) +
                (!PhoneNumber_2.HasValue ? "" : ", @PhoneNumber_2="   + Utils.valNull(PhoneNumber_2.ToString(), true)) +
            "";
        }
        #endif
    }
}
