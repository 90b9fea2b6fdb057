using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    [Table("tbWsRmtBankEnquiryHdr", Schema = "dbo")]
    public partial class WsRmtBankEnquiryHdr
    {
        #region Enums and Models Info
        [ForeignKey("WsRmtGatewayFunctionsFK"), InverseProperty("WsRmtBankEnquiryHdrWsRmtGatewayFunctionsFKs")]
        public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
        {
            get
            {
                if (WsRmtGatewayFunctionsFK >= 1)
                    return _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK = _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK ?? DTO.WsRmtGatewayFunctions_X("Select * from dbo.tbWsRmtGatewayFunctions with(nolock) Where IsDeleted = 0 and EntryID=" + WsRmtGatewayFunctionsFK.ToString()).FirstOrDefault();
                else
                    return null;
            }
        }
        [ForeignKey("SenderFK"), InverseProperty("WsRmtBankEnquiryHdrSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                if (SenderFK >= 1)
                    return _CustomerBankAccountSenderFK = _CustomerBankAccountSenderFK ?? DTO.CustomerBankAccount_X("Select * from dbo.tbCustomerBankAccount with(nolock) Where IsDeleted = 0 and EntryID=" + SenderFK.ToString()).FirstOrDefault();
                else
                    return null;
            }
        }
        #endregion
        public WsRmtBankEnquiryHdr(){}
        public string _ModelName { get { return "WsRmtBankEnquiryHdr"; } }
        public string _TableName { get { return "tbWsRmtBankEnquiryHdr"; } }

        /*-------------------System Integration---------------*/
        private static string _SysDataSP = "MsSysData";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            search = Utils.valNull(search);
            return "Exec "+ SysDataSP + " 'WsRmtBankEnquiryHdr','ALL','','','','','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "','" + search + "','" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "','" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowFirst(int id, string search = "")
        {
            search = Utils.valNull(search);
            return "Exec " + SysDataSP + " 'WsRmtBankEnquiryHdr','RowFirst','','','','','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "','" + search + "','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowLast(int id, string search = "")
        {
            search = Utils.valNull(search);
            return "Exec " + SysDataSP + " 'WsRmtBankEnquiryHdr','RowLast','','','','','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "','" + search + "','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowPrevious(int id, string search = "")
        {
            search = Utils.valNull(search);
            return "Exec " + SysDataSP + " 'WsRmtBankEnquiryHdr','RowPrevious','','','','','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "','" + search + "','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowNext(int id, string search = "")
        {
            search = Utils.valNull(search);
            return "Exec " + SysDataSP + " 'WsRmtBankEnquiryHdr','RowNext','','','','','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "','" + search + "','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /*-------------------End /System Integration---------------*/
        public string _SelectSQL { get { return "Select * from dbo.tbWsRmtBankEnquiryHdr with(nolock) Where IsDeleted = 0 "; } }
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("=null", "='null'").Replace("&X_Search=null", "&X_Search='null'").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("=null", "='null'").Replace("&X_Search=null", "&X_Search='null'").Replace("=", ":").Replace("&", ",").Replace("'undefined'", "''");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            "" 
            + (EntryID < 1 ?  "" : "&EntryID=" + EntryID.ToString() + "") 
            + (WsRmtGatewayFunctionsFK < 1 ? "" : withParents ? "&WsRmtGatewayFunctionsFK=" + WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) : "&WsRmtGatewayFunctionsFK=" + WsRmtGatewayFunctionsFK.ToString()) 
            + (string.IsNullOrEmpty(REQUEST_ID) ? "" : "&REQUEST_ID=" + REQUEST_ID + "") 
            + (string.IsNullOrEmpty(REQUEST_TS) ? "" : "&REQUEST_TS=" + REQUEST_TS + "") 
            + (string.IsNullOrEmpty(REQUEST_HASH) ? "" : "&REQUEST_HASH=" + REQUEST_HASH + "") 
            + (string.IsNullOrEmpty(SenderName) ? "" : "&SenderName=" + SenderName + "") 
            + (string.IsNullOrEmpty(SenderId) ? "" : "&SenderId=" + SenderId + "") 
            + (SenderFK < 1 ? "" : withParents ? "&SenderFK=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) : "&SenderFK=" + SenderFK.ToString()) 
            + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") 
            + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") 
            + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") 
            + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") 
            + "&IsDeleted=" + IsDeleted.ToString() 
            + "&SysRowVersion=" + SysRowVersion.ToString() 
            + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") 
            + "&X_Search=" + null + ""  
            ;
        }
        //Will Return Parameters List with '&' sep
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "").Replace("X_Search=null", "");
        }
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WsRmtGatewayFunctionsFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_ID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_TS;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_HASH;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SenderFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _CreatedOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _UpdatedOn = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        private WsRmtGatewayFunctions _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK = null;
        private CustomerBankAccount _CustomerBankAccountSenderFK = null;
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string REQUEST_HASH { get { return _REQUEST_HASH; } set { _REQUEST_HASH = value; } }
        public string REQUEST_ID { get { return _REQUEST_ID; } set { _REQUEST_ID = value; } }
        public string REQUEST_TS { get { return _REQUEST_TS; } set { _REQUEST_TS = value; } }
        public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
        public string SenderId { get { return _SenderId; } set { _SenderId = value; } }
        public string SenderName { get { return _SenderName; } set { _SenderName = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        // Names of the users who created and last updated the row (set before a save; not columns).
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public int WsRmtGatewayFunctionsFK { get { return _WsRmtGatewayFunctionsFK; } set { _WsRmtGatewayFunctionsFK = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtBankEnquiryHdr_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_ID_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_TS_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_HASH_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderName_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderId_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _WsRmtGatewayFunctionsFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _WsRmtGatewayFunctionsFK_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _SenderFK_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_ID_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_TS_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_HASH_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderName_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderId_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _SenderFK_2 = null;

        private string _SysDataSP = "MsSysData";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set
            {
                if (value == null || !System.Text.RegularExpressions.Regex.IsMatch(value, @"^(\w+|\[[^\]]+\])(\.(\w+|\[[^\]]+\]))*$"))
                    throw new ArgumentException("Invalid procedure name", "value");
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in WsRmtBankEnquiryHdr_Search.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " 'WsRmtBankEnquiryHdr','Search','','','','','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'" 
            + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (!WsRmtGatewayFunctionsFK_1.HasValue ? "" : ",@WsRmtGatewayFunctionsFK_1=" + Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true))
            + (!WsRmtGatewayFunctionsFK_2.HasValue ? "" : ",@WsRmtGatewayFunctionsFK_2=" + Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true))
            + (REQUEST_ID_1 == null ? "" : ",@REQUEST_ID_1=" + Utils.valNull(REQUEST_ID_1))
            + (REQUEST_TS_1 == null ? "" : ",@REQUEST_TS_1=" + Utils.valNull(REQUEST_TS_1))
            + (REQUEST_HASH_1 == null ? "" : ",@REQUEST_HASH_1=" + Utils.valNull(REQUEST_HASH_1))
            + (SenderName_1 == null ? "" : ",@SenderName_1=" + Utils.valNull(SenderName_1))
            + (SenderId_1 == null ? "" : ",@SenderId_1=" + Utils.valNull(SenderId_1))
            + (!SenderFK_1.HasValue ? "" : ",@SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), true))
            + (!SenderFK_2.HasValue ? "" : ",@SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), true))
         + "";
        }
        #endif
    }
}
