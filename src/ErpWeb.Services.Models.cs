namespace ErpWeb.Services.Models {
    using System.Linq;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    [Table("tbWsRmtSinglePaymentReqStatusIn", Schema = "dbo")]
    public partial class WsRmtSinglePaymentReqStatusIn
    {
        private Models.WsRmtSinglePaymentReqStatusHdr WsRmtSinglePaymentReqStatusHdr;

        #if REPEAT // built in WsRmtSinglePaymentReqStatusIn.cs
        public WsRmtSinglePaymentReqStatusIn() { }
        #endif


        #if REPEAT // built in WsRmtSinglePaymentReqStatusIn.cs
        public string _ModelName => "WsRmtSinglePaymentReqStatusIn";
        public string _TableName => "tbWsRmtSinglePaymentReqStatusIn";
        public string _SelectSQL => "SELECT * FROM vwWsRmtSinglePaymentReqStatusIn ";
        public static string SysDataSP { private get; set; } = "pWsRmtSinglePaymentReqStatusIn_X";
        #endif

        #if REPEAT // built in WsRmtSinglePaymentReqStatusIn.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "")
                .Replace("RmtSinglePaymentReqStatusIn?", "")
                .Replace("&", "");
        }
        #endif

        #if REPEAT // built in WsRmtSinglePaymentReqStatusIn.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "")
                .Replace("RmtSinglePaymentReqStatusIn?", "")
                .Replace("&", "&\n")
                .Replace("=", " =" )
                .Replace(" = <null> &\n", ":null,\n");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
                + (WsRmtSinglePaymentReqStatusHdrFK < 1 ? "" :
                      (withParents
                          ? "&/WsRmtSinglePaymentReqStatusHdrFK" + WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK.ToStringUrlParameters(withParents) + "/*"
                          : "&WsRmtSinglePaymentReqStatusHdrFK=" + WsRmtSinglePaymentReqStatusHdrFK.ToString() + ""
                      )
                   )
                + (String.IsNullOrEmpty(transRef) ? "" : "&transRef=" + transRef + "")
                + (!DatePosted.HasValue ? "" : "&DatePosted=" + DatePosted.ToString() + "")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString() + ""
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef +"")
                + (String.IsNullOrEmpty(TransactionId) ? "" : "&TransactionId=" + TransactionId + "")
                + "";
        }
        #if REPEAT // built in WsRmtSinglePaymentReqStatusIn.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "")
                .Replace("&", "");
        }
        #endif

        #if REPEAT // built in WsRmtSinglePaymentReqStatusIn.cs
        [ForeignKey("WsRmtSinglePaymentReqStatusHdrFK")]
        [InverseProperty("WsRmtSinglePaymentReqStatusInWsRmtSinglePaymentReqStatusHdrFKs")]
        public virtual Models.WsRmtSinglePaymentReqStatusHdr WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK => (WsRmtSinglePaymentReqStatusHdrFK < 1) ? null :
           (WsRmtSinglePaymentReqStatusHdr ?? (WsRmtSinglePaymentReqStatusHdr = Models.DTO.WsRmtSinglePaymentReqStatusHdr_X("SELECT * FROM tbWsRmtSinglePaymentReqStatusHdr WHERE EntryID = " + WsRmtSinglePaymentReqStatusHdrFK.ToString()).FirstOrDefault()));
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "@search=N" + MyCode.Utils.valNull(search) + ", "
                + "@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                + "@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #if REPEAT // built in WsRmtSinglePaymentReqStatusIn.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "@search=N" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "@search=N" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "@search=N" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "@search=N" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif
    }

    public partial class WsRmtSinglePaymentReqStatusIn_Search
    {
        public WsRmtSinglePaymentReqStatusIn_Search() { }


        #if REPEAT // built in WsRmtSinglePaymentReqStatusIn_Search.cs
        public string SysDataSP { private get; set; } = "pWsRmtSinglePaymentReqStatusIn_X";
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
              + (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
              + (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
              + (WsRmtSinglePaymentReqStatusHdrFK_1 == null ? "" : ", @WsRmtSinglePaymentReqStatusHdrFK_1=" + MyCode.Utils.valNull(WsRmtSinglePaymentReqStatusHdrFK_1.ToString(), true))
              + (WsRmtSinglePaymentReqStatusHdrFK_2 == null ? "" : ", @WsRmtSinglePaymentReqStatusHdrFK_2=" + MyCode.Utils.valNull(WsRmtSinglePaymentReqStatusHdrFK_2.ToString(), true))
              + (transRef_1 == null ? "" : ", @transRef_1=N" + MyCode.Utils.valNull(transRef_1, false))
              + (DatePosted_1 == null ? "" : ", @DatePosted_1=" + MyCode.Utils.valNull( MyCode.Utils.ToDateString(DatePosted_1) ))
              + (DatePosted_2 == null ? "" : ", @DatePosted_2=" + MyCode.Utils.valNull( MyCode.Utils.ToDateString(DatePosted_2) ))
              + (TransactionId_1 == null ? "" : ", @TransactionId_1=N" + MyCode.Utils.valNull(TransactionId_1, false))
            ;
        }
        #endif
    }

    [Table("tbWsRmtSinglePaymentReqStatusOut", Schema = "dbo")]
    public partial class WsRmtSinglePaymentReqStatusOut
    {
        private Models.WsRmtSinglePaymentReqStatusHdr WsRmtSinglePaymentReqStatusHdr;

        public WsRmtSinglePaymentReqStatusOut() { }


        public string _ModelName => "WsRmtSinglePaymentReqStatusOut";
        public string _TableName => "tbWsRmtSinglePaymentReqStatusOut";
        public string _SelectSQL => "SELECT * FROM vwWsRmtSinglePaymentReqStatusOut ";
        public static string SysDataSP { private get; set; } = "pWsRmtSinglePaymentReqStatusOut_X";

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "")
                .Replace("RmtSinglePaymentReqStatusOut?", "")
                .Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "")
                .Replace("RmtSinglePaymentReqStatusOut?", "")
                .Replace("&", "&\n")
                .Replace("=", " =" )
                .Replace(" = <null> &\n", ":null,\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
                + (WsRmtSinglePaymentReqStatusHdrFK < 1 ? "" :
                      (withParents
                          ? "&/WsRmtSinglePaymentReqStatusHdrFK" + WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK.ToStringUrlParameters(withParents) + "/*"
                          : "&WsRmtSinglePaymentReqStatusHdrFK=" + WsRmtSinglePaymentReqStatusHdrFK.ToString() + ""
                      )
                   )
                + (String.IsNullOrEmpty(authorizationId) ? "" : "&authorizationId=" + authorizationId + "")
                + (String.IsNullOrEmpty(transRef) ? "" : "&transRef=" + transRef + "")
                + (String.IsNullOrEmpty(debitAccountToken) ? "" : "&debitAccountToken=" + debitAccountToken + "")
                + (String.IsNullOrEmpty(toBank) ? "" : "&toBank=" + toBank + "")
                + (String.IsNullOrEmpty(creditAccount) ? "" : "&creditAccount=" + creditAccount + "")
                + (String.IsNullOrEmpty(narration) ? "" : "&narration=" + narration + "")
                + (amount == Decimal.Zero ? "" : "&amount=" + amount.ToString() + "")
                + (!transDate.HasValue ? "" : "&transDate=" + transDate.ToString() + "")
                + (!paymentDate.HasValue ? "" : "&paymentDate=" + paymentDate.ToString() + "")
                + (String.IsNullOrEmpty(responseId) ? "" : "&responseId=" + responseId + "")
                + (String.IsNullOrEmpty(responseCode) ? "" : "&responseCode=" + responseCode + "")
                + (String.IsNullOrEmpty(status) ? "" : "&status=" + status + "")
                + (String.IsNullOrEmpty(responseDescription) ? "" : "&responseDescription=" + responseDescription + "")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString() + ""
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef +"")
                + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "")
                .Replace("&", "");
        }

        #if REPEAT // built in WsRmtSinglePaymentReqStatusOut.cs
        [ForeignKey("WsRmtSinglePaymentReqStatusHdrFK")]
        [InverseProperty("WsRmtSinglePaymentReqStatusOutWsRmtSinglePaymentReqStatusHdrFKs")]
        public virtual Models.WsRmtSinglePaymentReqStatusHdr WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK => (WsRmtSinglePaymentReqStatusHdrFK < 1) ? null :
           (WsRmtSinglePaymentReqStatusHdr ?? (WsRmtSinglePaymentReqStatusHdr = Models.DTO.WsRmtSinglePaymentReqStatusHdr_X("SELECT * FROM tbWsRmtSinglePaymentReqStatusHdr WHERE EntryID = " + WsRmtSinglePaymentReqStatusHdrFK.ToString()).FirstOrDefault()));
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "@search=N" + MyCode.Utils.valNull(search) + ", "
                + "@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                + "@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "@search=N" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "@search=N" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "@search=N" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                + "@search=N" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
    }
}
