/*
 * Holds the criteria of a search form and turns them into the text of a SQL where clause. Each
 * criterion comes as a pair: the _1 property is an inclusive lower bound and the _2 property an
 * inclusive upper bound, and a null leaves that side open. MVC model binding fills the pairs from
 * the posted form and the data-annotation attributes validate them. Search then reads every pair
 * together with the current session values to build one string. Each upper-bound property except
 * SupplierInvoiceRef_2 names its partner in a GenericCompare attribute, so an end value below its
 * start value is reported with the attribute's message.
 */
using System.Globalization;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    using System;
    using System.Data.Common;
    using System.Web.UI;
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Web;
    using MyCode;
    using static Common;
    [Bind(Exclude = "SysDataSP")]
    public partial class Formq_Search
    {
        /// <summary>
        /// Backing field for the lower bound of the EntryID range; a null here means Search adds no
        /// lower-bound clause for EntryID.
        /// </summary>
        private Nullable<int> _EntryID_1;
        /// <summary>
        /// The pattern accepts digits only, so a negative number fails validation while zero
        /// passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1
        {
            get
            {
                return this._EntryID_1;
            }
            set
            {
                this._EntryID_1 = value;
            }
        }
        private Nullable<int> _ApplicantFK_1;
        [Display(Name = "ApplicantFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ApplicantFK_1
        {
            get
            {
                return this._ApplicantFK_1;
            }
            set
            {
                this._ApplicantFK_1 = value;
            }
        }
        /// <summary>
        /// Lower bound for ApplicationDate. Search passes date bounds through Utils.ToDateString
        /// before Utils.valNull and calls valNull without the extra flag that number and text
        /// bounds pass.
        /// </summary>
        private Nullable<DateTime> _ApplicationDate_1;
        /// <summary>
        /// ApplyFormatInEditMode applies the display format to edit fields as well, so inputs show
        /// and expect a two-digit day, an abbreviated month name and a four-digit year joined by
        /// dashes; the month name follows the current culture.
        /// </summary>
        [Display(Name = "ApplicationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> ApplicationDate_1
        {
            get
            {
                return this._ApplicationDate_1;
            }
            set
            {
                this._ApplicationDate_1 = value;
            }
        }
        /// <summary>
        /// Lower bound for ImportValue, the only decimal criterion; the 0.00 format renders a value
        /// of 1234.5 as 1234.50 in the form.
        /// </summary>
        private Nullable<decimal> _ImportValue_1;
        [Display(Name = "ImportValue")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> ImportValue_1
        {
            get
            {
                return this._ImportValue_1;
            }
            set
            {
                this._ImportValue_1 = value;
            }
        }
        private Nullable<int> _CurrencyFK_1;
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CurrencyFK_1
        {
            get
            {
                return this._CurrencyFK_1;
            }
            set
            {
                this._CurrencyFK_1 = value;
            }
        }
        private Nullable<int> _ApplicantBankAccountFK_1;
        [Display(Name = "ApplicantBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ApplicantBankAccountFK_1
        {
            get
            {
                return this._ApplicantBankAccountFK_1;
            }
            set
            {
                this._ApplicantBankAccountFK_1 = value;
            }
        }
        private Nullable<int> _SupplierFK_1;
        [Display(Name = "SupplierFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SupplierFK_1
        {
            get
            {
                return this._SupplierFK_1;
            }
            set
            {
                this._SupplierFK_1 = value;
            }
        }
        private Nullable<int> _SupplierBankAccountFK_1;
        [Display(Name = "SupplierBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SupplierBankAccountFK_1
        {
            get
            {
                return this._SupplierBankAccountFK_1;
            }
            set
            {
                this._SupplierBankAccountFK_1 = value;
            }
        }
        /// <summary>
        /// Lower bound for SupplierInvoiceRef, the only text criterion. Because it is a reference
        /// type, Search tests it against null instead of HasValue, so an empty string assigned in
        /// code still adds a clause.
        /// </summary>
        private String _SupplierInvoiceRef_1;
        /// <summary>
        /// MaxLength(20) caps the text at twenty characters, and no digit pattern applies to this
        /// field.
        /// </summary>
        [Display(Name = "SupplierInvoiceRef")]
        [MaxLength(20)]
        public String SupplierInvoiceRef_1
        {
            get
            {
                return this._SupplierInvoiceRef_1;
            }
            set
            {
                this._SupplierInvoiceRef_1 = value;
            }
        }
        private Nullable<int> _OriginPortFK_1;
        [Display(Name = "OriginPortFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> OriginPortFK_1
        {
            get
            {
                return this._OriginPortFK_1;
            }
            set
            {
                this._OriginPortFK_1 = value;
            }
        }
        /// <summary>
        /// The ShipmentDate and ArrivalDate pairs are independent; nothing in the validation or in
        /// Search ties an arrival range to a shipment range.
        /// </summary>
        private Nullable<DateTime> _ShipmentDate_1;
        [Display(Name = "ShipmentDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> ShipmentDate_1
        {
            get
            {
                return this._ShipmentDate_1;
            }
            set
            {
                this._ShipmentDate_1 = value;
            }
        }
        private Nullable<DateTime> _ArrivalDate_1;
        [Display(Name = "ArrivalDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> ArrivalDate_1
        {
            get
            {
                return this._ArrivalDate_1;
            }
            set
            {
                this._ArrivalDate_1 = value;
            }
        }
        private Nullable<int> _CarriageModeFK_1;
        [Display(Name = "CarriageModeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CarriageModeFK_1
        {
            get
            {
                return this._CarriageModeFK_1;
            }
            set
            {
                this._CarriageModeFK_1 = value;
            }
        }
        private Nullable<int> _BillDetailsFK_1;
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BillDetailsFK_1
        {
            get
            {
                return this._BillDetailsFK_1;
            }
            set
            {
                this._BillDetailsFK_1 = value;
            }
        }
        /// <summary>
        /// Upper bound of the EntryID range, which Search turns into an inclusive &lt;= clause;
        /// setting only this half leaves the range open below.
        /// </summary>
        private Nullable<int> _EntryID_2;
        /// <summary>
        /// GenericCompare names EntryID_1 with GreaterThanOrEqual. A start of 10 with an end of 5
        /// therefore gives the end-value message, while 5 to 5 passes and selects a single EntryID.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2
        {
            get
            {
                return this._EntryID_2;
            }
            set
            {
                this._EntryID_2 = value;
            }
        }
        private Nullable<int> _ApplicantFK_2;
        [Display(Name = "ApplicantFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ApplicantFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> ApplicantFK_2
        {
            get
            {
                return this._ApplicantFK_2;
            }
            set
            {
                this._ApplicantFK_2 = value;
            }
        }
        private Nullable<DateTime> _ApplicationDate_2;
        [Display(Name = "ApplicationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ApplicationDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> ApplicationDate_2
        {
            get
            {
                return this._ApplicationDate_2;
            }
            set
            {
                this._ApplicationDate_2 = value;
            }
        }
        /// <summary>
        /// Upper bound for ImportValue. Search formats both decimal bounds with the invariant
        /// culture, so the decimal separator is a dot even when the thread culture uses a comma,
        /// for example 99.5 rather than 99,5.
        /// </summary>
        private Nullable<decimal> _ImportValue_2;
        [Display(Name = "ImportValue")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ImportValue_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> ImportValue_2
        {
            get
            {
                return this._ImportValue_2;
            }
            set
            {
                this._ImportValue_2 = value;
            }
        }
        private Nullable<int> _CurrencyFK_2;
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> CurrencyFK_2
        {
            get
            {
                return this._CurrencyFK_2;
            }
            set
            {
                this._CurrencyFK_2 = value;
            }
        }
        private Nullable<int> _ApplicantBankAccountFK_2;
        [Display(Name = "ApplicantBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ApplicantBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> ApplicantBankAccountFK_2
        {
            get
            {
                return this._ApplicantBankAccountFK_2;
            }
            set
            {
                this._ApplicantBankAccountFK_2 = value;
            }
        }
        private Nullable<int> _SupplierFK_2;
        [Display(Name = "SupplierFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SupplierFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> SupplierFK_2
        {
            get
            {
                return this._SupplierFK_2;
            }
            set
            {
                this._SupplierFK_2 = value;
            }
        }
        private Nullable<int> _SupplierBankAccountFK_2;
        [Display(Name = "SupplierBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SupplierBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> SupplierBankAccountFK_2
        {
            get
            {
                return this._SupplierBankAccountFK_2;
            }
            set
            {
                this._SupplierBankAccountFK_2 = value;
            }
        }
        /// <summary>
        /// Upper bound for SupplierInvoiceRef. Unlike the other _2 properties it has no
        /// GenericCompare, so validation lets through a start reference that sorts after the end
        /// one, and Search then adds both clauses as given.
        /// </summary>
        private String _SupplierInvoiceRef_2;
        [Display(Name = "SupplierInvoiceRef")]
        [MaxLength(20)]
        public String SupplierInvoiceRef_2
        {
            get
            {
                return this._SupplierInvoiceRef_2;
            }
            set
            {
                this._SupplierInvoiceRef_2 = value;
            }
        }
        private Nullable<int> _OriginPortFK_2;
        [Display(Name = "OriginPortFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "OriginPortFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> OriginPortFK_2
        {
            get
            {
                return this._OriginPortFK_2;
            }
            set
            {
                this._OriginPortFK_2 = value;
            }
        }
        private Nullable<DateTime> _ShipmentDate_2;
        [Display(Name = "ShipmentDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ShipmentDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> ShipmentDate_2
        {
            get
            {
                return this._ShipmentDate_2;
            }
            set
            {
                this._ShipmentDate_2 = value;
            }
        }
        private Nullable<DateTime> _ArrivalDate_2;
        [Display(Name = "ArrivalDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ArrivalDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> ArrivalDate_2
        {
            get
            {
                return this._ArrivalDate_2;
            }
            set
            {
                this._ArrivalDate_2 = value;
            }
        }
        private Nullable<int> _CarriageModeFK_2;
        [Display(Name = "CarriageModeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CarriageModeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> CarriageModeFK_2
        {
            get
            {
                return this._CarriageModeFK_2;
            }
            set
            {
                this._CarriageModeFK_2 = value;
            }
        }
        /// <summary>
        /// Upper bound of the last pair. Every clause Search builds begins with " and ", so a new
        /// pair can be appended after this one without changing any separator.
        /// </summary>
        private Nullable<int> _BillDetailsFK_2;
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> BillDetailsFK_2
        {
            get
            {
                return this._BillDetailsFK_2;
            }
            set
            {
                this._BillDetailsFK_2 = value;
            }
        }
        /// <summary>
        /// Starts as a fixed string. Bind(Exclude) on the class keeps model binding from setting it
        /// from the request, so only a direct call to the setter changes it.
        /// </summary>
        private string _SysDataSP = "e8d2c398-5a46-4c56-8684-f01d5d60d501";
        /// <summary>
        /// Write-only from outside the class because the getter is private. Search reads it and
        /// places its value as the first token after "where".
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            // The assigned value goes into the where clause text unchanged, just ahead of " is not
            // null". The SQL that receives the clause therefore has to be able to read it as an
            // expression.
            set
            {
                _SysDataSP = value;
            }
        }
        /// <summary>
        /// Builds the where clause text from the criteria. It always starts with the SysDataSP
        /// check and two session filters. The Sessions.UserEntryID and Sessions.SessionID values
        /// serve both as column names and as the keys read through Utils.GetSessionValue, and the
        /// session ID is wrapped by Utils.SingleQuotesExceptNull. After that, one " and " clause is
        /// added for each bound that has a value. The result has no trailing separator, and every
        /// call reads the session values afresh.
        /// </summary>
        public string Search()
        {
            // Example: with only EntryID_1 = 5 and ImportValue_2 = 99.5 set, the fixed prefix is
            // followed by " and EntryID >= " plus Utils.valNull("5", true), then " and ImportValue
            // <= " plus the valNull result for "99.5"; every other pair adds an empty string. With
            // nothing set, only the prefix is returned. The clauses are all joined by "and", so
            // their order does not change which rows match.
            return
                "where " + SysDataSP +
                " is not null and " + Sessions.UserEntryID + " = " + Utils.GetSessionValue(Sessions.UserEntryID) + " and " + Sessions.SessionID + " = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1.HasValue ? " and EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? " and EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (ApplicantFK_1.HasValue ? " and ApplicantFK >= " + Utils.valNull(ApplicantFK_1.ToString(), true) : "") +
                (ApplicantFK_2.HasValue ? " and ApplicantFK <= " + Utils.valNull(ApplicantFK_2.ToString(), true) : "") +
                (ApplicationDate_1.HasValue ? " and ApplicationDate >= " + Utils.valNull(Utils.ToDateString(ApplicationDate_1)) : "") +
                (ApplicationDate_2.HasValue ? " and ApplicationDate <= " + Utils.valNull(Utils.ToDateString(ApplicationDate_2)) : "") +
                (ImportValue_1.HasValue ? " and ImportValue >= " + Utils.valNull(ImportValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (ImportValue_2.HasValue ? " and ImportValue <= " + Utils.valNull(ImportValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (CurrencyFK_1.HasValue ? " and CurrencyFK >= " + Utils.valNull(CurrencyFK_1.ToString(), true) : "") +
                (CurrencyFK_2.HasValue ? " and CurrencyFK <= " + Utils.valNull(CurrencyFK_2.ToString(), true) : "") +
                (ApplicantBankAccountFK_1.HasValue ? " and ApplicantBankAccountFK >= " + Utils.valNull(ApplicantBankAccountFK_1.ToString(), true) : "") +
                (ApplicantBankAccountFK_2.HasValue ? " and ApplicantBankAccountFK <= " + Utils.valNull(ApplicantBankAccountFK_2.ToString(), true) : "") +
                (SupplierFK_1.HasValue ? " and SupplierFK >= " + Utils.valNull(SupplierFK_1.ToString(), true) : "") +
                (SupplierFK_2.HasValue ? " and SupplierFK <= " + Utils.valNull(SupplierFK_2.ToString(), true) : "") +
                (SupplierBankAccountFK_1.HasValue ? " and SupplierBankAccountFK >= " + Utils.valNull(SupplierBankAccountFK_1.ToString(), true) : "") +
                (SupplierBankAccountFK_2.HasValue ? " and SupplierBankAccountFK <= " + Utils.valNull(SupplierBankAccountFK_2.ToString(), true) : "") +
                (SupplierInvoiceRef_1 != null ? " and SupplierInvoiceRef >= " + Utils.valNull(SupplierInvoiceRef_1, false) : "") +
                (SupplierInvoiceRef_2 != null ? " and SupplierInvoiceRef <= " + Utils.valNull(SupplierInvoiceRef_2, false) : "") +
                (OriginPortFK_1.HasValue ? " and OriginPortFK >= " + Utils.valNull(OriginPortFK_1.ToString(), true) : "") +
                (OriginPortFK_2.HasValue ? " and OriginPortFK <= " + Utils.valNull(OriginPortFK_2.ToString(), true) : "") +
                (ShipmentDate_1.HasValue ? " and ShipmentDate >= " + Utils.valNull(Utils.ToDateString(ShipmentDate_1)) : "") +
                (ShipmentDate_2.HasValue ? " and ShipmentDate <= " + Utils.valNull(Utils.ToDateString(ShipmentDate_2)) : "") +
                (ArrivalDate_1.HasValue ? " and ArrivalDate >= " + Utils.valNull(Utils.ToDateString(ArrivalDate_1)) : "") +
                (ArrivalDate_2.HasValue ? " and ArrivalDate <= " + Utils.valNull(Utils.ToDateString(ArrivalDate_2)) : "") +
                (CarriageModeFK_1.HasValue ? " and CarriageModeFK >= " + Utils.valNull(CarriageModeFK_1.ToString(), true) : "") +
                (CarriageModeFK_2.HasValue ? " and CarriageModeFK <= " + Utils.valNull(CarriageModeFK_2.ToString(), true) : "") +
                (BillDetailsFK_1.HasValue ? " and BillDetailsFK >= " + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
                (BillDetailsFK_2.HasValue ? " and BillDetailsFK <= " + Utils.valNull(BillDetailsFK_2.ToString(), true) : "");
        }
    }
}
