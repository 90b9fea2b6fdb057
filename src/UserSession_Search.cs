using System;
using System.Data.Entity;
using System.Web;
using System.Web.Security;


using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class UserSession_Search
    {
        #if REPEAT // built in UserSession_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public string ipAddress_1 { get; set; }
        public int? UserDataFK_1 { get; set; }
        public DateTime? Logindate_1 { get; set; }
        public int? PwdCount_1 { get; set; }
        public DateTime? LastDate_1 { get; set; }
        public string LastAction_1 { get; set; }
        public string SessionID_1 { get; set; }
        public bool? IsReadOnly_1 { get; set; }
        public bool? IsSMS_1 { get; set; }
        public bool? IsVoid_1 { get; set; }
        public bool? IsAdminRole_1 { get; set; }
        public bool? IsEmployeeRole_1 { get; set; }
        public int? ACLRoleFK_1 { get; set; }
        #endif

        #if REPEAT // built in UserSession_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public string ipAddress_2 { get; set; }
        public int? UserDataFK_2 { get; set; }
        public DateTime? Logindate_2 { get; set; }
        public int? PwdCount_2 { get; set; }
        public DateTime? LastDate_2 { get; set; }
        public string LastAction_2 { get; set; }
        public string SessionID_2 { get; set; }
        public bool? IsReadOnly_2 { get; set; }
        public bool? IsSMS_2 { get; set; }
        public bool? IsVoid_2 { get; set; }
        public bool? IsAdminRole_2 { get; set; }
        public bool? IsEmployeeRole_2 { get; set; }
        public int? ACLRoleFK_2 { get; set; }
        #endif

        public string Search()
        {

            return ""
                + $" exec spGet_GetData @SysDataSP = '{SysDataSP}' , " 
                + $" @SessionUserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")} , " 
                + $" @SessionID =  {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))} " 
                 + $"{(EntryID_1.HasValue ? $" , @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")}"
                 + $"{(EntryID_2.HasValue ? $" , @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")}"
                 + $"{((ipAddress_1 != null) ? $" , @ipAddress_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ipAddress_1, false) : "")}"
                 + $"{(UserDataFK_1.HasValue ? $" , @UserDataFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_1.ToString(), true) : "")}"
                 + $"{(UserDataFK_2.HasValue ? $" , @UserDataFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_2.ToString(), true) : "")}"
                 + $"{(Logindate_1.HasValue ? $" , @Logindate_1 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(Logindate_1)) : "")}"
                 + $"{(Logindate_2.HasValue ? $" , @Logindate_2 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(Logindate_2)) : "")}"
                 + $"{(PwdCount_1.HasValue ? $" , @PwdCount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PwdCount_1.ToString(), true) : "")}"
                 + $"{(PwdCount_2.HasValue ? $" , @PwdCount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PwdCount_2.ToString(), true) : "")}"
                 + $"{(LastDate_1.HasValue ? $" , @LastDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(LastDate_1)) : "")}"
                 + $"{(LastDate_2.HasValue ? $" , @LastDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(LastDate_2)) : "")}"
                 + $"{((LastAction_1 != null) ? $" , @LastAction_1 = " + ErpWeb.Services.MyCode.Utils.valNull(LastAction_1, false) : "")}"
                 + $"{((SessionID_1 != null) ? $" , @SessionID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SessionID_1, false) : "")}"
                 + $"{(IsReadOnly_1.HasValue ? $" , @IsReadOnly_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsReadOnly_1.ToString(), true) : "")}"
                 + $"{(IsSMS_1.HasValue ? $" , @IsSMS_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsSMS_1.ToString(), true) : "")}"
                 + $"{(IsVoid_1.HasValue ? $" , @IsVoid_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsVoid_1.ToString(), true) : "")}"
                 + $"{(IsAdminRole_1.HasValue ? $" , @IsAdminRole_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsAdminRole_1.ToString(), true) : "")}"
                 + $"{(IsEmployeeRole_1.HasValue ? $" , @IsEmployeeRole_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsEmployeeRole_1.ToString(), true) : "")}"
                 + $"{(ACLRoleFK_1.HasValue ? $" , @ACLRoleFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ACLRoleFK_1.ToString(), true) : "")}"
                 + $"{(ACLRoleFK_2.HasValue ? $" , @ACLRoleFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ACLRoleFK_2.ToString(), true) : "")}"
                 + ""
                ;
        }

        string _ModelName = "UserSession_Search";
    }
}
