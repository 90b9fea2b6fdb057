using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbWsElvedorPayMerchant", Schema = "dbo")]
    public class WsElvedorPayMerchant
    {
        public WsElvedorPayMerchant()
        {
        }

        public int EntryID { get; set; }
        public int WsElvedorPayApiFK { get; set; }
        public string MerchantName { get; set; }
        public string BatchId { get; set; }
        public string MerchantID { get; set; }
        public string MerchantPassword { get; set; }
        public int SenderFK { get; set; }
        public string GwayName { get; set; }
        public bool IsGwayFirst { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? IcePaymentFK { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public int? CustomerMandateFK { get; set; }

        public string _ModelName { get { return "WsElvedorPayMerchant"; } }
        public string _TableName { get { return "tbWsElvedorPayMerchant"; } }
        public string _SelectSQL { get { return "select * from vwWsElvedorPayMerchant where 1=1 "; } }

        public override string ToString()
        {
            // Turns the parameter string into compact text: "True" becomes "true", the leading
            // "?&" collapses, and every "&" is removed, so fields run together with no separator.
            // A "=False" value stays capitalised here, unlike in ToStringJson.
            return ToStringUrlParameters().Replace("=True", "=true").Replace("?&", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this keeps the "&" separators and lowercases both booleans. With
            // withParents true (the default), each set foreign key is replaced by the linked
            // record's own parameter text, which loads that record.
            return ToStringUrlParameters(withParents).Replace("=True", "=true").Replace("?&", "?").Replace("=False", "=false").Replace("undefined", "null")
                .Replace("&DateConfirmed=None", "&DateConfirmed=null");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Only values that are set are written: ints below 1, null or empty strings and
            // nullable fields without a value are left out. IsGwayFirst, IsDeleted and
            // SysRowVersion are always written. Each part ends in "&", so EntryID 5 with nothing
            // else set gives "?EntryID=5&IsGwayFirst=False&IsDeleted=False&SysRowVersion=0&".
            // Values are not escaped, so an "&" or "=" inside MerchantName or a similar field
            // would split it into extra pairs.
            return "?" +
                   (EntryID < 1 ? "" : "" + "EntryID=" + EntryID + "&") +
                   (WsElvedorPayApiFK < 1 ? "" : withParents ? "" + "WsElvedorPayApiWsElvedorPayApiFK=" + WsElvedorPayApiWsElvedorPayApiFK.ToStringUrlParameters(withParents) + "&" : "" + "WsElvedorPayApiFK=" + WsElvedorPayApiFK + "&") +
                   (string.IsNullOrEmpty(MerchantName) ? "" : "" + "MerchantName=" + MerchantName + "&") +
                   (string.IsNullOrEmpty(BatchId) ? "" : "" + "BatchId=" + BatchId + "&") +
                   (string.IsNullOrEmpty(MerchantID) ? "" : "" + "MerchantID=" + MerchantID + "&") +
                   (string.IsNullOrEmpty(MerchantPassword) ? "" : "" + "MerchantPassword=******&") +
                   (SenderFK < 1 ? "" : withParents ? "" + "CustomerBankAccountSenderFK=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "&" : "" + "SenderFK=" + SenderFK + "&") +
                   (string.IsNullOrEmpty(GwayName) ? "" : "" + "GwayName=" + GwayName + "&") +
                 "IsGwayFirst=" + IsGwayFirst + "&" +
                   (!CreatedBy.HasValue ? "" : "" + "CreatedBy=" + CreatedBy + "&") +
                   (!CreatedOn.HasValue ? "" : "" + "CreatedOn=" + CreatedOn + "&") +
                   (!UpdatedBy.HasValue ? "" : "" + "UpdatedBy=" + UpdatedBy + "&") +
                   (!UpdatedOn.HasValue ? "" : "" + "UpdatedOn=" + UpdatedOn + "&") +
                 "IsDeleted=" + IsDeleted + "&" +
                 "SysRowVersion=" + SysRowVersion + "&" +
                   (string.IsNullOrEmpty(SysRef) ? "" : "" + "SysRef=" + SysRef + "&") +
                   (!IcePaymentFK.HasValue ? "" : withParents ? "" + "IcePaymentIcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "" + "IcePaymentFK=" + IcePaymentFK + "&") +
                   (!DateConfirmed.HasValue ? "" : "" + "DateConfirmed=" + DateConfirmed + "&") +
                   (!CustomerMandateFK.HasValue ? "" : withParents ? "" + "CustomerMandateCustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "&" : "" + "CustomerMandateFK=" + CustomerMandateFK + "&") +
                   "";
        }

        public string ToStringUrl()
        {
            // Removes every "?" and "&", so the result has no separators between fields. A "?"
            // inside a nested parent's text is removed too.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// The query is built from EntryID alone. The sqlFilter argument is not read.
        /// </summary>
        public virtual async Task<ICollection<WsElvedorPayTrans>> WsElvedorPayTransWsElvedorPayMerchantFKs (string sqlFilter="")
        {
            return await Task.Run(() => DTO.WsElvedorPayTrans_X(""+"select * from dbo.[tbWsElvedorPayTrans] where WsElvedorPayMerchantFK=" + EntryID)); 
        }

        WsElvedorPayApi wsElvedorPayApi;

        [InverseProperty("WsElvedorPayMerchantWsElvedorPayApiFKs")]
        [ForeignKey("WsElvedorPayApiFK")]
        public virtual WsElvedorPayApi WsElvedorPayApiWsElvedorPayApiFK
        {
            get
            {
                // Loaded once on first read and cached in wsElvedorPayApi. Changing WsElvedorPayApiFK
                // afterwards still returns the cached record. Indexing [0] throws when the view
                // returns no row for the key.
                return WsElvedorPayApiFK < 1 ? null : wsElvedorPayApi == null ? wsElvedorPayApi = DTO.WsElvedorPayApi_X(""+"select * from vwWsElvedorPayApi where EntryID = " + WsElvedorPayApiFK).FirstOrDefault() : wsElvedorPayApi;
            }
        }
        CustomerBankAccount customerBankAccountSender;

        [InverseProperty("WsElvedorPayMerchantSenderFKs")]
        [ForeignKey("SenderFK")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                // Cached the same way as the other parent links. A SenderFK with no matching row
                // in vwCustomerBankAccount makes the [0] index throw.
                return SenderFK < 1 ? null : customerBankAccountSender == null ? customerBankAccountSender = DTO.CustomerBankAccount_X("select * from vwCustomerBankAccount where EntryID = " + SenderFK).FirstOrDefault() : customerBankAccountSender;
            }
        }
        IcePayment icePayment;

        [InverseProperty("WsElvedorPayMerchantIcePaymentFKs")]
        [ForeignKey("IcePaymentFK")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                // Here the check is only for null, not below 1, so an IcePaymentFK of 0 still runs
                // the query. A missing row makes [0] throw.
                return IcePaymentFK == null ? null : icePayment == null ? icePayment = DTO.IcePayment_X(""+"select * from vwIcePayment where EntryID = " + IcePaymentFK).FirstOrDefault() : icePayment;
            }
        }
        CustomerMandate customerMandate;

        [InverseProperty("WsElvedorPayMerchantCustomerMandateFKs")]
        [ForeignKey("CustomerMandateFK")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                // Same null-only check and one-time caching as IcePaymentIcePaymentFK.
                return CustomerMandateFK == null ? null : customerMandate == null ? customerMandate = DTO.CustomerMandate_X(""+"select * from vwCustomerMandate where EntryID = " + CustomerMandateFK).FirstOrDefault() : customerMandate;
            }
        }


        // DTO methods
        static string sysDataSP = "WsElvedorPayMerchant_X";

        /// <summary>
        /// The setter is public but the getter is private, so callers can point every static
        /// request builder at another procedure name. The value is shared by all instances and
        /// threads.
        /// </summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds a request text for the stored data procedure, not a URL. Session values fall
            // back to "0" when absent. Page numbers use invariant culture so digits never pick up
            // local separators.
            return "\"" + SysDataSP + "\"" +"?Action=ALL" + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ROW-FIRST, ROW-LAST, ROW-PREVIOUS and ROW-NEXT differ only in the Action value. The id
        /// and search are passed through for the procedure to place the row.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "\"" + SysDataSP + "\"" +"?Action=ROW-FIRST" + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "\"" + SysDataSP + "\"" +"?Action=ROW-LAST" + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "\"" + SysDataSP + "\"" +"?Action=ROW-PREVIOUS" + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "\"" + SysDataSP + "\"" +"?Action=ROW-NEXT" + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns BusinessLogic.ShopLocation-WsElvedorPayMerchant.cs reads on WsElvedorPayMerchant.
        public string Amount { get; set; }
        public string AppId { get; set; }
        public string AppKey { get; set; }
        public string Mcc { get; set; }
        public string Reference { get; set; }
        public string Rrr { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string StatusFK { get; set; }
        public DateTime? TransactionDate { get; set; }
        public string TransactionReference { get; set; }
        public string WsCalrariaApiFK { get; set; }
    }


    /// <summary>
    /// Holds range bounds for a search. The _1 and _2 pairs look like lower and upper values for
    /// the same column. Only set bounds are sent.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorPayMerchant_Search
    {
        public WsElvedorPayMerchant_Search()
        {
        }

        #if REPEAT // built in WsElvedorPayMerchant_Search.cs
        public int? EntryID_1 { get; set; }
        public int? WsElvedorPayApiFK_1 { get; set; }
        public string MerchantName_1 { get; set; }
        public string BatchId_1 { get; set; }
        public string MerchantID_1 { get; set; }
        public string MerchantPassword_1 { get; set; }
        public int? SenderFK_1 { get; set; }
        public string GwayName_1 { get; set; }
        public bool? IsGwayFirst_1 { get; set; }
        public int? IcePaymentFK_1 { get; set; }
        public DateTime? DateConfirmed_1 { get; set; }
        public int? CustomerMandateFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsElvedorPayApiFK_2 { get; set; }
        public string MerchantName_2 { get; set; }
        public string BatchId_2 { get; set; }
        public string MerchantID_2 { get; set; }
        public string MerchantPassword_2 { get; set; }
        public int? SenderFK_2 { get; set; }
        public string GwayName_2 { get; set; }
        public bool? IsGwayFirst_2 { get; set; }
        public int? IcePaymentFK_2 { get; set; }
        public DateTime? DateConfirmed_2 { get; set; }
        public int? CustomerMandateFK_2 { get; set; }
        #endif

        /// <summary>
        /// This is an instance value, unlike the static one on WsElvedorPayMerchant, so a change here
        /// affects only this search object.
        /// </summary>
        public string SysDataSP { private get; set; } = "WsElvedorPayMerchant_X";

        #if REPEAT // built in WsElvedorPayMerchant_Search.cs
        public string Search()
        {
            // Strings are skipped only when null, so an empty string is still sent as a filter.
            // Text columns send only their _1 value: MerchantName_2, BatchId_2, MerchantID_2,
            // MerchantPassword_2, GwayName_2 and IsGwayFirst_2 are never written. Dates go through
            // Utils.ToDateString and numbers through the valNull overload that takes true.
            return "\"" + SysDataSP + "\"" +"?Action=SEARCH" + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + (!EntryID_1.HasValue ? "" : "" + "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : "" + "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!WsElvedorPayApiFK_1.HasValue ? "" : "" + "&WsElvedorPayApiFK_1=" + Utils.valNull(WsElvedorPayApiFK_1.ToString(), true)) + (!WsElvedorPayApiFK_2.HasValue ? "" : "" + "&WsElvedorPayApiFK_2=" + Utils.valNull(WsElvedorPayApiFK_2.ToString(), true)) + (MerchantName_1 is null ? "" : "" + "&MerchantName_1=" + System.Uri.EscapeDataString(Utils.valNull(MerchantName_1))) + (BatchId_1 is null ? "" : "" + "&BatchId_1=" + System.Uri.EscapeDataString(Utils.valNull(BatchId_1))) + (MerchantID_1 is null ? "" : "" + "&MerchantID_1=" + System.Uri.EscapeDataString(Utils.valNull(MerchantID_1))) + (MerchantPassword_1 is null ? "" : "" + "&MerchantPassword_1=" + System.Uri.EscapeDataString(Utils.valNull(MerchantPassword_1))) + (!SenderFK_1.HasValue ? "" : "" + "&SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), true)) + (!SenderFK_2.HasValue ? "" : "" + "&SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), true)) + (GwayName_1 is null ? "" : "" + "&GwayName_1=" + System.Uri.EscapeDataString(Utils.valNull(GwayName_1))) + (!IsGwayFirst_1.HasValue ? "" : "" + "&IsGwayFirst_1=" + Utils.valNull(IsGwayFirst_1.ToString(), true)) + (!IcePaymentFK_1.HasValue ? "" : "" + "&IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true)) + (!IcePaymentFK_2.HasValue ? "" : "" + "&IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true)) + (!DateConfirmed_1.HasValue ? "" : "" + "&DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) + (!DateConfirmed_2.HasValue ? "" : "" + "&DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) + (!CustomerMandateFK_1.HasValue ? "" : "" + "&CustomerMandateFK_1=" + Utils.valNull(CustomerMandateFK_1.ToString(), true)) + (!CustomerMandateFK_2.HasValue ? "" : "" + "&CustomerMandateFK_2=" + Utils.valNull(CustomerMandateFK_2.ToString(), true)) + "";
        }
        #endif
    }
}
