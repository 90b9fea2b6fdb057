/*
 * Holds the criteria of a waste-charge search as lower and upper bounds for each column, and turns
 * them into one SQL "exec" text for a stored procedure. Each criterion comes as a pair: the _1
 * property is the start of a range and the _2 property is its end. Each _2 property carries a
 * GenericCompare attribute set to GreaterThanOrEqual against its _1 partner. MVC binds the range
 * properties from the request, but the class attribute excludes SysDataSP from binding, so the
 * procedure name can only be changed in code. Search() reads the bound values plus the user and
 * session ids from the session and returns the command text; it runs nothing itself.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WasteCharge_Search
    {
        /// <summary>
        /// Backing fields for the start (_1) of each range; null means that bound was not entered,
        /// and Search() then leaves its parameter out entirely.
        /// </summary>
        private int? _EntryID;
        private int? _AddressLocationFK_1;
        private int? _OccupantFK;
        private int? _PropertyUsageFK_1;
        private int? _ActualOccupants;
        private DateTime? _StartDate;
        private DateTime? _EndDate;
        private decimal? _AmountDue_1;
        private DateTime? _DueDate;
        private int? _BillDetailsFK;
        /// <summary>
        /// Backing fields for the end (_2) of each range, paired one-to-one with the start fields
        /// above in the same column order.
        /// </summary>
        private int? _EntryID2;
        private int? _AddressLocationFK_2;
        private int? _OccupantFK2;
        private int? _PropertyUsageFK_2;
        private int? _ActualOccupants2;
        private DateTime? _StartDate2;
        private DateTime? _EndDate2;
        private decimal? _AmountDue_2;
        private DateTime? _DueDate2;
        private int? _BillDetailsFK2;
        /// <summary>
        /// Name of the stored procedure that Search() executes; it starts as the waste-charge data
        /// procedure and can be replaced through the SysDataSP setter.
        /// </summary>
        private string _SysDataSP = "st_Data_WasteCharge";

        public WasteCharge_Search()
        {
        }

        #region Binding Properties
        /// <summary>
        /// The digits-only pattern gives the user a readable message for non-numeric input; the
        /// property is int?, so an empty box binds to null rather than zero, which keeps the bound
        /// out of the query.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_1
        {
            get { return _AddressLocationFK_1; }
            set { _AddressLocationFK_1 = value; }
        }

        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "OccupantFK")]
        public int? OccupantFK_1
        {
            get { return _OccupantFK; }
            set { _OccupantFK = value; }
        }

        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "PropertyUsageFK")]
        public int? PropertyUsageFK_1
        {
            get { return _PropertyUsageFK_1; }
            set { _PropertyUsageFK_1 = value; }
        }

        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "ActualOccupants")]
        public int? ActualOccupants_1
        {
            get { return _ActualOccupants; }
            set { _ActualOccupants = value; }
        }

        /// <summary>
        /// Dates are shown and edited as day, three-letter month and four-digit year;
        /// ApplyFormatInEditMode applies the format to edit fields as well as to read-only display.
        /// </summary>
        [Display(Name = "StartDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        [Display(Name = "EndDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }

        /// <summary>
        /// The {0:0.00} format always shows two decimals, so 12.5 appears as 12.50 in both display
        /// and edit mode.
        /// </summary>
        [Display(Name = "AmountDue"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AmountDue_1
        {
            get { return _AmountDue_1; }
            set { _AmountDue_1 = value; }
        }

        [Display(Name = "DueDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DueDate_1
        {
            get { return _DueDate; }
            set { _DueDate = value; }
        }

        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1
        {
            get { return _BillDetailsFK; }
            set { _BillDetailsFK = value; }
        }

        /// <summary>
        /// Upper bound of the EntryID range; its GenericCompare points at EntryID_1 with
        /// GreaterThanOrEqual and carries the "End value" message. Its Display name matches the
        /// start property, so both ends of the range share one label.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID2; }
            set { _EntryID2 = value; }
        }

        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_2
        {
            get { return _AddressLocationFK_2; }
            set { _AddressLocationFK_2 = value; }
        }

        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "OccupantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "OccupantFK")]
        public int? OccupantFK_2
        {
            get { return _OccupantFK2; }
            set { _OccupantFK2 = value; }
        }

        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "PropertyUsageFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "PropertyUsageFK")]
        public int? PropertyUsageFK_2
        {
            get { return _PropertyUsageFK_2; }
            set { _PropertyUsageFK_2 = value; }
        }

        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "ActualOccupants_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "ActualOccupants")]
        public int? ActualOccupants_2
        {
            get { return _ActualOccupants2; }
            set { _ActualOccupants2 = value; }
        }

        /// <summary>
        /// The date ends use the same compare setup as the numeric ones, pointing each _2 at its
        /// matching _1, so StartDate_2 is compared with StartDate_1 and not with EndDate_1.
        /// </summary>
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "StartDate")]
        public DateTime? StartDate_2
        {
            get { return _StartDate2; }
            set { _StartDate2 = value; }
        }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "EndDate")]
        public DateTime? EndDate_2
        {
            get { return _EndDate2; }
            set { _EndDate2 = value; }
        }

        /// <summary>
        /// Unlike the integer ends, the amount bounds have no digits-only pattern, so a decimal
        /// upper bound such as 99.95 is accepted; only the range compare with AmountDue_1 is
        /// configured.
        /// </summary>
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "AmountDue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "AmountDue")]
        public decimal? AmountDue_2
        {
            get { return _AmountDue_2; }
            set { _AmountDue_2 = value; }
        }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "DueDate")]
        public DateTime? DueDate_2
        {
            get { return _DueDate2; }
            set { _DueDate2 = value; }
        }

        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2
        {
            get { return _BillDetailsFK2; }
            set { _BillDetailsFK2 = value; }
        }

        /// <summary>
        /// The getter is private, so code outside the class can set the procedure name but not read
        /// it back; the class-level Bind exclusion keeps a posted SysDataSP field from overwriting
        /// it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endregion

        public string Search()
        {
            // For example, with only EntryID_1 = 5 and AmountDue_2 = 12.5 set, the text is "exec
            // st_Data_WasteCharge @UserEntryID=<id>,@SessionID=<session>" followed by
            // ",@EntryID_1=" plus Utils.valNull("5", true), then ",@AmountDue_2=" plus
            // Utils.valNull("12.5", true). The session id goes through
            // Utils.SingleQuotesExceptNull, and dates go through Utils.ToDateString and then
            // valNull without the second argument. Decimals are formatted with the invariant
            // culture, so the separator is a dot whatever the thread culture is.
            return "exec " + SysDataSP
                            + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                            + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                            + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                            + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                            + (AddressLocationFK_1 == null ? "" : ",@AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true))
                            + (AddressLocationFK_2 == null ? "" : ",@AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true))
                            + (OccupantFK_1 == null ? "" : ",@OccupantFK_1=" + Utils.valNull(OccupantFK_1.ToString(), true))
                            + (OccupantFK_2 == null ? "" : ",@OccupantFK_2=" + Utils.valNull(OccupantFK_2.ToString(), true))
                            + (PropertyUsageFK_1 == null ? "" : ",@PropertyUsageFK_1=" + Utils.valNull(PropertyUsageFK_1.ToString(), true))
                            + (PropertyUsageFK_2 == null ? "" : ",@PropertyUsageFK_2=" + Utils.valNull(PropertyUsageFK_2.ToString(), true))
                            + (ActualOccupants_1 == null ? "" : ",@ActualOccupants_1=" + Utils.valNull(ActualOccupants_1.ToString(), true))
                            + (ActualOccupants_2 == null ? "" : ",@ActualOccupants_2=" + Utils.valNull(ActualOccupants_2.ToString(), true))
                            + (StartDate_1 == null ? "" : ",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1)))
                            + (StartDate_2 == null ? "" : ",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2)))
                            + (EndDate_1 == null ? "" : ",@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1)))
                            + (EndDate_2 == null ? "" : ",@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2)))
                            + (AmountDue_1 == null ? "" : ",@AmountDue_1=" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                            + (AmountDue_2 == null ? "" : ",@AmountDue_2=" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                            + (DueDate_1 == null ? "" : ",@DueDate_1=" + Utils.valNull(Utils.ToDateString(DueDate_1)))
                            + (DueDate_2 == null ? "" : ",@DueDate_2=" + Utils.valNull(Utils.ToDateString(DueDate_2)))
                            + (BillDetailsFK_1 == null ? "" : ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true))
                            + (BillDetailsFK_2 == null ? "" : ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true))
                            ;
        }
    }
}
