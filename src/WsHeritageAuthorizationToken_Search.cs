using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsHeritageAuthorizationToken_Search
    {

        #region "System Data SP "
        string _SysDataSP = "SysDataAPIGET_WsHeritageAuthorizationToken";
        public string SysDataSP
        {
            private get { return _SysDataSP; }

            set { _SysDataSP = value; }

        }
        #if REPEAT // built in WsHeritageAuthorizationToken_Search.Criteria.cs
        public string Search()
        {
            string sql = "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (this.EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) 
            + (this.EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) 
            + (this.WsheritageApiFK_1 == null ? "" : ", @WsheritageApiFK_1 = " + Utils.valNull(this.WsheritageApiFK_1.ToString(), true)) 
            + (this.WsheritageApiFK_2 == null ? "" : ", @WsheritageApiFK_2 = " + Utils.valNull(this.WsheritageApiFK_2.ToString(), true)) 
            + (this.CustomerID_1 == null ? "" : ", @CustomerID_1 = " + Utils.valNull(this.CustomerID_1))
            + (this.UserName_1 == null ? "" : ", @UserName_1 = " + Utils.valNull(this.UserName_1))
            + (this.Password_1 == null ? "" : ", @Password_1 = " + Utils.valNull(this.Password_1))
            + (this.Token_1 == null ? "" : ", @Token_1 = " + Utils.valNull(this.Token_1))
            + (this.ResponseCode_1 == null ? "" : ", @ResponseCode_1 = " + Utils.valNull(this.ResponseCode_1))
            + (this.ErrorMessage_1 == null ? "" : ", @ErrorMessage_1 = " + Utils.valNull(this.ErrorMessage_1))            ;
            return sql;
        }
        #endif
        #endregion
    }
}
