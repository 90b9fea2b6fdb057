namespace ErpWeb.Services.Models {
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    using ErpWeb.Services.MyCode;
    
    [Table("tbWsZbSendRequestTrans", Schema="dbo")]
    public partial class WsZbSendRequestTrans {

        #region parameters

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name="Id")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name="Ws Zb Send Request User")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Required]
        [ForeignKey("WsZbSendRequestUserWsZbSendRequestUserFK")]
        public int WsZbSendRequestUserFK { get; set; }

        [Display(Name="Amount")]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [Required]
        [DataType(DataType.Currency)]
        public decimal Amount { get; set; }

        [Display(Name="Beneficiary Account")]
        [MaxLength(150)]
        [Required]
        public string BeneficiaryAccount { get; set; }

        [Display(Name="Beneficiary Address")]
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        public string BeneficiaryAddress { get; set; }

        [Display(Name="Beneficiary Bank Code")]
        [MaxLength(50)]
        [Required]
        public string BeneficiaryBankCode { get; set; }

        [Display(Name="Beneficiary Bank Sort Code")]
        [MaxLength(50)]
        public string BeneficiaryBankSortCode { get; set; }

        [Display(Name="Beneficiary Category")]
        [MaxLength(150)]
        public string BeneficiaryCategory { get; set; }

        [Display(Name="Beneficiary Code")]
        [MaxLength(50)]
        public string BeneficiaryCode { get; set; }

        [Display(Name="Beneficiary Email")]
        [DataType(DataType.EmailAddress)]
        [MaxLength(50)]
        [EmailAddress(ErrorMessage="Invalid Email Address")]
        public string BeneficiaryEmail { get; set; }

        [Display(Name="Beneficiary Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required]
        public string BeneficiaryName { get; set; }

        [Display(Name="Beneficiary Phone")]
        [MaxLength(20)]
        public string BeneficiaryPhone { get; set; }

        [Display(Name="Debit Account")]
        [MaxLength(50)]
        [Required]
        public string DebitAccount { get; set; }

        [Display(Name="Debit Account Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string DebitAccountName { get; set; }

        [Display(Name="Debit Currency")]
        [MaxLength(20)]
        public string DebitCurrency { get; set; }

        [Display(Name="Transaction Ref")]
        [MaxLength(50)]
        [Required]
        public string TransactionRef { get; set; }

        [Display(Name="Payment Due date")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Required]
        public System.DateTime Payment_Due_date { get; set; }

        [Display(Name="Payment Type")]
        [MaxLength(50)]
        public string PaymentType { get; set; }

        [Display(Name="Contract No")]
        [MaxLength(100)]
        public string ContractNo { get; set; }

        [Display(Name="Response Description")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string ResponseDescription { get; set; }

        [Display(Name="Response Code")]
        [MaxLength(10)]
        public string ResponseCode { get; set; }

        [Display(Name="Response Transaction Ref")]
        [MaxLength(50)]
        public string ResponseTransactionRef { get; set; }

        [Display(Name="Beneficiary")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Required]
        public int BeneficiaryFK { get; set; }

        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name="Created On")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name="Updated On")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Display(Name="Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [System.Web.Mvc.HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion

        #region other

        public string _ModelName {
			get {
                return "WsZbSendRequestTrans";
			}
		}
		public string _TableName {
			get {
                return "tbWsZbSendRequestTrans";
			}
		}

        public string _SelectSQL {
			get {
                return "SELECT * FROM vWsZbSendRequestTrans";
			}
		}

		#region Parents

        [ForeignKey("WsZbSendRequestUserFK")]
        [InverseProperty("WsZbSendRequestTransWsZbSendRequestUserFKs")]
        public virtual WsZbSendRequestUser WsZbSendRequestUserWsZbSendRequestUserFK {
            get {
                if (this.WsZbSendRequestUserFK < 1) {
                    return null;
                } else if (_WsZbSendRequestUserWsZbSendRequestUserFK == null) {
                    return _WsZbSendRequestUserWsZbSendRequestUserFK = DTO.WsZbSendRequestUser_X("SELECT * FROM tbWsZbSendRequestUser WHERE Entryid = " + this.WsZbSendRequestUserFK).FirstOrDefault();
				} else {
                    return _WsZbSendRequestUserWsZbSendRequestUserFK;
                }
            }
        }

        private WsZbSendRequestUser _WsZbSendRequestUserWsZbSendRequestUserFK;

        [ForeignKey("BeneficiaryFK")]
        [InverseProperty("WsZbSendRequestTransBeneficiaryFKs")]
        public virtual CustomerBankAccount CustomerBankAccountBeneficiaryFK {
            get {
                if (this.BeneficiaryFK < 1) {
                    return null;
                } else if (_CustomerBankAccountBeneficiaryFK == null) {
                    return _CustomerBankAccountBeneficiaryFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE Entryid = " + this.BeneficiaryFK).FirstOrDefault();
				} else {
                    return _CustomerBankAccountBeneficiaryFK;
                }
            }
        }

        private CustomerBankAccount _CustomerBankAccountBeneficiaryFK;
		#endregion
		#endregion

        #region Urls

        public override string ToString() {
            return ToStringUrlParameters(false)
                .Replace("/", "_")
                .Replace("?", "-")
                .Replace("Entryid==", "");
        }

        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents)
                .Replace("/", "_")
                .Replace("~", "-")
                .Replace("'", "%27")
                .Replace(" ", "%20")
                .Replace("%20OR%201=1", " OR 1=1")
                .Replace("''", "\"\"");;
        }

        public string ToStringUrlParameters(bool withParents = false) {
            return "Entryid==" + 
                (EntryID < 1 ? "null" : "'" + EntryID + "'") +
                "/" +
                (WsZbSendRequestUserFK < 1 ? "" :
                        (!withParents ? "WsZbSendRequestUserFkDisplay=='" + WsZbSendRequestUserFK + "'" :
                            "WsZbSendRequestUserWsZbSendRequestUserFK=={" + this.WsZbSendRequestUserWsZbSendRequestUserFK.ToStringUrlParameters(withParents) + "}")) +
                "/" +
                (Amount == 0 ? "Amount==null" : "Amount=='" + Amount + "'") +
                "/" +
                (String.IsNullOrEmpty(BeneficiaryAccount) ? "BeneficiaryAccount==null" : "BeneficiaryAccount=~'" + BeneficiaryAccount + "'") +
                "/" +
                (String.IsNullOrEmpty(BeneficiaryAddress) ? "BeneficiaryAddress==null" : "BeneficiaryAddress=~'" + BeneficiaryAddress + "'") +
                "/" +
                (String.IsNullOrEmpty(BeneficiaryBankCode) ? "BeneficiaryBankCode==null" : "BeneficiaryBankCode=~'" + BeneficiaryBankCode + "'") +
                "/" +
                (String.IsNullOrEmpty(BeneficiaryBankSortCode) ? "BeneficiaryBankSortCode==null" : "BeneficiaryBankSortCode=~'" + BeneficiaryBankSortCode + "'") +
                "/" +
                (String.IsNullOrEmpty(BeneficiaryCategory) ? "BeneficiaryCategory==null" : "BeneficiaryCategory=~'" + BeneficiaryCategory + "'") +
                "/" +
                (String.IsNullOrEmpty(BeneficiaryCode) ? "BeneficiaryCode==null" : "BeneficiaryCode=~'" + BeneficiaryCode + "'") +
                "/" +
                (String.IsNullOrEmpty(BeneficiaryEmail) ? "BeneficiaryEmail==null" : "BeneficiaryEmail=~'" + BeneficiaryEmail + "'") +
                "/" +
                (String.IsNullOrEmpty(BeneficiaryName) ? "BeneficiaryName==null" : "BeneficiaryName=~'" + BeneficiaryName + "'") +
                "/" +
                (String.IsNullOrEmpty(BeneficiaryPhone) ? "BeneficiaryPhone==null" : "BeneficiaryPhone=~'" + BeneficiaryPhone + "'") +
                "/" +
                (String.IsNullOrEmpty(DebitAccount) ? "DebitAccount==null" : "DebitAccount=~'" + DebitAccount + "'") +
                "/" +
                (String.IsNullOrEmpty(DebitAccountName) ? "DebitAccountName==null" : "DebitAccountName=~'" + DebitAccountName + "'") +
                "/" +
                (String.IsNullOrEmpty(DebitCurrency) ? "DebitCurrency==null" : "DebitCurrency=~'" + DebitCurrency + "'") +
                "/" +
                (String.IsNullOrEmpty(TransactionRef) ? "TransactionRef==null" : "TransactionRef=~'" + TransactionRef + "'") +
                "/" +
                "Payment_Due_date=~'" + Payment_Due_date +
                "'/" +
                (String.IsNullOrEmpty(PaymentType) ? "PaymentType==null" : "PaymentType=~'" + PaymentType + "'") +
                "/" +
                (String.IsNullOrEmpty(ContractNo) ? "ContractNo==null" : "ContractNo=~'" + ContractNo + "'") +
                "/" +
                (String.IsNullOrEmpty(ResponseDescription) ? "ResponseDescription==null" : "ResponseDescription=~'" + ResponseDescription + "'") +
                "/" +
                (String.IsNullOrEmpty(ResponseCode) ? "ResponseCode==null" : "ResponseCode=~'" + ResponseCode + "'") +
                "/" +
                (String.IsNullOrEmpty(ResponseTransactionRef) ? "ResponseTransactionRef==null" : "ResponseTransactionRef=~'" + ResponseTransactionRef + "'") +
                "/" +
                (BeneficiaryFK < 1 ? "" :
                        (withParents ? "CustomerBankAccountBeneficiaryFK=={" + this.CustomerBankAccountBeneficiaryFK.ToStringUrlParameters(withParents) + "}" :
                                 "CustomerBankAccountFkDisplay=='" + BeneficiaryFK + "'")) +
                "/" +
                (CreatedBy == null ? "CreatedBy==null" : "CreatedBy=='" + CreatedBy + "'") +
                "/" +
                (CreatedOn == null ? "CreatedOn==null" : "CreatedOn=='" + CreatedOn + "'") +
                "/" +
                (UpdatedBy == null ? "UpdatedBy==null" : "UpdatedBy=='" + UpdatedBy + "'") +
                "/" +
                (UpdatedOn == null ? "UpdatedOn==null" : "UpdatedOn=='" + UpdatedOn + "'") +
                "/" +
                "IsDeleted=='" + IsDeleted + 
                "'/" +
                "SysRowVersion==" + SysRowVersion + 
                "/" +
                (String.IsNullOrEmpty(SysRef) ? "SysRef==null" : "SysRef=~'" + SysRef + "'") +
                "/";
        }

        public string ToStringUrl() {
            return ToStringUrlParameters(false)
                .Replace("Entryid==", "")
                .Replace("/", "")
                .Replace("'", "");
        }

		#endregion

        #region Crud

        private static string _SysDataSP = "GetWsZbSendRequestTransData";

        public static string SysDataSP {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in WsZbSendRequestTrans.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return @"EXEC " + SysDataSP +
                " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                ", @search = " + Utils.valNull(search) +
                ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.cs
        public static string RowFirst(int id, string search = "") {
            return @"EXEC " + SysDataSP +
                " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                ", @search = " + Utils.valNull(search) + 
                ", @first = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.cs
        public static string RowLast(int id, string search = "") {
            return @"EXEC " + SysDataSP + 
                " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                ", @search = " + Utils.valNull(search) +
                ", @last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.cs
        public static string RowPrevious(int id, string search = "") {
            return @"EXEC " + SysDataSP +
                " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                ", @search = " + Utils.valNull(search) +
                ", @previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsZbSendRequestTrans.cs
        public static string RowNext(int id, string search = "") {
            return @"EXEC " + SysDataSP +
                " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                ", @search = " + Utils.valNull(search) +
                ", @next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

		#endregion
    }
}
