using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class BillItemDiscount_Search
    {
        #region Variables
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _EntryID_1; [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")] public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _BillItemFK_1; [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "BillItemFK")] public int? BillItemFK_1 { get { return _BillItemFK_1; } set { _BillItemFK_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _DaysBeforeDue_1; [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "DaysBeforeDue")] public int? DaysBeforeDue_1 { get { return _DaysBeforeDue_1; } set { _DaysBeforeDue_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _MonthsBeforeDue_1; [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "MonthsBeforeDue")] public int? MonthsBeforeDue_1 { get { return _MonthsBeforeDue_1; } set { _MonthsBeforeDue_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] decimal? _EarlyPaymentDiscountRate_1; [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true), DataType(DataType.Currency), Display(Name = "EarlyPaymentDiscountRate")] public decimal? EarlyPaymentDiscountRate_1 { get { return _EarlyPaymentDiscountRate_1; } set { _EarlyPaymentDiscountRate_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _DaysAfterDue_1; [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "DaysAfterDue")] public int? DaysAfterDue_1 { get { return _DaysAfterDue_1; } set { _DaysAfterDue_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _MonthsAfterDue_1; [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "MonthsAfterDue")] public int? MonthsAfterDue_1 { get { return _MonthsAfterDue_1; } set { _MonthsAfterDue_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] decimal? _LatePaymentInterestRate_1; [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true), DataType(DataType.Currency), Display(Name = "LatePaymentInterestRate")] public decimal? LatePaymentInterestRate_1 { get { return _LatePaymentInterestRate_1; } set { _LatePaymentInterestRate_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _PostingChartFK_1; [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "PostingChartFK")] public int? PostingChartFK_1 { get { return _PostingChartFK_1; } set { _PostingChartFK_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _Notes_1; [MaxLength(100), Display(Name = "Notes")] public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _EntryID_2; [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")] public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _BillItemFK_2; [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "BillItemFK")] public int? BillItemFK_2 { get { return _BillItemFK_2; } set { _BillItemFK_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _DaysBeforeDue_2; [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DaysBeforeDue_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "DaysBeforeDue")] public int? DaysBeforeDue_2 { get { return _DaysBeforeDue_2; } set { _DaysBeforeDue_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _MonthsBeforeDue_2; [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MonthsBeforeDue_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "MonthsBeforeDue")] public int? MonthsBeforeDue_2 { get { return _MonthsBeforeDue_2; } set { _MonthsBeforeDue_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] decimal? _EarlyPaymentDiscountRate_2; [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EarlyPaymentDiscountRate_1", ErrorMessage = "End value must be greater than or equal to start value"), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true), DataType(DataType.Currency), Display(Name = "EarlyPaymentDiscountRate")] public decimal? EarlyPaymentDiscountRate_2 { get { return _EarlyPaymentDiscountRate_2; } set { _EarlyPaymentDiscountRate_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _DaysAfterDue_2; [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DaysAfterDue_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "DaysAfterDue")] public int? DaysAfterDue_2 { get { return _DaysAfterDue_2; } set { _DaysAfterDue_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _MonthsAfterDue_2; [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MonthsAfterDue_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "MonthsAfterDue")] public int? MonthsAfterDue_2 { get { return _MonthsAfterDue_2; } set { _MonthsAfterDue_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] decimal? _LatePaymentInterestRate_2; [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "LatePaymentInterestRate_1", ErrorMessage = "End value must be greater than or equal to start value"), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true), DataType(DataType.Currency), Display(Name = "LatePaymentInterestRate")] public decimal? LatePaymentInterestRate_2 { get { return _LatePaymentInterestRate_2; } set { _LatePaymentInterestRate_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _PostingChartFK_2; [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "PostingChartFK")] public int? PostingChartFK_2 { get { return _PostingChartFK_2; } set { _PostingChartFK_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _Notes_2; [MaxLength(100), Display(Name = "Notes")] public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _SysDataSP = "uspBillItemDiscount_SearchSysData";
        #if REPEAT // built in BillItemDiscount_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        #endregion
        public string Search()
        {
            return "EXECUTE [dbo].[" + (SysDataSP ?? "").Replace("]", "]]") + "] " +
            "  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
            (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (BillItemFK_1 == null ? "" : ", @BillItemFK_1 = " + Utils.valNull(BillItemFK_1.ToString(), true)) +
            (BillItemFK_2 == null ? "" : ", @BillItemFK_2 = " + Utils.valNull(BillItemFK_2.ToString(), true)) +
            (DaysBeforeDue_1 == null ? "" : ", @DaysBeforeDue_1 = " + Utils.valNull(DaysBeforeDue_1.ToString(), true)) +
            (DaysBeforeDue_2 == null ? "" : ", @DaysBeforeDue_2 = " + Utils.valNull(DaysBeforeDue_2.ToString(), true)) +
            (MonthsBeforeDue_1 == null ? "" : ", @MonthsBeforeDue_1 = " + Utils.valNull(MonthsBeforeDue_1.ToString(), true)) +
            (MonthsBeforeDue_2 == null ? "" : ", @MonthsBeforeDue_2 = " + Utils.valNull(MonthsBeforeDue_2.ToString(), true)) +
            (EarlyPaymentDiscountRate_1 == null ? "" : ", @EarlyPaymentDiscountRate_1 = " + Utils.valNull(EarlyPaymentDiscountRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (EarlyPaymentDiscountRate_2 == null ? "" : ", @EarlyPaymentDiscountRate_2 = " + Utils.valNull(EarlyPaymentDiscountRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (DaysAfterDue_1 == null ? "" : ", @DaysAfterDue_1 = " + Utils.valNull(DaysAfterDue_1.ToString(), true)) +
            (DaysAfterDue_2 == null ? "" : ", @DaysAfterDue_2 = " + Utils.valNull(DaysAfterDue_2.ToString(), true)) +
            (MonthsAfterDue_1 == null ? "" : ", @MonthsAfterDue_1 = " + Utils.valNull(MonthsAfterDue_1.ToString(), true)) +
            (MonthsAfterDue_2 == null ? "" : ", @MonthsAfterDue_2 = " + Utils.valNull(MonthsAfterDue_2.ToString(), true)) +
            (LatePaymentInterestRate_1 == null ? "" : ", @LatePaymentInterestRate_1 = " + Utils.valNull(LatePaymentInterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (LatePaymentInterestRate_2 == null ? "" : ", @LatePaymentInterestRate_2 = " + Utils.valNull(LatePaymentInterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (PostingChartFK_1 == null ? "" : ", @PostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true)) +
            (PostingChartFK_2 == null ? "" : ", @PostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true)) +
            (Notes_1 == null ? "" : ", @Notes = " + Utils.valNull(Notes_1, false)) +
            "";
        }
    }
}
