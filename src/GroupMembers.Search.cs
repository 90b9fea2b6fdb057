using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class GroupMembers_Search
    {
        string SysDataSP = "SysData_GroupMembers";

        public GroupMembers_Search() { }

        #if REPEAT // built in GroupMembers.cs
        public string Search()
        {
            return Properties.Resources.DbCommon_CONNECTIONSTRING + SysDataSP + " @CompanyFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @JsonUser=" + Utils.GetSessionValue(Sessions.SessionID)
                    + (!EntryID_1.HasValue ? "" : " and EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
                    + (!EntryID_2.HasValue ? "" : " and EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                    + (!UserGroupFK_1.HasValue ? "" : " and UserGroupFK >= " + Utils.valNull(UserGroupFK_1.ToString(), true))
                    + (!UserGroupFK_2.HasValue ? "" : " and UserGroupFK <= " + Utils.valNull(UserGroupFK_2.ToString(), true))
                    + (!UserDataFK_1.HasValue ? "" : " and UserDataFK >= " + Utils.valNull(UserDataFK_1.ToString(), true))
                    + (!UserDataFK_2.HasValue ? "" : " and UserDataFK <= " + Utils.valNull(UserDataFK_2.ToString(), true))
                    + (!DateJoined_1.HasValue ? "" : " and DateJoined >= " + Utils.valNull(Utils.ToDateString(DateJoined_1)))
                    + (!DateJoined_2.HasValue ? "" : " and DateJoined <= " + Utils.valNull(Utils.ToDateString(DateJoined_2)))
                    + (!DateLeft_1.HasValue ? "" : " and DateLeft >= " + Utils.valNull(Utils.ToDateString(DateLeft_1)))
                    + (!DateLeft_2.HasValue ? "" : " and DateLeft <= " + Utils.valNull(Utils.ToDateString(DateLeft_2)))
                    + (Notes_1 == null ? "" : " and Notes = " + Utils.valNull(Notes_1, false))
            ;
        }
        #endif
    }
}
