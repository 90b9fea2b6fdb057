using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class MeetingToDos_Search
    {
        #if REPEAT // built in MeetingToDos.Mapped.cs
        public string Search()
        {
            var search= $@" SELECT @Select *
   FROM  {SysDataSP}
  WHERE UserEntryID_={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
  AND sessionid_='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'"
  + (EntryID_1==null?"":" AND EntryID_ >= "+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))+(EntryID_2==null?"":" AND EntryID_ <= "+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true))
  + (MeetingFK_1==null?"":" AND MeetingFK >= "+ErpWeb.Services.MyCode.Utils.valNull(MeetingFK_1.ToString(),true))+(MeetingFK_2==null?"":" AND MeetingFK <= "+ErpWeb.Services.MyCode.Utils.valNull(MeetingFK_2.ToString(),true))
  + (EmployeeFK_1==null?"":" AND EmployeeFK >= "+ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(),true))+(EmployeeFK_2==null?"":" AND EmployeeFK <= "+ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(),true))
  + (Deadline_1==null?"":" AND Deadline >= "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Deadline_1)))+(Deadline_2==null?"":" AND Deadline <= "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Deadline_2)))
  + (ToDo_1==null?"":" AND ToDo LIKE "+ErpWeb.Services.MyCode.Utils.valNull(ToDo_1,false));
            return search;
        }
        #endif

        #if REPEAT // built in MeetingToDos.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? MeetingFK_1 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public DateTime? Deadline_1 { get; set; }
        public string ToDo_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? MeetingFK_2 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public DateTime? Deadline_2 { get; set; }
        public string ToDo_2 { get; set; }
        #endif
    }
}
