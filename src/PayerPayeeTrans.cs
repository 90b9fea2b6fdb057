/*
 * Maps a row of the dbo.tbPayerPayeeTrans table and turns it into several text forms. Six getters
 * load related records on first read through the DTO `*_X` lookups and cache each result in a
 * private field. ToStringUrlParameters builds the one field-by-field string. ToString,
 * ToStringJson and ToStringUrl only run text replacements over that string, so a change to one
 * part shows up in all four. The static ALL and Row* builders share one prefix made of the static
 * SysDataSP value and two session values, so setting SysDataSP changes what every builder returns.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [System.ComponentModel.DataAnnotations.Schema.Table("tbPayerPayeeTrans", Schema = "dbo")]
    public partial class PayerPayeeTrans
    {
        // Column read by PaymentGateway.cs (its customers by payment gateway) that no file declared.
        public int? CustomerFK { get; set; }
        /// <summary>
        /// Cache for CustomerBankAccountDebitAccount. The getter fills it on the first lookup and
        /// does not refill it when DebitAccount changes afterwards.
        /// </summary>
        private CustomerBankAccount customerBankAccountDebitAccount;

        /// <summary>
        /// Cache for CustomerBankAccountCreditAccount, filled the same way from CreditAccount.
        /// </summary>
        private CustomerBankAccount customerBankAccountCreditAccount;

        /// <summary>
        /// Cache for NoncorporateCodeVerifiedBy, filled from CodeVerifiedBy.
        /// </summary>
        private Noncorporate noncorporateCodeVerifiedBy;

        /// <summary>
        /// Cache for PaymentGatewayPaymentGatewayFK, filled from PaymentGatewayFK.
        /// </summary>
        private PaymentGateway paymentGatewayPaymentGatewayFK;

        /// <summary>
        /// Cache for IcePaymentIcePaymentFK, filled from IcePaymentFK.
        /// </summary>
        private IcePayment icePaymentIcePaymentFK;

        /// <summary>
        /// Cache for IppFundingAccountIppFundingAccountFK, filled from IppFundingAccountFK.
        /// </summary>
        private IppFundingAccount ippFundingAccountIppFundingAccountFK;

        public PayerPayeeTrans()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and by the static query builders below.
        /// It is read only through SysDataSP.
        /// </summary>
        private static string sysDataSP = global::A.OTWB.B(1015574);

        public string _ModelName
        {
            get
            {
                return global::A.OTWB.B(1015155);
            }
        }

        public string _TableName
        {
            get
            {
                return global::A.OTWB.B(1015186);
            }
        }

        public string _SelectSQL
        {
            get
            {
                return global::A.OTWB.B(1015221);
            }
        }

        [ForeignKey("DebitAccount")]
        [InverseProperty("PayerPayeeTransDebitAccounts")]
        public virtual CustomerBankAccount CustomerBankAccountDebitAccount
        {
            get
            {
                CustomerBankAccount account;
                // DebitAccount is a plain int, so any value below 1 counts as no account and
                // returns null without a lookup. For example, DebitAccount 42 queries
                // CustomerBankAccount_X with the B(22075) text followed by "42" and keeps the
                // first row, or null if there is none.
                if (this.DebitAccount >= 1)
                {
                    // Only a null cache triggers the query. A lookup that found nothing leaves the
                    // field null, so each later read queries again.
                    if ((account = this.customerBankAccountDebitAccount) == null)
                    {
                        account = (this.customerBankAccountDebitAccount = ErpWeb.Services.Models.DTO.CustomerBankAccount_X(global::A.OTWB.B(22075) + this.DebitAccount.ToString()).FirstOrDefault());
                    }
                }
                else
                {
                    account = null;
                }
                return account;
            }
        }

        [ForeignKey("CreditAccount")]
        [InverseProperty("PayerPayeeTransCreditAccounts")]
        public virtual CustomerBankAccount CustomerBankAccountCreditAccount
        {
            get
            {
                CustomerBankAccount account;
                // Same rule as the debit getter, with the same B(22075) prefix. An account number
                // below 1 gives null, and 7 queries with "7" appended.
                if (this.CreditAccount >= 1)
                {
                    if ((account = this.customerBankAccountCreditAccount) == null)
                    {
                        account = (this.customerBankAccountCreditAccount = ErpWeb.Services.Models.DTO.CustomerBankAccount_X(global::A.OTWB.B(22075) + this.CreditAccount.ToString()).FirstOrDefault());
                    }
                }
                else
                {
                    account = null;
                }
                return account;
            }
        }

        [InverseProperty("PayerPayeeTransCodeVerifiedBys")]
        [ForeignKey("CodeVerifiedBy")]
        public virtual Noncorporate NoncorporateCodeVerifiedBy
        {
            get
            {
                Noncorporate noncorporate;
                // This key is nullable and only HasValue is tested. A CodeVerifiedBy of 0 is
                // therefore still looked up, unlike the int account keys above.
                if (this.CodeVerifiedBy.HasValue)
                {
                    if ((noncorporate = this.noncorporateCodeVerifiedBy) == null)
                    {
                        noncorporate = (this.noncorporateCodeVerifiedBy = ErpWeb.Services.Models.DTO.Noncorporate_X(global::A.OTWB.B(179161) + this.CodeVerifiedBy.ToString()).FirstOrDefault());
                    }
                }
                else
                {
                    noncorporate = null;
                }
                return noncorporate;
            }
        }

        [InverseProperty("PayerPayeeTransPaymentGatewayFKs")]
        [ForeignKey("PaymentGatewayFK")]
        public virtual PaymentGateway PaymentGatewayPaymentGatewayFK
        {
            get
            {
                PaymentGateway gateway;
                // Same lazy pattern keyed on HasValue. The lookup text is B(285800) followed by
                // the gateway key.
                if (this.PaymentGatewayFK.HasValue)
                {
                    if ((gateway = this.paymentGatewayPaymentGatewayFK) == null)
                    {
                        gateway = (this.paymentGatewayPaymentGatewayFK = ErpWeb.Services.Models.DTO.PaymentGateway_X(global::A.OTWB.B(285800) + this.PaymentGatewayFK.ToString()).FirstOrDefault());
                    }
                }
                else
                {
                    gateway = null;
                }
                return gateway;
            }
        }

        [InverseProperty("PayerPayeeTransIcePaymentFKs")]
        [ForeignKey("IcePaymentFK")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                IcePayment payment;
                // Same lazy pattern, with B(190235) followed by IcePaymentFK.
                if (this.IcePaymentFK.HasValue)
                {
                    if ((payment = this.icePaymentIcePaymentFK) == null)
                    {
                        payment = (this.icePaymentIcePaymentFK = ErpWeb.Services.Models.DTO.IcePayment_X(global::A.OTWB.B(190235) + this.IcePaymentFK.ToString()).FirstOrDefault());
                    }
                }
                else
                {
                    payment = null;
                }
                return payment;
            }
        }

        [ForeignKey("IppFundingAccountFK")]
        [InverseProperty("PayerPayeeTransIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                IppFundingAccount fundingAccount;
                // Same lazy pattern, with B(228003) followed by IppFundingAccountFK.
                if (this.IppFundingAccountFK.HasValue)
                {
                    if ((fundingAccount = this.ippFundingAccountIppFundingAccountFK) == null)
                    {
                        fundingAccount = (this.ippFundingAccountIppFundingAccountFK = ErpWeb.Services.Models.DTO.IppFundingAccount_X(global::A.OTWB.B(228003) + this.IppFundingAccountFK.ToString()).FirstOrDefault());
                    }
                }
                else
                {
                    fundingAccount = null;
                }
                return fundingAccount;
            }
        }

        /// <summary>
        /// The setter is public but the getter is private, so only this class reads the value.
        /// Assigning it changes the text built by ALL and every Row* method for all callers.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return PayerPayeeTrans.sysDataSP;
            }
            set
            {
                PayerPayeeTrans.sysDataSP = value;
            }
        }

        public override string ToString()
        {
            // Builds the string without related records, then applies three replacements from left
            // to right. The last one deletes every B(6461), which is also the terminator added
            // after each field value.
            return this.ToStringUrlParameters(false).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Expands related records by default. It applies the same first two replacements as
            // ToString and then three more. Each Replace sees the output of the one before, so
            // reordering the calls can change the result.
            return this.ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Thirty-three pieces are joined in index order, which fixes the field order of every
            // derived string. Inserting a field means shifting the later indexes and resizing the
            // array.
            string[] parts = new string[33];
            parts[0] = global::A.OTWB.B(8419);
            // Pattern for a scalar field: a set value gives label + value + B(6461), and an unset
            // value gives a separate fixed text. EntryID below 1 counts as unset.
            parts[1] = ((this.EntryID >= 1) ? (global::A.OTWB.B(15084) + this.EntryID.ToString() + global::A.OTWB.B(6461)) : global::A.OTWB.B(15109));
            // Pattern for a foreign key: an absent key adds nothing. With withParents, the related
            // record's own ToStringUrlParameters is nested between a label and B(3607), so
            // expansion recurses through parents. This needs the referenced row to exist, because
            // the getter's result is dereferenced directly.
            parts[2] = ((this.DebitAccount < 1) ? "" : (withParents ? (global::A.OTWB.B(1015329) + this.CustomerBankAccountDebitAccount.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(1015294) + this.DebitAccount.ToString() + global::A.OTWB.B(6461))));
            parts[3] = ((this.CreditAccount < 1) ? "" : (withParents ? (global::A.OTWB.B(1015401) + this.CustomerBankAccountCreditAccount.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(1015364) + this.CreditAccount.ToString() + global::A.OTWB.B(6461))));
            // Amounts below 1 (such as 0, 0.50 or a negative amount) produce the same fixed text
            // as no amount. 12.5 gives the label, "12.5" and the terminator, formatted in the
            // current culture.
            parts[4] = ((this.Amount < decimal.One) ? global::A.OTWB.B(26584) : (global::A.OTWB.B(26561) + this.Amount.ToString() + global::A.OTWB.B(6461)));
            parts[5] = (string.IsNullOrEmpty(this.PaymentReference) ? global::A.OTWB.B(225948) : (global::A.OTWB.B(225905) + this.PaymentReference + global::A.OTWB.B(6461)));
            parts[6] = (string.IsNullOrEmpty(this.Narration) ? global::A.OTWB.B(225198) : (global::A.OTWB.B(225169) + this.Narration + global::A.OTWB.B(6461)));
            parts[7] = (string.IsNullOrEmpty(this.VerificationCode) ? global::A.OTWB.B(346047) : (global::A.OTWB.B(346004) + this.VerificationCode + global::A.OTWB.B(6461)));
            // Nullable DateTime values are written with the current culture's default format, so
            // the text varies with the server culture.
            parts[8] = ((!this.DateVerificationCodeSent.HasValue) ? global::A.OTWB.B(346151) : (global::A.OTWB.B(346092) + this.DateVerificationCodeSent.ToString() + global::A.OTWB.B(6461)));
            parts[9] = ((!this.DateCodeVerified.HasValue) ? global::A.OTWB.B(346255) : (global::A.OTWB.B(346212) + this.DateCodeVerified.ToString() + global::A.OTWB.B(6461)));
            parts[10] = ((!this.CodeVerifiedBy.HasValue) ? "" : (withParents ? (global::A.OTWB.B(346339) + this.NoncorporateCodeVerifiedBy.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(346300) + this.CodeVerifiedBy.ToString() + global::A.OTWB.B(6461))));
            parts[11] = ((!this.VerificationCount.HasValue) ? global::A.OTWB.B(740385) : (global::A.OTWB.B(740340) + this.VerificationCount.ToString() + global::A.OTWB.B(6461)));
            parts[12] = ((!this.PaymentGatewayFK.HasValue) ? "" : (withParents ? (global::A.OTWB.B(285455) + this.PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(285412) + this.PaymentGatewayFK.ToString() + global::A.OTWB.B(6461))));
            parts[13] = (string.IsNullOrEmpty(this.GatewayReference) ? global::A.OTWB.B(285541) : (global::A.OTWB.B(285498) + this.GatewayReference + global::A.OTWB.B(6461)));
            parts[14] = ((!this.DateRequested.HasValue) ? global::A.OTWB.B(1015438) : (global::A.OTWB.B(490571) + this.DateRequested.ToString() + global::A.OTWB.B(6461)));
            parts[15] = ((!this.DateCompleted.HasValue) ? global::A.OTWB.B(191925) : (global::A.OTWB.B(191888) + this.DateCompleted.ToString() + global::A.OTWB.B(6461)));
            // CompletedOk is not nullable and is always written across three pieces: a label,
            // "True" or "False", and the terminator.
            parts[16] = global::A.OTWB.B(1015477);
            parts[17] = this.CompletedOk.ToString();
            parts[18] = global::A.OTWB.B(6461);
            parts[19] = ((!this.CreatedBy.HasValue) ? global::A.OTWB.B(15897) : (global::A.OTWB.B(15868) + this.CreatedBy.ToString() + global::A.OTWB.B(6461)));
            parts[20] = ((!this.CreatedOn.HasValue) ? global::A.OTWB.B(15957) : (global::A.OTWB.B(15928) + this.CreatedOn.ToString() + global::A.OTWB.B(6461)));
            parts[21] = ((!this.UpdatedBy.HasValue) ? global::A.OTWB.B(16017) : (global::A.OTWB.B(15988) + this.UpdatedBy.ToString() + global::A.OTWB.B(6461)));
            parts[22] = ((!this.UpdatedOn.HasValue) ? global::A.OTWB.B(16077) : (global::A.OTWB.B(16048) + this.UpdatedOn.ToString() + global::A.OTWB.B(6461)));
            // IsDeleted and SysRowVersion follow the same three-piece layout, but no terminator is
            // placed after IsDeleted. The B(16137) label follows "True" or "False" directly, and
            // piece 27 closes the version.
            parts[23] = global::A.OTWB.B(16108);
            parts[24] = this.IsDeleted.ToString();
            parts[25] = global::A.OTWB.B(16137);
            parts[26] = this.SysRowVersion.ToString();
            parts[27] = global::A.OTWB.B(6461);
            parts[28] = (string.IsNullOrEmpty(this.SysRef) ? global::A.OTWB.B(16199) : (global::A.OTWB.B(16176) + this.SysRef + global::A.OTWB.B(6461)));
            parts[29] = ((!this.IcePaymentFK.HasValue) ? "" : (withParents ? (global::A.OTWB.B(212700) + this.IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(212665) + this.IcePaymentFK.ToString() + global::A.OTWB.B(6461))));
            parts[30] = (string.IsNullOrEmpty(this.Clientname) ? global::A.OTWB.B(1015541) : (global::A.OTWB.B(1015510) + this.Clientname + global::A.OTWB.B(6461)));
            parts[31] = ((!this.IppFundingAccountFK.HasValue) ? "" : (withParents ? (global::A.OTWB.B(227202) + this.IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(227153) + this.IppFundingAccountFK.ToString() + global::A.OTWB.B(6461))));
            // Closing text. ToStringUrl strips it together with the opening piece 0, B(8419).
            parts[32] = global::A.OTWB.B(16224);
            return string.Concat(parts);
        }

        public string ToStringUrl()
        {
            // Each Replace removes every occurrence in the string, not just one at the ends. The
            // terminators between fields disappear too, so field values run straight into the next
            // label.
            return this.ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Joins the fixed pieces, SysDataSP, the user entry id and session id read from
            // session (B(1525) is passed as the second argument), the search text through valNull,
            // and the paging values. Paging numbers use the invariant culture. For example, pageNo
            // 2 with pageSize 25 ends with "2", B(16477) and "25".
            return global::A.OTWB.B(5722) + ErpWeb.Services.Models.PayerPayeeTrans.SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Shares ALL's prefix up to the search text, then appends B(16506) and the id in
            // invariant culture. The other Row* builders differ only in that text.
            return global::A.OTWB.B(5722) + ErpWeb.Services.Models.PayerPayeeTrans.SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same prefix as RowFirst, with B(16535) before the id.
            return global::A.OTWB.B(5722) + ErpWeb.Services.Models.PayerPayeeTrans.SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same prefix as RowFirst, with B(16562) before the id.
            return global::A.OTWB.B(5722) + ErpWeb.Services.Models.PayerPayeeTrans.SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same prefix as RowFirst, with B(16597) before the id.
            return global::A.OTWB.B(5722) + ErpWeb.Services.Models.PayerPayeeTrans.SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get; set; }
        public string Clientname { get; set; }
        public int? CodeVerifiedBy { get; set; }
        public bool CompletedOk { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Not nullable, so 0 is the value the code treats as no account, both in the getter and in
        /// ToStringUrlParameters.
        /// </summary>
        public int CreditAccount { get; set; }
        public DateTime? DateCodeVerified { get; set; }
        public DateTime? DateCompleted { get; set; }
        public DateTime? DateRequested { get; set; }
        public DateTime? DateVerificationCodeSent { get; set; }
        /// <summary>
        /// Not nullable, and a value below 1 counts as no debit account in the same two places.
        /// </summary>
        public int DebitAccount { get; set; }
        public int EntryID { get; set; }
        public string GatewayReference { get; set; }
        public int? IcePaymentFK { get; set; }
        public int? IppFundingAccountFK { get; set; }
        public bool IsDeleted { get; set; }
        public string Narration { get; set; }
        public int? PaymentGatewayFK { get; set; }
        public string PaymentReference { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Written after IsDeleted's "True" or "False" in every string form.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VerificationCode { get; set; }
        /// <summary>
        /// A byte, so the stored count ranges from 0 to 255.
        /// </summary>
        public byte? VerificationCount { get; set; }
        // Columns read by BusinessLogic.WsRmtFirsPmtHdr-PayerPayeeTrans.cs that no file declared.
        public int? PayerPayeeFK { get; set; }
        public int? CustomerTransactionFK { get; set; }
        public int? MerchantTransactionFK { get; set; }
        public string Type { get; set; }
        public int? Counter { get; set; }
    }
}
