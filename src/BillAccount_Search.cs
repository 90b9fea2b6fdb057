#pragma warning disable 1591
#pragma warning disable 649

using System;
#if vNetCoreOrGreater
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;
#else
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
#endif

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region BillAccount_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillAccount_Search
    {
        public string Search()
        {
            // SqlStored Procedure parameters
            string sql = "dbo." + SysDataSP;

            sql += " @pSearch="+Utils.GetSessionValue(Sessions.UserEntryID);
            sql += " ,@pEntryID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));
            sql += EntryID_1.HasValue ? " ,@pEntryID_1="+Utils.valNull(EntryID_1.ToString(), true) : "";
            sql += EntryID_2.HasValue ? " ,@pEntryID_2="+Utils.valNull(EntryID_2.ToString(), true) : "";
            sql += ChatUserFK_1.HasValue ? " ,@pChatUserFK_1="+Utils.valNull(ChatUserFK_1.ToString(), true) : "";
            sql += ChatUserFK_2.HasValue ? " ,@pChatUserFK_2="+Utils.valNull(ChatUserFK_2.ToString(), true) : "";
            sql += BillServiceFK_1.HasValue ? " ,@pBillServiceFK_1="+Utils.valNull(BillServiceFK_1.ToString(), true) : "";
            sql += BillServiceFK_2.HasValue ? " ,@pBillServiceFK_2="+Utils.valNull(BillServiceFK_2.ToString(), true) : "";
            sql += AccountNumber_1 != null ? " ,@pAccountNumber_1="+Utils.valNull(AccountNumber_1) : "";
            sql += DateStarted_1.HasValue ? " ,@pDateStarted_1="+Utils.valNull(Utils.ToDateString(DateStarted_1)) : "";
            sql += DateStarted_2.HasValue ? " ,@pDateStarted_2="+Utils.valNull(Utils.ToDateString(DateStarted_2)) : "";
            sql += DateStopped_1.HasValue ? " ,@pDateStopped_1="+Utils.valNull(Utils.ToDateString(DateStopped_1)) : "";
            sql += DateStopped_2.HasValue ? " ,@pDateStopped_2="+Utils.valNull(Utils.ToDateString(DateStopped_2)) : "";
            sql += FriendlyName_1 != null ? " ,@pFriendlyName_1="+Utils.valNull(FriendlyName_1) : "";
            sql += CourierAddressFK_1.HasValue ? " ,@pCourierAddressFK_1="+Utils.valNull(CourierAddressFK_1.ToString(), true) : "";
            sql += CourierAddressFK_2.HasValue ? " ,@pCourierAddressFK_2="+Utils.valNull(CourierAddressFK_2.ToString(), true) : "";
            return sql;
        }

        #region Fields

        private string _SysDataSP = "spQxBillAccount_Search";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #if REPEAT // built in BillAccount_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ChatUserFK_1 { get; set; }
        public int? ChatUserFK_2 { get; set; }
        public int? BillServiceFK_1 { get; set; }
        public int? BillServiceFK_2 { get; set; }
        public string AccountNumber_1 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public string FriendlyName_1 { get; set; }
        public int? CourierAddressFK_1 { get; set; }
        public int? CourierAddressFK_2 { get; set; }
        #endif
        #endregion Fields
    }
    #endregion BillAccount_Search
}
