using System;
using System.Linq;
using System.Net.Mail;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class WsRmtSinglePaymentReqHdr_Search
    { 
        #region "search_fields" 
        private string sysDataSP = A.OTWB.B(996404);
        public WsRmtSinglePaymentReqHdr_Search() { } 
        #if REPEAT // built in WsRmtSinglePaymentReqHdr_Search.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public string Search()
        {
            return
                A.OTWB.B(5722) + SysDataSP +
                A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                (EntryID_1 == null ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) +
                (WsRmtGatewayFunctionsFK_1 == null ? "" : A.OTWB.B(979156) + Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true)) + 
                (WsRmtGatewayFunctionsFK_2 == null ? "" : A.OTWB.B(979219) + Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true)) +
                (REQUEST_ID_1 == null ? "" : A.OTWB.B(979282) + Utils.valNull(REQUEST_ID_1, false)) +
                (MERCHANT_ID_1 == null ? "" : A.OTWB.B(979319) + Utils.valNull(MERCHANT_ID_1, false)) +
                (REQUEST_TS_1 == null ? "" : A.OTWB.B(979358) + Utils.valNull(REQUEST_TS_1, false)) +
                (REQUEST_HASH_1 == null ? "" : A.OTWB.B(979395) + Utils.valNull(REQUEST_HASH_1, false)) +
                (SenderName_1 == null ? "" : A.OTWB.B(979436) + Utils.valNull(SenderName_1, false)) +
                (SenderId_1 == null ? "" : A.OTWB.B(979473) + Utils.valNull(SenderId_1, false)) +
                (SenderFK_1 == null ? "" : A.OTWB.B(190321) + Utils.valNull(SenderFK_1.ToString(), true)) +
                (SenderFK_2 == null ? "" : A.OTWB.B(190354) + Utils.valNull(SenderFK_2.ToString(), true)) +
                (IcePaymentFK_1 == null ? "" : A.OTWB.B(213422) + Utils.valNull(IcePaymentFK_1.ToString(), true)) +
                (IcePaymentFK_2 == null ? "" : A.OTWB.B(213463) + Utils.valNull(IcePaymentFK_2.ToString(), true)) +
                (DateConfirmed_1 == null ? "" : A.OTWB.B(191217) + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) +
                (DateConfirmed_2 == null ? "" : A.OTWB.B(191260) + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) +
                (CustomerMandateFK_1 == null ? "" : A.OTWB.B(224711) + Utils.valNull(CustomerMandateFK_1.ToString(), true)) +
                (CustomerMandateFK_2 == null ? "" : A.OTWB.B(224762) + Utils.valNull(CustomerMandateFK_2.ToString(), true)) + 
                (IppFundingAccountFK_1 == null ? "" : A.OTWB.B(230384) + Utils.valNull(IppFundingAccountFK_1.ToString(), true)) +
                (IppFundingAccountFK_2 == null ? "" : A.OTWB.B(230439) + Utils.valNull(IppFundingAccountFK_2.ToString(), true))
                ;
        }
        #endif
        #endregion
    }


    [Table("tbWsRmtSinglePaymentReqIn", Schema = "dbo")]
    public partial class WsRmtSinglePaymentReqIn
    {
        #region "init"
        public WsRmtSinglePaymentReqIn() { }
        #endregion 

        #region "db_parents"
        private WsRmtSinglePaymentReqHdr wsRmtSinglePaymentReqHdr = null;
        private CustomerBankAccount customerBankAccount = null;
        #endregion
        #region "code"
        #region "model_name"
        public string _ModelName { get { return A.OTWB.B(996465); } }
        public string _TableName { get { return A.OTWB.B(996512); } }
        public string _SelectSQL { get { return A.OTWB.B(996563); } }
        #endregion
        #region "ToString"
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        // Generates JSON text output from class values
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                A.OTWB.B(8419) +
                (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +
                (WsRmtSinglePaymentReqHdrFK >= 1 ? (!withParents ? A.OTWB.B(996652) + WsRmtSinglePaymentReqHdrFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(996715) + WsRmtSinglePaymentReqHdrWsRmtSinglePaymentReqHdrFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "") +
                (string.IsNullOrEmpty(debitAccountToken) ? A.OTWB.B(984434) : A.OTWB.B(984389) + debitAccountToken + A.OTWB.B(6461)) +
                (string.IsNullOrEmpty(toBank) ? A.OTWB.B(996801) : A.OTWB.B(996778) + toBank + A.OTWB.B(6461)) +
                (string.IsNullOrEmpty(creditAccount) ? A.OTWB.B(996863) : A.OTWB.B(996826) + creditAccount + A.OTWB.B(6461)) +
                (string.IsNullOrEmpty(narration) ? A.OTWB.B(984730) : A.OTWB.B(984701) + narration + A.OTWB.B(6461)) +
                (amount < 1 ? A.OTWB.B(987122) : A.OTWB.B(987099) + amount.ToString() + A.OTWB.B(6461)) +
                (string.IsNullOrEmpty(transRef) ? A.OTWB.B(987246) : A.OTWB.B(987219) + transRef + A.OTWB.B(6461)) +
                (DatePosted == null ? A.OTWB.B(952742) : A.OTWB.B(591518) + DatePosted.ToString() + A.OTWB.B(6461)) +
                (string.IsNullOrEmpty(TransactionId) ? A.OTWB.B(979952) : A.OTWB.B(979915) + TransactionId + A.OTWB.B(6461)) +
                (CustomerBankAccountFK >= 1 ? (!withParents ? A.OTWB.B(21307) + CustomerBankAccountFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(21360) + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "") +
                (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +
                (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +
                (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +
                (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) +
                A.OTWB.B(16108) + IsDeleted.ToString() +
                A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) +
                (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
                A.OTWB.B(16224);
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }
        #endregion
        #region "get_DB_objects_from_fks"
        [ForeignKey("WsRmtSinglePaymentReqHdrFK"), InverseProperty("WsRmtSinglePaymentReqInWsRmtSinglePaymentReqHdrFKs")]
        public virtual WsRmtSinglePaymentReqHdr WsRmtSinglePaymentReqHdrWsRmtSinglePaymentReqHdrFK
        {
            get { return WsRmtSinglePaymentReqHdrFK < 1 ? null : wsRmtSinglePaymentReqHdr != null ? wsRmtSinglePaymentReqHdr : wsRmtSinglePaymentReqHdr = DTO.WsRmtSinglePaymentReqHdr_X(A.OTWB.B(996902) + WsRmtSinglePaymentReqHdrFK.ToString()).FirstOrDefault(); }
        }
        [ForeignKey("CustomerBankAccountFK"), InverseProperty("WsRmtSinglePaymentReqInCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get { return CustomerBankAccountFK < 1 ? null : customerBankAccount != null ? customerBankAccount : customerBankAccount = DTO.CustomerBankAccount_X(A.OTWB.B(22075) + CustomerBankAccountFK.ToString()).FirstOrDefault(); }
        }
        #endregion
        #region "search_fields"
        private static string sysDataSP = A.OTWB.B(997029);
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endregion
        #region "search_statics"
        #region "search"
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        #region "retrieverow"
        public static string RowFirst(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture); }
        #endregion
        #endregion
        #endregion 
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int CustomerBankAccountFK { get; set; }
        public DateTime? DatePosted { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public string TransactionId { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int WsRmtSinglePaymentReqHdrFK { get; set; }
        public decimal amount { get; set; }
        public string creditAccount { get; set; }
        public string debitAccountToken { get; set; }
        public string narration { get; set; }
        public string toBank { get; set; }
        public string transRef { get; set; }
    }
}
