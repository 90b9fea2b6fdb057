using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WsRmtReqLinkAccountIn.Mapped.cs
    [Table("tbWsRmtReqLinkAccountIn", Schema = "dbo")]
    #endif
    public partial class WsRmtReqLinkAccountIn
    {
        public WsRmtReqLinkAccountIn() { }

        // ------------------------------------------------------------------------------------------------------------
        #if REPEAT // built in WsRmtReqLinkAccountIn.Mapped.cs
        public static string SysDataSP { private get; set; } = "sp_WsRmtReqLinkAccountIn";
        #endif

        // ------------------------------------------------------------------------------------------------------------
        #if REPEAT // built in WsRmtReqLinkAccountIn.Mapped.cs
        public string _ModelName { get { return "WsRmtReqLinkAccountIn"; } }
        public string _TableName { get { return "tbWsRmtReqLinkAccountIn"; } }
        public string _SelectSQL { get { return "dbo.vwWsRmtReqLinkAccountIn"; } }
        #endif

        // ------------------------------------------------------------------------------------------------------------
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("%7B0%7D/", "").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "")
                .Replace("%7B0%7D/", "").Replace("=", ":")
                .Replace("[", "{").Replace("]", "}");
        }

        #if REPEAT // built in WsRmtReqLinkAccountIn.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" 
                 + (EntryID < 1 ? "" : $"&EntryID={EntryID.ToString()}")
                 + (WsRmtReqLinkAccountHdrFK < 1 ? "" : withParents ? $"&WsRmtReqLinkAccountHdrWsRmtReqLinkAccountHdrFK={WsRmtReqLinkAccountHdrWsRmtReqLinkAccountHdrFK.ToStringUrlParameters(withParents)}]" : $"&WsRmtReqLinkAccountHdrFK={WsRmtReqLinkAccountHdrFK.ToString()}")
                 + (string.IsNullOrEmpty(accountNo) ? "" : $"&accountNo={accountNo}")
                 + (string.IsNullOrEmpty(bankCode) ? "" : $"&bankCode={bankCode}")
                 + (!DatePosted.HasValue ? "" : $"&DatePosted={DatePosted.ToString()}")
                 + (!CreatedBy.HasValue ? "" : $"&CreatedBy={CreatedBy.ToString()}")
                 + (!CreatedOn.HasValue ? "" : $"&CreatedOn={CreatedOn.ToString()}")
                 + (!UpdatedBy.HasValue ? "" : $"&UpdatedBy={UpdatedBy.ToString()}")
                 + (!UpdatedOn.HasValue ? "" : $"&UpdatedOn={UpdatedOn.ToString()}")
                 + $"&IsDeleted={IsDeleted.ToString()}&SysRowVersion={SysRowVersion.ToString()}"
                 + (string.IsNullOrEmpty(SysRef) ? "" : $"&SysRef={SysRef}")
                 + (string.IsNullOrEmpty(TransactionId) ? "" : $"&TransactionId={TransactionId}")
                 + "";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("%7D", "");
        }

        // ------------------------------------------------------------------------------------------------------------
        #if REPEAT // built in WsRmtReqLinkAccountIn.Mapped.cs
        private WsRmtReqLinkAccountHdr _wsRmtReqLinkAccountHdr;
        #endif

        #if REPEAT // built in WsRmtReqLinkAccountIn.Mapped.cs
        [ForeignKey("WsRmtReqLinkAccountHdrFK"), InverseProperty("WsRmtReqLinkAccountInWsRmtReqLinkAccountHdrFKs")]
        public virtual WsRmtReqLinkAccountHdr WsRmtReqLinkAccountHdrWsRmtReqLinkAccountHdrFK { get { if (WsRmtReqLinkAccountHdrFK >= 1) { return (_wsRmtReqLinkAccountHdr ?? (_wsRmtReqLinkAccountHdr = DTO.WsRmtReqLinkAccountHdr_X($"SELECT * FROM tbWsRmtReqLinkAccountHdr WHERE EntryID = {WsRmtReqLinkAccountHdrFK.ToString()}").FirstOrDefault())); } else { return (null); } } }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"{{call {SysDataSP}(1"
                + $",@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))},@WCF={Utils.valNull(search)},@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)})}}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $"{{call {SysDataSP}(1"
                + $",@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))},@WCF={Utils.valNull(search)},@RowFirst={id.ToString(CultureInfo.InvariantCulture)})}}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"{{call {SysDataSP}(1"
                + $",@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))},@WCF={Utils.valNull(search)},@RowLast={id.ToString(CultureInfo.InvariantCulture)})}}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"{{call {SysDataSP}(1"
                + $",@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))},@WCF={Utils.valNull(search)},@RowPrevious={id.ToString(CultureInfo.InvariantCulture)})}}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"{{call {SysDataSP}(1"
                + $",@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))},@WCF={Utils.valNull(search)},@RowNext={id.ToString(CultureInfo.InvariantCulture)})}}";
        }
        // ------------------------------------------------------------------------------------------------------------
    } // public class WsRmtReqLinkAccountIn


    // ------------------------------------------------------------------------------------------------------------
    // Search / Filtering
    // ------------------------------------------------------------------------------------------------------------
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtReqLinkAccountIn_Search
    {
        public string SysDataSP { private get; set; } = "sp_WsRmtReqLinkAccountIn";

        public string Search()
        {
            return $"{{call {SysDataSP}(1"
                + $",@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "")},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))}"
                + (!EntryID_1.HasValue ? "" : $",@EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}")
                + (!EntryID_2.HasValue ? "" : $",@EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}")
                + (!WsRmtReqLinkAccountHdrFK_1.HasValue ? "" : $",@WsRmtReqLinkAccountHdrFK_1={Utils.valNull(WsRmtReqLinkAccountHdrFK_1.ToString(), true)}")
                + (!WsRmtReqLinkAccountHdrFK_2.HasValue ? "" : $",@WsRmtReqLinkAccountHdrFK_2={Utils.valNull(WsRmtReqLinkAccountHdrFK_2.ToString(), true)}")
                + (accountNo_1 == null ? "" : $",@accountNo={Utils.valNull(accountNo_1, false)}")
                + (bankCode_1 == null ? "" : $",@bankCode={Utils.valNull(bankCode_1, false)}")
                + (!DatePosted_1.HasValue ? "" : $",@DatePosted_1={Utils.valNull(Utils.ToDateString(DatePosted_1))}")
                + (!DatePosted_2.HasValue ? "" : $",@DatePosted_2={Utils.valNull(Utils.ToDateString(DatePosted_2))}")
                + (TransactionId_1 == null ? "" : $",@TransactionId={Utils.valNull(TransactionId_1, false)}")
                + ")}";
        }
    } // public class WsRmtReqLinkAccountIn_Search
}
