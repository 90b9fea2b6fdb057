/*
 * Holds search criteria as paired properties and turns them into one '&'-joined key=value string.
 * Each _1 member is a start or single value, and each numeric _2 member is a range end checked
 * against its _1 partner. MVC model binding fills the public criteria from the request and runs
 * their validation attributes, but SysDataSP is excluded from binding and must be set in code
 * before Search is called. Search always begins with four fixed keys: the procedure name, a
 * constant mission key, and the session's user and session IDs. It then appends one pair for each
 * non-null criterion, in a fixed order.
 */
using System.Globalization;
using System.Linq.Dynamic;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtBulkSendPaymentReqInDetails_Search
    {
        /// <summary>
        /// Backing store for SysDataSP. It stays null until code sets it, and string concatenation
        /// treats null as empty, so an unset value makes Search emit "SP=" with nothing after it.
        /// </summary>
        string sysDataSPName;
        /// <summary>
        /// The class-level Bind attribute keeps this property out of model binding, and its getter
        /// is private, so a request cannot choose the procedure name and only Search reads it;
        /// assign it after binding and before calling Search.
        /// </summary>
        public string SysDataSP
        {
            private get { return sysDataSPName; }
            set { sysDataSPName = value; }
        }
        /// <summary>
        /// Builds the result in one expression and changes no property. The output depends on
        /// SysDataSP, on the two session values read through Utils.GetSessionValue and on every
        /// criterion at the moment of the call, so calling it again after editing a criterion gives
        /// a new string.
        /// </summary>
        public string Search()
        {
            // Example: SysDataSP "P", beneficiaryName_1 "A&B", amount_1 1234.5 and all else null
            // give
            // "SP=P&MissionKey=SearchWsRmtBulkSendPaymentReqInDetails&UserEntryID=…&SessionID=…"
            // plus "&beneficiaryName_1=" with the escaped valNull result, where '&' becomes %26,
            // then "&amount_1=" with valNull of "1234.5". The invariant culture keeps the '.' even
            // on a server whose culture would write 1234,5.
            string sqlRes;
            // Text values are URL encoded, so '&' or '=' inside them stay in their key. Integer
            // and decimal criteria go through valNull with true and text criteria with false, so
            // keep that flag matching the property type when adding a field. An empty string is
            // not null, so a blank text criterion still adds its key.
            sqlRes =
              "SP=" + SysDataSP +
              "&MissionKey=" + "SearchWsRmtBulkSendPaymentReqInDetails" +
              "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
              "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-1") +
              (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
              (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
              (WsRmtBulkSendPaymentReqInFK_1 == null ? "" : "&WsRmtBulkSendPaymentReqInFK_1=" + Utils.valNull(WsRmtBulkSendPaymentReqInFK_1.ToString(), true)) +
              (WsRmtBulkSendPaymentReqInFK_2 == null ? "" : "&WsRmtBulkSendPaymentReqInFK_2=" + Utils.valNull(WsRmtBulkSendPaymentReqInFK_2.ToString(), true)) +
              (beneficiaryName_1 == null ? "" : "&beneficiaryName_1=" + System.Uri.EscapeDataString(Utils.valNull(beneficiaryName_1, false))) +
              (beneficiaryEmail_1 == null ? "" : "&beneficiaryEmail_1=" + System.Uri.EscapeDataString(Utils.valNull(beneficiaryEmail_1, false))) +
              (beneficiaryBankCode_1 == null ? "" : "&beneficiaryBankCode_1=" + System.Uri.EscapeDataString(Utils.valNull(beneficiaryBankCode_1, false))) +
              (beneficiaryAccountNumber_1 == null ? "" : "&beneficiaryAccountNumber_1=" + System.Uri.EscapeDataString(Utils.valNull(beneficiaryAccountNumber_1, false))) +
              (beneficiaryBvn_1 == null ? "" : "&beneficiaryBvn_1=" + System.Uri.EscapeDataString(Utils.valNull(beneficiaryBvn_1, false))) +
              (beneficiaryLocation_1 == null ? "" : "&beneficiaryLocation_1=" + System.Uri.EscapeDataString(Utils.valNull(beneficiaryLocation_1, false))) +
              (originalPayerName_1 == null ? "" : "&originalPayerName_1=" + System.Uri.EscapeDataString(Utils.valNull(originalPayerName_1, false))) +
              (originalPayerEmail_1 == null ? "" : "&originalPayerEmail_1=" + System.Uri.EscapeDataString(Utils.valNull(originalPayerEmail_1, false))) +
              (originalPayerPhone_1 == null ? "" : "&originalPayerPhone_1=" + System.Uri.EscapeDataString(Utils.valNull(originalPayerPhone_1, false))) +
              (originalPayerLocation_1 == null ? "" : "&originalPayerLocation_1=" + System.Uri.EscapeDataString(Utils.valNull(originalPayerLocation_1, false))) +
              (originalPayerBankCode_1 == null ? "" : "&originalPayerBankCode_1=" + System.Uri.EscapeDataString(Utils.valNull(originalPayerBankCode_1, false))) +
              (originalPayerAccountNumber_1 == null ? "" : "&originalPayerAccountNumber_1=" + System.Uri.EscapeDataString(Utils.valNull(originalPayerAccountNumber_1, false))) +
              (originalPayerBvn_1 == null ? "" : "&originalPayerBvn_1=" + System.Uri.EscapeDataString(Utils.valNull(originalPayerBvn_1, false))) +
              (narration_1 == null ? "" : "&narration_1=" + System.Uri.EscapeDataString(Utils.valNull(narration_1, false))) +
              (amount_1 == null ? "" : "&amount_1=" + Utils.valNull(amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
              (amount_2 == null ? "" : "&amount_2=" + Utils.valNull(amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
              (currencyCode_1 == null ? "" : "&currencyCode_1=" + System.Uri.EscapeDataString(Utils.valNull(currencyCode_1, false))) +
              (transRef_1 == null ? "" : "&transRef_1=" + System.Uri.EscapeDataString(Utils.valNull(transRef_1, false))) +
              (paymentReference_1 == null ? "" : "&paymentReference_1=" + System.Uri.EscapeDataString(Utils.valNull(paymentReference_1, false))) +
              (BeneficiaryFK_1 == null ? "" : "&BeneficiaryFK_1=" + Utils.valNull(BeneficiaryFK_1.ToString(), true)) +
              (BeneficiaryFK_2 == null ? "" : "&BeneficiaryFK_2=" + Utils.valNull(BeneficiaryFK_2.ToString(), true));
            // Each bound of a range is tested on its own. With only EntryID_2 = 10 set, the string
            // carries an EntryID_2 key and no EntryID_1 key; with no criterion set, it holds just
            // the four fixed keys.
            return sqlRes;
        }

        /// <summary>
        /// Start of the EntryID range, or the only bound when EntryID_2 stays null; leaving it null
        /// drops its key from Search.
        /// </summary>
        int? _EntryID_1;
        /// <summary>
        /// RegularExpressionAttribute tests the value's string form against the whole pattern and
        /// treats null as valid. So 0 and 42 pass, while -5 fails because of its minus sign.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get
            {
                return _EntryID_1;
            }
            set
            {
                _EntryID_1 = value;
            }
        }

        /// <summary>
        /// Start of the WsRmtBulkSendPaymentReqInFK range. Search writes it unescaped, through
        /// valNull with the numeric flag.
        /// </summary>
        int? _WsRmtBulkSendPaymentReqInFK_1;
        /// <summary>
        /// Same digits-only check as EntryID_1, so negative keys are rejected before Search runs.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtBulkSendPaymentReqInFK")]
        public int? WsRmtBulkSendPaymentReqInFK_1
        {
            get
            {
                return _WsRmtBulkSendPaymentReqInFK_1;
            }
            set
            {
                _WsRmtBulkSendPaymentReqInFK_1 = value;
            }
        }

        /// <summary>
        /// Text criteria are percent-encoded by Search. For "A B", the valNull result is escaped so
        /// the space becomes %20 and cannot split the value.
        /// </summary>
        string _beneficiaryName_1;
        /// <summary>
        /// MaxLengthAttribute counts string characters and accepts null, so a blank field passes
        /// and a 251-character name fails.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "beneficiaryName")]
        public string beneficiaryName_1
        {
            get
            {
                return _beneficiaryName_1;
            }
            set
            {
                _beneficiaryName_1 = value;
            }
        }

        string _beneficiaryEmail_1;
        [MaxLength(250)]
        [Display(Name = "beneficiaryEmail")]
        public string beneficiaryEmail_1
        {
            get
            {
                return _beneficiaryEmail_1;
            }
            set
            {
                _beneficiaryEmail_1 = value;
            }
        }

        /// <summary>
        /// The limit here is 50 characters, lower than most other text criteria, so a 51-character
        /// bank code fails validation.
        /// </summary>
        string _beneficiaryBankCode_1;
        [MaxLength(50)]
        [Display(Name = "beneficiaryBankCode")]
        public string beneficiaryBankCode_1
        {
            get
            {
                return _beneficiaryBankCode_1;
            }
            set
            {
                _beneficiaryBankCode_1 = value;
            }
        }

        /// <summary>
        /// Sent escaped like the other text criteria, so digits and any separators in an account
        /// number reach the string unchanged apart from percent-encoding.
        /// </summary>
        string _beneficiaryAccountNumber_1;
        /// <summary>
        /// The 500-character limit matches the other account, BVN, phone and reference fields.
        /// </summary>
        [MaxLength(500)]
        [Display(Name = "beneficiaryAccountNumber")]
        public string beneficiaryAccountNumber_1
        {
            get
            {
                return _beneficiaryAccountNumber_1;
            }
            set
            {
                _beneficiaryAccountNumber_1 = value;
            }
        }

        string _beneficiaryBvn_1;
        [MaxLength(500)]
        [Display(Name = "beneficiaryBvn")]
        public string beneficiaryBvn_1
        {
            get
            {
                return _beneficiaryBvn_1;
            }
            set
            {
                _beneficiaryBvn_1 = value;
            }
        }

        string _beneficiaryLocation_1;
        [MaxLength(250)]
        [Display(Name = "beneficiaryLocation")]
        public string beneficiaryLocation_1
        {
            get
            {
                return _beneficiaryLocation_1;
            }
            set
            {
                _beneficiaryLocation_1 = value;
            }
        }

        string _originalPayerName_1;
        [MaxLength(250)]
        [Display(Name = "originalPayerName")]
        public string originalPayerName_1
        {
            get
            {
                return _originalPayerName_1;
            }
            set
            {
                _originalPayerName_1 = value;
            }
        }

        string _originalPayerEmail_1;
        [MaxLength(250)]
        [Display(Name = "originalPayerEmail")]
        public string originalPayerEmail_1
        {
            get
            {
                return _originalPayerEmail_1;
            }
            set
            {
                _originalPayerEmail_1 = value;
            }
        }

        /// <summary>
        /// Phone text is escaped too, so a leading '+' is sent as %2B rather than read as a space
        /// by a form-style decoder.
        /// </summary>
        string _originalPayerPhone_1;
        [MaxLength(500)]
        [Display(Name = "originalPayerPhone")]
        public string originalPayerPhone_1
        {
            get
            {
                return _originalPayerPhone_1;
            }
            set
            {
                _originalPayerPhone_1 = value;
            }
        }

        string _originalPayerLocation_1;
        [MaxLength(250)]
        [Display(Name = "originalPayerLocation")]
        public string originalPayerLocation_1
        {
            get
            {
                return _originalPayerLocation_1;
            }
            set
            {
                _originalPayerLocation_1 = value;
            }
        }

        /// <summary>
        /// Another 50-character text criterion, matching beneficiaryBankCode_1.
        /// </summary>
        string _originalPayerBankCode_1;
        [MaxLength(50)]
        [Display(Name = "originalPayerBankCode")]
        public string originalPayerBankCode_1
        {
            get
            {
                return _originalPayerBankCode_1;
            }
            set
            {
                _originalPayerBankCode_1 = value;
            }
        }

        string _originalPayerAccountNumber_1;
        [MaxLength(500)]
        [Display(Name = "originalPayerAccountNumber")]
        public string originalPayerAccountNumber_1
        {
            get
            {
                return _originalPayerAccountNumber_1;
            }
            set
            {
                _originalPayerAccountNumber_1 = value;
            }
        }

        string _originalPayerBvn_1;
        [MaxLength(500)]
        [Display(Name = "originalPayerBvn")]
        public string originalPayerBvn_1
        {
            get
            {
                return _originalPayerBvn_1;
            }
            set
            {
                _originalPayerBvn_1 = value;
            }
        }

        /// <summary>
        /// Free text whose spaces, '&amp;' and '=' are all percent-encoded by Search.
        /// </summary>
        string _narration_1;
        [MaxLength(250)]
        [Display(Name = "narration")]
        public string narration_1
        {
            get
            {
                return _narration_1;
            }
            set
            {
                _narration_1 = value;
            }
        }

        /// <summary>
        /// Start of the amount range. Together with amount_2, it is one of the two decimal
        /// criteria, and Search formats both with CultureInfo.InvariantCulture.
        /// </summary>
        decimal? _amount_1;
        /// <summary>
        /// DataType.Currency and "{0:0.00}" affect display and editing only, so 12.5 shows as 12.50
        /// in both modes. Search writes the decimal's own ToString digits instead, so a value bound
        /// from "12.50" keeps its scale and is sent as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "amount")]
        public decimal? amount_1
        {
            get
            {
                return _amount_1;
            }
            set
            {
                _amount_1 = value;
            }
        }

        /// <summary>
        /// The 5-character limit means "USD" passes and a longer code fails validation.
        /// </summary>
        string _currencyCode_1;
        [MaxLength(5)]
        [Display(Name = "currencyCode")]
        public string currencyCode_1
        {
            get
            {
                return _currencyCode_1;
            }
            set
            {
                _currencyCode_1 = value;
            }
        }

        string _transRef_1;
        [MaxLength(500)]
        [Display(Name = "transRef")]
        public string transRef_1
        {
            get
            {
                return _transRef_1;
            }
            set
            {
                _transRef_1 = value;
            }
        }

        /// <summary>
        /// Limited to 50 characters, unlike the 500 allowed for transRef_1.
        /// </summary>
        string _paymentReference_1;
        [MaxLength(50)]
        [Display(Name = "paymentReference")]
        public string paymentReference_1
        {
            get
            {
                return _paymentReference_1;
            }
            set
            {
                _paymentReference_1 = value;
            }
        }

        /// <summary>
        /// Start of the BeneficiaryFK range; it comes last in Search's order, before
        /// BeneficiaryFK_2.
        /// </summary>
        int? _BeneficiaryFK_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BeneficiaryFK")]
        public int? BeneficiaryFK_1
        {
            get
            {
                return _BeneficiaryFK_1;
            }
            set
            {
                _BeneficiaryFK_1 = value;
            }
        }

        /// <summary>
        /// End of the EntryID range. Search sends it whether or not EntryID_1 is set.
        /// </summary>
        int? _EntryID_2;
        /// <summary>
        /// The GenericCompare attribute below names its partner as the string "EntryID_1" rather
        /// than through nameof, so renaming that property needs this text changed too. Its operator
        /// name and message ask for end ≥ start; how a null on either side is treated is left to
        /// that attribute.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get
            {
                return _EntryID_2;
            }
            set
            {
                _EntryID_2 = value;
            }
        }

        /// <summary>
        /// End of the WsRmtBulkSendPaymentReqInFK range, written right after its start value in
        /// Search.
        /// </summary>
        int? _WsRmtBulkSendPaymentReqInFK_2;
        /// <summary>
        /// Paired with WsRmtBulkSendPaymentReqInFK_1 through a string name in the GenericCompare
        /// attribute below; for example, a start of 20 with an end of 10 is the case its message
        /// describes.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtBulkSendPaymentReqInFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtBulkSendPaymentReqInFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsRmtBulkSendPaymentReqInFK_2
        {
            get
            {
                return _WsRmtBulkSendPaymentReqInFK_2;
            }
            set
            {
                _WsRmtBulkSendPaymentReqInFK_2 = value;
            }
        }

        /// <summary>
        /// Carries the same MaxLength(250) as beneficiaryName_1, so both members of the pair
        /// validate alike.
        /// </summary>
        string _beneficiaryName_2;
        [MaxLength(250)]
        [Display(Name = "beneficiaryName")]
        public string beneficiaryName_2
        {
            get
            {
                return _beneficiaryName_2;
            }
            set
            {
                _beneficiaryName_2 = value;
            }
        }

        string _beneficiaryEmail_2;
        [MaxLength(250)]
        [Display(Name = "beneficiaryEmail")]
        public string beneficiaryEmail_2
        {
            get
            {
                return _beneficiaryEmail_2;
            }
            set
            {
                _beneficiaryEmail_2 = value;
            }
        }

        /// <summary>
        /// Same 50-character limit as beneficiaryBankCode_1.
        /// </summary>
        string _beneficiaryBankCode_2;
        [MaxLength(50)]
        [Display(Name = "beneficiaryBankCode")]
        public string beneficiaryBankCode_2
        {
            get
            {
                return _beneficiaryBankCode_2;
            }
            set
            {
                _beneficiaryBankCode_2 = value;
            }
        }

        string _beneficiaryAccountNumber_2;
        [MaxLength(500)]
        [Display(Name = "beneficiaryAccountNumber")]
        public string beneficiaryAccountNumber_2
        {
            get
            {
                return _beneficiaryAccountNumber_2;
            }
            set
            {
                _beneficiaryAccountNumber_2 = value;
            }
        }

        /// <summary>
        /// Same 500-character limit as beneficiaryBvn_1.
        /// </summary>
        string _beneficiaryBvn_2;
        [MaxLength(500)]
        [Display(Name = "beneficiaryBvn")]
        public string beneficiaryBvn_2
        {
            get
            {
                return _beneficiaryBvn_2;
            }
            set
            {
                _beneficiaryBvn_2 = value;
            }
        }

        string _beneficiaryLocation_2;
        [MaxLength(250)]
        [Display(Name = "beneficiaryLocation")]
        public string beneficiaryLocation_2
        {
            get
            {
                return _beneficiaryLocation_2;
            }
            set
            {
                _beneficiaryLocation_2 = value;
            }
        }

        string _originalPayerName_2;
        [MaxLength(250)]
        [Display(Name = "originalPayerName")]
        public string originalPayerName_2
        {
            get
            {
                return _originalPayerName_2;
            }
            set
            {
                _originalPayerName_2 = value;
            }
        }

        string _originalPayerEmail_2;
        [MaxLength(250)]
        [Display(Name = "originalPayerEmail")]
        public string originalPayerEmail_2
        {
            get
            {
                return _originalPayerEmail_2;
            }
            set
            {
                _originalPayerEmail_2 = value;
            }
        }

        string _originalPayerPhone_2;
        [MaxLength(500)]
        [Display(Name = "originalPayerPhone")]
        public string originalPayerPhone_2
        {
            get
            {
                return _originalPayerPhone_2;
            }
            set
            {
                _originalPayerPhone_2 = value;
            }
        }

        string _originalPayerLocation_2;
        [MaxLength(250)]
        [Display(Name = "originalPayerLocation")]
        public string originalPayerLocation_2
        {
            get
            {
                return _originalPayerLocation_2;
            }
            set
            {
                _originalPayerLocation_2 = value;
            }
        }

        /// <summary>
        /// Same 50-character limit as originalPayerBankCode_1.
        /// </summary>
        string _originalPayerBankCode_2;
        [MaxLength(50)]
        [Display(Name = "originalPayerBankCode")]
        public string originalPayerBankCode_2
        {
            get
            {
                return _originalPayerBankCode_2;
            }
            set
            {
                _originalPayerBankCode_2 = value;
            }
        }

        string _originalPayerAccountNumber_2;
        [MaxLength(500)]
        [Display(Name = "originalPayerAccountNumber")]
        public string originalPayerAccountNumber_2
        {
            get
            {
                return _originalPayerAccountNumber_2;
            }
            set
            {
                _originalPayerAccountNumber_2 = value;
            }
        }

        string _originalPayerBvn_2;
        [MaxLength(500)]
        [Display(Name = "originalPayerBvn")]
        public string originalPayerBvn_2
        {
            get
            {
                return _originalPayerBvn_2;
            }
            set
            {
                _originalPayerBvn_2 = value;
            }
        }

        /// <summary>
        /// Same 250-character limit as narration_1.
        /// </summary>
        string _narration_2;
        [MaxLength(250)]
        [Display(Name = "narration")]
        public string narration_2
        {
            get
            {
                return _narration_2;
            }
            set
            {
                _narration_2 = value;
            }
        }

        /// <summary>
        /// End of the amount range. Search formats it invariantly, so 99.95 is sent with a '.' on
        /// any server culture.
        /// </summary>
        decimal? _amount_2;
        /// <summary>
        /// The GenericCompare attribute below refers to "amount_1" by string. Under its
        /// GreaterThanOrEqual operator, amount_1 = 100 with amount_2 = 50 is the case its message
        /// reports.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "amount")]
        [GenericCompare(CompareToPropertyName = "amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? amount_2
        {
            get
            {
                return _amount_2;
            }
            set
            {
                _amount_2 = value;
            }
        }

        /// <summary>
        /// Same 5-character limit as currencyCode_1.
        /// </summary>
        string _currencyCode_2;
        [MaxLength(5)]
        [Display(Name = "currencyCode")]
        public string currencyCode_2
        {
            get
            {
                return _currencyCode_2;
            }
            set
            {
                _currencyCode_2 = value;
            }
        }

        string _transRef_2;
        [MaxLength(500)]
        [Display(Name = "transRef")]
        public string transRef_2
        {
            get
            {
                return _transRef_2;
            }
            set
            {
                _transRef_2 = value;
            }
        }

        /// <summary>
        /// Same 50-character limit as paymentReference_1.
        /// </summary>
        string _paymentReference_2;
        [MaxLength(50)]
        [Display(Name = "paymentReference")]
        public string paymentReference_2
        {
            get
            {
                return _paymentReference_2;
            }
            set
            {
                _paymentReference_2 = value;
            }
        }

        /// <summary>
        /// End of the BeneficiaryFK range and the last key Search can append.
        /// </summary>
        int? _BeneficiaryFK_2;
        /// <summary>
        /// Digits only, as with BeneficiaryFK_1. The GenericCompare attribute below names
        /// "BeneficiaryFK_1" as text, so keep that string in step with the property name.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BeneficiaryFK")]
        [GenericCompare(CompareToPropertyName = "BeneficiaryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BeneficiaryFK_2
        {
            get
            {
                return _BeneficiaryFK_2;
            }
            set
            {
                _BeneficiaryFK_2 = value;
            }
        }
    }
}
