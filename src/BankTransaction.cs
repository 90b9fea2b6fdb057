/*
 * Maps one row of the dbo.tbBankTransaction table to an object that can turn itself into text and
 * load related rows on demand. ToStringUrlParameters is the core serializer: it writes every
 * column in a fixed order, and when withParents is true it nests the output of each referenced
 * parent object. The lazy parent properties load those objects through DTO lookups and keep them
 * in private fields. ToString, ToStringJson and ToStringUrl all start from that output and only
 * swap or strip pieces of it. The static ALL and Row* methods return command text built from
 * SysDataSP and session values, and the async child-list methods run one stored-procedure command
 * per related table, keyed on BankTransactionID.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbBankTransaction", Schema="dbo")]
    public partial class BankTransaction
    {
        /// <summary>
        /// The same value is sent as parentModel in every child-list query below, so changing it
        /// changes what those stored procedures receive.
        /// </summary>
        public string _ModelName => A.OTWB.B(284423);
        public string _TableName => A.OTWB.B(284454);
        public string _SelectSQL => A.OTWB.B(284489);
        /// <summary>
        /// Uses the flat form (withParents false), so no parent lookup ever runs here. The three
        /// replacements are applied in order, and the last one deletes every B(6461) piece, the
        /// closing piece ToStringUrlParameters writes after each present value.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(withParents:false).Replace(A.OTWB.B(10112),A.OTWB.B(4394)).Replace(A.OTWB.B(15062),A.OTWB.B(8419)).Replace(A.OTWB.B(6461),"");
        }
        /// <summary>
        /// withParents defaults to true here, unlike ToString, so every non-null foreign key reads
        /// its parent property, may trigger a DTO lookup, and nests that parent's own output
        /// recursively. The first two replacements match ToString. The other three run on text
        /// already changed by the earlier ones, so reordering them can change the result.
        /// </summary>
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents:withParents).Replace(A.OTWB.B(10112),A.OTWB.B(4394)).Replace(A.OTWB.B(15062),A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788),A.OTWB.B(11900)).Replace(A.OTWB.B(15067),A.OTWB.B(3604)).Replace(A.OTWB.B(15074),A.OTWB.B(15079));
        }
        /// <summary>
        /// Each column adds one of three shapes: nothing for a null foreign key, a fallback piece
        /// for an absent scalar, or a prefix, the value and the closing B(6461) piece. With
        /// withParents set, a present foreign key is replaced by a prefix, the parent's own
        /// ToStringUrlParameters output with the same flag, and B(3607). The whole text opens with
        /// B(8419) and closes with B(16224). Values use ToString() without a culture, so Amount and
        /// the dates follow the current thread culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            // EntryID below 1 and Amount below 1M take their fallback pieces, so an amount of 0.50
            // or -20 is written the same as zero. SenderBankAccountFK and RecipientBankAccountFK
            // are plain ints and drop out when below 1, while the other keys drop out only on
            // null. TransDate, IsDeleted and SysRowVersion are always written, and CustomerFK
            // never is. With withParents set, a non-null ParentFK recurses through
            // BankTransactionParentFK, so a chain of three linked transactions nests three levels
            // deep.
            return A.OTWB.B(8419)+((EntryID>=1)?(A.OTWB.B(15084)+EntryID.ToString()+A.OTWB.B(6461)):(A.OTWB.B(15109)))
                +((SenderFK==null)?"":(withParents?(A.OTWB.B(188979)+this.CustomerSenderFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(188952)+SenderFK.ToString()+A.OTWB.B(6461))))
                +((SenderBankAccountFK<1)?"":(withParents?(A.OTWB.B(284611)+this.CustomerBankAccountSenderBankAccountFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(284562)+SenderBankAccountFK.ToString()+A.OTWB.B(6461))))
                +A.OTWB.B(183649)+TransDate.ToString()+A.OTWB.B(6461)
                +((string.IsNullOrEmpty(TransRef))?(A.OTWB.B(277950)):(A.OTWB.B(277923)+TransRef+A.OTWB.B(6461)))
                +((JobFK==null)?"":(withParents?(A.OTWB.B(226446)+this.JobJobFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(226425)+JobFK.ToString()+A.OTWB.B(6461))))
                +((Amount<1M)?(A.OTWB.B(26584)):(A.OTWB.B(26561)+Amount.ToString()+A.OTWB.B(6461)))
                +((ValueDate==null)?A.OTWB.B(225074):(A.OTWB.B(225045)+ValueDate.ToString()+A.OTWB.B(6461)))
                +((RecipientFK==null)?"":(withParents?(A.OTWB.B(284693)+this.CustomerRecipientFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(284660)+RecipientFK.ToString()+A.OTWB.B(6461))))
                +((RecipientBankAccountFK<1)?"":(withParents?(A.OTWB.B(284781)+this.CustomerBankAccountRecipientBankAccountFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(284726)+RecipientBankAccountFK.ToString()+A.OTWB.B(6461))))
                +((Quantity==null)?A.OTWB.B(278140):(A.OTWB.B(278113)+Quantity.ToString()+A.OTWB.B(6461)))
                +((UnitsOfMeasureFK==null)?"":(withParents?(A.OTWB.B(278212)+this.UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(278169)+UnitsOfMeasureFK.ToString()+A.OTWB.B(6461))))
                +((string.IsNullOrEmpty(Notes))?A.OTWB.B(15845):(A.OTWB.B(15824)+Notes+A.OTWB.B(6461)))
                +((DateApproved==null)?A.OTWB.B(284871):(A.OTWB.B(284836)+DateApproved.ToString()+A.OTWB.B(6461)))
                +((DateSettled==null)?A.OTWB.B(284941):(A.OTWB.B(284908)+DateSettled.ToString()+A.OTWB.B(6461)))
                +((PayrollProcessFK==null)?"":(withParents?(A.OTWB.B(282763)+this.PayRollProcessPayrollProcessFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(282720)+PayrollProcessFK.ToString()+A.OTWB.B(6461))))
                +((InvoiceFK==null)?"":(withParents?(A.OTWB.B(226322)+this.InvoiceInvoiceFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(226293)+InvoiceFK.ToString()+A.OTWB.B(6461))))
                +((InvoiceRequestFK==null)?"":(withParents?(A.OTWB.B(21023)+this.InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(20980)+InvoiceRequestFK.ToString()+A.OTWB.B(6461))))
                +((PaymentCount==null)?A.OTWB.B(225782):(A.OTWB.B(225747)+PaymentCount.ToString()+A.OTWB.B(6461)))
                +((BillHeaderFK==null)?"":(withParents?(A.OTWB.B(279150)+this.BillHeaderBillHeaderFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(279115)+BillHeaderFK.ToString()+A.OTWB.B(6461))))
                +((BillDetailsFK==null)?"":(withParents?(A.OTWB.B(226504)+this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(226467)+BillDetailsFK.ToString()+A.OTWB.B(6461))))
                +((PostingChartFK==null)?"":(withParents?(A.OTWB.B(15785)+this.PostingChartPostingChartFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(15746)+PostingChartFK.ToString()+A.OTWB.B(6461))))
                +((SenderBankAccountBalanceFK==null)?"":(withParents?(A.OTWB.B(285039)+this.BankAccountBalanceSenderBankAccountBalanceFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(284976)+SenderBankAccountBalanceFK.ToString()+A.OTWB.B(6461))))
                +((RecipientBankAccountBalanceFK==null)?"":(withParents?(A.OTWB.B(285171)+this.BankAccountBalanceRecipientBankAccountBalanceFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(285102)+RecipientBankAccountBalanceFK.ToString()+A.OTWB.B(6461))))
                +((ParentFK==null)?"":(withParents?(A.OTWB.B(196864)+this.BankTransactionParentFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(196837)+ParentFK.ToString()+A.OTWB.B(6461))))
                +((CreatedBy==null)?A.OTWB.B(15897):(A.OTWB.B(15868)+CreatedBy.ToString()+A.OTWB.B(6461)))
                +((CreatedOn==null)?A.OTWB.B(15957):(A.OTWB.B(15928)+CreatedOn.ToString()+A.OTWB.B(6461)))
                +((UpdatedBy==null)?A.OTWB.B(16017):(A.OTWB.B(15988)+UpdatedBy.ToString()+A.OTWB.B(6461)))
                +((UpdatedOn==null)?A.OTWB.B(16077):(A.OTWB.B(16048)+UpdatedOn.ToString()+A.OTWB.B(6461)))+A.OTWB.B(16108)+IsDeleted.ToString()
                +A.OTWB.B(16137)+SysRowVersion.ToString()+A.OTWB.B(6461)
                +((string.IsNullOrEmpty(SysRef))?(A.OTWB.B(16199)):(A.OTWB.B(16176)+SysRef+A.OTWB.B(6461)))
                +((BillingServiceFK==null)?"":(withParents?(A.OTWB.B(285283)+this.BillingServiceBillingServiceFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(285240)+BillingServiceFK.ToString()+A.OTWB.B(6461))))
                +((PayrollServiceFK==null)?"":(withParents?(A.OTWB.B(285369)+this.PayrollServicePayrollServiceFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(285326)+PayrollServiceFK.ToString()+A.OTWB.B(6461))))
                +((PaymentGatewayFK==null)?"":(withParents?(A.OTWB.B(285455)+this.PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607)):(A.OTWB.B(285412)+PaymentGatewayFK.ToString()+A.OTWB.B(6461))))
                +((string.IsNullOrEmpty(GatewayReference))?(A.OTWB.B(285541)):(A.OTWB.B(285498)+GatewayReference+A.OTWB.B(6461)))+A.OTWB.B(16224)
                ;
        }
        /// <summary>
        /// Takes the flat form and removes the opening, closing and per-value pieces. Because the
        /// B(6461) removal is global, it also removes that text wherever it occurs inside TransRef,
        /// Notes, SysRef or GatewayReference.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(A.OTWB.B(8419),"").Replace(A.OTWB.B(16224),"").Replace(A.OTWB.B(6461),"");  
        }

        /// <summary>
        /// Loads the sending customer only when SenderFK has a value and returns null otherwise.
        /// The lookup runs at most once per instance as long as it finds a row.
        /// </summary>
        [ForeignKey("SenderFK")]
        [InverseProperty("BankTransactionSenderFKs")]
        public virtual Customer CustomerSenderFK
        {
            get
            {
                Customer r = null;
                if (null != SenderFK)
                {
                    // FirstOrDefault yields null when the lookup finds nothing. Because ?? only
                    // skips the call when the cache is non-null, a missing customer is looked up
                    // again on every access. Once filled, the cached customer is returned even if
                    // SenderFK is changed later.
                    r = customerSender ?? (customerSender = DTO.Customer_X(A.OTWB.B(182262)+SenderFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// SenderBankAccountFK is a non-nullable int, so 0 or any negative value means no account,
        /// and the guard tests &gt;= 1 instead of null.
        /// </summary>
        [ForeignKey("SenderBankAccountFK")]
        [InverseProperty("BankTransactionSenderBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderBankAccountFK
        {
            get
            {
                CustomerBankAccount r = null;
                if (SenderBankAccountFK >= 1)
                {
                    // Uses the same lookup prefix, B(22075), as the recipient account at the
                    // property below, but a separate cache field, so the two accounts never
                    // overwrite each other.
                    r = customerBankAccountSender ?? (customerBankAccountSender = DTO.CustomerBankAccount_X(A.OTWB.B(22075)+SenderBankAccountFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Loads the linked job only when JobFK has a value. A null JobFK returns null without
        /// touching the job cache.
        /// </summary>
        [ForeignKey("JobFK")]
        [InverseProperty("BankTransactionJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                Job r = null;
                if (null != JobFK)
                {
                    r = job ?? (job = DTO.Job_X(A.OTWB.B(227505)+JobFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Shares the B(182262) customer lookup with CustomerSenderFK but caches into
        /// customerRecipient. A transaction whose sender and recipient are the same customer
        /// therefore runs two separate lookups.
        /// </summary>
        [InverseProperty("BankTransactionRecipientFKs")]
        [ForeignKey("RecipientFK")]
        public virtual Customer CustomerRecipientFK
        {
            get
            {
                Customer r = null;
                if (null != RecipientFK)
                {
                    r = customerRecipient ?? (customerRecipient = DTO.Customer_X(A.OTWB.B(182262)+RecipientFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Like the sender account, RecipientBankAccountFK is a plain int, and values below 1
        /// return null without a lookup.
        /// </summary>
        [InverseProperty("BankTransactionRecipientBankAccountFKs")]
        [ForeignKey("RecipientBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountRecipientBankAccountFK
        {
            get
            {
                CustomerBankAccount r = null;
                if (RecipientBankAccountFK >= 1)
                {
                    r = customerBankAccountRecipient ?? (customerBankAccountRecipient = DTO.CustomerBankAccount_X(A.OTWB.B(22075)+RecipientBankAccountFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Lazily loads the unit of measure that goes with Quantity. A null UnitsOfMeasureFK
        /// returns null even when Quantity has a value.
        /// </summary>
        [InverseProperty("BankTransactionUnitsOfMeasureFKs")]
        [ForeignKey("UnitsOfMeasureFK")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
        {
            get
            {
                UnitsOfMeasure r = null;
                if (null != UnitsOfMeasureFK)
                {
                    r = unitsOfMeasure ?? (unitsOfMeasure = DTO.UnitsOfMeasure_X(A.OTWB.B(279834)+UnitsOfMeasureFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Lazily loads the payroll run for PayrollProcessFK. Note the type spelling PayRollProcess
        /// against the key spelling PayrollProcessFK; both are used as they stand.
        /// </summary>
        [InverseProperty("BankTransactionPayrollProcessFKs")]
        [ForeignKey("PayrollProcessFK")]
        public virtual PayRollProcess PayRollProcessPayrollProcessFK
        {
            get
            {
                PayRollProcess r = null;
                if (null != PayrollProcessFK)
                {
                    r = payRollProcess ?? (payRollProcess = DTO.PayRollProcess_X(A.OTWB.B(282988)+PayrollProcessFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Lazily loads the invoice this transaction is linked to. The lookup is repeated on each
        /// access while it keeps returning nothing.
        /// </summary>
        [InverseProperty("BankTransactionInvoiceFKs")]
        [ForeignKey("InvoiceFK")]
        public virtual Invoice InvoiceInvoiceFK
        {
            get
            {
                Invoice r = null;
                if (null != InvoiceFK)
                {
                    r = invoice ?? (invoice = DTO.Invoice_X(A.OTWB.B(227363)+InvoiceFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Lazily loads the invoice request for InvoiceRequestFK. This is independent of
        /// InvoiceInvoiceFK, so a transaction can carry both, either or neither.
        /// </summary>
        [ForeignKey("InvoiceRequestFK")]
        [InverseProperty("BankTransactionInvoiceRequestFKs")]
        public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK
        {
            get
            {
                InvoiceRequest r = null;
                if (null != InvoiceRequestFK)
                {
                    r = invoiceRequest ?? (invoiceRequest = DTO.InvoiceRequest_X(A.OTWB.B(21849)+InvoiceRequestFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Lazily loads the bill header for BillHeaderFK. Nothing here checks that
        /// BillDetailsBillDetailsFK belongs to the same header.
        /// </summary>
        [ForeignKey("BillHeaderFK")]
        [InverseProperty("BankTransactionBillHeaderFKs")]
        public virtual BillHeader BillHeaderBillHeaderFK
        {
            get
            {
                BillHeader r = null;
                if (null != BillHeaderFK)
                {
                    r = billHeader ?? (billHeader = DTO.BillHeader_X(A.OTWB.B(279889)+BillHeaderFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Lazily loads the bill detail line for BillDetailsFK, using its own lookup prefix,
        /// B(227590).
        /// </summary>
        [InverseProperty("BankTransactionBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                BillDetails r = null;
                if (null != BillDetailsFK)
                {
                    r = billDetails ?? (billDetails = DTO.BillDetails_X(A.OTWB.B(227590)+BillDetailsFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Lazily loads the posting chart entry for PostingChartFK. With withParents set, its full
        /// output is nested into the transaction's text.
        /// </summary>
        [ForeignKey("PostingChartFK")]
        [InverseProperty("BankTransactionPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                PostingChart r = null;
                if (null != PostingChartFK)
                {
                    r = postingChart ?? (postingChart = DTO.PostingChart_X(A.OTWB.B(16270)+PostingChartFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Loads the sender-side balance row through the B(279988) lookup. The recipient-side
        /// property below uses the same lookup with its own key and cache.
        /// </summary>
        [InverseProperty("BankTransactionSenderBankAccountBalanceFKs")]
        [ForeignKey("SenderBankAccountBalanceFK")]
        public virtual BankAccountBalance BankAccountBalanceSenderBankAccountBalanceFK
        {
            get
            {
                BankAccountBalance r = null;
                if (null != SenderBankAccountBalanceFK)
                {
                    r = senderBankAccountBalance ?? (senderBankAccountBalance = DTO.BankAccountBalance_X(A.OTWB.B(279988)+SenderBankAccountBalanceFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Recipient counterpart of the sender balance property. It is null whenever
        /// RecipientBankAccountBalanceFK is null, regardless of RecipientBankAccountFK.
        /// </summary>
        [InverseProperty("BankTransactionRecipientBankAccountBalanceFKs")]
        [ForeignKey("RecipientBankAccountBalanceFK")]
        public virtual BankAccountBalance BankAccountBalanceRecipientBankAccountBalanceFK
        {
            get
            {
                BankAccountBalance r = null;
                if (null != RecipientBankAccountBalanceFK)
                {
                    r = recipientBankAccountBalance ?? (recipientBankAccountBalance = DTO.BankAccountBalance_X(A.OTWB.B(279988)+RecipientBankAccountBalanceFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Self-reference to another row of this table. Each level's parent comes through that
        /// level's own property, so walking up a chain of n parents runs n lookups, each cached on
        /// the object that made it.
        /// </summary>
        [ForeignKey("ParentFK")]
        [InverseProperty("BankTransactionParentFKs")]
        public virtual BankTransaction BankTransactionParentFK
        {
            get
            {
                BankTransaction r = null;
                if (null != ParentFK)
                {
                    // The B(283985) lookup returns BankTransaction objects, so the result carries
                    // its own lazy properties and caches.
                    r = parentTransaction ?? (parentTransaction = DTO.BankTransaction_X(A.OTWB.B(283985)+ParentFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Lazily loads the billing service for BillingServiceFK. Like the other optional keys, it
        /// is left out of the flat text when null.
        /// </summary>
        [ForeignKey("BillingServiceFK")]
        [InverseProperty("BankTransactionBillingServiceFKs")]
        public virtual BillingService BillingServiceBillingServiceFK
        {
            get
            {
                BillingService r = null;
                if (null != BillingServiceFK)
                {
                    r = billingService ?? (billingService = DTO.BillingService_X(A.OTWB.B(285586)+BillingServiceFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Lazily loads the payroll service for PayrollServiceFK, which is a different key from
        /// PayrollProcessFK.
        /// </summary>
        [InverseProperty("BankTransactionPayrollServiceFKs")]
        [ForeignKey("PayrollServiceFK")]
        public virtual PayrollService PayrollServicePayrollServiceFK
        {
            get
            {
                PayrollService r = null;
                if (null != PayrollServiceFK)
                {
                    r = payrollService ?? (payrollService = DTO.PayrollService_X(A.OTWB.B(285693)+PayrollServiceFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }
        /// <summary>
        /// Lazily loads the payment gateway. GatewayReference is a separate string column and is
        /// written whether or not this key is set.
        /// </summary>
        [InverseProperty("BankTransactionPaymentGatewayFKs")]
        [ForeignKey("PaymentGatewayFK")]
        public virtual PaymentGateway PaymentGatewayPaymentGatewayFK
        {
            get
            {
                PaymentGateway r = null;
                if (null != PaymentGatewayFK)
                {
                    r = paymentGateway ?? (paymentGateway = DTO.PaymentGateway_X(A.OTWB.B(285800)+PaymentGatewayFK.ToString()).FirstOrDefault());
                }
                return r;
            }
        }

        // Artificial parent data objects (i.e. foreign keys)
        private Customer   customerSender;  // CustomerSenderFK
        /// <summary>
        /// Each field below backs the property named in its trailing comment. It stays null until
        /// that property's first lookup that returns a row, and nothing here resets it.
        /// </summary>
        private CustomerBankAccount customerBankAccountSender; // CustomerBankAccountSenderBankAccountFK
        private Job job; // JobJobFK
        private Customer customerRecipient; // CustomerRecipientFK
        private CustomerBankAccount customerBankAccountRecipient; // CustomerBankAccountRecipientBankAccountFK
        private UnitsOfMeasure     unitsOfMeasure; // UnitsOfMeasureUnitsOfMeasureFK
        private PayRollProcess     payRollProcess; // PayRollProcessPayrollProcessFK
        private Invoice invoice; // InvoiceInvoiceFK
        private InvoiceRequest     invoiceRequest; // InvoiceRequestInvoiceRequestFK
        private BillHeader billHeader; // BillHeaderBillHeaderFK
        private BillDetails billDetails; // BillDetailsBillDetailsFK
        private PostingChart postingChart; // PostingChartPostingChartFK
        private BankAccountBalance senderBankAccountBalance; // BankAccountBalanceSenderBankAccountBalanceFK
        private BankAccountBalance recipientBankAccountBalance; // BankAccountBalanceRecipientBankAccountBalanceFK
        private BankTransaction    parentTransaction; // BankTransactionParentFK
        private BillingService     billingService; // BillingServiceBillingServiceFK
        private PayrollService     payrollService; // PayrollServicePayrollServiceFK
        private PaymentGateway     paymentGateway; // PaymentGatewayPaymentGatewayFK

        private static string staticText = A.OTWB.B(285855);

        /// <summary>
        /// Returns command text only and runs nothing. Both session values are read with B(1525) as
        /// the second argument, search goes through Utils.valNull, and the page numbers are
        /// formatted with the invariant culture. Defaults give page 1 with 25 rows. A null
        /// SysDataSP adds nothing to the concatenation.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to ALL up to the search value, then ends with the B(16506) piece and id
        /// instead of the paging pieces.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Differs from RowFirst only in the B(16535) piece before id. A change to the shared
        /// prefix has to be made in all five builders.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses B(16562) before id. id is formatted with the invariant culture, so the text for id
        /// 1234 does not depend on the server culture.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses B(16597) before id. Otherwise the text is the same as the other Row* builders.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary> a new connection to the DefaultConnection database, on which the child lists run </summary>
        SqlConnection Connection => Utils.NewConnection();

        // Back reference tables (i.e. children)
        public virtual async Task<System.Collections.Generic.ICollection<BankDepositBeneficiaries>> BankDepositBeneficiariesBankTransactionFKs(string sqlFilter = "")
        {
            // Task.Run moves the blocking DTO._Links call onto a thread-pool thread. Awaiting it
            // gives the caller the finished collection. The session values inside are read on that
            // pool thread.
            return await Task.Run(()=>
            {
                // Reading Connection creates a new connection, so each command gets its own. This
                // method neither opens nor disposes it. CommandText joins the child type's static
                // SysDataSP with sqlFilter appended as given.
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(12483) + BankDepositBeneficiaries.SysDataSP + A.OTWB.B(12602)
                        + A.OTWB.B(12615)+ sqlFilter,

                };
                // The single bound parameter is this row's BankTransactionID, not EntryID. If
                // BankTransactionID is still 0, the query is keyed on 0.
                sqlComm.Parameters.AddWithValue(A.OTWB.B(12643), BankTransactionID);
                // Used only to build the JSON text passed to _Links. startRowIndex is always 0,
                // and sqlFilter is sent a second time as searchSqlFilter.
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                // _Links receives the prepared command and the serialized parameters prefixed by
                // B(12732). The returned collection is passed back unchanged.
                return DTO._Links<BankDepositBeneficiaries>(sqlComm,
                 A.OTWB.B(12732) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Inverse of BankTransactionParentFK: lists rows of this same table listed under this
        /// transaction. It reads BankTransaction.SysDataSP, the same static value the ALL and Row*
        /// builders use.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<BankTransaction>> BankTransactionParentFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(12771) + BankTransaction.SysDataSP + A.OTWB.B(12890)
                        + A.OTWB.B(12903)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(12931), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<BankTransaction>(sqlComm,
                 A.OTWB.B(13020) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Child list for BankTransactionBeneficiaries (plural). It is a separate type with its own
        /// SysDataSP from BankTransactionBeneficiary handled next, so the two lists are fetched
        /// independently.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<BankTransactionBeneficiaries>> BankTransactionBeneficiariesBankTransactionFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(13152) + BankTransactionBeneficiaries.SysDataSP + A.OTWB.B(13280)
                        + A.OTWB.B(13293)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(13321), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<BankTransactionBeneficiaries>(sqlComm,
                 A.OTWB.B(13410) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Child list for BankTransactionBeneficiary (singular). Its command text, parameter name
        /// and JSON prefix use their own numbered pieces: B(13542), B(13668), B(13681), B(13709)
        /// and B(13796).
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<BankTransactionBeneficiary>> BankTransactionBeneficiaryBankTransactionFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(13542) + BankTransactionBeneficiary.SysDataSP + A.OTWB.B(13668)
                        + A.OTWB.B(13681)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(13709), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<BankTransactionBeneficiary>(sqlComm,
                 A.OTWB.B(13796) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Child list for BankTransactionObject. Like every method here, copying it for another
        /// child means changing the type, its SysDataSP and all five numbered pieces together.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<BankTransactionObject>> BankTransactionObjectBankTransactionFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(13924) + BankTransactionObject.SysDataSP + A.OTWB.B(14044)
                        + A.OTWB.B(14057)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(14085), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<BankTransactionObject>(sqlComm,
                 A.OTWB.B(14172) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Child list for BankTransApproval rows linked to this transaction. A fresh connection and
        /// command are built on every call, and nothing is cached between calls.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<BankTransApproval>> BankTransApprovalBankTransactionFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(14237) + BankTransApproval.SysDataSP + A.OTWB.B(14361)
                        + A.OTWB.B(14374)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(14402), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<BankTransApproval>(sqlComm,
                 A.OTWB.B(14489) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Child list for CustomsDuty rows. An empty sqlFilter leaves the command text as just the
        /// numbered pieces and SysDataSP.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<CustomsDuty>> CustomsDutyBankTransactionFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(14554) + CustomsDuty.SysDataSP + A.OTWB.B(15276)
                        + A.OTWB.B(15289)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(15317), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<CustomsDuty>(sqlComm,
                 A.OTWB.B(15404) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Child list for ExpectedFunding rows keyed on BankTransactionID, built the same way as
        /// the lists above.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<ExpectedFunding>> ExpectedFundingBankTransactionFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(15516) + ExpectedFunding.SysDataSP + A.OTWB.B(15636)
                        + A.OTWB.B(15649)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(15677), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<ExpectedFunding>(sqlComm,
                 A.OTWB.B(15764) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Child list for FuelVoucherPrepayment rows. Its result type is ICollection, so callers
        /// get whatever collection DTO._Links builds.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<FuelVoucherPrepayment>> FuelVoucherPrepaymentBankTransactionFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(15878) + FuelVoucherPrepayment.SysDataSP + A.OTWB.B(16007)
                        + A.OTWB.B(16020)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(16048), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<FuelVoucherPrepayment>(sqlComm,
                 A.OTWB.B(16135) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Child list for PayHistory rows. parentModel in the JSON still comes from this class's
        /// _ModelName.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<PayHistory>> PayHistoryBankTransactionFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(16249) + PayHistory.SysDataSP + A.OTWB.B(16670)
                        + A.OTWB.B(16683)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(16711), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<PayHistory>(sqlComm,
                 A.OTWB.B(16798) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Child list for ProcessingCharge rows, following the same command, parameter and JSON
        /// steps.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<ProcessingCharge>> ProcessingChargeBankTransactionFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(16922) + ProcessingCharge.SysDataSP + A.OTWB.B(17042)
                        + A.OTWB.B(17055)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(17083), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<ProcessingCharge>(sqlComm,
                 A.OTWB.B(17170) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Child list for ReversalRequest rows that point at this transaction.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<ReversalRequest>> ReversalRequestBankTransactionFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(17296) + ReversalRequest.SysDataSP + A.OTWB.B(17438)
                        + A.OTWB.B(17451)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(17479), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<ReversalRequest>(sqlComm,
                 A.OTWB.B(17566) + JsonConvert.SerializeObject(sqlParameters));
            });
        }

        /// <summary>
        /// Child list for SubscriptionPayment rows and the last of the child lists. It follows the
        /// same fixed startRowIndex of 0 as the others.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<SubscriptionPayment>> SubscriptionPaymentBankTransactionFKs(string sqlFilter = "")
        {
            return await Task.Run(()=>
            {
                SqlCommand sqlComm = new SqlCommand()
                {
                    Connection = Connection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = A.OTWB.B(17690) + SubscriptionPayment.SysDataSP + A.OTWB.B(17818)
                        + A.OTWB.B(17831)+ sqlFilter,

                };
                sqlComm.Parameters.AddWithValue(A.OTWB.B(17859), BankTransactionID);
                var sqlParameters = new 
                {
                    userEntryID = Utils.GetSessionValue(Sessions.UserEntryID),
                    sessionID = Utils.GetSessionValue(Sessions.SessionID),
                    startRowIndex = 0,
                    parentModel = this._ModelName,
                    searchSqlFilter = sqlFilter
                };
                return DTO._Links<SubscriptionPayment>(sqlComm,
                 A.OTWB.B(17946) + JsonConvert.SerializeObject(sqlParameters));
            });
        }


        /// <summary>
        /// Values below 1 are written as absent by ToStringUrlParameters, so negative and
        /// fractional amounts do not appear in the text forms.
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// Key for every child-list query. ToStringUrlParameters never writes it.
        /// </summary>
        public int BankTransactionID { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? BillHeaderFK { get; set; }
        public int? BillingServiceFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateApproved { get; set; }
        public DateTime? DateSettled { get; set; }
        /// <summary>
        /// The identifier written first by ToStringUrlParameters. Values below 1 produce the
        /// fallback piece instead of a number.
        /// </summary>
        public int EntryID { get; set; }
        public string GatewayReference { get; set; }
        public int? InvoiceFK { get; set; }
        public int? InvoiceRequestFK { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, via bool.ToString, as True or False.
        /// </summary>
        public bool IsDeleted { get; set; }
        public int? JobFK { get; set; }
        public string Notes { get; set; }
        public int? ParentFK { get; set; }
        public int? PaymentCount { get; set; }
        public int? PaymentGatewayFK { get; set; }
        public int? PayrollProcessFK { get; set; }
        public int? PayrollServiceFK { get; set; }
        public int? PostingChartFK { get; set; }
        public int? Quantity { get; set; }
        public int? RecipientBankAccountBalanceFK { get; set; }
        /// <summary>
        /// Non-nullable, so 0 rather than null marks a missing recipient account, both in the text
        /// forms and in the lazy property.
        /// </summary>
        public int RecipientBankAccountFK { get; set; }
        public int? RecipientFK { get; set; }
        public int? SenderBankAccountBalanceFK { get; set; }
        /// <summary>
        /// Non-nullable sender account key. Values below 1 are treated as absent everywhere in this
        /// class.
        /// </summary>
        public int SenderBankAccountFK { get; set; }
        public int? SenderFK { get; set; }
        /// <summary>
        /// Static, so one value is shared by every instance and thread. The ALL and Row* builders
        /// and BankTransactionParentFKs all read it.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, including when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Non-nullable and always written, so a default value is written rather than skipped.
        /// </summary>
        public DateTime TransDate { get; set; }
        public string TransRef { get; set; }
        public int? UnitsOfMeasureFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public DateTime? ValueDate { get; set; }
        /// <summary>
        /// ToStringUrlParameters leaves CustomerFK out, unlike SenderFK and RecipientFK, and no
        /// lazy property is tied to it.
        /// </summary>
        public int CustomerFK { get; set; }
    }
}
