/*
 * Holds optional lower (_1) and upper (_2) bounds for pension entitlement filters (entry id, group
 * key, amount, start date and stop date) and turns them into the text of an EXEC statement. Search
 * starts with the procedure name held in SysDataSP and the literal 'PensionEntitlement_Search',
 * then adds the user entry id and session id read from session state. It then appends a named
 * parameter for each bound that has a value. Model binding excludes SysDataSP, so a form post
 * cannot change it and it stays "sysData" unless code sets it.
 */
using System.Globalization;
namespace ErpWeb.Services.Models {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// (Model class with search properties for Entity: PensionEntitlement)<br />
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PensionEntitlement_Search {

        /// <summary>
        /// EntryID<br />
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 {
            // The pattern ^\d+$ only accepts digits, so a negative id fails validation.
            get;
            set;
        }

        /// <summary>
        /// PensionGroupFK<br />
        /// </summary>
        [Display(Name = "PensionGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PensionGroupFK_1 {
            get;
            set;
        }

        /// <summary>
        /// Amount<br />
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? Amount_1 {
            // The display format shows two decimals, but Search writes this value with the
            // invariant culture, so 1234.5 becomes "1234.5" whatever the UI culture is.
            get;
            set;
        }

        /// <summary>
        /// DateStarted<br />
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 {
            // dd-MMM-yyyy only controls display and editing. Search turns the value into text
            // through Utils.ToDateString instead.
            get;
            set;
        }

        /// <summary>
        /// DateStopped<br />
        /// [Optional][DataType(DataType.Date )]
        /// </summary>
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 {
            get;
            set;
        }

        /// <summary>
        /// EntryID<br />
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 {
            // GenericCompare ties this upper bound to EntryID_1 with GreaterThanOrEqual. For
            // example, a start of 10 with an end of 5 is set up to fail with the attribute's
            // message.
            get;
            set;
        }

        /// <summary>
        /// PensionGroupFK<br />
        /// </summary>
        [Display(Name = "PensionGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PensionGroupFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? PensionGroupFK_2 {
            get;
            set;
        }

        /// <summary>
        /// Amount<br />
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Decimal? Amount_2 {
            // The range check compares against Amount_1 in the same way, so 50.00 to 20.00 is set
            // up to be rejected.
            get;
            set;
        }

        /// <summary>
        /// DateStarted<br />
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 {
            // The dd-MMM-yyyy format here is the same as on the lower bound, so both bounds appear
            // alike in the form.
            get;
            set;
        }

        /// <summary>
        /// DateStopped<br />
        /// [Optional][DataType(DataType.Date )]
        /// </summary>
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 {
            get;
            set;
        }

        /// <summary>
        /// For storing sp name of the entity<br />
        /// </summary>
        private  string _sysDataSP = "sysData";
        /// <summary>
        /// The getter is private, so other code can set the procedure name but only Search reads
        /// it.
        /// </summary>
        public string SysDataSP {
            private get
            {
                return _sysDataSP;
            }
            set {
                _sysDataSP = value;
            }
        }

        /// <summary>
        /// Search<br />
        /// </summary>
        public string Search() {
            // Parameters always come in the same order: EntryID, PensionGroupFK, Amount,
            // DateStarted, DateStopped, each _1 before _2. A bound without a value is left out
            // entirely instead of being sent as null. For example, with only EntryID_1=5 and
            // Amount_2=12.5 set, the result is "EXEC sysData
            // 'PensionEntitlement_Search',<user>,<session>" followed by ",@EntryID_1=" and
            // ",@Amount_2=", each holding valNull's output for "5" and "12.5". Numbers are passed
            // to valNull with true, while dates are passed without that argument.
            return "EXEC " + SysDataSP + " 'PensionEntitlement_Search'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  ((EntryID_1.HasValue) ? ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!PensionGroupFK_1.HasValue ? "" : ",@PensionGroupFK_1=" + MyCode.Utils.valNull(PensionGroupFK_1.ToString(), true)) + (!PensionGroupFK_2.HasValue ? "" : ",@PensionGroupFK_2=" + MyCode.Utils.valNull(PensionGroupFK_2.ToString(), true)) + (!Amount_1.HasValue ? "" : ",@Amount_1=" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!Amount_2.HasValue ? "" : ",@Amount_2=" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!DateStarted_1.HasValue ? "" : ",@DateStarted_1=" + MyCode.Utils.valNull(Utils.ToDateString(DateStarted_1))) + (!DateStarted_2.HasValue ? "" : ",@DateStarted_2=" + MyCode.Utils.valNull(Utils.ToDateString(DateStarted_2))) + (!DateStopped_1.HasValue ? "" : ",@DateStopped_1=" + MyCode.Utils.valNull(Utils.ToDateString(DateStopped_1))) + (!DateStopped_2.HasValue ? "" : ",@DateStopped_2=" + MyCode.Utils.valNull(Utils.ToDateString(DateStopped_2))); 
        }
    }
}
