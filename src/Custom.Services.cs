/*
 * Holds two models that turn filter input and session values into text for exec calls to stored
 * procedures. TaxAuditPayments_Search carries paired start and end filter bounds for tax audit
 * payments. Its Search method joins the session user, the session id, a NULL slot and the filter
 * values, in a fixed order, into one exec string through the Utils helpers.
 * TaxAuditPaymentsBeneficiaries maps a row of dbo.tbTaxAuditPaymentsBeneficiaries and loads its
 * parent payment and beneficiary tax payer on first read, then caches them. Its static builders
 * differ only in a numeric code and the trailing id or paging values, and they return the text
 * without running it.
 */
using System.Globalization;
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAuditPayments_Search
    {        
                /// <summary>
                /// Each filter is a pair, where the _1 property holds the start of a range and the
                /// _2 property the end. A null bound reaches Search as an empty string, since
                /// Nullable&lt;int&gt;.ToString() gives "" when no value is set.
                /// </summary>
                private int? fEntryID_1;

        /// <summary>
        /// The digits-only pattern is tested against the value's text, so a negative such as -5
        /// fails it. A null value passes because RegularExpressionAttribute treats null as valid.
        /// </summary>
        [Display(Name = "EntryID")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return fEntryID_1; }
            set { fEntryID_1 = value; }
        }

                private int? fEntryID_2;

        /// <summary>
        /// Only the end property carries GenericCompare, which names EntryID_1 as its partner under
        /// a GreaterThanOrEqual operator with the end-before-start message; every other numeric and
        /// date pair follows the same pattern.
        /// </summary>
        [Display(Name = "EntryID")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return fEntryID_2; }
            set { fEntryID_2 = value; }
        }

                private int? fTaxAuditFK_1;

        [Display(Name = "TaxAuditFK")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuditFK_1
        {
            get { return fTaxAuditFK_1; }
            set { fTaxAuditFK_1 = value; }
        }

                private int? fTaxAuditFK_2;

        [Display(Name = "TaxAuditFK")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxAuditFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TaxAuditFK_2
        {
            get { return fTaxAuditFK_2; }
            set { fTaxAuditFK_2 = value; }
        }

                private decimal? fAmountPaid_1;

        /// <summary>
        /// The 0.00 format shows two decimals in both display and edit fields, so 12.5 appears as
        /// 12.50.
        /// </summary>
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
                [DataType(DataType.Currency)]
        public decimal? AmountPaid_1
        {
            get { return fAmountPaid_1; }
            set { fAmountPaid_1 = value; }
        }

                private decimal? fAmountPaid_2;

        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
                [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "AmountPaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AmountPaid_2
        {
            get { return fAmountPaid_2; }
            set { fAmountPaid_2 = value; }
        }

                private int? fCurrencyFK_1;

        [Display(Name = "CurrencyFK")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
        {
            get { return fCurrencyFK_1; }
            set { fCurrencyFK_1 = value; }
        }

                private int? fCurrencyFK_2;

        [Display(Name = "CurrencyFK")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2
        {
            get { return fCurrencyFK_2; }
            set { fCurrencyFK_2 = value; }
        }

                private DateTime? fTransDate_1;

        /// <summary>
        /// Because ApplyFormatInEditMode is set, the day, short month name and four-digit year
        /// pattern is used in edit fields as well as in display.
        /// </summary>
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                [DataType(DataType.Date)]
        public DateTime? TransDate_1
        {
            get { return fTransDate_1; }
            set { fTransDate_1 = value; }
        }

                private DateTime? fTransDate_2;

        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransDate_2
        {
            get { return fTransDate_2; }
            set { fTransDate_2 = value; }
        }

                private DateTime? fValueDate_1;

        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                [DataType(DataType.Date)]
        public DateTime? ValueDate_1
        {
            get { return fValueDate_1; }
            set { fValueDate_1 = value; }
        }

                private DateTime? fValueDate_2;

        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ValueDate_2
        {
            get { return fValueDate_2; }
            set { fValueDate_2 = value; }
        }

                private int? fBankAccountFK_1;

        [Display(Name = "BankAccountFK")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1
        {
            get { return fBankAccountFK_1; }
            set { fBankAccountFK_1 = value; }
        }

                private int? fBankAccountFK_2;

        [Display(Name = "BankAccountFK")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankAccountFK_2
        {
            get { return fBankAccountFK_2; }
            set { fBankAccountFK_2 = value; }
        }

                private string fPaymentRef_1;

        /// <summary>
        /// The text filters have MaxLength but no GenericCompare. Search passes PaymentRef_1 to
        /// valNull with false as the second argument, whereas the numeric bounds pass true.
        /// </summary>
        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_1
        {
            get { return fPaymentRef_1; }
            set { fPaymentRef_1 = value; }
        }

                private string fPaymentRef_2;

        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_2
        {
            get { return fPaymentRef_2; }
            set { fPaymentRef_2 = value; }
        }

                private string fReceiptRef_1;

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_1
        {
            get { return fReceiptRef_1; }
            set { fReceiptRef_1 = value; }
        }

                private string fReceiptRef_2;

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_2
        {
            get { return fReceiptRef_2; }
            set { fReceiptRef_2 = value; }
        }

                /// <summary>
                /// PaidBy is filtered as a numeric range like the key columns, with the same
                /// digits-only pattern and end-after-start pairing.
                /// </summary>
                private int? fPaidBy_1;

        [Display(Name = "PaidBy")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1
        {
            get { return fPaidBy_1; }
            set { fPaidBy_1 = value; }
        }

                private int? fPaidBy_2;

        [Display(Name = "PaidBy")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaidBy_2
        {
            get { return fPaidBy_2; }
            set { fPaidBy_2 = value; }
        }
                /// <summary>
                /// The procedure name starts at this value. The Bind attribute on the class
                /// excludes SysDataSP from MVC model binding, so a posted form field of that name
                /// cannot replace it.
                /// </summary>
                private string fSysDataSP = "cstp_TaxAuditPaymentsSysDataPatch";
        public string SysDataSP
        {
            // The getter is private, so only Search reads the name; other code may set it but
            // cannot read it back.
            private get { return fSysDataSP; }
            set { fSysDataSP = value; }
        }

/// <summary>
/// Arguments are positional, so their order here must match the procedure's parameter list, and a
/// new filter has to be inserted at the matching place. For example, if the session helpers return
/// 7 and abc, the text starts exec cstp_TaxAuditPaymentsSysDataPatch '7','abc',NULL, and then
/// carries one comma-separated value per filter.
/// </summary>
public string Search()
        {
            // Numeric bounds go through ToString() and then valNull with true. The decimal bounds
            // use InvariantCulture, so 12.5 stays 12.5 rather than 12,5 under a comma-decimal
            // culture, and ?? turns a null into an empty string. Dates pass through ToDateString
            // and then the one-argument valNull. The third argument is the literal NULL, where the
            // beneficiaries builders pass a numeric code instead.
            return "exec " +
                SysDataSP +
                " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'," +
                "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
				"NULL" + "," +
				ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(TaxAuditFK_1.ToString(), true) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(TaxAuditFK_2.ToString(), true) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_1.ToString(), true) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_2.ToString(), true) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(PaymentRef_1, false) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(ReceiptRef_1, false) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(PaidBy_1.ToString(), true) + "," +
				ErpWeb.Services.MyCode.Utils.valNull(PaidBy_2.ToString(), true);
        }
    }
}

namespace ErpWeb.Services.Models
{
    [Table("tbTaxAuditPaymentsBeneficiaries", Schema = "dbo")]
    public partial class TaxAuditPaymentsBeneficiaries
    {
        /// <summary>
        /// The empty constructor leaves every field at its default, so IsDeleted starts false,
        /// Amount 0 and both cached navigation fields null.
        /// </summary>
        public TaxAuditPaymentsBeneficiaries()
        {
        }

        private int fEntryID;

        /// <summary>
        /// EntryID is generated by the database as an identity, so a value set on a new instance
        /// before insert is not used as the key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get { return fEntryID; }
            set { fEntryID = value; }
        }

        private int fTaxAuditPaymentsFK;

        /// <summary>
        /// The ForeignKey here and the one on TaxAuditPaymentsTaxAuditPaymentsFK name each other,
        /// pairing this scalar with its navigation property as one relationship.
        /// </summary>
        [Required]
        [ForeignKey("TaxAuditPaymentsTaxAuditPaymentsFK")]
        [Display(Name = "Tax Audit Payments")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int TaxAuditPaymentsFK
        {
            get { return fTaxAuditPaymentsFK; }
            set { fTaxAuditPaymentsFK = value; }
        }

        private int fBeneficiary;

        /// <summary>
        /// Beneficiary has no ForeignKey attribute of its own. TaxPayerBeneficiary points at it
        /// instead, and its value is what that property appends to the tax payer lookup.
        /// </summary>
        [Required]
        [Display(Name = "Beneficiary")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int Beneficiary
        {
            get { return fBeneficiary; }
            set { fBeneficiary = value; }
        }

        private decimal fAmount;

        [Required]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
                [DataType(DataType.Currency)]
        public decimal Amount
        {
            get { return fAmount; }
            set { fAmount = value; }
        }

        /// <summary>
        /// The audit fields are nullable and not Required, so a row can be built and validated
        /// without them.
        /// </summary>
        private int? fCreatedBy;

        [Display(Name = "Created By")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return fCreatedBy; }
            set { fCreatedBy = value; }
        }

        private DateTime? fCreatedOn;

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                [DataType(DataType.Date)]
        public DateTime? CreatedOn
        {
            get { return fCreatedOn; }
            set { fCreatedOn = value; }
        }

        private int? fUpdatedBy;

        [Display(Name = "Updated By")]
       [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return fUpdatedBy; }
            set { fUpdatedBy = value; }
        }

        private DateTime? fUpdatedOn;

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
                [DataType(DataType.Date)]
        public DateTime? UpdatedOn
        {
            get { return fUpdatedOn; }
            set { fUpdatedOn = value; }
        }

        private bool fIsDeleted;

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get { return fIsDeleted; }
            set { fIsDeleted = value; }
        }

        private Int64 fSysRowVersion;

        /// <summary>
        /// HiddenInput makes MVC editor templates render the version as a hidden field, so it
        /// travels back with the form without being shown.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion
        {
            get { return fSysRowVersion; }
            set { fSysRowVersion = value; }
        }

        private string fSysRef;

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get { return fSysRef; }
            set { fSysRef = value; }
        }

        /// <summary>
        /// Backing cache for the parent payment. The property has no setter, so only its getter
        /// fills this field.
        /// </summary>
        private TaxAuditPayments fTaxAuditPaymentsTaxAuditPaymentsFK;

        [ForeignKey("TaxAuditPaymentsFK")]
        [InverseProperty("TaxAuditPaymentsBeneficiariesTaxAuditPaymentsFKs")]
        public virtual TaxAuditPayments TaxAuditPaymentsTaxAuditPaymentsFK
        {
            get
            {
                // On first read, TaxAuditPaymentsFK is appended to the query text, and the first
                // element of the DTO result, or null, is stored. Because ?? tests for null, an
                // empty result is fetched again on every read. A cached value is kept even if
                // TaxAuditPaymentsFK changes later.
                return fTaxAuditPaymentsTaxAuditPaymentsFK ?? (fTaxAuditPaymentsTaxAuditPaymentsFK = DTO.TaxAuditPayments("cstp_TaxAuditPaymentsPrimaryRetrieveUser 0,'','','" + TaxAuditPaymentsFK.ToString()).Result.FirstOrDefault());
            }
        }


        private TaxPayer fTaxPayerBeneficiary;

        [ForeignKey("Beneficiary")]
        [InverseProperty("TaxAuditPaymentsBeneficiariesBeneficiarys")]
        public virtual TaxPayer TaxPayerBeneficiary
        {
            get
            {
                // This follows the same lazy pattern as the payment link. With Beneficiary 42 the
                // query text is cstp_TaxPayerPrimaryRetrieveUser 0,'',42, and the first TaxPayer
                // returned is cached until this instance is discarded.
                return fTaxPayerBeneficiary ?? (fTaxPayerBeneficiary = DTO.TaxPayer("cstp_TaxPayerPrimaryRetrieveUser 0,''," + Beneficiary.ToString()).Result.FirstOrDefault());
            }
        }

        /// <summary>
        /// The field is static, so setting SysDataSP changes the procedure name for every call to
        /// the builders below in the same process. Its getter is private, so only those builders
        /// read it.
        /// </summary>
        private static string fSysDataSP = "cstp_TaxAuditPaymentsBeneficiariesSysDataPatch";
        public static string SysDataSP
        {
            private get { return fSysDataSP; }
            set { fSysDataSP = value; }
        }
        /// <summary>
        /// The third argument 1 marks the listing call. The page values use InvariantCulture, so
        /// they are written as plain digits. With the defaults, the text ends with the valNull form
        /// of the empty search, then 1,25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " +
                SysDataSP +
                " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'," +
                "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
                 "1" + "," +
                   ErpWeb.Services.MyCode.Utils.valNull(search) + "," +
                      pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                    pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same text and differ only in the
        /// code 2, 3, 4 or 5 in the third place, with the given row id last. For example,
        /// RowFirst(10) ends with 2, the valNull form of the empty search, then 10.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " +
                SysDataSP +
                " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'," +
                "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
                "2" + "," +
                ErpWeb.Services.MyCode.Utils.valNull(search) + "," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Code 3 in the third place; the search and id follow in the same order as in RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " +
                SysDataSP +
                " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'," +
                "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
                "3" + "," +
                ErpWeb.Services.MyCode.Utils.valNull(search) + "," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Code 4 in the third place; an id of 0 is written as 0, since no check on id is made
        /// here.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " +
                SysDataSP +
                " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'," +
                "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
                "4" + "," +
                ErpWeb.Services.MyCode.Utils.valNull(search) + "," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Code 5 in the third place; like the other builders, it reads the user and session values
        /// at call time, so the text reflects the current session.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " +
                SysDataSP +
                " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'," +
                "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'," +
                "5" + "," +
                ErpWeb.Services.MyCode.Utils.valNull(search) + "," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

}
