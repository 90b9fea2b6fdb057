using System.Globalization;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillItem_Search
    {
        #region Declarations

            #if REPEAT // built in BillItem_Search.Criteria.cs
            private int? _EntryID_1;
            private int? _EntryID_2;
            private string _BillItemName_1;
            private string _BillItemName_2;
            private decimal? _EarlyPaymentDiscountRate_1;
            private decimal? _EarlyPaymentDiscountRate_2;
            private decimal? _LatePaymentInterestRate_1;
            private decimal? _LatePaymentInterestRate_2;
            private int? _EarlyPaymentDaysForDiscount_1;
            private int? _EarlyPaymentDaysForDiscount_2;
            private int? _LatePaymentDaysForInterest_1;
            private int? _LatePaymentDaysForInterest_2;
            private int? _DueDays_1;
            private int? _DueDays_2;
            private bool? _IsRecurring_1;
            private bool? _IsRecurring_2;
            private int? _RevenueFK_1;
            private int? _RevenueFK_2;
            private int? _PostingChartFK_1;
            private int? _PostingChartFK_2;
            private int? _PostingChartDiscountFK_1;
            private int? _PostingChartDiscountFK_2;
            private int? _PostingChartPenaltyFK_1;
            private int? _PostingChartPenaltyFK_2;
            private int? _DepartmentFK_1;
            private int? _DepartmentFK_2;
            private bool? _IsDeduction_1;
            private bool? _IsDeduction_2;
            private int? _BelongsTo_1;
            private int? _BelongsTo_2;
            private int? _ParentFK_1;
            private int? _ParentFK_2;
            private decimal? _ParentDiscountRate_1;
            private decimal? _ParentDiscountRate_2;
            private decimal? _MinDiscountAmount_1;
            private decimal? _MinDiscountAmount_2;
            private int? _MinDiscountQuantity_1;
            private int? _MinDiscountQuantity_2;
            private string _SysController_1;
            private string _SysController_2;
            private int? _FrequencyFK_1;
            private int? _FrequencyFK_2;
            private decimal? _FixedAmount_1;
            private decimal? _FixedAmount_2;
            private int? _RateTable_1;
            private int? _RateTable_2;
            private int? _CurrencyFK_1;
            private int? _CurrencyFK_2;
            private string _SysDataSP = "";
            #endif
        #endregion
            
        #region Public Properties
    
            public int? EntryID_1
            {
                get
                {
                    return _EntryID_1;
                }
                set
                {
                    _EntryID_1 = value;
                }
            }
    
            public int? EntryID_2
            {
                get
                {
                    return _EntryID_2;
                }
                set
                {
                    _EntryID_2 = value;
                }
            }
    
            public string BillItemName_1
            {
                get
                {
                    return _BillItemName_1;
                }
                set
                {
                    _BillItemName_1 = value;
                }
            }
    
            public string BillItemName_2
            {
                get
                {
                    return _BillItemName_2;
                }
                set
                {
                    _BillItemName_2 = value;
                }
            }
    
            public decimal? EarlyPaymentDiscountRate_1
            {
                get
                {
                    return _EarlyPaymentDiscountRate_1;
                }
                set
                {
                    _EarlyPaymentDiscountRate_1 = value;
                }
            }
    
            public decimal? EarlyPaymentDiscountRate_2
            {
                get
                {
                    return _EarlyPaymentDiscountRate_2;
                }
                set
                {
                    _EarlyPaymentDiscountRate_2 = value;
                }
            }
    
            public decimal? LatePaymentInterestRate_1
            {
                get
                {
                    return _LatePaymentInterestRate_1;
                }
                set
                {
                    _LatePaymentInterestRate_1 = value;
                }
            }
    
            public decimal? LatePaymentInterestRate_2
            {
                get
                {
                    return _LatePaymentInterestRate_2;
                }
                set
                {
                    _LatePaymentInterestRate_2 = value;
                }
            }
    
            public int? EarlyPaymentDaysForDiscount_1
            {
                get
                {
                    return _EarlyPaymentDaysForDiscount_1;
                }
                set
                {
                    _EarlyPaymentDaysForDiscount_1 = value;
                }
            }
    
            public int? EarlyPaymentDaysForDiscount_2
            {
                get
                {
                    return _EarlyPaymentDaysForDiscount_2;
                }
                set
                {
                    _EarlyPaymentDaysForDiscount_2 = value;
                }
            }
    
            public int? LatePaymentDaysForInterest_1
            {
                get
                {
                    return _LatePaymentDaysForInterest_1;
                }
                set
                {
                    _LatePaymentDaysForInterest_1 = value;
                }
            }
    
            public int? LatePaymentDaysForInterest_2
            {
                get
                {
                    return _LatePaymentDaysForInterest_2;
                }
                set
                {
                    _LatePaymentDaysForInterest_2 = value;
                }
            }
    
            public int? DueDays_1
            {
                get
                {
                    return _DueDays_1;
                }
                set
                {
                    _DueDays_1 = value;
                }
            }
    
            public int? DueDays_2
            {
                get
                {
                    return _DueDays_2;
                }
                set
                {
                    _DueDays_2 = value;
                }
            }
    
            public bool? IsRecurring_1
            {
                get
                {
                    return _IsRecurring_1;
                }
                set
                {
                    _IsRecurring_1 = value;
                }
            }
    
            public bool? IsRecurring_2
            {
                get
                {
                    return _IsRecurring_2;
                }
                set
                {
                    _IsRecurring_2 = value;
                }
            }
    
            public int? RevenueFK_1
            {
                get
                {
                    return _RevenueFK_1;
                }
                set
                {
                    _RevenueFK_1 = value;
                }
            }
    
            public int? RevenueFK_2
            {
                get
                {
                    return _RevenueFK_2;
                }
                set
                {
                    _RevenueFK_2 = value;
                }
            }
    
            public int? PostingChartFK_1
            {
                get
                {
                    return _PostingChartFK_1;
                }
                set
                {
                    _PostingChartFK_1 = value;
                }
            }
    
            public int? PostingChartFK_2
            {
                get
                {
                    return _PostingChartFK_2;
                }
                set
                {
                    _PostingChartFK_2 = value;
                }
            }
    
            public int? PostingChartDiscountFK_1
            {
                get
                {
                    return _PostingChartDiscountFK_1;
                }
                set
                {
                    _PostingChartDiscountFK_1 = value;
                }
            }
    
            public int? PostingChartDiscountFK_2
            {
                get
                {
                    return _PostingChartDiscountFK_2;
                }
                set
                {
                    _PostingChartDiscountFK_2 = value;
                }
            }
    
            public int? PostingChartPenaltyFK_1
            {
                get
                {
                    return _PostingChartPenaltyFK_1;
                }
                set
                {
                    _PostingChartPenaltyFK_1 = value;
                }
            }
    
            public int? PostingChartPenaltyFK_2
            {
                get
                {
                    return _PostingChartPenaltyFK_2;
                }
                set
                {
                    _PostingChartPenaltyFK_2 = value;
                }
            }
    
            public int? DepartmentFK_1
            {
                get
                {
                    return _DepartmentFK_1;
                }
                set
                {
                    _DepartmentFK_1 = value;
                }
            }
    
            public int? DepartmentFK_2
            {
                get
                {
                    return _DepartmentFK_2;
                }
                set
                {
                    _DepartmentFK_2 = value;
                }
            }
    
            public bool? IsDeduction_1
            {
                get
                {
                    return _IsDeduction_1;
                }
                set
                {
                    _IsDeduction_1 = value;
                }
            }
    
            public bool? IsDeduction_2
            {
                get
                {
                    return _IsDeduction_2;
                }
                set
                {
                    _IsDeduction_2 = value;
                }
            }
    
            public int? BelongsTo_1
            {
                get
                {
                    return _BelongsTo_1;
                }
                set
                {
                    _BelongsTo_1 = value;
                }
            }
    
            public int? BelongsTo_2
            {
                get
                {
                    return _BelongsTo_2;
                }
                set
                {
                    _BelongsTo_2 = value;
                }
            }
    
            public int? ParentFK_1
            {
                get
                {
                    return _ParentFK_1;
                }
                set
                {
                    _ParentFK_1 = value;
                }
            }
    
            public int? ParentFK_2
            {
                get
                {
                    return _ParentFK_2;
                }
                set
                {
                    _ParentFK_2 = value;
                }
            }
    
            public decimal? ParentDiscountRate_1
            {
                get
                {
                    return _ParentDiscountRate_1;
                }
                set
                {
                    _ParentDiscountRate_1 = value;
                }
            }
    
            public decimal? ParentDiscountRate_2
            {
                get
                {
                    return _ParentDiscountRate_2;
                }
                set
                {
                    _ParentDiscountRate_2 = value;
                }
            }
    
            public decimal? MinDiscountAmount_1
            {
                get
                {
                    return _MinDiscountAmount_1;
                }
                set
                {
                    _MinDiscountAmount_1 = value;
                }
            }
    
            public decimal? MinDiscountAmount_2
            {
                get
                {
                    return _MinDiscountAmount_2;
                }
                set
                {
                    _MinDiscountAmount_2 = value;
                }
            }
    
            public int? MinDiscountQuantity_1
            {
                get
                {
                    return _MinDiscountQuantity_1;
                }
                set
                {
                    _MinDiscountQuantity_1 = value;
                }
            }
    
            public int? MinDiscountQuantity_2
            {
                get
                {
                    return _MinDiscountQuantity_2;
                }
                set
                {
                    _MinDiscountQuantity_2 = value;
                }
            }
    
            public string SysController_1
            {
                get
                {
                    return _SysController_1;
                }
                set
                {
                    _SysController_1 = value;
                }
            }
    
            public string SysController_2
            {
                get
                {
                    return _SysController_2;
                }
                set
                {
                    _SysController_2 = value;
                }
            }
    
            public int? FrequencyFK_1
            {
                get
                {
                    return _FrequencyFK_1;
                }
                set
                {
                    _FrequencyFK_1 = value;
                }
            }
    
            public int? FrequencyFK_2
            {
                get
                {
                    return _FrequencyFK_2;
                }
                set
                {
                    _FrequencyFK_2 = value;
                }
            }
    
            public decimal? FixedAmount_1
            {
                get
                {
                    return _FixedAmount_1;
                }
                set
                {
                    _FixedAmount_1 = value;
                }
            }
    
            public decimal? FixedAmount_2
            {
                get
                {
                    return _FixedAmount_2;
                }
                set
                {
                    _FixedAmount_2 = value;
                }
            }
    
            public int? RateTable_1
            {
                get
                {
                    return _RateTable_1;
                }
                set
                {
                    _RateTable_1 = value;
                }
            }
    
            public int? RateTable_2
            {
                get
                {
                    return _RateTable_2;
                }
                set
                {
                    _RateTable_2 = value;
                }
            }
    
            public int? CurrencyFK_1
            {
                get
                {
                    return _CurrencyFK_1;
                }
                set
                {
                    _CurrencyFK_1 = value;
                }
            }
    
            public int? CurrencyFK_2
            {
                get
                {
                    return _CurrencyFK_2;
                }
                set
                {
                    _CurrencyFK_2 = value;
                }
            }
    
            public string SysDataSP
            {
                get
                {
                    return _SysDataSP;
                }
                set
                {
                    _SysDataSP = value;
                }
            }
    
        #endregion
            
        #region Public Methods
    
            /// <summary>
            /// Builds the stored procedure call text from the filters that have a value.
            /// </summary>
            #if REPEAT // built in BillItem_Search.Criteria.cs
            public string Search()
            {
                return "" + SysDataSP + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + (!EntryID_1.HasValue ? "" : "" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : "" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (BillItemName_1 == null ? "" : "" + MyCode.Utils.valNull(BillItemName_1, false)) + (!EarlyPaymentDiscountRate_1.HasValue ? "" : "" + MyCode.Utils.valNull(EarlyPaymentDiscountRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!EarlyPaymentDiscountRate_2.HasValue ? "" : "" + MyCode.Utils.valNull(EarlyPaymentDiscountRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!LatePaymentInterestRate_1.HasValue ? "" : "" + MyCode.Utils.valNull(LatePaymentInterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!LatePaymentInterestRate_2.HasValue ? "" : "" + MyCode.Utils.valNull(LatePaymentInterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!EarlyPaymentDaysForDiscount_1.HasValue ? "" : "" + MyCode.Utils.valNull(EarlyPaymentDaysForDiscount_1.ToString(), true)) + (!EarlyPaymentDaysForDiscount_2.HasValue ? "" : "" + MyCode.Utils.valNull(EarlyPaymentDaysForDiscount_2.ToString(), true)) + (!LatePaymentDaysForInterest_1.HasValue ? "" : "" + MyCode.Utils.valNull(LatePaymentDaysForInterest_1.ToString(), true)) + (!LatePaymentDaysForInterest_2.HasValue ? "" : "" + MyCode.Utils.valNull(LatePaymentDaysForInterest_2.ToString(), true)) + (!DueDays_1.HasValue ? "" : "" + MyCode.Utils.valNull(DueDays_1.ToString(), true)) + (!DueDays_2.HasValue ? "" : "" + MyCode.Utils.valNull(DueDays_2.ToString(), true)) + (!IsRecurring_1.HasValue ? "" : "" + MyCode.Utils.valNull(IsRecurring_1.ToString(), true)) + (!RevenueFK_1.HasValue ? "" : "" + MyCode.Utils.valNull(RevenueFK_1.ToString(), true)) + (!RevenueFK_2.HasValue ? "" : "" + MyCode.Utils.valNull(RevenueFK_2.ToString(), true)) + (!PostingChartFK_1.HasValue ? "" : "" + MyCode.Utils.valNull(PostingChartFK_1.ToString(), true)) + (!PostingChartFK_2.HasValue ? "" : "" + MyCode.Utils.valNull(PostingChartFK_2.ToString(), true)) + (!PostingChartDiscountFK_1.HasValue ? "" : "" + MyCode.Utils.valNull(PostingChartDiscountFK_1.ToString(), true)) + (!PostingChartDiscountFK_2.HasValue ? "" : "" + MyCode.Utils.valNull(PostingChartDiscountFK_2.ToString(), true)) + (!PostingChartPenaltyFK_1.HasValue ? "" : "" + MyCode.Utils.valNull(PostingChartPenaltyFK_1.ToString(), true)) + (!PostingChartPenaltyFK_2.HasValue ? "" : "" + MyCode.Utils.valNull(PostingChartPenaltyFK_2.ToString(), true)) + (!DepartmentFK_1.HasValue ? "" : "" + MyCode.Utils.valNull(DepartmentFK_1.ToString(), true)) + (!DepartmentFK_2.HasValue ? "" : "" + MyCode.Utils.valNull(DepartmentFK_2.ToString(), true)) + (!IsDeduction_1.HasValue ? "" : "" + MyCode.Utils.valNull(IsDeduction_1.ToString(), true)) + (!BelongsTo_1.HasValue ? "" : "" + MyCode.Utils.valNull(BelongsTo_1.ToString(), true)) + (!BelongsTo_2.HasValue ? "" : "" + MyCode.Utils.valNull(BelongsTo_2.ToString(), true)) + (!ParentFK_1.HasValue ? "" : "" + MyCode.Utils.valNull(ParentFK_1.ToString(), true)) + (!ParentFK_2.HasValue ? "" : "" + MyCode.Utils.valNull(ParentFK_2.ToString(), true)) + (!ParentDiscountRate_1.HasValue ? "" : "" + MyCode.Utils.valNull(ParentDiscountRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!ParentDiscountRate_2.HasValue ? "" : "" + MyCode.Utils.valNull(ParentDiscountRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!MinDiscountAmount_1.HasValue ? "" : "" + MyCode.Utils.valNull(MinDiscountAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!MinDiscountAmount_2.HasValue ? "" : "" + MyCode.Utils.valNull(MinDiscountAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!MinDiscountQuantity_1.HasValue ? "" : "" + MyCode.Utils.valNull(MinDiscountQuantity_1.ToString(), true)) + (!MinDiscountQuantity_2.HasValue ? "" : "" + MyCode.Utils.valNull(MinDiscountQuantity_2.ToString(), true)) + (SysController_1 == null ? "" : "" + MyCode.Utils.valNull(SysController_1, false)) + (!FrequencyFK_1.HasValue ? "" : "" + MyCode.Utils.valNull(FrequencyFK_1.ToString(), true)) + (!FrequencyFK_2.HasValue ? "" : "" + MyCode.Utils.valNull(FrequencyFK_2.ToString(), true)) + (!FixedAmount_1.HasValue ? "" : "" + MyCode.Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!FixedAmount_2.HasValue ? "" : "" + MyCode.Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!RateTable_1.HasValue ? "" : "" + MyCode.Utils.valNull(RateTable_1.ToString(), true)) + (!RateTable_2.HasValue ? "" : "" + MyCode.Utils.valNull(RateTable_2.ToString(), true)) + (!CurrencyFK_1.HasValue ? "" : "" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) + (!CurrencyFK_2.HasValue ? "" : "" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true));
            }
            #endif
        #endregion
    }
}
