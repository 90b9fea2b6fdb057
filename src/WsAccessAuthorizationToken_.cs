using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;


using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWsAccessAuthorizationToken", Schema = "dbo")]
    public partial class WsAccessAuthorizationToken
    {
        public string _ModelName { get { return "WsAccessAuthorizationToken"; } } 
        public string _TableName { get { return "[dbo].[tbWsAccessAuthorizationToken]"; } }
        public string _SelectSQL { get { return "SELECT [EntryID],[WsAccessApiFK],[CustomerID],[UserName],[Password],[AppId],[ResponseCode],[ErrorMessage],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM [dbo].[tbWsAccessAuthorizationToken]"; } }

 
        public override string ToString() { return ToStringUrlParameters().Replace("/","").Replace("~","");  }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("/","").Replace("~","") .Replace(",", "," + Environment.NewLine).Replace("{", "{" + Environment.NewLine).Replace("}", "}" + Environment.NewLine); }

        public string ToStringUrlParameters(bool withParents = false)
        {
         return "/"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID + "~")
                + (WsAccessApiFK < 1 ? "" : (withParents? "WsAccessApiWsAccessApiFK" + WsAccessApiWsAccessApiFK.ToStringUrlParameters(withParents) + "/" : "WsAccessApiFK/" + WsAccessApiFK + "~"))
                + (string.IsNullOrEmpty(CustomerID) ? "" : "CustomerID=" + CustomerID + "~")
                + (string.IsNullOrEmpty(UserName) ? "" : "UserName=" + UserName + "~")
                + (string.IsNullOrEmpty(Password) ? "" : "Password=******~")
                + (string.IsNullOrEmpty(AppId) ? "" : "AppId=" + AppId + "~")
                + (string.IsNullOrEmpty(ResponseCode) ? "" : "ResponseCode=" + ResponseCode + "~")
                + (string.IsNullOrEmpty(ErrorMessage) ? "" : "ErrorMessage=" + ErrorMessage + "~")
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "~")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "~")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "~")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "~")
                + "IsDeleted=" + IsDeleted + "~"
                + "SysRowVersion=" + SysRowVersion + "~"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "~")
                + ".";
        }
        public string ToStringUrl()
        {
         return ToStringUrlParameters().Replace("/","").Replace(".","").Replace("~","");
        }


        private WsAccessApi _WsAccessApiWsAccessApiFK;

                [ForeignKey("WsAccessApiFK")]
        [InverseProperty("WsAccessAuthorizationTokenWsAccessApiFKs")]
        public virtual WsAccessApi WsAccessApiWsAccessApiFK
            {
                get
                {
                    if(this.WsAccessApiFK >= 1)
                    {
                        if(_WsAccessApiWsAccessApiFK == null)
                        {
                            _WsAccessApiWsAccessApiFK = DTO.WsAccessApi_X("SELECT * FROM [dbo].[tbWsAccessApi] WHERE [EntryID]=" + WsAccessApiFK).FirstOrDefault();
                        }
                        return _WsAccessApiWsAccessApiFK;
                    } else
                    {
                        return null;
                    }
                }
            }

        public virtual async Task<System.Collections.Generic.ICollection<WsAccessAccountBalance>> WsAccessAccountBalanceWsAccessAuthorizationTokenFKs(string sqlFilter = "")
            {
                if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                return await DTO.WsAccessAccountBalance("SELECT * FROM [dbo].[tbWsAccessAccountBalance] WHERE [WsAccessAuthorizationTokenFK]=" + EntryID + " " + (string.IsNullOrWhiteSpace(sqlFilter)? "" : " AND " + sqlFilter) + " ORDER BY [EntryID]");
            }
            public virtual async Task<System.Collections.Generic.ICollection<WsAccessAccountStmt>> WsAccessAccountStmtWsAccessAuthorizationTokenFKs(string sqlFilter = "")
            {
                if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                return await DTO.WsAccessAccountStmt("SELECT * FROM [dbo].[tbWsAccessAccountStmt] WHERE [WsAccessAuthorizationTokenFK]=" + EntryID + " " + (string.IsNullOrWhiteSpace(sqlFilter)? "" : " AND " + sqlFilter) + " ORDER BY [EntryID]");
            }
    

        //ServiceAPI
        public static string SysDataSP { private get; set; } = "dbo.spSysDataII";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
        {
            return "EXECUTE " + SysDataSP + " @Url='WsAccessAuthorizationToken/ALL',@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
            + ",@Search=" +   Utils.valNull(search)
            + ",@PageNo=" +   pageNo.ToString(CultureInfo.InvariantCulture)
            + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
            + "";
        }
        public static string RowFirst(int id, string search = "") { return "EXECUTE " + SysDataSP + " @Url='WsAccessAuthorizationToken/RowFirst',@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" +  Utils.valNull(search) + ",@ID=" +   id.ToString(CultureInfo.InvariantCulture) + "" + ""; }
        public static string RowLast(int id, string search = "") { return "EXECUTE " + SysDataSP + " @Url='WsAccessAuthorizationToken/RowLast',@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" +  Utils.valNull(search) + ",@ID=" +   id.ToString(CultureInfo.InvariantCulture) + "" + ""; }
        public static string RowPrevious(int id, string search = "") { return "EXECUTE " + SysDataSP + " @Url='WsAccessAuthorizationToken/RowPrevious',@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" +  Utils.valNull(search) + ",@ID=" +   id.ToString(CultureInfo.InvariantCulture) + "" + ""; }
        public static string RowNext(int id, string search = "") { return "EXECUTE " + SysDataSP + " @Url='WsAccessAuthorizationToken/RowNext',@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" +  Utils.valNull(search) + ",@ID=" +   id.ToString(CultureInfo.InvariantCulture) + "" + ""; }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AppId { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CustomerID { get; set; }
        public int EntryID { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsDeleted { get; set; }
        public string Password { get; set; }
        public string ResponseCode { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string UserName { get; set; }
        public int WsAccessApiFK { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsAccessAuthorizationToken_Search
    {

        //Search Property
        public string SysDataSP { private get; set; } = "dbo.spSysDataII";
        #if REPEAT // built in WsAccessAuthorizationToken_Search.cs
        public string Search() 
        {
            return "EXECUTE " + SysDataSP + " @Url='WsAccessAuthorizationToken/Search',@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "":",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "":",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (WsAccessApiFK_1 == null ? "":",@WsAccessApiFK_1=" + Utils.valNull(WsAccessApiFK_1.ToString(), true)) + (WsAccessApiFK_2 == null ? "":",@WsAccessApiFK_2=" + Utils.valNull(WsAccessApiFK_2.ToString(), true)) 
                + (CustomerID_1 == null ? "":",@CustomerID_1=" + Utils.valNull(CustomerID_1,false)) + (UserName_1 == null ? "":",@UserName_1=" + Utils.valNull(UserName_1,false)) + (Password_1 == null ? "":",@Password_1=" + Utils.valNull(Password_1,false)) + (AppId_1 == null ? "":",@AppId_1=" + Utils.valNull(AppId_1,false)) + (ResponseCode_1 == null ? "":",@ResponseCode_1=" + Utils.valNull(ResponseCode_1,false)) + (ErrorMessage_1 == null ? "":",@ErrorMessage_1=" + Utils.valNull(ErrorMessage_1,false));
        }
        #endif

      
    }
}
