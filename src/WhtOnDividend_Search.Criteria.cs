using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Every criterion is an optional pair: the _1 field is the lower bound and the _2 field is the
    /// upper bound. Leaving either field empty drops it from the call.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtOnDividend_Search
    {
        /// <summary>
        /// The pattern accepts digits only, so a value with a minus sign fails validation. This
        /// applies to every numeric ID field here.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }

        [Display(Name = "WhtDeductionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WhtDeductionFK_1
        {
            get;
            set;
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DividendDeclaredBy")]
        public int? DividendDeclaredBy_1
        {
            get;
            set;
        }

        [Display(Name = "Shareholding")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Shareholding_1
        {
            get;
            set;
        }

        /// <summary>
        /// Dates show and edit as a two-digit day, an abbreviated month name and a four-digit year.
        /// ApplyFormatInEditMode keeps the input box in the same form.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "StartPeriod")]
        public DateTime? StartPeriod_1
        {
            get;
            set;
        }

        [Display(Name = "EndPeriod")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndPeriod_1
        {
            get;
            set;
        }

        /// <summary>
        /// Amounts show two decimals in edit mode too, so 1234.5 appears as 1234.50.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DividendAmount")]
        [DataType(DataType.Currency)]
        public decimal? DividendAmount_1
        {
            get;
            set;
        }

        [DataType(DataType.Date)]
        [Display(Name = "DividendPaymentDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DividendPaymentDate_1
        {
            get;
            set;
        }

        [Display(Name = "Registrar")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Registrar_1
        {
            get;
            set;
        }

        [DataType(DataType.Currency)]
        [Display(Name = "WhtDeducted")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtDeducted_1
        {
            get;
            set;
        }

        /// <summary>
        /// Each _2 field is the upper end of the matching _1 field and must be greater than or
        /// equal to it. The same rule holds for every pair below. The pairing depends on
        /// CompareToPropertyName matching the _1 property name exactly, so rename both together.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get;
            set;
        }

        [Display(Name = "WhtDeductionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WhtDeductionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WhtDeductionFK_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "DividendDeclaredBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DividendDeclaredBy")]
        public int? DividendDeclaredBy_2
        {
            get;
            set;
        }

        [Display(Name = "Shareholding")]
        [GenericCompare(CompareToPropertyName = "Shareholding_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Shareholding_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "StartPeriod_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "StartPeriod")]
        public DateTime? StartPeriod_2
        {
            get;
            set;
        }

        [Display(Name = "EndPeriod")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "EndPeriod_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EndPeriod_2
        {
            get;
            set;
        }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DividendAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DividendAmount")]
        [DataType(DataType.Currency)]
        public decimal? DividendAmount_2
        {
            get;
            set;
        }

        [Display(Name = "DividendPaymentDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DividendPaymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DividendPaymentDate_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "Registrar_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Registrar")]
        public int? Registrar_2
        {
            get;
            set;
        }

        [Display(Name = "WhtDeducted")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "WhtDeducted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? WhtDeducted_2
        {
            get;
            set;
        }

        public string SysDataSP
        {
            // The getter is private, so callers can set the procedure name but only Search reads
            // it. If nothing is assigned, the value from the initializer is used.
            private get;
            set;
        } = global::A.OTWB.B(687459);

        /// <summary>
        /// Builds the call as one string and reads the user entry ID and session ID through
        /// GetSessionValue on every call.
        /// </summary>
        #if REPEAT // built in WhtOnDividendBeneficiaries.cs
        public string Search()
        {
            // Fragments are appended in a fixed order: user and session first, then each criterion
            // with its from value before its to value. A null field adds nothing, so an empty
            // filter yields only the procedure, user and session. For example, EntryID_1 = 5 with
            // EntryID_2 null adds only the EntryID_1 fragment followed by 5. Integers and amounts
            // go through valNull with omitQuotes set. Dates go through ToDateString and then
            // valNull with its default quoting. Keep that split when adding a field. WhtDeducted_2
            // tests for a missing value instead of a present one, with the same result as the
            // other fields.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1.HasValue ? (global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), omitQuotes: true)) : "") + (EntryID_2.HasValue ? (global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), omitQuotes: true)) : "") + (WhtDeductionFK_1.HasValue ? (global::A.OTWB.B(685149) + MyCode.Utils.valNull(WhtDeductionFK_1.ToString(), omitQuotes: true)) : "") + (WhtDeductionFK_2.HasValue ? (global::A.OTWB.B(685194) + MyCode.Utils.valNull(WhtDeductionFK_2.ToString(), omitQuotes: true)) : "") + (DividendDeclaredBy_1.HasValue ? (global::A.OTWB.B(687498) + MyCode.Utils.valNull(DividendDeclaredBy_1.ToString(), omitQuotes: true)) : "") + (DividendDeclaredBy_2.HasValue ? (global::A.OTWB.B(687551) + MyCode.Utils.valNull(DividendDeclaredBy_2.ToString(), omitQuotes: true)) : "") + (Shareholding_1.HasValue ? (global::A.OTWB.B(687604) + MyCode.Utils.valNull(Shareholding_1.ToString(), omitQuotes: true)) : "") + (Shareholding_2.HasValue ? (global::A.OTWB.B(687645) + MyCode.Utils.valNull(Shareholding_2.ToString(), omitQuotes: true)) : "") + (StartPeriod_1.HasValue ? (global::A.OTWB.B(687686) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartPeriod_1))) : "") + (StartPeriod_2.HasValue ? (global::A.OTWB.B(687725) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartPeriod_2))) : "") + (EndPeriod_1.HasValue ? (global::A.OTWB.B(687764) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndPeriod_1))) : "") + (EndPeriod_2.HasValue ? (global::A.OTWB.B(687799) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndPeriod_2))) : "") + (DividendAmount_1.HasValue ? (global::A.OTWB.B(687834) + MyCode.Utils.valNull(DividendAmount_1.ToString(), omitQuotes: true)) : "") + (DividendAmount_2.HasValue ? (global::A.OTWB.B(687879) + MyCode.Utils.valNull(DividendAmount_2.ToString(), omitQuotes: true)) : "") + (DividendPaymentDate_1.HasValue ? (global::A.OTWB.B(687924) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DividendPaymentDate_1))) : "") + (DividendPaymentDate_2.HasValue ? (global::A.OTWB.B(687979) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DividendPaymentDate_2))) : "") + (Registrar_1.HasValue ? (global::A.OTWB.B(688034) + MyCode.Utils.valNull(Registrar_1.ToString(), omitQuotes: true)) : "") + (Registrar_2.HasValue ? (global::A.OTWB.B(688069) + MyCode.Utils.valNull(Registrar_2.ToString(), omitQuotes: true)) : "") + (WhtDeducted_1.HasValue ? (global::A.OTWB.B(460141) + MyCode.Utils.valNull(WhtDeducted_1.ToString(), omitQuotes: true)) : "") + ((!WhtDeducted_2.HasValue) ? "" : (global::A.OTWB.B(460180) + MyCode.Utils.valNull(WhtDeducted_2.ToString(), omitQuotes: true)));
        }
        #endif
    }
}
