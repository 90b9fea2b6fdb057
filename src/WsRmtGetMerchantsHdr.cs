namespace ErpWeb.Services.Models
{
    #region

    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System;
    using System.Collections.Generic;
    using static MyCode.Utils;

    #endregion

    [Table("tbWsRmtGetMerchantsHdr", Schema = "dbo")]
    public partial class WsRmtGetMerchantsHdr
    {
        public static string SysDataSP { private get; set; } = "sysdata";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [" + SysDataSP + "].syssps_CustomSearch " +
                                        "@pUserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", " +
                                        "@pSessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                                        ", @pSearch=" + valNull(search) +
                                        ", @pPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                                        ", @pPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "].syssps_CustomSearch " +
                                        "@pUserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", " +
                                        "@pSessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                                        ", @pSearch=" + valNull(search) +
                                        ", @pEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "].syssps_CustomSearch " +
                                        "@pUserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", " +
                                        "@pSessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                                        ", @pSearch=" + valNull(search) +
                                        ", @pLastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "].syssps_CustomSearch " +
                                        "@pUserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", " +
                                        "@pSessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                                        ", @pSearch=" + valNull(search) +
                                        ", @pPreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC [" + SysDataSP + "].syssps_CustomSearch " +
                                        "@pUserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", " +
                                        "@pSessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                                        ", @pSearch=" + valNull(search) +
                                        ", @pNextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string _ModelName
        {
            get
            { return "WsRmtGetMerchantsHdr"; }
        }

        public string _TableName
        {
            get
            { return "dbo.tbWsRmtGetMerchantsHdr"; }
        }

        public string _SelectSQL
        {
            get
            { return "SELECT * FROM dbo.tbWsRmtGetMerchantsHdr"; }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "{").Replace("&", "}").Replace("'", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", "}").Replace("=", ":").Replace("'", "\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                            + "?"
                            + (this.EntryID >= 1 ? "EntryID=" + this.EntryID + "&" : "EntryID=ID&")
                            + (this.WsRmtGatewayFunctionsFK < 1 ? "" : withParents ? "WsRmtGatewayFunctionsFK=" + this.WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) + "&" : "WsRmtGatewayFunctionsFK=" + this.WsRmtGatewayFunctionsFK.ToString() + "&")
                            + (string.IsNullOrEmpty(this.REQUEST_ID) ? "REQUEST_ID=&" : "REQUEST_ID=" + this.REQUEST_ID + "&")
                            + (string.IsNullOrEmpty(this.REQUEST_TS) ? "REQUEST_TS=&" : "REQUEST_TS=" + this.REQUEST_TS + "&")
                            + (string.IsNullOrEmpty(this.REQUEST_HASH) ? "REQUEST_HASH=&" : "REQUEST_HASH=" + this.REQUEST_HASH + "&")
                            + (string.IsNullOrEmpty(this.SenderName) ? "SenderName=&" : "SenderName=" + this.SenderName + "&")
                            + (string.IsNullOrEmpty(this.SenderId) ? "SenderId=&" : "SenderId=" + this.SenderId + "&")
                            + (this.SenderFK < 1 ? "" : withParents ? "SenderFK=" + this.CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "&" : "SenderFK=" + this.SenderFK.ToString() + "&")
                            + (this.CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + this.CreatedBy + "&")
                            + (this.CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn + "&")
                            + (this.UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + this.UpdatedBy + "&")
                            + (this.UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn + "&")
                            + "IsDeleted=" + this.IsDeleted + "&"
                            + "SysRowVersion=" + this.SysRowVersion + "&"
                            + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : "SysRef=" + this.SysRef + "&")
                            + "";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #region Foreign Keys Lazy Loading

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.WsRmtGetMerchantsIn>> WsRmtGetMerchantsInWsRmtGetMerchantsHdrFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return ErpWeb.Services.Models.DTO.WsRmtGetMerchantsIn_X("SELECT * FROM tbWsRmtGetMerchantsIn WHERE WsRmtGetMerchantsHdrFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.WsRmtGetMerchantsOut>> WsRmtGetMerchantsOutWsRmtGetMerchantsHdrFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return ErpWeb.Services.Models.DTO.WsRmtGetMerchantsOut_X("SELECT * FROM tbWsRmtGetMerchantsOut WHERE WsRmtGetMerchantsHdrFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }

        #endregion

        #region Navigation Properties

        private WsRmtGatewayFunctions _wsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;
        private CustomerBankAccount _customerBankAccountSenderFK;

        [ForeignKey("WsRmtGatewayFunctionsFK")]
        [InverseProperty("WsRmtGetMerchantsHdrWsRmtGatewayFunctionsFKs")]
        public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
        {
            get
            {
                return (this.WsRmtGatewayFunctionsFK >= 1 ? (this._wsRmtGatewayFunctionsWsRmtGatewayFunctionsFK ?? (this._wsRmtGatewayFunctionsWsRmtGatewayFunctionsFK = DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID = " + this.WsRmtGatewayFunctionsFK).FirstOrDefault())) : null);
            }
        }

        [ForeignKey("SenderFK")]
        [InverseProperty("WsRmtGetMerchantsHdrSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                return (this.SenderFK >= 1 ? (this._customerBankAccountSenderFK ?? (this._customerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.SenderFK).FirstOrDefault())) : null);
            }
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string REQUEST_HASH { get; set; }
        public string REQUEST_ID { get; set; }
        public string REQUEST_TS { get; set; }
        public int SenderFK { get; set; }
        public string SenderId { get; set; }
        public string SenderName { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int WsRmtGatewayFunctionsFK { get; set; }
    }

    public partial class WsRmtGetMerchantsHdr_Search
    {

        #if REPEAT // built in WsRmtGetMerchantsHdr.Search.cs
        public string SysDataSP { private get; set; } = "sysdata";
        #endif

        public string Search()
        {
            return "EXEC [" + SysDataSP + "].syssps_CustomSearch " +
                                        "@pUserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", " +
                                        "@pSessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                                        (this.EntryID_1.HasValue ? ", @pEntryID_1=" + valNull(this.EntryID_1.ToString(), true) : "") +
                                        (this.EntryID_2.HasValue ? ", @pEntryID_2=" + valNull(this.EntryID_2.ToString(), true) : "") +
                                        (this.WsRmtGatewayFunctionsFK_1.HasValue ? ", @pWsRmtGatewayFunctionsFK_1=" + valNull(this.WsRmtGatewayFunctionsFK_1.ToString(), true) : "") +
                                        (this.WsRmtGatewayFunctionsFK_2.HasValue ? ", @pWsRmtGatewayFunctionsFK_2=" + valNull(this.WsRmtGatewayFunctionsFK_2.ToString(), true) : "") +
                                        (this.REQUEST_ID_1 != null ? ", @pREQUEST_ID_1=" + valNull(this.REQUEST_ID_1, false) : "") +
                                        (this.REQUEST_TS_1 != null ? ", @pREQUEST_TS_1=" + valNull(this.REQUEST_TS_1, false) : "") +
                                        (this.REQUEST_HASH_1 != null ? ", @pREQUEST_HASH_1=" + valNull(this.REQUEST_HASH_1, false) : "") +
                                        (this.SenderName_1 != null ? ", @pSenderName_1=" + valNull(this.SenderName_1, false) : "") +
                                        (this.SenderId_1 != null ? ", @pSenderId_1=" + valNull(this.SenderId_1, false) : "") +
                                        (this.SenderFK_1.HasValue ? ", @pSenderFK_1=" + valNull(this.SenderFK_1.ToString(), true) : "") +
                                        (this.SenderFK_2.HasValue ? ", @pSenderFK_2=" + valNull(this.SenderFK_2.ToString(), true) : "") +
                                        "";
        }
    }
}
