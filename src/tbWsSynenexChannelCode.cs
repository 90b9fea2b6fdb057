using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    #region Model
    #if REPEAT // built in WsSynenexChannelCode.cs
    [Table("tbWsSynenexChannelCode", Schema = "dbo")]
    #endif
    public partial class WsSynenexChannelCode
    {
        #if REPEAT // built in WsSynenexChannelCode.cs
        public WsSynenexChannelCode() { }
        public static string SysDataSP { private get; set; } = "sysdata_spName_Do_WsSynenexChannelCode";
        #endif

        #region Public Properties
        #if REPEAT // built in WsSynenexChannelCode.cs
        public string _ModelName { get { return "Ws Synenex Channel Code"; } }
        public string _TableName { get { return "tbWsSynenexChannelCode"; } }
        public string _SelectSQL { get { return "select EntryID,ChannelCodeName,ChannelCodeValue,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion /** table **/ /** where **/ /** orderby **/"; } }
        #endif

        #if REPEAT // built in WsSynenexChannelCode.cs
        public int EntryID { get; set; }
        public string ChannelCodeName { get; set; }
        public string ChannelCodeValue { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif
        #endregion

        #region ToString
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(App._Q, App._Q2).Replace(App._S, App._S2).Replace(App._A, "");
        }

        #if REPEAT // built in WsSynenexChannelCode.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(App._Q, App._Q2).Replace(App._S, App._S2).Replace(App._LL, App._LL2).Replace(App._L, App._LL).Replace(App._LL, App._RR);
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + App._A
            + (EntryID >= 1 ? "EntryID=" + EntryID + App._A : "")
            + (string.IsNullOrEmpty(ChannelCodeName) ? "" : "ChannelCodeName=" + ChannelCodeName + App._A)
            + (string.IsNullOrEmpty(ChannelCodeValue) ? "" : "ChannelCodeValue=" + ChannelCodeValue + App._A)
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + App._A)
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + App._A)
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + App._A)
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + App._A)
            + "IsDeleted=" + IsDeleted + App._A
            + "SysRowVersion=" + SysRowVersion
            + App._A;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(App._A, "").Replace(App._QQ, "").Replace(App._A, "");
        }
        #endregion
        #region Relationships Parent/Sub
        #if REPEAT // built in WsSynenexChannelCode.cs
        public virtual async Task<ICollection<WsSynenexAccountBalance>> WsSynenexAccountBalanceWsSynenexChannelCodeFKs(string sqlFilter = "")
        {
            synenex dc = new synenex();
            ICollection<WsSynenexAccountBalance> list = await dc.Database.SqlQuery<WsSynenexAccountBalance>(new WsSynenexAccountBalance()._SelectSQL.Replace(App._X, " from tbWsSynenexAccountBalance ")
            + " where ChannelCodeEntryID='" + EntryID + "' and NOT IsDeleted != 0 " + sqlFilter).ToListAsync();
            return list;
        }
        public virtual async Task<ICollection<WsSynenexFundTransfer>> WsSynenexFundTransferWsSynenexChannelCodeFKs(string sqlFilter = "")
        {
            synenex dc = new synenex();
            ICollection<WsSynenexFundTransfer> list = await dc.Database.SqlQuery<WsSynenexFundTransfer>(new WsSynenexFundTransfer()._SelectSQL.Replace(App._X, " from tbWsSynenexFundTransfer ")
            + " where ChannelCodeEntryID='" + EntryID + "' and NOT IsDeleted != 0 " + sqlFilter).ToListAsync();
            return list;
        }
        public virtual async Task<ICollection<WsSynenexNameEnquiry>> WsSynenexNameEnquiryWsSynenexChannelCodeFKs(string sqlFilter = "")
        {
            synenex dc = new synenex();
            ICollection<WsSynenexNameEnquiry> list = await dc.Database.SqlQuery<WsSynenexNameEnquiry>(new WsSynenexNameEnquiry()._SelectSQL.Replace(App._X, " from tbWsSynenexNameEnquiry ")
            + " where ChannelCodeEntryID='" + EntryID + "' and NOT IsDeleted != 0 " + sqlFilter).ToListAsync();
            return list;
        }
        public virtual async Task<ICollection<WsSynenexUserAccounts>> WsSynenexUserAccountsWsSynenexChannelCodeFKs(string sqlFilter = "")
        {
            synenex dc = new synenex();
            ICollection<WsSynenexUserAccounts> list = await dc.Database.SqlQuery<WsSynenexUserAccounts>(new WsSynenexUserAccounts()._SelectSQL.Replace(App._X, " from tbWsSynenexUserAccounts ")
            + " where ChannelCodeEntryID='" + EntryID + "' and NOT IsDeleted != 0 " + sqlFilter).ToListAsync();
            return list;
        }
        #endif
        #endregion

        #region SQL Methods
        #if REPEAT // built in WsSynenexChannelCode.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec [" + SysDataSP +
            "] @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", @pSearch=" + MyCode.Utils.valNull(search) +
            ", @pPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
            ", @pPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsSynenexChannelCode.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec [" + SysDataSP +
            "] @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", @pSearch=" + MyCode.Utils.valNull(search) +
            ", @pEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in WsSynenexChannelCode.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec [" + SysDataSP +
            "] @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", @pSearch=" + MyCode.Utils.valNull(search) +
            ", @pEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsSynenexChannelCode.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec [" + SysDataSP +
            "] @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", @pSearch=" + MyCode.Utils.valNull(search) +
            ", @pEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in WsSynenexChannelCode.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec [" + SysDataSP +
            "] @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            ", @pSearch=" + MyCode.Utils.valNull(search) +
            ", @pEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }
    #endregion

    #region SearchClass
    public partial class WsSynenexChannelCode_Search
    {
        #if REPEAT // built in WsSynenexChannelCode.cs
        public WsSynenexChannelCode_Search() { }
        public string SysDataSP { private get; set; } = "sysdata_spName_Do_WsSynenexChannelCode";
        public int? EntryID_1 { get; set; }
        public string ChannelCodeName_1 { get; set; }
        public string ChannelCodeValue_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ChannelCodeName_2 { get; set; }
        public string ChannelCodeValue_2 { get; set; }
        #endif
        
        #if REPEAT // built in WsSynenexChannelCode.cs
        public string Search()
        {
            return "exec [" + SysDataSP +
            "] @pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @pSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1.HasValue ? ", @pEntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), isnumeric: true) : "") +
            (EntryID_2.HasValue ? ", @pEntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), isnumeric: true) : "") +
            (ChannelCodeName_1 == null ? "" : ", @pChannelCodeName=" + MyCode.Utils.valNull(ChannelCodeName_1, isnumeric: false)) +
            (ChannelCodeValue_1 == null ? "" : ", @pChannelCodeValue=" + MyCode.Utils.valNull(ChannelCodeValue_1, isnumeric: false));
        }
        #endif
    }
    #endregion
}
