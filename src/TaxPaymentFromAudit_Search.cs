/*
 * Holds the criteria of a search over tax payments arising from audits and turns them into the
 * text of a stored-procedure call. Each searchable column has two nullable properties: the _1
 * value is the start of a range and the _2 value is its end, and the end carries a GenericCompare
 * check against the start. MVC model binding fills these properties from the request, and Search
 * reads them to build one EXECUTE statement. That statement names SysDataSP, passes the session
 * user and session id first, and then adds a named parameter only for each criterion that holds a
 * value.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;

    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Text;
    using static ErpWeb.Services.Models.Common;
    
    /// <summary>
    /// Excluding SysDataSP from binding keeps MVC model binding from filling the procedure name
    /// from request values, so it can be changed only by code that sets the property directly.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxPaymentFromAudit_Search
    {
        /// <summary>
        /// Backing fields all start as null, which Search reads as "no filter". A freshly created
        /// instance therefore produces a call with only the user and session parameters.
        /// </summary>
        private int? _EntryID_1 = default;
 
 
        private int? _CustomerTaxAuthorityFK_1 = default;
 
 
        private int? _TaxTypeFK_1 = default;
         
 
 
        private int? _AssessmentYear_1 = default;
         
 
 
        private int? _AssessmentMonth_1 = default;
         
 
 
        private decimal? _NormalRemittance_1 = default;
         
 
 
        private int? _TaxAuditFK_1 = default;
         
 
 
        private decimal? _TaxAuditLiability_1 = default;
         
 
 
        private decimal? _TaxAuditRemittance_1 = default;
         
 
 
        private string _Notes_1 = default;
 
 
        private DateTime? _LastRefreshDate_1 = default;
         
 
 
        /// <summary>
        /// The _2 fields mirror the _1 fields one for one. They hold the upper end of each range
        /// that the _1 field starts.
        /// </summary>
        private int? _EntryID_2 = default;
 
 
        private int? _CustomerTaxAuthorityFK_2 = default;
 
 
        private int? _TaxTypeFK_2 = default;
         
 
 
        private int? _AssessmentYear_2 = default;
         
 
 
        private int? _AssessmentMonth_2 = default;
         
 
 
        private decimal? _NormalRemittance_2 = default;
         
 
 
        private int? _TaxAuditFK_2 = default;
         
 
 
        private decimal? _TaxAuditLiability_2 = default;
         
 
 
        private decimal? _TaxAuditRemittance_2 = default;
         
 
 
        private string _Notes_2 = default;
 
 
        private DateTime? _LastRefreshDate_2 = default;
         
        /// <summary>
        /// RegularExpression on an int? is checked against the submitted value's string form.
        /// Digits only means a sign or decimal point is rejected with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? EntryID_1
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
 
        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? CustomerTaxAuthorityFK_1
        {
            get
            {
                return this._CustomerTaxAuthorityFK_1;
            }
 
            set
            {
                this._CustomerTaxAuthorityFK_1 = value;
            }
        }
 
        [Display(Name = "TaxTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? TaxTypeFK_1
        {
            get
            {
                return this._TaxTypeFK_1;
            }
 
            set
            {
                this._TaxTypeFK_1 = value;
            }
        }
 
        [Display(Name = "AssessmentYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? AssessmentYear_1
        {
            get
            {
                return this._AssessmentYear_1;
            }
 
            set
            {
                this._AssessmentYear_1 = value;
            }
        }
 
        [Display(Name = "AssessmentMonth")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? AssessmentMonth_1
        {
            get
            {
                return this._AssessmentMonth_1;
            }
 
            set
            {
                this._AssessmentMonth_1 = value;
            }
        }
 
        /// <summary>
        /// DataFormatString "{0:0.00}" always renders two decimals, so 12.5 displays as 12.50.
        /// ApplyFormatInEditMode applies the same format inside edit boxes, not just in display
        /// views.
        /// </summary>
        [Display(Name = "NormalRemittance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
         public decimal? NormalRemittance_1
        {
            get
            {
                return this._NormalRemittance_1;
            }
 
            set
            {
                this._NormalRemittance_1 = value;
            }
        }
 
        [Display(Name = "TaxAuditFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? TaxAuditFK_1
        {
            get
            {
                return this._TaxAuditFK_1;
            }
 
            set
            {
                this._TaxAuditFK_1 = value;
            }
        }
 
        [Display(Name = "TaxAuditLiability")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
         public decimal? TaxAuditLiability_1
        {
            get
            {
                return this._TaxAuditLiability_1;
            }
 
            set
            {
                this._TaxAuditLiability_1 = value;
            }
        }
 
        [Display(Name = "TaxAuditRemittance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
         public decimal? TaxAuditRemittance_1
        {
            get
            {
                return this._TaxAuditRemittance_1;
            }
 
            set
            {
                this._TaxAuditRemittance_1 = value;
            }
        }
 
        /// <summary>
        /// MaxLength(800) rejects notes longer than 800 characters during validation. No
        /// numeric-only rule applies here, because this is free text.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "Notes")]
         public string Notes_1
        {
            get
            {
                return this._Notes_1;
            }
 
            set
            {
                this._Notes_1 = value;
            }
        }
 
        /// <summary>
        /// The date is shown and edited as day, abbreviated month name and four-digit year.
        /// DataType.Date asks views for a date-only editor.
        /// </summary>
        [Display(Name = "LastRefreshDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
         public DateTime? LastRefreshDate_1
        {
            get
            {
                return this._LastRefreshDate_1;
            }
 
            set
            {
                this._LastRefreshDate_1 = value;
            }
        }
 
        /// <summary>
        /// GenericCompare declares that EntryID_2 must be greater than or equal to EntryID_1, with
        /// the given error message. For example, a start of 10 and an end of 5 is flagged. Each
        /// later _2 property repeats this rule against its own _1 partner.
        /// </summary>
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? EntryID_2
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
 
        [GenericCompare(CompareToPropertyName = nameof(CustomerTaxAuthorityFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? CustomerTaxAuthorityFK_2
        {
            get
            {
                return this._CustomerTaxAuthorityFK_2;
            }
 
            set
            {
                this._CustomerTaxAuthorityFK_2 = value;
            }
        }
 
        [GenericCompare(CompareToPropertyName = nameof(TaxTypeFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TaxTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? TaxTypeFK_2
        {
            get
            {
                return this._TaxTypeFK_2;
            }
 
            set
            {
                this._TaxTypeFK_2 = value;
            }
        }
 
        [GenericCompare(CompareToPropertyName = nameof(AssessmentYear_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AssessmentYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? AssessmentYear_2
        {
            get
            {
                return this._AssessmentYear_2;
            }
 
            set
            {
                this._AssessmentYear_2 = value;
            }
        }
 
        [GenericCompare(CompareToPropertyName = nameof(AssessmentMonth_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AssessmentMonth")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? AssessmentMonth_2
        {
            get
            {
                return this._AssessmentMonth_2;
            }
 
            set
            {
                this._AssessmentMonth_2 = value;
            }
        }
 
        /// <summary>
        /// The decimal end bounds compare with their starts the same way, so a NormalRemittance_1
        /// of 100.00 needs a NormalRemittance_2 of at least 100.00.
        /// </summary>
        [GenericCompare(CompareToPropertyName = nameof(NormalRemittance_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "NormalRemittance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
         public decimal? NormalRemittance_2
        {
            get
            {
                return this._NormalRemittance_2;
            }
 
            set
            {
                this._NormalRemittance_2 = value;
            }
        }
 
        [GenericCompare(CompareToPropertyName = nameof(TaxAuditFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TaxAuditFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? TaxAuditFK_2
        {
            get
            {
                return this._TaxAuditFK_2;
            }
 
            set
            {
                this._TaxAuditFK_2 = value;
            }
        }
 
        [GenericCompare(CompareToPropertyName = nameof(TaxAuditLiability_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TaxAuditLiability")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
         public decimal? TaxAuditLiability_2
        {
            get
            {
                return this._TaxAuditLiability_2;
            }
 
            set
            {
                this._TaxAuditLiability_2 = value;
            }
        }
 
        [GenericCompare(CompareToPropertyName = nameof(TaxAuditRemittance_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TaxAuditRemittance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
         public decimal? TaxAuditRemittance_2
        {
            get
            {
                return this._TaxAuditRemittance_2;
            }
 
            set
            {
                this._TaxAuditRemittance_2 = value;
            }
        }
 
        /// <summary>
        /// Notes_2 carries the same length limit as Notes_1 but, unlike the other _2 properties,
        /// has no GenericCompare rule.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "Notes")]
         public string Notes_2
        {
            get
            {
                return this._Notes_2;
            }
 
            set
            {
                this._Notes_2 = value;
            }
        }
 
        /// <summary>
        /// The end date must not fall before LastRefreshDate_1. Like the start date, it uses the
        /// dd-MMM-yyyy display format.
        /// </summary>
        [GenericCompare(CompareToPropertyName = nameof(LastRefreshDate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "LastRefreshDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
         public DateTime? LastRefreshDate_2
        {
            get
            {
                return this._LastRefreshDate_2;
            }
 
            set
            {
                this._LastRefreshDate_2 = value;
            }
        }
         

        /// <summary>
        /// nameof yields only the last identifier, so the default value is the plain text
        /// "TaxPaymentFromAudit_Search". Search writes this text after EXECUTE.
        /// </summary>
        private string _SysDataSP = nameof(ErpGen.Procedures.TaxPaymentFromAudit_Search);

        /// <summary>
        /// The public setter with a private getter lets outside code redirect Search to another
        /// procedure name, while only this class can read the name back.
        /// </summary>
        public string SysDataSP
        {
            // Only Search reads this getter, when it writes the EXECUTE line.
            private get
            {
                return _SysDataSP;
            }
            // Setting a new value replaces the default procedure name for every later Search call
            // on this instance.
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Builds and returns the SQL text without running it. The caller must execute the string.
        /// Calling it twice with the same property values returns the same text, provided the
        /// session values are unchanged.
        /// </summary>
        public string Search()
        {
            // A StringBuilder collects the statement as a base line followed by one appended line
            // per criterion that is present.
            StringBuilder stb = new StringBuilder();

            // The user and session parameters are written first, and unconditionally. Because of
            // this, every later criterion can begin with a comma. The session id goes through
            // Utils.SingleQuotesExceptNull, while the user id is inserted as returned by
            // Utils.GetSessionValue.
            stb.Append(@"EXECUTE " + SysDataSP + @"
 @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)));

             // Each numeric criterion is added only when HasValue is true, so a null filter leaves
             // its parameter out of the call entirely. The value's ToString text is passed through
             // Utils.valNull before being concatenated.
             if (this.EntryID_1.HasValue)
            {
                stb.Append(@"
,@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString()));
            }

            // Start and end are checked independently, so a range may be open on either side. For
            // example, if only EntryID_2 = 50 is set, only the @EntryID_2 line is appended.
            if (this.EntryID_2.HasValue)
            {
                stb.Append(@"
,@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString()));
            }

            if (this.CustomerTaxAuthorityFK_1.HasValue)
            {
                stb.Append(@"
,@CustomerTaxAuthorityFK_1=" + Utils.valNull(this.CustomerTaxAuthorityFK_1.ToString()));
            }

            if (this.CustomerTaxAuthorityFK_2.HasValue)
            {
                stb.Append(@"
,@CustomerTaxAuthorityFK_2=" + Utils.valNull(this.CustomerTaxAuthorityFK_2.ToString()));
            }

            if (this.TaxTypeFK_1.HasValue)
            {
                stb.Append(@"
,@TaxTypeFK_1=" + Utils.valNull(this.TaxTypeFK_1.ToString()));
            }

            if (this.TaxTypeFK_2.HasValue)
            {
                stb.Append(@"
,@TaxTypeFK_2=" + Utils.valNull(this.TaxTypeFK_2.ToString()));
            }

            if (this.AssessmentYear_1.HasValue)
            {
                stb.Append(@"
,@AssessmentYear_1=" + Utils.valNull(this.AssessmentYear_1.ToString()));
            }

            if (this.AssessmentYear_2.HasValue)
            {
                stb.Append(@"
,@AssessmentYear_2=" + Utils.valNull(this.AssessmentYear_2.ToString()));
            }

            if (this.AssessmentMonth_1.HasValue)
            {
                stb.Append(@"
,@AssessmentMonth_1=" + Utils.valNull(this.AssessmentMonth_1.ToString()));
            }

            if (this.AssessmentMonth_2.HasValue)
            {
                stb.Append(@"
,@AssessmentMonth_2=" + Utils.valNull(this.AssessmentMonth_2.ToString()));
            }

            // Decimal criteria follow the same pattern as integers, converting through decimal
            // ToString before Utils.valNull.
            if (this.NormalRemittance_1.HasValue)
            {
                stb.Append(@"
,@NormalRemittance_1=" + Utils.valNull(this.NormalRemittance_1.ToString()));
            }

            if (this.NormalRemittance_2.HasValue)
            {
                stb.Append(@"
,@NormalRemittance_2=" + Utils.valNull(this.NormalRemittance_2.ToString()));
            }

            if (this.TaxAuditFK_1.HasValue)
            {
                stb.Append(@"
,@TaxAuditFK_1=" + Utils.valNull(this.TaxAuditFK_1.ToString()));
            }

            if (this.TaxAuditFK_2.HasValue)
            {
                stb.Append(@"
,@TaxAuditFK_2=" + Utils.valNull(this.TaxAuditFK_2.ToString()));
            }

            if (this.TaxAuditLiability_1.HasValue)
            {
                stb.Append(@"
,@TaxAuditLiability_1=" + Utils.valNull(this.TaxAuditLiability_1.ToString()));
            }

            if (this.TaxAuditLiability_2.HasValue)
            {
                stb.Append(@"
,@TaxAuditLiability_2=" + Utils.valNull(this.TaxAuditLiability_2.ToString()));
            }

            if (this.TaxAuditRemittance_1.HasValue)
            {
                stb.Append(@"
,@TaxAuditRemittance_1=" + Utils.valNull(this.TaxAuditRemittance_1.ToString()));
            }

            if (this.TaxAuditRemittance_2.HasValue)
            {
                stb.Append(@"
,@TaxAuditRemittance_2=" + Utils.valNull(this.TaxAuditRemittance_2.ToString()));
            }

            // Notes_1 is added whenever it is not null, so any assigned string, including an empty
            // one, produces a @Notes_1 line. It calls Utils.valNull with a second argument of
            // false, unlike the numeric criteria.
            if (!(this.Notes_1 == null))
            {
                stb.Append(@"
,@Notes_1=" + Utils.valNull(this.Notes_1, false));
            }

            // Dates are first turned into text by Utils.ToDateString and then passed through
            // Utils.valNull. They are appended only when a value is present.
            if (this.LastRefreshDate_1.HasValue)
            {
                stb.Append(@"
,@LastRefreshDate_1=" + Utils.valNull(Utils.ToDateString(this.LastRefreshDate_1)));
            }

            if (this.LastRefreshDate_2.HasValue)
            {
                stb.Append(@"
,@LastRefreshDate_2=" + Utils.valNull(Utils.ToDateString(this.LastRefreshDate_2)));
            }

            // With EntryID_1 = 5 and AssessmentYear_2 = 2020 set and everything else null, the
            // result is the EXECUTE line, @UserEntryID, ,@SessionID, ,@EntryID_1 and
            // ,@AssessmentYear_2, each parameter on its own line in the order written above.
            return stb.ToString();
        }
    }
}
