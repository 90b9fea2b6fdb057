using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
    #region Class => WsRmtBulkSendPaymentReqInDetails
    [Table("tbWsRmtBulkSendPaymentReqInDetails", Schema = "dbo")]
    public partial class WsRmtBulkSendPaymentReqInDetails
    {
        #region Fields
        private int _EntryID;
        private int _WsRmtBulkSendPaymentReqInFK;
        private string _beneficiaryName;
        private string _beneficiaryEmail;
        private string _beneficiaryBankCode;
        private string _beneficiaryAccountNumber;
        private string _beneficiaryBvn;
        private string _beneficiaryLocation;
        private string _originalPayerName;
        private string _originalPayerEmail;
        private string _originalPayerPhone;
        private string _originalPayerLocation;
        private string _originalPayerBankCode;
        private string _originalPayerAccountNumber;
        private string _originalPayerBvn;
        private string _narration;
        private decimal _amount;
        private string _currencyCode;
        private string _transRef;
        private string _paymentReference;
        private int _BeneficiaryFK;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private WsRmtBulkSendPaymentReqIn _WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK;
        private CustomerBankAccount _CustomerBankAccountBeneficiaryFK;
        #endregion
        #region Constructors
        public WsRmtBulkSendPaymentReqInDetails()
        {
        }
        #endregion
        #region SysDataSP
        /// <summary>
        /// Static, so one value is shared by every instance and request. Assigning SysDataSP
        /// changes the text built by every later ALL and Row* call.
        /// </summary>
        static string _SysDataSP = A.OTWB.B(987493);
        /// <summary>
        /// The setter is public but the getter is private, so other code can change the name and
        /// cannot read it back.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// pageNo and pageSize use InvariantCulture so the digits do not depend on the server
        /// locale. No range check is made, so 0 or a negative page is passed through as given.
        /// </summary>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + _SysDataSP + A.OTWB.B(16373) +
                Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
                Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
                Utils.valNull(search) + A.OTWB.B(16452) +
                pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) +
                pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Same prefix as ALL, with user, session and search. Only the last segment differs: it
        /// carries the direction and id instead of the paging values.
        /// </summary>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.cs
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + _SysDataSP + A.OTWB.B(16373) +
                Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
                Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
                Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Like RowFirst apart from the direction segment.
        /// </summary>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.cs
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + _SysDataSP + A.OTWB.B(16373) +
                Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
                Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
                Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Like RowFirst apart from the direction segment. id is the current record to step back
        /// from.
        /// </summary>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.cs
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + _SysDataSP + A.OTWB.B(16373) +
                Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
                Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
                Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Like RowFirst apart from the direction segment. id is the current record to step forward
        /// from.
        /// </summary>
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.cs
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + _SysDataSP + A.OTWB.B(16373) +
                Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
                Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
                Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
        #region Properties
        /// <summary>
        /// The value is assigned by the database on insert. Until then it stays 0, and the text
        /// methods treat anything below 1 as unsaved.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int WsRmtBulkSendPaymentReqHdrFK { get; set; }
        public string txnCode { get; set; }
        public string debitAccountToken { get; set; }
        public string beneficiaryBank { get; set; }
        public string beneficiaryBankAccount { get; set; }
        public int? BankFK { get; set; }
        public int ShippingCrewPayrollPaymentFK { get; set; }
        /// <summary>
        /// As with BeneficiaryFK, a value below 1 makes the parent property return null.
        /// </summary>
        [Display(Name = "Ws Rmt Bulk Send Payment Req In")]
        [Required()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK")]

        public int WsRmtBulkSendPaymentReqInFK { get { return _WsRmtBulkSendPaymentReqInFK; } set { _WsRmtBulkSendPaymentReqInFK = value; } }
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required()]
        [Display(Name = "beneficiary Name")]

        public string beneficiaryName { get { return _beneficiaryName; } set { _beneficiaryName = value; } }
        /// <summary>
        /// Both Required and EmailAddress apply. originalPayerEmail uses only EmailAddress, so it
        /// may be left empty.
        /// </summary>
        [Required()]
        [Display(Name = "beneficiary Email")]
        [DataType(DataType.EmailAddress)]
        [MaxLength(250)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]

        public string beneficiaryEmail { get { return _beneficiaryEmail; } set { _beneficiaryEmail = value; } }
        [Display(Name = "beneficiary Bank Code")]
        [MaxLength(50)]
        [Required()]

        public string beneficiaryBankCode { get { return _beneficiaryBankCode; } set { _beneficiaryBankCode = value; } }
        [Display(Name = "beneficiary Account Number")]
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Required()]

        public string beneficiaryAccountNumber { get { return _beneficiaryAccountNumber; } set { _beneficiaryAccountNumber = value; } }
        [DataType(DataType.MultilineText)]
        [Display(Name = "beneficiary Bvn")]
        [MaxLength(500)]
        [Required()]

        public string beneficiaryBvn { get { return _beneficiaryBvn; } set { _beneficiaryBvn = value; } }
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "beneficiary Location")]
        [Required()]

        public string beneficiaryLocation { get { return _beneficiaryLocation; } set { _beneficiaryLocation = value; } }
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "original Payer Name")]

        public string originalPayerName { get { return _originalPayerName; } set { _originalPayerName = value; } }
        [Display(Name = "original Payer Email")]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [MaxLength(250)]
        [DataType(DataType.EmailAddress)]

        public string originalPayerEmail { get { return _originalPayerEmail; } set { _originalPayerEmail = value; } }
        [DataType(DataType.MultilineText)]
        [Display(Name = "original Payer Phone")]
        [MaxLength(500)]

        public string originalPayerPhone { get { return _originalPayerPhone; } set { _originalPayerPhone = value; } }
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "original Payer Location")]

        public string originalPayerLocation { get { return _originalPayerLocation; } set { _originalPayerLocation = value; } }
        [MaxLength(50)]
        [Display(Name = "original Payer Bank Code")]

        public string originalPayerBankCode { get { return _originalPayerBankCode; } set { _originalPayerBankCode = value; } }
        [MaxLength(500)]
        [Display(Name = "original Payer Account Number")]
        [DataType(DataType.MultilineText)]

        public string originalPayerAccountNumber { get { return _originalPayerAccountNumber; } set { _originalPayerAccountNumber = value; } }
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Display(Name = "original Payer Bvn")]

        public string originalPayerBvn { get { return _originalPayerBvn; } set { _originalPayerBvn = value; } }
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required()]
        [Display(Name = "narration")]

        public string narration { get { return _narration; } set { _narration = value; } }
        /// <summary>
        /// Required cannot detect an unset amount, because a decimal is never null and 0 passes.
        /// The display format always shows two decimals, e.g. 12.5 as 12.50.
        /// </summary>
        [Display(Name = "amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Required()]

        public decimal amount { get { return _amount; } set { _amount = value; } }
        /// <summary>
        /// Limited to 5 characters.
        /// </summary>
        [MaxLength(5)]
        [Display(Name = "currency Code")]

        public string currencyCode { get { return _currencyCode; } set { _currencyCode = value; } }
        [MaxLength(500)]
        [Display(Name = "trans Ref")]
        [DataType(DataType.MultilineText)]

        public string transRef { get { return _transRef; } set { _transRef = value; } }
        [Display(Name = "payment Reference")]
        [MaxLength(50)]

        public string paymentReference { get { return _paymentReference; } set { _paymentReference = value; } }
        /// <summary>
        /// Required likewise always passes for an int. The navigation property treats a value below
        /// 1 as no beneficiary account.
        /// </summary>
        [Display(Name = "Beneficiary")]
        [Required()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int BeneficiaryFK { get { return _BeneficiaryFK; } set { _BeneficiaryFK = value; } }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        // Names of the users who created and last updated the row (set before a save; not columns).
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        [Display(Name = "Deleted?")]
        [Required()]

        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// Sent back as a hidden form field so the row version travels with the edit.
        /// </summary>
        [System.Web.Mvc.HiddenInput()]
        [Display(Name = "Sys Row Version")]

        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]

        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Has no setter, so the parent object can only come from the lazy load below.
        /// </summary>
        [ForeignKey("WsRmtBulkSendPaymentReqInFK")]
        [InverseProperty("WsRmtBulkSendPaymentReqInDetailsWsRmtBulkSendPaymentReqInFKs")]
        public virtual WsRmtBulkSendPaymentReqIn WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK
        {
            get
            {
                // A key below 1 means no parent. Null is returned without a query and without
                // touching the cache.
                if ((WsRmtBulkSendPaymentReqInFK >= 1))
                {
                    // Loads once and caches the first row returned. The cache is kept if
                    // WsRmtBulkSendPaymentReqInFK changes later, so after reassigning the key this
                    // can still return the old parent.
                    return _WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK ?? (_WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK = DTO.WsRmtBulkSendPaymentReqIn_X(A.OTWB.B(987363) + WsRmtBulkSendPaymentReqInFK.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }
        [ForeignKey("BeneficiaryFK")]
        [InverseProperty("WsRmtBulkSendPaymentReqInDetailsBeneficiaryFKs")]
        public virtual CustomerBankAccount CustomerBankAccountBeneficiaryFK
        {
            get
            {
                if ((BeneficiaryFK >= 1))
                {
                    // Same rule as the other parent: the first row is loaded once, cached, and
                    // kept even if BeneficiaryFK changes later.
                    return _CustomerBankAccountBeneficiaryFK ?? (_CustomerBankAccountBeneficiaryFK = DTO.CustomerBankAccount_X(A.OTWB.B(22075) + BeneficiaryFK.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.cs
        public string _ModelName { get { return A.OTWB.B(985440); } }
        public string _TableName { get { return A.OTWB.B(985505); } }
        public string _SelectSQL { get { return A.OTWB.B(985574); } }
        #endif
        #endregion
        #region ToString
        public override string ToString()
        {
            // The replacements run in sequence on the text from ToStringUrlParameters with parents
            // off, so no parent query is made here.
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), A.OTWB.B(2027));
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, unlike ToString, so one call can run a query for each
            // parent not yet loaded. Each Replace works on the output of the one before it, so
            // reordering them can change the result.
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        #if REPEAT // built in WsRmtBulkSendPaymentReqInDetails.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field adds one of two fragments: the filled one when it has a value, the other
            // when it does not. Strings count as empty when null or "", keys when below 1, and
            // nullable fields when null. IsDeleted and SysRowVersion have no empty form and always
            // appear.
            return (A.OTWB.B(8419) + ((EntryID >= 1) ? (A.OTWB.B(15084) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(6461)) : A.OTWB.B(15109))) + ((WsRmtBulkSendPaymentReqInFK < 1) ? A.OTWB.B(4383) : (withParents) ? (A.OTWB.B(985746) + WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqInFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(985681) + WsRmtBulkSendPaymentReqInFK.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(beneficiaryName)) ? A.OTWB.B(985852) : (A.OTWB.B(985811) + beneficiaryName + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(beneficiaryEmail)) ? A.OTWB.B(985938) : (A.OTWB.B(985895) + beneficiaryEmail + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(beneficiaryBankCode)) ? A.OTWB.B(986032) : (A.OTWB.B(985983) + beneficiaryBankCode + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(beneficiaryAccountNumber)) ? A.OTWB.B(986142) : (A.OTWB.B(986083) + beneficiaryAccountNumber + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(beneficiaryBvn)) ? A.OTWB.B(986242) : (A.OTWB.B(986203) + beneficiaryBvn + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(beneficiaryLocation)) ? A.OTWB.B(986332) : (A.OTWB.B(986283) + beneficiaryLocation + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(originalPayerName)) ? A.OTWB.B(986428) : (A.OTWB.B(986383) + originalPayerName + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(originalPayerEmail)) ? A.OTWB.B(986522) : (A.OTWB.B(986475) + originalPayerEmail + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(originalPayerPhone)) ? A.OTWB.B(986618) : (A.OTWB.B(986571) + originalPayerPhone + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(originalPayerLocation)) ? A.OTWB.B(986720) : (A.OTWB.B(986667) + originalPayerLocation + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(originalPayerBankCode)) ? A.OTWB.B(986828) : (A.OTWB.B(986775) + originalPayerBankCode + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(originalPayerAccountNumber)) ? A.OTWB.B(986946) : (A.OTWB.B(986883) + originalPayerAccountNumber + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(originalPayerBvn)) ? A.OTWB.B(987054) : (A.OTWB.B(987011) + originalPayerBvn + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(narration)) ? A.OTWB.B(984730) : (A.OTWB.B(984701) + narration + A.OTWB.B(6461))) + ((amount < 1) ? A.OTWB.B(987122) : (A.OTWB.B(987099) + amount.ToString() + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(currencyCode)) ? A.OTWB.B(987182) : (A.OTWB.B(987147) + currencyCode + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(transRef)) ? A.OTWB.B(987246) : (A.OTWB.B(987219) + transRef + A.OTWB.B(6461))) + ((string.IsNullOrEmpty(paymentReference)) ? A.OTWB.B(987318) : (A.OTWB.B(987275) + paymentReference + A.OTWB.B(6461))) + ((BeneficiaryFK < 1) ? A.OTWB.B(4383) : (withParents) ? (A.OTWB.B(428496) + CustomerBankAccountBeneficiaryFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(428459) + BeneficiaryFK.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(6461))) + ((CreatedBy == null) ? A.OTWB.B(15897) : (A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))) + ((CreatedOn == null) ? A.OTWB.B(15957) : (A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))) + ((UpdatedBy == null) ? A.OTWB.B(16017) : (A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))) + ((UpdatedOn == null) ? A.OTWB.B(16077) : (A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) + ((string.IsNullOrEmpty(SysRef)) ? A.OTWB.B(16199) : (A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))) + A.OTWB.B(16224);
        }
        #endif
        public string ToStringUrl()
        {
            // Three different markers are all mapped to the same text.
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), A.OTWB.B(3555)).Replace(A.OTWB.B(16224), A.OTWB.B(3555)).Replace(A.OTWB.B(6461), A.OTWB.B(3555));
        }
        #endregion
    }
    #endregion Class WsRmtBulkSendPaymentReqInDetails
}
