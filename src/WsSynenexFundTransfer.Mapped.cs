using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbWsSynenexFundTransfer", Schema = "dbo")]
    public partial class WsSynenexFundTransfer
    {
        private WsNibssppApi _wsNibssppApiWsNibssppApiFK;
        private WsSynenexChannelCode _wsSynenexChannelCodeWsSynenexChannelCodeFK;
        private CustomerBankAccount _customerBankAccountDebitAccountFK;
        private CustomerBankAccount _customerBankAccountCreditAccountFK;
        private IcePayment _icePaymentIcePaymentFK;
        private CustomerMandate _customerMandateCustomerMandateFK;
        private IppFundingAccount _ippFundingAccountIppFundingAccountFK;

        #if REPEAT // built in WsSynenexFundTransfer.cs
        public WsSynenexFundTransfer() { }
        #endif


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id"), Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Required]
        [ForeignKey("WsNibssppApiWsNibssppApiFK")]
        [Display(Name = "Ws Nibsspp Api")]
        public int WsNibssppApiFK { get; set; }

        [Required]
        [MaxLength(100)]
        [Display(Name = "Request ID")]
        public string RequestID { get; set; }

        [Display(Name = "Username"), Required]
        [DataType(DataType.MultilineText), MaxLength(250)]
        public string Username { get; set; }

        [Display(Name = "Request Date"), Required]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime RequestDate { get; set; }

        [Required]
        [Display(Name = "Hashed Password")]
        [DataType(DataType.Password)]
        [MaxLength(100)]
        public string HashedPassword { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ws Synenex Channel Code")]
        public int? WsSynenexChannelCodeFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Required]
        [Display(Name = "Debit Account")]
        public int DebitAccountFK { get; set; }

        [Display(Name = "Debit Institution Code"), Required]
        [MaxLength(50)]
        public string DebitInstitutionCode { get; set; }

        [Display(Name = "Debit Account Name"), Required]
        [DataType(DataType.MultilineText), MaxLength(250)]
        public string DebitAccountName { get; set; }

        [Display(Name = "Debit Account Number"), Required]
        [MaxLength(50)]
        public string DebitAccountNumber { get; set; }

        [Display(Name = "Debit Bank Verification Number")]
        [MaxLength(50)]
        public string DebitBankVerificationNumber { get; set; }

        [Display(Name = "Debit KYC Level")]
        [MaxLength(50)]
        public string DebitKYCLevel { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Required]
        [Display(Name = "Credit Account")]
        public int CreditAccountFK { get; set; }

        [Display(Name = "Credit Institution Code"), Required]
        [MaxLength(50)]
        public string CreditInstitutionCode { get; set; }

        [Display(Name = "Credit Account Name"), Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string CreditAccountName { get; set; }

        [Display(Name = "Credit Account Number"), Required]
        [MaxLength(50)]
        public string CreditAccountNumber { get; set; }

        [Display(Name = "Credit Bank Verification Number")]
        [MaxLength(50)]
        public string CreditBankVerificationNumber { get; set; }

        [Display(Name = "Credit KYC Level")]
        [MaxLength(50)]
        public string CreditKYCLevel { get; set; }

        [Display(Name = "Transaction Location Lat")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? TransactionLocationLat { get; set; }

        [Display(Name = "Transaction Location Lng")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? TransactionLocationLng { get; set; }

        [Display(Name = "Narration"), Required]
        [MaxLength(100)]
        public string Narration { get; set; }

        [Display(Name = "Payment Reference"), Required]
        [MaxLength(50)]
        public string PaymentReference { get; set; }

        [Display(Name = "Transaction Fee"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransactionFee { get; set; }

        [Display(Name = "Amount"), Required]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal Amount { get; set; }

        [Display(Name = "Response Code")]
        [MaxLength(10)]
        public string ResponseCode { get; set; }

        [Display(Name = "Response Date"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ResponseDate { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; } = false;

        [Display(Name = "Sys Row Version"), HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }
        public bool IsDebitSuccessful { get; set; } // read by the fund transfer notice in BusinessLogic.PhoneLogCall-WsSynenexFundTransfer.cs


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ice Payment")]
        public int? IcePaymentFK { get; set; }

        [Display(Name = "Date Confirmed")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Customer Mandate")]
        public int? CustomerMandateFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ipp Funding Account")]
        public int? IppFundingAccountFK { get; set; }


        public string _ModelName { get { return "WsSynenexFundTransfer"; } }
        public string _TableName { get { return "tbWsSynenexFundTransfer"; } }

        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbWsSynenexFundTransfer]"; } }


        #if REPEAT // built in WsSynenexFundTransfer.cs
        public override string ToString() { return this.ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("&", ""); }
        #endif

        #if REPEAT // built in WsSynenexFundTransfer.cs
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("'", "~").Replace("\"", "`").Replace("\r\n", "<br/>"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "EntryID=&" : ("EntryID=" + EntryID.ToString() + "&")) +
                    (WsNibssppApiFK >= 1 ? (withParents ? "WsNibssppApiWsNibssppApiFK=" + WsNibssppApiWsNibssppApiFK.ToStringUrlParameters(withParents) + "&" : "WsNibssppApiFK=" + WsNibssppApiFK.ToString() + "&") : "") +
                    (string.IsNullOrEmpty(RequestID) ? "RequestID=&" : ("RequestID=" + RequestID + "&")) +
                    (string.IsNullOrEmpty(Username) ? "Username=&" : ("Username=" + Username + "&")) +
                    ("RequestDate=" + RequestDate.ToString() + "&") +
                    (string.IsNullOrEmpty(HashedPassword) ? "HashedPassword=&" : ("HashedPassword=******&")) +
                    (!WsSynenexChannelCodeFK.HasValue ? "" : withParents ? "WsSynenexChannelCodeWsSynenexChannelCodeFK=" + WsSynenexChannelCodeWsSynenexChannelCodeFK.ToStringUrlParameters(withParents) + "&" : "WsSynenexChannelCodeFK=" + WsSynenexChannelCodeFK.ToString() + "&") +
                    (DebitAccountFK < 1 ? "" : withParents ? "CustomerBankAccountDebitAccountFK=" + CustomerBankAccountDebitAccountFK.ToStringUrlParameters(withParents) + "&" : "DebitAccountFK=" + DebitAccountFK.ToString() + "&") +
                    (string.IsNullOrEmpty(DebitInstitutionCode) ? "DebitInstitutionCode=&" : ("DebitInstitutionCode=" + DebitInstitutionCode + "&")) +
                    (string.IsNullOrEmpty(DebitAccountName) ? "DebitAccountName=&" : ("DebitAccountName=" + DebitAccountName + "&")) +
                    (string.IsNullOrEmpty(DebitAccountNumber) ? "DebitAccountNumber=&" : ("DebitAccountNumber=" + DebitAccountNumber + "&")) +
                    (string.IsNullOrEmpty(DebitBankVerificationNumber) ? "DebitBankVerificationNumber=&" : ("DebitBankVerificationNumber=" + DebitBankVerificationNumber + "&")) +
                    (string.IsNullOrEmpty(DebitKYCLevel) ? "DebitKYCLevel=&" : ("DebitKYCLevel=" + DebitKYCLevel + "&")) +
                    (CreditAccountFK < 1 ? "" : withParents ? "CustomerBankAccountCreditAccountFK=" + CustomerBankAccountCreditAccountFK.ToStringUrlParameters(withParents) + "&" : "CreditAccountFK=" + CreditAccountFK.ToString() + "&") +
                    (string.IsNullOrEmpty(CreditInstitutionCode) ? "CreditInstitutionCode=&" : ("CreditInstitutionCode=" + CreditInstitutionCode + "&")) +
                    (string.IsNullOrEmpty(CreditAccountName) ? "CreditAccountName=&" : ("CreditAccountName=" + CreditAccountName + "&")) +
                    (string.IsNullOrEmpty(CreditAccountNumber) ? "CreditAccountNumber=&" : ("CreditAccountNumber=" + CreditAccountNumber + "&")) +
                    (string.IsNullOrEmpty(CreditBankVerificationNumber) ? "CreditBankVerificationNumber=&" : ("CreditBankVerificationNumber=" + CreditBankVerificationNumber + "&")) +
                    (string.IsNullOrEmpty(CreditKYCLevel) ? "CreditKYCLevel=&" : ("CreditKYCLevel=" + CreditKYCLevel + "&")) +
                    (!TransactionLocationLat.HasValue ? "TransactionLocationLat=&" : ("TransactionLocationLat=" + TransactionLocationLat.ToString() + "&")) +
                    (!TransactionLocationLng.HasValue ? "TransactionLocationLng=&" : ("TransactionLocationLng=" + TransactionLocationLng.ToString() + "&")) +
                    (string.IsNullOrEmpty(Narration) ? "Narration=&" : ("Narration=" + Narration + "&")) +
                    (string.IsNullOrEmpty(PaymentReference) ? "PaymentReference=&" : ("PaymentReference=" + PaymentReference + "&")) +
                    (!TransactionFee.HasValue ? "TransactionFee=&" : ("TransactionFee=" + TransactionFee.ToString() + "&")) +
                    (Amount == 0 ? "Amount=&" : ("Amount=" + Amount.ToString() + "&")) +
                    (string.IsNullOrEmpty(ResponseCode) ? "ResponseCode=&" : ("ResponseCode=" + ResponseCode + "&")) +
                    (!ResponseDate.HasValue ? "ResponseDate=&" : ("ResponseDate=" + ResponseDate.ToString() + "&")) +
                    (!CreatedBy.HasValue ? "CreatedBy=&" : ("CreatedBy=" + CreatedBy.ToString() + "&")) +
                    (!CreatedOn.HasValue ? "CreatedOn=&" : ("CreatedOn=" + CreatedOn.ToString() + "&")) +
                    (!UpdatedBy.HasValue ? "UpdatedBy=&" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) +
                    (!UpdatedOn.HasValue ? "UpdatedOn=&" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) +
                        "IsDeleted=" + IsDeleted.ToString() + "&" +
                        "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : ("SysRef=" + SysRef + "&")) +
                    (!IcePaymentFK.HasValue ? "" : withParents ? "IcePaymentIcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "IcePaymentFK=" + IcePaymentFK.ToString() + "&") +
                    (!DateConfirmed.HasValue ? "DateConfirmed=&" : ("DateConfirmed=" + DateConfirmed.ToString() + "&")) +
                    (!CustomerMandateFK.HasValue ? "" : withParents ? "CustomerMandateCustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "&" : "CustomerMandateFK=" + CustomerMandateFK.ToString() + "&") +
                    (!IppFundingAccountFK.HasValue ? "" : withParents ? "IppFundingAccountIppFundingAccountFK=" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "&" : "IppFundingAccountFK=" + IppFundingAccountFK.ToString() + "&") +
            "";
        }
        #endif

        #if REPEAT // built in WsSynenexFundTransfer.cs
        public string ToStringUrl() { return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", ""); }
        #endif


        #region Child Records
        /// <summary>
        /// WsSynenexFundTransferFK List.
        /// </summary>
        #if REPEAT // built in WsSynenexFundTransfer.cs
        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsSynenexFundTransferFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) { sqlFilter = "and " + sqlFilter; }
            return await DTO.CustomerMandateApproval("?_filter=CustomerMandateApproval.WsSynenexFundTransferFK," + EntryID + sqlFilter + "");
        }
        #endif

        #endregion Child Records
        #region Parent Records
        /// <summary>
        /// WsNibssppApiWsNibssppApiFK Record.
        /// </summary>
        [ForeignKey("WsNibssppApiFK"), InverseProperty("WsSynenexFundTransferWsNibssppApiFKs")]
        public virtual WsNibssppApi WsNibssppApiWsNibssppApiFK
        {
            get
            {
                return WsNibssppApiFK < 1 ? null : (_wsNibssppApiWsNibssppApiFK ?? (_wsNibssppApiWsNibssppApiFK = DTO.WsNibssppApi_X("SELECT * FROM tbWsNibssppApi WHERE EntryID = " + WsNibssppApiFK).FirstOrDefault()));
            }
        }
        /// <summary>
        /// WsSynenexChannelCodeWsSynenexChannelCodeFK Record.
        /// </summary>
        [ForeignKey("WsSynenexChannelCodeFK"), InverseProperty("WsSynenexFundTransferWsSynenexChannelCodeFKs")]
        public virtual WsSynenexChannelCode WsSynenexChannelCodeWsSynenexChannelCodeFK
        {
            get
            {
                return !WsSynenexChannelCodeFK.HasValue ? null : (_wsSynenexChannelCodeWsSynenexChannelCodeFK ?? (_wsSynenexChannelCodeWsSynenexChannelCodeFK = DTO.WsSynenexChannelCode_X("SELECT * FROM tbWsSynenexChannelCode WHERE EntryID = " + WsSynenexChannelCodeFK).FirstOrDefault()));
            }
        }
        /// <summary>
        /// DebitAccountFK Record.
        /// </summary>
        [ForeignKey("DebitAccountFK"), InverseProperty("WsSynenexFundTransferDebitAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountDebitAccountFK
        {
            get
            {
                return DebitAccountFK < 1 ? null : (_customerBankAccountDebitAccountFK ?? (_customerBankAccountDebitAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + DebitAccountFK).FirstOrDefault()));
            }
        }
        /// <summary>
        /// CreditAccountFK Record.
        /// </summary>
        [ForeignKey("CreditAccountFK"), InverseProperty("WsSynenexFundTransferCreditAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCreditAccountFK
        {
            get
            {
                return CreditAccountFK < 1 ? null : (_customerBankAccountCreditAccountFK ?? (_customerBankAccountCreditAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CreditAccountFK).FirstOrDefault()));
            }
        }
        /// <summary>
        /// IcePaymentIcePaymentFK Record.
        /// </summary>
        [ForeignKey("IcePaymentFK"), InverseProperty("WsSynenexFundTransferIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                return !IcePaymentFK.HasValue ? null : (_icePaymentIcePaymentFK ?? (_icePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK).FirstOrDefault()));
            }
        }
        /// <summary>
        /// CustomerMandateFK Record.
        /// </summary>
        [ForeignKey("CustomerMandateFK"), InverseProperty("WsSynenexFundTransferCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                return !CustomerMandateFK.HasValue ? null : (_customerMandateCustomerMandateFK ?? (_customerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK).FirstOrDefault()));
            }
        }
        /// <summary>
        /// IppFundingAccountFK Record.
        /// </summary>
        [ForeignKey("IppFundingAccountFK"), InverseProperty("WsSynenexFundTransferIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                return !IppFundingAccountFK.HasValue ? null : (_ippFundingAccountIppFundingAccountFK ?? (_ippFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + IppFundingAccountFK).FirstOrDefault()));
            }
        }
        #endregion Parent Records





        #region SP
        public static string SysDataSP { private get; set; } = "dbSp.aWsSynenexFundTransfer";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"Exec {SysDataSP} 'C','{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        #if REPEAT // built in WsSynenexFundTransfer.cs
        public static string RowFirst(int id, string search = "")
        {
            return $"Exec {SysDataSP} 'C','{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)}, @entryId={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        public static string RowLast(int id, string search = "")
        {
            return $"Exec {SysDataSP} 'C','{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)}, @exceptIds={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"Exec {SysDataSP} 'C','{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)}, @prevId={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"Exec {SysDataSP} 'C','{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)}, @nextId={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion SP
    }
}
