using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WsRmtBulkSendPaymentReqStatusOut.Mapped.cs
    [Table(name: "tbWsRmtBulkSendPaymentReqStatusOut", Schema = "dbo")]
    #endif
    public partial class WsRmtBulkSendPaymentReqStatusOut
    {

        #region model

        private WsRmtBulkSendPaymentReqStatusHdr _wsRmtBulkSendPaymentReqStatusHdr;

       #if REPEAT // built in WsRmtBulkSendPaymentReqStatusOut.Mapped.cs
       public WsRmtBulkSendPaymentReqStatusOut() {
        }
       #endif

        private static string _SysDataSP = "ErpSys.Data.WsRmtBulkSendPaymentReqStatusOut.exe";
        #if REPEAT // built in WsRmtBulkSendPaymentReqStatusOut.Mapped.cs
        public string _ModelName { get { return "WsRmtBulkSendPaymentReqStatusOut"; } }
        public string _TableName { get { return "tbWsRmtBulkSendPaymentReqStatusOut"; } }
        public string _SelectSQL { get { return @"SELECT  [EntryID],[WsRmtBulkSendPaymentReqStatusHdrFK],[BulkRef],[DebitAccountToken],[TotalAmount],[StatusCode],[StatusMessage],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysUser],[SysRef],[ObsoleteRef] FROM ["+ _TableName + "] (nolock)  "; } }
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&}", "}").Replace("??", "?").Replace("&", "");
        }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqStatusOut.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return (ToStringUrlParameters(withParents).TrimEnd('&') + "\"}").Replace("&}", "}").Replace("??", "?").Replace("&", "\", \"").Replace("=", "\": \"").Replace("?", "{ \"");
        }
        #endif

        #if REPEAT // built in WsRmtBulkSendPaymentReqStatusOut.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                +(EntryID            < 1  ? "" : "EntryID="+ EntryID+"&")
                +(WsRmtBulkSendPaymentReqStatusHdrFK   < 1  ? "" :(withParents == false ? "WsRmtBulkSendPaymentReqStatusHdrFK="+ WsRmtBulkSendPaymentReqStatusHdrFK + "&" : "WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK=" + WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK.ToStringUrlParameters(withParents) + "}&"))
                +(string.IsNullOrEmpty(bulkRef)                            ? "" : "BulkRef="+ bulkRef +"&")
                +(string.IsNullOrEmpty(debitAccountToken)                            ? "" : "DebitAccountToken="+ debitAccountToken +"&")
                +(totalAmount            == decimal.Zero ? "" : "TotalAmount="+ totalAmount+"&")
                +(string.IsNullOrEmpty(statusCode)                            ? "" : "StatusCode="+ statusCode +"&")
                +(string.IsNullOrEmpty(statusMessage)                            ? "" : "StatusMessage="+ statusMessage +"&")
                +(CreatedBy               == null  ? "" : "CreatedBy="+ CreatedBy+"&")
                +(CreatedOn               == null  ? "" : "CreatedOn="+ CreatedOn+"&")
                +(UpdatedBy               == null  ? "" : "UpdatedBy="+ UpdatedBy+"&")
                +(UpdatedOn               == null  ? "" : "UpdatedOn="+ UpdatedOn+"&")
                +"IsDeleted="+ IsDeleted+"&"
                +"SysRowVersion="+ SysRowVersion+"&"
                +(string.IsNullOrEmpty(SysRef)                            ? "" : "SysRef="+ SysRef +"&")
                +"";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?","").Replace("&","");
        }
        #endif
        #endregion model

        #region Parent

        #if REPEAT // built in WsRmtBulkSendPaymentReqStatusOut.Mapped.cs
        [ForeignKey("WsRmtBulkSendPaymentReqStatusHdrFK")]
        [InverseProperty("WsRmtBulkSendPaymentReqStatusOutWsRmtBulkSendPaymentReqStatusHdrFKs")]
        public virtual WsRmtBulkSendPaymentReqStatusHdr WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK
        {
            get
            {
                if (WsRmtBulkSendPaymentReqStatusHdrFK < 1)
                {
                    return null;
                }
                if (_wsRmtBulkSendPaymentReqStatusHdr == null)
                {
                    _wsRmtBulkSendPaymentReqStatusHdr = DTO.WsRmtBulkSendPaymentReqStatusHdr_X("SELECT * FROM tbWsRmtBulkSendPaymentReqStatusHdr WHERE EntryID=" + WsRmtBulkSendPaymentReqStatusHdrFK.ToString()).FirstOrDefault();
                }
                return _wsRmtBulkSendPaymentReqStatusHdr;
            }
        }
        #endif

        #endregion Parent

        #region parent data

        #if REPEAT // built in WsRmtBulkSendPaymentReqStatusOut.Mapped.cs
        public static string SysDataSP { set { _SysDataSP = value; }  private get { return _SysDataSP; } } 
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { 
            return "Exec " + SysDataSP 
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," 
                + "@UserSessionId='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," 
                + "@FilterSys=" + Utils.valNull(search) + "," 
                + "@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," 
                + "@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; 
        }
        public static string RowFirst(int id, string search = "")
        { 
            return "Exec " + SysDataSP 
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," 
                + "@UserSessionId='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," 
                + "@FilterSys=" + Utils.valNull(search) + "," 
                + "@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" ; 
        }
        public static string RowLast(int id, string search = "")
        { 
            return "Exec " + SysDataSP 
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," 
                + "@UserSessionId='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," 
                + "@FilterSys=" + Utils.valNull(search) + "," 
                + "@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; 
        }
        public static string RowPrevious(int id, string search = "")
        { 
            return "Exec " + SysDataSP 
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," 
                + "@UserSessionId='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," 
                + "@FilterSys=" + Utils.valNull(search) + "," 
                + "@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; 
        }
        public static string RowNext(int id, string search = "")
        { 
            return "Exec " + SysDataSP 
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," 
                + "@UserSessionId='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," 
                + "@FilterSys=" + Utils.valNull(search) + "," 
                + "@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; 
        }

        #endregion parent data

    }
    #region search class

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtBulkSendPaymentReqStatusOut_Search
    {
        private string _SysDataSP = "ErpSys.Data.WsRmtBulkSendPaymentReqStatusOut.exe";

        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

        public string Search() {

            return "Exec " + SysDataSP 
                 + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                 + ", @UserSessionId='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" 
                + (EntryID_1             == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "" ) 
                + (EntryID_2             == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "" ) 
                + (WsRmtBulkSendPaymentReqStatusHdrFK_1    == null ? "" : ", @WsRmtBulkSendPaymentReqStatusHdrFK_1=" + Utils.valNull(WsRmtBulkSendPaymentReqStatusHdrFK_1.ToString(), true) + "" ) 
                + (WsRmtBulkSendPaymentReqStatusHdrFK_2    == null ? "" : ", @WsRmtBulkSendPaymentReqStatusHdrFK_2=" + Utils.valNull(WsRmtBulkSendPaymentReqStatusHdrFK_2.ToString(), true) + "" ) 
                + (bulkRef_1                             == null ? "" : ", @BulkRef_1=" + Utils.valNull(bulkRef_1, false) + "" ) 
                + (debitAccountToken_1                   == null ? "" : ", @DebitAccountToken_1=" + Utils.valNull(debitAccountToken_1, false) + "") 
                + (totalAmount_1           == null ? "" : ", @TotalAmount_1=" + Utils.valNull(totalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" ) 
                + (totalAmount_2           == null ? "" : ", @TotalAmount_2=" + Utils.valNull(totalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" ) 
                + (statusCode_1                          == null ? "" : ", @StatusCode_1=" + Utils.valNull(statusCode_1, false) + "" ) 
                + (statusMessage_1                       == null ? "" : ", @StatusMessage_1=" + Utils.valNull(statusMessage_1, false) + "" ) 
                ;
        } 
    } 
    #endregion search  class

}
