/*
 * Holds the criteria that a payer–payee transaction search form posts, and turns them into the
 * text of one EXEC call to a stored procedure. Every searchable column has a _1 and a _2 property.
 * On numeric, money and date columns, the _2 property carries a GenericCompare rule against its _1
 * partner, so the pair works as a from–to range. MVC model binding fills these properties; the
 * Bind attribute keeps SysDataSP out of binding. Search then reads the properties in a fixed
 * sequence, together with the session's user and session values, and appends a named parameter for
 * each criterion that is set.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Creates a SQL strings with search statements
    /// </summary  >
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayerPayeeTrans_Search
    {
        #region  Declarations 1 

        /// <summary>
        /// The _1 properties hold the first value of each criterion pair, and null means the
        /// criterion is left out of the call. The digits-only pattern means a posted value such as
        /// -3 fails validation.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DebitAccount")]
        public int? DebitAccount_1
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CreditAccount")]
        public int? CreditAccount_1
        {
            get; set;
        }
        /// <summary>
        /// Amount is displayed with two decimals, in edit mode too, so 12.5 shows as 12.50. Search
        /// ignores this format and formats the value itself with the invariant culture.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal? Amount_1
        {
            get; set;
        }
        /// <summary>
        /// Text criteria are limited by MaxLength, so a value longer than 50 characters is reported
        /// as a model error instead of reaching Search.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "PaymentReference")]
        public string PaymentReference_1
        {
            get; set;
        }
        [MaxLength(150)]
        [Display(Name = "Narration")]
        public string Narration_1
        {
            get; set;
        }
        [MaxLength(20)]
        [Display(Name = "VerificationCode")]
        public string VerificationCode_1
        {
            get; set;
        }
        /// <summary>
        /// Date criteria are displayed as a two-digit day, an abbreviated month name and a
        /// four-digit year, in edit mode too. Search does not use this format; it passes the value
        /// through Utils.ToDateString.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateVerificationCodeSent")]
        public DateTime? DateVerificationCodeSent_1
        {
            get; set;
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCodeVerified")]
        public DateTime? DateCodeVerified_1
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CodeVerifiedBy")]
        public int? CodeVerifiedBy_1
        {
            get; set;
        }
        /// <summary>
        /// VerificationCount is a byte, so a posted number above 255 cannot bind to it at all.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerificationCount")]
        public byte? VerificationCount_1
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaymentGatewayFK")]
        public int? PaymentGatewayFK_1
        {
            get; set;
        }
        [MaxLength(150)]
        [Display(Name = "GatewayReference")]
        public string GatewayReference_1
        {
            get; set;
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRequested")]
        public DateTime? DateRequested_1
        {
            get; set;
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_1
        {
            get; set;
        }
        /// <summary>
        /// CompletedOk is a three-state filter. Null leaves it out of the call, while true or false
        /// is sent as the text of bool.ToString, which is True or False.
        /// </summary>
        [Display(Name = "CompletedOk")]
        public bool? CompletedOk_1
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IcePaymentFK")]
        public int? IcePaymentFK_1
        {
            get; set;
        }
        [MaxLength(50)]
        [Display(Name = "Clientname")]
        public string Clientname_1
        {
            get; set;
        }
        /// <summary>
        /// This closes the first-value block. The _2 block below has one property for each of the
        /// 19 _1 properties, in the same sequence.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IppFundingAccountFK")]
        public int? IppFundingAccountFK_1
        {
            get; set;
        }
        #endregion

        #region  Declarations 2 

        /// <summary>
        /// Each numeric or date _2 property is the upper end of a range with its _1 partner.
        /// GenericCompare is set to GreaterThanOrEqual against that partner, so EntryID_1 = 10 with
        /// EntryID_2 = 5 is meant to produce the end-before-start message, while 10 and 10 meets
        /// the rule.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DebitAccount")]
        [GenericCompare(CompareToPropertyName = "DebitAccount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DebitAccount_2
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CreditAccount")]
        [GenericCompare(CompareToPropertyName = "CreditAccount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CreditAccount_2
        {
            get; set;
        }
        /// <summary>
        /// Amount_2 pairs with Amount_1 as a money range under the same greater-or-equal rule, and
        /// shares its two-decimal display format.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2
        {
            get; set;
        }
        [MaxLength(50)]
        [Display(Name = "PaymentReference")]
        public string PaymentReference_2
        {
            get; set;
        }
        [MaxLength(150)]
        [Display(Name = "Narration")]
        public string Narration_2
        {
            get; set;
        }
        [MaxLength(20)]
        [Display(Name = "VerificationCode")]
        public string VerificationCode_2
        {
            get; set;
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateVerificationCodeSent")]
        [GenericCompare(CompareToPropertyName = "DateVerificationCodeSent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateVerificationCodeSent_2
        {
            get; set;
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCodeVerified")]
        [GenericCompare(CompareToPropertyName = "DateCodeVerified_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateCodeVerified_2
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CodeVerifiedBy")]
        [GenericCompare(CompareToPropertyName = "CodeVerifiedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CodeVerifiedBy_2
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerificationCount")]
        [GenericCompare(CompareToPropertyName = "VerificationCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public byte? VerificationCount_2
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaymentGatewayFK")]
        [GenericCompare(CompareToPropertyName = "PaymentGatewayFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaymentGatewayFK_2
        {
            get; set;
        }
        /// <summary>
        /// GatewayReference_2, like the other text and boolean _2 properties, has no
        /// GenericCompare, so no ordering against its _1 partner is checked.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "GatewayReference")]
        public string GatewayReference_2
        {
            get; set;
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRequested")]
        [GenericCompare(CompareToPropertyName = "DateRequested_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRequested_2
        {
            get; set;
        }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCompleted")]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateCompleted_2
        {
            get; set;
        }
        [Display(Name = "CompletedOk")]
        public bool? CompletedOk_2
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IcePaymentFK")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IcePaymentFK_2
        {
            get; set;
        }
        [MaxLength(50)]
        [Display(Name = "Clientname")]
        public string Clientname_2
        {
            get; set;
        }
        /// <summary>
        /// This is the last range pair. The appends in Search also end with IppFundingAccountFK_1
        /// followed by IppFundingAccountFK_2.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IppFundingAccountFK")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IppFundingAccountFK_2
        {
            get; set;
        }
        #endregion

        #region  Search 


        /// <summary>
        /// Default procedure name, written straight after EXEC. Because of the Bind exclusion, a
        /// posted form field named SysDataSP is not bound, so only code can replace this value.
        /// </summary>
        string _sysDataSP = "Erp.PayerPayeeTrans_Search";
        /// <summary>
        /// Outside code can assign a different procedure name but cannot read it back. Search is
        /// what reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Builds the call as text and does not run it. The user and session values come from
        /// Utils.GetSessionValue with "0" as the fallback argument. Only the session value is
        /// wrapped by Utils.SingleQuotesExceptNull. Every argument is named, so the order of the
        /// appends does not change which parameter receives which value.
        /// </summary>
        public string Search()
        {
            // Worked example: with only EntryID_1 = 5 and Amount_2 = 1234.5 set, the result is
            // EXEC Erp.PayerPayeeTrans_Search, then @UserEntryID and @SessionID, then @EntryID_1=
            // and @Amount_2= followed by Utils.valNull of "5" and "1234.5". Numeric and boolean
            // values pass true as the second argument to valNull, text passes false, and dates go
            // through ToDateString first. InvariantCulture keeps a point as the decimal separator,
            // so a comma-decimal server culture cannot turn 1234.5 into 1234,5.
            return new StringBuilder()
                        .Append("EXEC ").Append(SysDataSP)
                        .Append(" @UserEntryID=").Append("" + Utils.GetSessionValue(Sessions.UserEntryID, "0"))
                        .Append(", @SessionID=").Append("" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")))
                        .Append(null == EntryID_1 ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                        .Append(null == EntryID_2 ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                        .Append(null == DebitAccount_1 ? "" : ", @DebitAccount_1=" + Utils.valNull(DebitAccount_1.ToString(), true))
                        .Append(null == DebitAccount_2 ? "" : ", @DebitAccount_2=" + Utils.valNull(DebitAccount_2.ToString(), true))
                        .Append(null == CreditAccount_1 ? "" : ", @CreditAccount_1=" + Utils.valNull(CreditAccount_1.ToString(), true))
                        .Append(null == CreditAccount_2 ? "" : ", @CreditAccount_2=" + Utils.valNull(CreditAccount_2.ToString(), true))
                        .Append(null == Amount_1 ? "" : ", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        .Append(null == Amount_2 ? "" : ", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        .Append(null == PaymentReference_1 ? "" : ", @PaymentReference_1=" + Utils.valNull(PaymentReference_1, false))
                        .Append(null == Narration_1 ? "" : ", @Narration_1=" + Utils.valNull(Narration_1, false))
                        .Append(null == VerificationCode_1 ? "" : ", @VerificationCode_1=" + Utils.valNull(VerificationCode_1, false))
                        .Append(null == DateVerificationCodeSent_1 ? "" : ", @DateVerificationCodeSent_1=" + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_1)))
                        .Append(null == DateVerificationCodeSent_2 ? "" : ", @DateVerificationCodeSent_2=" + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_2)))
                        .Append(null == DateCodeVerified_1 ? "" : ", @DateCodeVerified_1=" + Utils.valNull(Utils.ToDateString(DateCodeVerified_1)))
                        .Append(null == DateCodeVerified_2 ? "" : ", @DateCodeVerified_2=" + Utils.valNull(Utils.ToDateString(DateCodeVerified_2)))
                        .Append(null == CodeVerifiedBy_1 ? "" : ", @CodeVerifiedBy_1=" + Utils.valNull(CodeVerifiedBy_1.ToString(), true))
                        .Append(null == CodeVerifiedBy_2 ? "" : ", @CodeVerifiedBy_2=" + Utils.valNull(CodeVerifiedBy_2.ToString(), true))
                        .Append(null == VerificationCount_1 ? "" : ", @VerificationCount_1=" + Utils.valNull(VerificationCount_1.ToString(), true))
                        .Append(null == VerificationCount_2 ? "" : ", @VerificationCount_2=" + Utils.valNull(VerificationCount_2.ToString(), true))
                        .Append(null == PaymentGatewayFK_1 ? "" : ", @PaymentGatewayFK_1=" + Utils.valNull(PaymentGatewayFK_1.ToString(), true))
                        .Append(null == PaymentGatewayFK_2 ? "" : ", @PaymentGatewayFK_2=" + Utils.valNull(PaymentGatewayFK_2.ToString(), true))
                        .Append(null == GatewayReference_1 ? "" : ", @GatewayReference_1=" + Utils.valNull(GatewayReference_1, false))
                        .Append(null == DateRequested_1 ? "" : ", @DateRequested_1=" + Utils.valNull(Utils.ToDateString(DateRequested_1)))
                        .Append(null == DateRequested_2 ? "" : ", @DateRequested_2=" + Utils.valNull(Utils.ToDateString(DateRequested_2)))
                        .Append(null == DateCompleted_1 ? "" : ", @DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
                        .Append(null == DateCompleted_2 ? "" : ", @DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
                        .Append(null == CompletedOk_1 ? "" : ", @CompletedOk_1=" + Utils.valNull(CompletedOk_1.ToString(), true))
                        .Append(null == IcePaymentFK_1 ? "" : ", @IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true))
                        .Append(null == IcePaymentFK_2 ? "" : ", @IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true))
                        .Append(null == Clientname_1 ? "" : ", @Clientname_1=" + Utils.valNull(Clientname_1, false))
                        .Append(null == IppFundingAccountFK_1 ? "" : ", @IppFundingAccountFK_1=" + Utils.valNull(IppFundingAccountFK_1.ToString(), true))
                        .Append(null == IppFundingAccountFK_2 ? "" : ", @IppFundingAccountFK_2=" + Utils.valNull(IppFundingAccountFK_2.ToString(), true))
                        .ToString();
        }
        #endregion
    }
}
