using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class XSysCategoryMenu_Search
    {
        #if REPEAT // built in XSysCategoryMenu_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "sysX_DataProcedure";
        public string Search()
        {
            return "exec " + this.SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (this.EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") + (this.EntryID_2.HasValue ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.CategoryFK_1.HasValue ? ", @CategoryFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.CategoryFK_1.ToString(), true) : "") + (this.CategoryFK_2.HasValue ? ", @CategoryFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.CategoryFK_2.ToString(), true) : "") + (this.ObjectMenuFK_1.HasValue ? ", @ObjectMenuFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ObjectMenuFK_1.ToString(), true) : "") + (this.ObjectMenuFK_2.HasValue ? ", @ObjectMenuFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.ObjectMenuFK_2.ToString(), true) : "") + (this.ACLRoleFK_1.HasValue ? ", @ACLRoleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ACLRoleFK_1.ToString(), true) : "") + (this.ACLRoleFK_2.HasValue ? ", @ACLRoleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.ACLRoleFK_2.ToString(), true) : "") + (this.ControllerName_1 != null ?  ", @ControllerName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ControllerName_1, false) : "") + (this.ActionName_1 != null ?  ", @ActionName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ActionName_1, false) : "") + (this.MenuName_1 != null ?  ", @MenuName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.MenuName_1, false) : "");
        }
        #endif
    }
}
