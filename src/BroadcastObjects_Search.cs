using System.Data.SqlClient;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class BroadcastObjects_Search
    {
        #if REPEAT // built in BroadcastObjects_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "sp_SysData_901_BroadcastObjects";
        #endif

        public string Search()
        {
            return ""
                + @" exec " + (SysDataSP)
                + @"	 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                + @"	,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                + (EntryID_1 == null ? "" : @"	,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : @"	,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (ObjectsFK_1 == null ? "" : @"	,@ObjectsFK_1 = " + Utils.valNull(ObjectsFK_1.ToString(), true))
                + (ObjectsFK_2 == null ? "" : @"	,@ObjectsFK_2 = " + Utils.valNull(ObjectsFK_2.ToString(), true))
                + (NoncorporateGroupFK_1 == null ? "" : @"	,@NoncorporateGroupFK_1 = " + Utils.valNull(NoncorporateGroupFK_1.ToString(), true))
                + (NoncorporateGroupFK_2 == null ? "" : @"	,@NoncorporateGroupFK_2 = " + Utils.valNull(NoncorporateGroupFK_2.ToString(), true))
                + (CorporateGroupFK_1 == null ? "" : @"	,@CorporateGroupFK_1 = " + Utils.valNull(CorporateGroupFK_1.ToString(), true))
                + (CorporateGroupFK_2 == null ? "" : @"	,@CorporateGroupFK_2 = " + Utils.valNull(CorporateGroupFK_2.ToString(), true))
                + (CustomerGroupFK_1 == null ? "" : @"	,@CustomerGroupFK_1 = " + Utils.valNull(CustomerGroupFK_1.ToString(), true))
                + (CustomerGroupFK_2 == null ? "" : @"	,@CustomerGroupFK_2 = " + Utils.valNull(CustomerGroupFK_2.ToString(), true))
                + (EmployeeGroupFK_1 == null ? "" : @"	,@EmployeeGroupFK_1 = " + Utils.valNull(EmployeeGroupFK_1.ToString(), true))
                + (EmployeeGroupFK_2 == null ? "" : @"	,@EmployeeGroupFK_2 = " + Utils.valNull(EmployeeGroupFK_2.ToString(), true))
                + (UserGroupFK_1 == null ? "" : @"	,@UserGroupFK_1 = " + Utils.valNull(UserGroupFK_1.ToString(), true))
                + (UserGroupFK_2 == null ? "" : @"	,@UserGroupFK_2 = " + Utils.valNull(UserGroupFK_2.ToString(), true))
                + (NotifyEmail_1 == null ? "" : @"	,@NotifyEmail_1 = " + Utils.valNull(NotifyEmail_1.ToString(), true))
                + (NotifySms_1 == null ? "" : @"	,@NotifySms_1 = " + Utils.valNull(NotifySms_1.ToString(), true))
            ;
        }

        #if REPEAT // built in BroadcastObjects_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ObjectsFK_1 { get; set; }
        public int? ObjectsFK_2 { get; set; }
        public int? NoncorporateGroupFK_1 { get; set; }
        public int? NoncorporateGroupFK_2 { get; set; }
        public int? CorporateGroupFK_1 { get; set; }
        public int? CorporateGroupFK_2 { get; set; }
        public int? CustomerGroupFK_1 { get; set; }
        public int? CustomerGroupFK_2 { get; set; }
        public int? EmployeeGroupFK_1 { get; set; }
        public int? EmployeeGroupFK_2 { get; set; }
        public int? UserGroupFK_1 { get; set; }
        public int? UserGroupFK_2 { get; set; }
        public bool? NotifyEmail_1 { get; set; }
        public bool? NotifySms_1 { get; set; }
        public bool? NotifyEmail_2 { get; set; }
        public bool? NotifySms_2 { get; set; }
        #endif
    }
}
