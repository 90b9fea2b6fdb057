/*
 * Holds one payment row from tbWsWrittenPayment and builds the strings used to fetch, page through
 * and describe such rows. The static builders join the shared static SysDataSP, the current
 * session's user entry id and session id, the search text and a page or row id into one command
 * string. Each foreign key has a virtual parent property that runs a DTO lookup on first read and
 * keeps the result in a private field, and two async methods query child rows by EntryID.
 * ToStringUrlParameters is the one serializer; the other string forms only rewrite its output with
 * Replace chains.
 */
using System.Linq;
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbWsWrittenPayment", Schema = "dbo")]
    public partial class WsWrittenPayment
    {
        public WsWrittenPayment()
        {
        }

        /// <summary>
        /// Caches for the parent properties below, one per foreign key, each null until its
        /// property is first read with a key present. The getters only fill a cache, so once a
        /// parent is loaded, changing its key afterwards still returns the earlier parent.
        /// </summary>
        WsWrittenApi _WsWrittenApiWsWrittenApiFK;
        CustomerBankAccount _CustomerBankAccountSenderFK;
        SelectionPurpose _SelectionPurposeSelectionPurposeFK;
        CustomerBankAccount _CustomerBankAccountProcessingBankAccountFK;
        CustomerBankAccount _CustomerBankAccountAggregatorBankAccountFK;
        IppFundingAccount _IppFundingAccountIppFundingAccountFK;
        IceCheck _IceCheckIceCheckFK;
        IcePayment _IcePaymentIcePaymentFK;
        CustomerMandate _CustomerMandateCustomerMandateFK;
        PaymentGateway _PaymentGatewayPaymentGatewayFK;
        /// <summary>
        /// Static, so one value serves every instance and thread; assigning SysDataSP replaces it
        /// for all later ALL and Row builds.
        /// </summary>
        static string _SysDataSP = OTWB.B(1105578);

        /// <summary>
        /// _ModelName, _TableName and _SelectSQL each return a fixed OTWB.B value, computed again
        /// on every read rather than stored.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return OTWB.B(1105304);
            }
        }

        public string _TableName
        {
            get
            {
                return OTWB.B(1105337);
            }
        }

        public string _SelectSQL
        {
            get
            {
                return OTWB.B(1105374);
            }
        }

        /// <summary>
        /// Relies on ToStringUrlParameters' default withParents = false, so parents appear only as
        /// key numbers and no parent lookup runs. The three Replace calls run in order, each on the
        /// previous call's output.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), OTWB.B(11225));
        }

        /// <summary>
        /// Unlike ToString, defaults to withParents = true, so each present foreign key reads its
        /// parent property, which may run one DTO lookup per parent not yet cached, and withParents
        /// is passed on to the parent's ToStringUrlParameters. The first two Replace calls match
        /// ToString; the last three differ.
        /// </summary>
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        /// <summary>
        /// Each column adds one piece: a fixed marker when absent (null, empty, or an id below 1),
        /// otherwise a label, the value and OTWB.B(6461). Absent foreign keys add OTWB.B(11225);
        /// present ones add the raw id, or with withParents the parent's string between a label and
        /// OTWB.B(3607). IsDeleted and SysRowVersion are always written. A lifted comparison on a
        /// null Int32? is false, so a null WsWrittenApiFK or SenderFK skips the &lt; 1 branch and,
        /// without parents, writes an empty id.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return OTWB.B(8419) + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) + (WsWrittenApiFK < 1 ? OTWB.B(11225) : withParents ? OTWB.B(1105488) + WsWrittenApiWsWrittenApiFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1105449) + WsWrittenApiFK.ToString() + OTWB.B(6461)) + (String.IsNullOrEmpty(BatchId) ? OTWB.B(1018908) : OTWB.B(1018883) + BatchId + OTWB.B(6461)) + (String.IsNullOrEmpty(CustomerId) ? OTWB.B(313294) : OTWB.B(313263) + CustomerId + OTWB.B(6461)) + (SenderFK < 1 ? OTWB.B(11225) : withParents ? OTWB.B(188979) + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(188952) + SenderFK.ToString() + OTWB.B(6461)) + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) + (!SelectionPurposeFK.HasValue ? OTWB.B(11225) : withParents ? OTWB.B(1103918) + SelectionPurposeSelectionPurposeFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1103871) + SelectionPurposeFK.ToString() + OTWB.B(6461)) + (!ProcessingCharge.HasValue ? OTWB.B(1011848) : OTWB.B(1011805) + ProcessingCharge.ToString() + OTWB.B(6461)) + (!ProcessingBankAccountFK.HasValue ? OTWB.B(11225) : withParents ? OTWB.B(1011950) + CustomerBankAccountProcessingBankAccountFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1011893) + ProcessingBankAccountFK.ToString() + OTWB.B(6461)) + (!AggregatorCharge.HasValue ? OTWB.B(1012050) : OTWB.B(1012007) + AggregatorCharge.ToString() + OTWB.B(6461)) + (!AggregatorBankAccountFK.HasValue ? OTWB.B(11225) : withParents ? OTWB.B(1012152) + CustomerBankAccountAggregatorBankAccountFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1012095) + AggregatorBankAccountFK.ToString() + OTWB.B(6461)) + (!IppFundingAccountFK.HasValue ? OTWB.B(11225) : withParents ? OTWB.B(227202) + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(227153) + IppFundingAccountFK.ToString() + OTWB.B(6461)) + (!IceCheckFK.HasValue ? OTWB.B(11225) : withParents ? OTWB.B(227012) + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(226981) + IceCheckFK.ToString() + OTWB.B(6461)) + (!IcePaymentFK.HasValue ? OTWB.B(11225) : withParents ? OTWB.B(212700) + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(212665) + IcePaymentFK.ToString() + OTWB.B(6461)) + (!DateConfirmed.HasValue ? OTWB.B(189864) : OTWB.B(189827) + DateConfirmed.ToString() + OTWB.B(6461)) + (!CustomerMandateFK.HasValue ? OTWB.B(11225) : withParents ? OTWB.B(224482) + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(224437) + CustomerMandateFK.ToString() + OTWB.B(6461)) + (!PaymentGatewayFK.HasValue ? OTWB.B(11225) : withParents ? OTWB.B(285455) + PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(285412) + PaymentGatewayFK.ToString() + OTWB.B(6461)) + OTWB.B(16224);
        }

        /// <summary>
        /// Replaces the opening mark OTWB.B(8419), the closing mark OTWB.B(16224) and every value
        /// terminator OTWB.B(6461) with the value used for absent keys. Replace acts on every
        /// occurrence, including any inside BatchId, CustomerId or SysRef text.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(OTWB.B(8419), OTWB.B(11225)).Replace(OTWB.B(16224), OTWB.B(11225)).Replace(OTWB.B(6461), OTWB.B(11225));
        }

        [InverseProperty("WsWrittenPaymentWsWrittenApiFKs")]
        [ForeignKey("WsWrittenApiFK")]
        public virtual WsWrittenApi WsWrittenApiWsWrittenApiFK
        {
            // Only keys of 1 or more trigger a lookup; null or 0 return null with no query. The
            // first row of the DTO result, or null if there is none, is stored. A null result
            // leaves the cache empty, so a missing parent is queried again on every read. Example:
            // WsWrittenApiFK 7 queries OTWB.B(1105527) + "7" once; later reads return the cached
            // object.
            get
            {
                return WsWrittenApiFK >= 1 ? _WsWrittenApiWsWrittenApiFK ?? (_WsWrittenApiWsWrittenApiFK = DTO.WsWrittenApi_X(OTWB.B(1105527) + WsWrittenApiFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("SenderFK")]
        [InverseProperty("WsWrittenPaymentSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            // Same >= 1 rule as above; the processing and aggregator bank-account parents use the
            // same OTWB.B(22075) prefix but each fills its own cache field.
            get
            {
                return SenderFK >= 1 ? _CustomerBankAccountSenderFK ?? (_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X(OTWB.B(22075) + SenderFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("SelectionPurposeFK")]
        [InverseProperty("WsWrittenPaymentSelectionPurposeFKs")]
        public virtual SelectionPurpose SelectionPurposeSelectionPurposeFK
        {
            // From here on the test is HasValue, not >= 1, so a stored 0 or negative key still
            // runs a lookup, with text such as "0" appended to the prefix.
            get
            {
                return SelectionPurposeFK.HasValue ? _SelectionPurposeSelectionPurposeFK ?? (_SelectionPurposeSelectionPurposeFK = DTO.SelectionPurpose_X(OTWB.B(1104278) + SelectionPurposeFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("ProcessingBankAccountFK")]
        [InverseProperty("WsWrittenPaymentProcessingBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountProcessingBankAccountFK
        {
            get
            {
                return ProcessingBankAccountFK.HasValue ? _CustomerBankAccountProcessingBankAccountFK ?? (_CustomerBankAccountProcessingBankAccountFK = DTO.CustomerBankAccount_X(OTWB.B(22075) + ProcessingBankAccountFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("AggregatorBankAccountFK")]
        [InverseProperty("WsWrittenPaymentAggregatorBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountAggregatorBankAccountFK
        {
            get
            {
                return AggregatorBankAccountFK.HasValue ? _CustomerBankAccountAggregatorBankAccountFK ?? (_CustomerBankAccountAggregatorBankAccountFK = DTO.CustomerBankAccount_X(OTWB.B(22075) + AggregatorBankAccountFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("IppFundingAccountFK")]
        [InverseProperty("WsWrittenPaymentIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                return IppFundingAccountFK.HasValue ? _IppFundingAccountIppFundingAccountFK ?? (_IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X(OTWB.B(228003) + IppFundingAccountFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("IceCheckFK")]
        [InverseProperty("WsWrittenPaymentIceCheckFKs")]
        public virtual IceCheck IceCheckIceCheckFK
        {
            // IppFundingAccountFK, IceCheckFK, IcePaymentFK, CustomerMandateFK and
            // PaymentGatewayFK all follow this HasValue pattern, each with its own prefix and
            // cache.
            get
            {
                return IceCheckFK.HasValue ? _IceCheckIceCheckFK ?? (_IceCheckIceCheckFK = DTO.IceCheck_X(OTWB.B(227903) + IceCheckFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("WsWrittenPaymentIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                return IcePaymentFK.HasValue ? _IcePaymentIcePaymentFK ?? (_IcePaymentIcePaymentFK = DTO.IcePayment_X(OTWB.B(190235) + IcePaymentFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("CustomerMandateFK")]
        [InverseProperty("WsWrittenPaymentCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                return CustomerMandateFK.HasValue ? _CustomerMandateCustomerMandateFK ?? (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X(OTWB.B(224611) + CustomerMandateFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("PaymentGatewayFK")]
        [InverseProperty("WsWrittenPaymentPaymentGatewayFKs")]
        public virtual PaymentGateway PaymentGatewayPaymentGatewayFK
        {
            get
            {
                return PaymentGatewayFK.HasValue ? _PaymentGatewayPaymentGatewayFK ?? (_PaymentGatewayPaymentGatewayFK = DTO.PaymentGateway_X(OTWB.B(285800) + PaymentGatewayFK.ToString()).FirstOrDefault()) : null;
            }
        }

        /// <summary>
        /// Runs a lookup on every call, with no caching. The filter text goes straight after the
        /// EntryID digits with nothing between them, so a filter must supply its own joining text.
        /// With the default empty filter the query is just the prefix and the id, and an unsaved
        /// row with EntryID 0 still queries with "0".
        /// </summary>
        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsWrittenPaymentFKs(string sqlFilter = "")
        {
            return await DTO.CustomerMandateApproval(OTWB.B(204934) + EntryID.ToString() + sqlFilter);
        }

        /// <summary>
        /// Same pattern as CustomerMandateApprovalWsWrittenPaymentFKs, with prefix OTWB.B(1105598).
        /// </summary>
        public virtual async Task<ICollection<WsWrittenPaymentTrans>> WsWrittenPaymentTransWsWrittenPaymentFKs(string sqlFilter = "")
        {
            return await DTO.WsWrittenPaymentTrans(OTWB.B(1105598) + EntryID.ToString() + sqlFilter);
        }

        /// <summary>
        /// The setter is public and the getter private, so callers can point the builders at
        /// another value but only this class reads it. Because the backing field is static, one
        /// caller's change affects all callers.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { WsWrittenPayment._SysDataSP = value; }
        }

        /// <summary>
        /// The first part is common to all five builders: SysDataSP, then the user entry id and
        /// session id from Utils.GetSessionValue with OTWB.B(1525) as its second argument, then the
        /// search passed through Utils.valNull. Page values use InvariantCulture, so they print the
        /// same under any culture. Example: pageNo 3 and pageSize 50 end the string with
        /// OTWB.B(16452) + "3" + OTWB.B(16477) + "50"; the defaults give 1 and 25.
        /// </summary>
        public static string ALL(string search = "", int pageNo  = 1, int pageSize  = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four Row builders differ only in the marker before id: OTWB.B(16506) here, then
        /// 16535, 16562 and 16597 for RowLast, RowPrevious and RowNext. Nothing checks id, so 0 or
        /// a negative id is written as is.
        /// </summary>
        public static string RowFirst(int id, string search  = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search  = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search  = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// GetSessionValue is called anew on every build, and this class caches nothing, so each
        /// string carries the session values current at the time of the call.
        /// </summary>
        public static string RowNext(int id, string search  = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// ToStringUrlParameters treats values below 1 as not stored, while the child-collection
        /// methods append this value unchecked.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written, like IsDeleted, so a new object serializes as 0 and False.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public Int32? AggregatorBankAccountFK { get; set; }
        /// <summary>
        /// Decimals and dates are serialized with current-culture ToString, so a charge of 1.5 can
        /// appear as 1,5 under a culture that uses a comma as decimal separator.
        /// </summary>
        public Decimal? AggregatorCharge { get; set; }
        public string BatchId { get; set; }
        public string CustomerId { get; set; }
        public Int32? CustomerMandateFK { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public Int32? IceCheckFK { get; set; }
        public Int32? IcePaymentFK { get; set; }
        public Int32? IppFundingAccountFK { get; set; }
        public Int32? PaymentGatewayFK { get; set; }
        public Int32? ProcessingBankAccountFK { get; set; }
        public Decimal? ProcessingCharge { get; set; }
        public Int32? SelectionPurposeFK { get; set; }
        public Int32? SenderFK { get; set; }
        /// <summary>
        /// WsWrittenApiFK and SenderFK are tested with &gt;= 1 and &lt; 1, while the other keys in
        /// this block are tested with HasValue.
        /// </summary>
        public Int32? WsWrittenApiFK { get; set; }
        // Columns read by BusinessLogic.WsSynenexUserAccountsTrans-WsWrittenPayment.cs that no file declared.
        public string SessionID { get; set; }
        /// <summary>
        /// Has no parent property, and ToStringUrlParameters does not write it.
        /// </summary>
        public Int32? CustomerBankAccountsFK { get; set; }
        // Columns read by DTO.WsElvedorAccountStmtTrans-PhoneLogCall.cs (WsWrittenPayment reader) that no file declared.
        public int ApprovalSupervisor { get; set; }
        public string ApprovalSupervisorImg { get; set; }
        public string BeneficiaryAccount { get; set; }
        public int BeneficiaryBankKodu { get; set; }
        public int BeneficiaryCity { get; set; }
        public int BeneficiaryCountry { get; set; }
        public int BeneficiaryCurrency { get; set; }
        public string BeneficiaryIban { get; set; }
        public string BeneficiaryName { get; set; }
        public string BeneficiaryPurposeCode { get; set; }
        public string BeneficiaryPurposeText { get; set; }
        public string ChargeAccount { get; set; }
        public long ChargeBranch { get; set; }
        public string ChargeBranchCode { get; set; }
        public int ChargeCity { get; set; }
        public int ChargeCountry { get; set; }
        public string ChargeCustomerNo { get; set; }
        public string ChargeIban { get; set; }
        public string ChargeName { get; set; }
        public string ChargeNano { get; set; }
        public string ChargePurposeCode { get; set; }
        public string ChargePurposeText { get; set; }
        public string ChargeTcKimlik { get; set; }
        public string ChargeVkn { get; set; }
        public string DocNumber { get; set; }
        public double FeeAmount { get; set; }
        public int FeeCurrency { get; set; }
        public int FeeExplanationNo { get; set; }
        public int FeeType { get; set; }
        public double FxRate { get; set; }
        public int FxType { get; set; }
        public Guid Guid { get; set; }
        public int ChargeType { get; set; }
        public DateTime WrittenDatetime { get; set; }
        public string Instructions { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsScanned { get; set; }
        public int LegalCapacity { get; set; }
        public long PayrollDocNo { get; set; }
        public long PayrollPersonNo { get; set; }
        public int ReceiptFlag { get; set; }
        public string ReferenceNo { get; set; }
        public int RegulationType { get; set; }
        public int Status { get; set; }
        public string StatusDescription { get; set; }
        public string StatusDescriptionTr { get; set; }
        public string StatusDescriptionAp { get; set; }
        public string StatusDescriptionUk { get; set; }
        public DateTime StatusValueDate { get; set; }
        public int Style { get; set; }
        public string UserIban { get; set; }
        public DateTime ValueDate { get; set; }
        public long WsBranchId { get; set; }
        public int Channel { get; set; }
        public long ModuleCode { get; set; }
        // Columns BusinessLogic.WsSynenexFundTransfer-WsWrittenPayment.cs reads on WsWrittenPayment.
        public decimal Amount { get; set; }
        public string CreditAccountFK { get; set; }
        public string CreditAccountName { get; set; }
        public string CreditAccountNumber { get; set; }
        public string CreditBankVerificationNumber { get; set; }
        public string CreditInstitutionCode { get; set; }
        public string CreditKYCLevel { get; set; }
        public string HashedPassword { get; set; }
        public string Narration { get; set; }
        public string PaymentReference { get; set; }
        public string RequestID { get; set; }
        public string ResponseCode { get; set; }
        public DateTime? ResponseDate { get; set; }
        public decimal? TransactionFee { get; set; }
        public decimal? TransactionLocationLat { get; set; }
        public decimal? TransactionLocationLng { get; set; }
        public string Username { get; set; }
        public string WsNibssppApiFK { get; set; }
        /// <summary>
        /// Typed decimal?, unlike the other columns named with FK, which are Int32? or string; none
        /// of this block's FK-named columns has a parent property.
        /// </summary>
        public decimal? WsSynenexChannelCodeFK { get; set; }
    }


}
