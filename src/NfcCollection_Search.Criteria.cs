/*
 * Holds the range filters for a collection search and turns them into the text of a stored
 * procedure call. Each filter comes as a pair: the _1 property is the lower bound and the _2
 * property is the upper bound. Validation attributes tie each upper value to its lower one. Model
 * binding fills the properties from a request, except SysDataSP, which the class-level Bind
 * attribute excludes. Search reads the session's user entry ID and session ID, formats the bound
 * values through MyCode.Utils and joins them after the procedure name in a fixed positional order.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NfcCollection_Search
    {
        /// <summary>
        /// Lower bounds of each range, nullable so that an unfilled box stays null rather than
        /// becoming zero.
        /// </summary>
        private int? _Search_EntryID_1;
        private int? _Search_NfcCollectorFK_1;
        private decimal? _Search_FixedAmount_1;
        private DateTime? _Search_CollectionStartDate_1;
        private DateTime? _Search_CollectionEndDate_1;
        private int? _Search_UserDeviceFK_1;
        private string _Search_Notes_1;
        /// <summary>
        /// Upper bounds, paired by name with the _1 fields above; the GenericCompare attributes on
        /// their properties check each one against its partner.
        /// </summary>
        private int? _Search_EntryID_2;
        private int? _Search_NfcCollectorFK_2;
        private decimal? _Search_FixedAmount_2;
        private DateTime? _Search_CollectionStartDate_2;
        private DateTime? _Search_CollectionEndDate_2;
        private int? _Search_UserDeviceFK_2;
        private string _Search_Notes_2;

        ////Add New Code after this line

        string _SysDataSP = "spGetNfcCollectionSearch";

        /// <summary>
        /// The digits-only pattern rejects a negative number such as -5, because its text form
        /// carries a minus sign; the other key filters use the same pattern.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _Search_EntryID_1; }
            set { _Search_EntryID_1 = value; }
        }

        [Display(Name = "NfcCollectorFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NfcCollectorFK_1
        {
            get { return _Search_NfcCollectorFK_1; }
            set { _Search_NfcCollectorFK_1 = value; }
        }

        /// <summary>
        /// Shown and edited with two decimals, so a stored 7.5 appears as 7.50 in the form.
        /// </summary>
        [Display(Name = "FixedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? FixedAmount_1
        {
            get { return _Search_FixedAmount_1; }
            set { _Search_FixedAmount_1 = value; }
        }

        /// <summary>
        /// Shown as day, three-letter month and four-digit year, and the same format applies in
        /// edit mode.
        /// </summary>
        [Display(Name = "CollectionStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CollectionStartDate_1
        {
            get { return _Search_CollectionStartDate_1; }
            set { _Search_CollectionStartDate_1 = value; }
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CollectionEndDate")]
        public DateTime? CollectionEndDate_1
        {
            get { return _Search_CollectionEndDate_1; }
            set { _Search_CollectionEndDate_1 = value; }
        }

        [Display(Name = "UserDeviceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserDeviceFK_1
        {
            get { return _Search_UserDeviceFK_1; }
            set { _Search_UserDeviceFK_1 = value; }
        }

        [Display(Name = "Notes")]
        [MaxLength(400)]
        public string Notes_1
        {
            get { return _Search_Notes_1; }
            set { _Search_Notes_1 = value; }
        }

        /// <summary>
        /// GenericCompare is set to GreaterThanOrEqual against EntryID_1. With a start of 10, an
        /// end of 9 fails validation, while an end of 10 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get { return _Search_EntryID_2; }
            set { _Search_EntryID_2 = value; }
        }

        [Display(Name = "NfcCollectorFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "NfcCollectorFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NfcCollectorFK_2
        {
            get { return _Search_NfcCollectorFK_2; }
            set { _Search_NfcCollectorFK_2 = value; }
        }

        [Display(Name = "FixedAmount")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FixedAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FixedAmount_2
        {
            get { return _Search_FixedAmount_2; }
            set { _Search_FixedAmount_2 = value; }
        }

        /// <summary>
        /// Each date column has its own start-to-end pair: this pair bounds the collection start
        /// date, and CollectionEndDate_1 with CollectionEndDate_2 bound the end date.
        /// </summary>
        [Display(Name = "CollectionStartDate")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CollectionStartDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CollectionStartDate_2
        {
            get { return _Search_CollectionStartDate_2; }
            set { _Search_CollectionStartDate_2 = value; }
        }

        [Display(Name = "CollectionEndDate")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CollectionEndDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CollectionEndDate_2
        {
            get { return _Search_CollectionEndDate_2; }
            set { _Search_CollectionEndDate_2 = value; }
        }

        [Display(Name = "UserDeviceFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "UserDeviceFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserDeviceFK_2
        {
            get { return _Search_UserDeviceFK_2; }
            set { _Search_UserDeviceFK_2 = value; }
        }

        [Display(Name = "Notes")]
        [MaxLength(400)]
        public string Notes_2
        {
            get { return _Search_Notes_2; }
            set { _Search_Notes_2 = value; }
        }

        /// <summary>
        /// The class attribute excludes this from model binding, so a posted form cannot change the
        /// procedure name. The private getter limits reading to this class, while other code can
        /// still set it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Returns only the command text; nothing is run here.
        /// </summary>
        public string Search()
        {
            // The arguments are positional: user entry ID, quoted session ID, then each filter's
            // _1 and _2 values in the order written here, ending with Notes_1, so reordering one
            // term shifts every value after it. NULL is the fallback text given for a missing
            // session value. FixedAmount uses the invariant culture, so 12.5 stays 12.5 even on a
            // server whose culture writes 12,5. A null amount becomes an empty string before
            // valNull sees it.
            return SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," + MyCode.Utils.valNull(EntryID_1?.ToString(), true) + "," + MyCode.Utils.valNull(EntryID_2?.ToString(), true) + "," + MyCode.Utils.valNull(NfcCollectorFK_1?.ToString(), true) + "," + MyCode.Utils.valNull(NfcCollectorFK_2?.ToString(), true) + "," + MyCode.Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "," + MyCode.Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "," + MyCode.Utils.valNull(Utils.ToDateString(CollectionStartDate_1)) + "," + MyCode.Utils.valNull(Utils.ToDateString(CollectionStartDate_2)) + "," + MyCode.Utils.valNull(Utils.ToDateString(CollectionEndDate_1)) + "," + MyCode.Utils.valNull(Utils.ToDateString(CollectionEndDate_2)) + "," + MyCode.Utils.valNull(UserDeviceFK_1?.ToString(), true) + "," + MyCode.Utils.valNull(UserDeviceFK_2?.ToString(), true) + "," + MyCode.Utils.valNull(Notes_1, false);
        }

    }
}
