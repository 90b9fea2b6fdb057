/*
 * Maps one row of tbTaxFilingsProcessingPaymentsBeneficiaries, which ties a processing-payments
 * record to a beneficiary taxpayer with an amount, and builds text commands for a single stored
 * procedure. The entity class carries validation and display annotations for MVC forms. It loads
 * its two related rows on demand through DTO queries and offers static builders for paged listing
 * and record-to-record navigation. The search class holds from/to filter pairs, and its Search
 * method turns them into one call to the same procedure. Every builder reads the user and session
 * ids from the current session at call time.
 */
using System.Linq;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Table("tbTaxFilingsProcessingPaymentsBeneficiaries", Schema = "dbo")]
    public partial class TaxFilingsProcessingPaymentsBeneficiaries
    {
        #region - Schema -

        /// <summary>
        /// Identity key filled by the database, so a new unsaved row keeps 0 until it is stored.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get;
            set;
        }

        /// <summary>
        /// ForeignKey here names the navigation property below, which loads the parent row whose
        /// EntryID equals this value.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("TaxFilingProcessingPaymentsTaxFilingProcessingPaymentsFK")]
        [Display(Name = "Tax Filing Processing Payments")]
        public int TaxFilingProcessingPaymentsFK
        {
            get;
            set;
        }

        /// <summary>
        /// Holds a tbTaxPayer EntryID; TaxPayerBeneficiary resolves it to the full taxpayer row.
        /// </summary>
        [Display(Name = "Beneficiary")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int Beneficiary
        {
            get;
            set;
        }

        /// <summary>
        /// The format shows two decimals in views and edit boxes, for example 12.5 renders as
        /// "12.50".
        /// </summary>
        [DataType(DataType.Currency)]
        [Required]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        public decimal Amount
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get;
            set;
        }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get;
            set;
        }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get;
            set;
        }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get;
            set;
        }

        /// <summary>
        /// Hidden in forms so the value travels back on post without being shown.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get;
            set;
        }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get;
            set;
        }


        #endregion


        #region - Relational Data Properties -
        /// <summary>
        /// InverseProperty names the collection on TaxFilingProcessingPayments that lists these
        /// rows, pairing the two ends of the relation.
        /// </summary>
        [InverseProperty("TaxFilingsProcessingPaymentsBeneficiariesTaxFilingProcessingPaymentsFKs")]
        [ForeignKey("TaxFilingProcessingPaymentsFK")]
        public virtual TaxFilingProcessingPayments TaxFilingProcessingPaymentsTaxFilingProcessingPaymentsFK
        {
            get
            {
                // Queries only while the cache is empty; once a row is found, later reads reuse it
                // without touching the database.
                if (_TaxFilingProcessingPaymentsTaxFilingProcessingPaymentsFK == null)
                {
                    // Blocks on the async DTO call through Result and keeps the first row or null;
                    // a null result leaves the cache empty, so the next read queries again.
                    _TaxFilingProcessingPaymentsTaxFilingProcessingPaymentsFK =
                        DTO.TaxFilingProcessingPayments("SELECT * FROM tbTaxFilingProcessingPayments WHERE EntryID = " + TaxFilingProcessingPaymentsFK).Result.FirstOrDefault();
                }
                return _TaxFilingProcessingPaymentsTaxFilingProcessingPaymentsFK;
            }
        }
        [InverseProperty("TaxFilingsProcessingPaymentsBeneficiariesBeneficiarys")]
        [ForeignKey("Beneficiary")]
        public virtual TaxPayer TaxPayerBeneficiary
        {
            get
            {
                // Same lazy pattern as the parent navigation: first read queries, later reads
                // return the cached taxpayer.
                if (_TaxPayerBeneficiary == null)
                {
                    _TaxPayerBeneficiary =
                        DTO.TaxPayer("SELECT * FROM tbTaxPayer WHERE EntryID = " + Beneficiary).Result.FirstOrDefault();
                }
                return _TaxPayerBeneficiary;
            }
        }

        /// <summary>
        /// Backing caches for the two navigation properties; no code here ever resets them, so a
        /// changed key keeps returning the earlier row.
        /// </summary>
        private TaxFilingProcessingPayments _TaxFilingProcessingPaymentsTaxFilingProcessingPaymentsFK;
        private TaxPayer _TaxPayerBeneficiary;


        #endregion


        #region  - SQL stored procedures -

        /// <summary>
        /// The getter is private, so callers can redirect every builder to another procedure name
        /// but cannot read it back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_SysData_tbTaxFilingsProcessingPaymentsBeneficiaries";
        /// <summary>
        /// Doubles each single quote so the search text stays inside its quoted literal, for
        /// example O'Brien becomes O''Brien; null comes back as null, which concatenation turns
        /// into an empty search ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @DataView = 'tbl', @SearchExpression = '" + SqlText(search) + "'" +
                ", @PageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @DataView = 'first', @SearchExpression = '" + SqlText(search) + "'" +
                ", @RecordID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @DataView = 'last', @SearchExpression = '" + SqlText(search) + "'" +
                ", @RecordID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @DataView = 'previous', @SearchExpression = '" + SqlText(search) + "'" +
                ", @RecordID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @DataView = 'next', @SearchExpression = '" + SqlText(search) + "'" +
                ", @RecordID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

    }

    #region " QBE class "
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxFilingsProcessingPaymentsBeneficiaries_Search
    {
        #region Field Order
        /// <summary>
        /// Each _1 property is the lower bound of a search range; its _2 partner is the upper
        /// bound.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get;
            set;
        }

        [Display(Name = "TaxFilingProcessingPaymentsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxFilingProcessingPaymentsFK_1
        {
            get;
            set;
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Beneficiary")]
        public int? Beneficiary_1
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable so an empty box means no lower amount bound.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1
        {
            get;
            set;
        }

        /// <summary>
        /// GenericCompare rejects an end value below the start value, for example EntryID_1 = 10
        /// with EntryID_2 = 5 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get;
            set;
        }

        [Display(Name = "TaxFilingProcessingPaymentsFK")]
        [GenericCompare(CompareToPropertyName = "TaxFilingProcessingPaymentsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxFilingProcessingPaymentsFK_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "Beneficiary_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "Beneficiary")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Beneficiary_2
        {
            get;
            set;
        }

        /// <summary>
        /// The upper amount bound, checked against Amount_1 in the same way as the integer pairs.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_2
        {
            get;
            set;
        }


        #endregion
        #region  - SQL stored procedures -

        /// <summary>
        /// Instance property here, and the Bind attribute on the class keeps model binding from
        /// filling it from request data.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_SysData_tbTaxFilingsProcessingPaymentsBeneficiaries";

        /// <summary>
        /// Sends all eight range parameters on every call; an unset nullable int gives an empty
        /// string from ToString, so valNull receives "" for each missing bound.
        /// </summary>
        public string Search()
        {
            // The amounts use the invariant culture so 1234.5 is written as 1234.5 even under a
            // culture that uses a comma for decimals; a null amount becomes "" through the
            // null-conditional and coalesce.
            return "exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) +
                ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) +
                ", @TaxFilingProcessingPaymentsFK_1 = " + Utils.valNull(TaxFilingProcessingPaymentsFK_1.ToString(), true) +
                ", @TaxFilingProcessingPaymentsFK_2 = " + Utils.valNull(TaxFilingProcessingPaymentsFK_2.ToString(), true) +
                ", @Beneficiary_1 = " + Utils.valNull(Beneficiary_1.ToString(), true) +
                ", @Beneficiary_2 = " + Utils.valNull(Beneficiary_2.ToString(), true) +
                ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
        }
        #endregion
    }
    #endregion
}
