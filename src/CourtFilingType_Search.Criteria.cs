using System.Globalization;
namespace ErpWeb.Services.Models {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Web;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Bind excludes SysDataSP, so posted form data never sets the procedure name; only code that
    /// calls the setter can change what Search calls.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourtFilingType_Search {
      public CourtFilingType_Search() {
      }

      /// <summary>
      /// The pattern allows digits only, so a negative value such as -3 fails even though int? can
      /// hold it.
      /// </summary>
      #if REPEAT // built in CourtFilingType_Search.cs
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "EntryID")]
      public int? EntryID_1 { get; set; }
      #endif

      #if REPEAT // built in CourtFilingType_Search.cs
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "FilingTypeFK")]
      public int? FilingTypeFK_1 { get; set; }
      #endif

      /// <summary>
      /// The fee has no digits-only pattern. It is shown with two decimals, so 12.5 displays as
      /// 12.50, including in edit mode.
      /// </summary>
      #if REPEAT // built in CourtFilingType_Search.cs
      [DataType(DataType.Currency)]
      [Display(Name = "FilingFee")]
      [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
      public decimal? FilingFee_1 { get; set; }
      #endif

      #if REPEAT // built in CourtFilingType_Search.cs
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "CurrencyFK")]
      public int? CurrencyFK_1 { get; set; }
      #endif

      #if REPEAT // built in CourtFilingType_Search.cs
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "FeeFrequencyFK")]
      public int? FeeFrequencyFK_1 { get; set; }
      #endif

      /// <summary>
      /// Dates are shown as a two-digit day, the abbreviated month name and a four-digit year, in
      /// both display and edit mode.
      /// </summary>
      #if REPEAT // built in CourtFilingType_Search.cs
      [Display(Name = "StartDate")]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      public DateTime? StartDate_1 { get; set; }
      #endif

      #if REPEAT // built in CourtFilingType_Search.cs
      [Display(Name = "EndDate")]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      public DateTime? EndDate_1 { get; set; }
      #endif

      #if REPEAT // built in CourtFilingType_Search.cs
      [Display(Name = "RevenueFK")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? RevenueFK_1 { get; set; }
      #endif

      #if REPEAT // built in CourtFilingType_Search.cs
      [Display(Name = "PostingChartFK")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? PostingChartFK_1 { get; set; }
      #endif

      /// <summary>
      /// This flag has no digits-only pattern and no range check. Of the pair, only
      /// IsRestrictedToLawyers_1 is added to the call text that Search builds.
      /// </summary>
      #if REPEAT // built in CourtFilingType_Search.cs
      [Display(Name = "IsRestrictedToLawyers")]
      public bool? IsRestrictedToLawyers_1 { get; set; }
      #endif

      /// <summary>
      /// Each _2 field is the end of a range and must be greater than or equal to its _1 start. For
      /// example, EntryID_1 = 10 with EntryID_2 = 5 fails with the message below.
      /// </summary>
      #if REPEAT // built in CourtFilingType_Search.cs
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "EntryID")]
      [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      public int? EntryID_2 { get; set; }
      #endif

      #if REPEAT // built in CourtFilingType_Search.cs
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(CompareToPropertyName = "FilingTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [Display(Name = "FilingTypeFK")]
      public int? FilingTypeFK_2 { get; set; }
      #endif

      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
      [Display(Name = "FilingFee")]
      [GenericCompare(CompareToPropertyName = "FilingFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      public decimal? FilingFee_2 { get; set; }

      #if REPEAT // built in CourtFilingType_Search.cs
      [Display(Name = "CurrencyFK")]
      [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? CurrencyFK_2 { get; set; }
      #endif

      #if REPEAT // built in CourtFilingType_Search.cs
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "FeeFrequencyFK")]
      [GenericCompare(CompareToPropertyName = "FeeFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      public int? FeeFrequencyFK_2 { get; set; }
      #endif

      [DataType(DataType.Date)]
      [Display(Name = "StartDate")]
      [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      public DateTime? StartDate_2 { get; set; }

      [DataType(DataType.Date)]
      [Display(Name = "EndDate")]
      [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      public DateTime? EndDate_2 { get; set; }

      #if REPEAT // built in CourtFilingType_Search.cs
      [Display(Name = "RevenueFK")]
      [GenericCompare(CompareToPropertyName = "RevenueFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? RevenueFK_2 { get; set; }
      #endif

      #if REPEAT // built in CourtFilingType_Search.cs
      [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "PostingChartFK")]
      public int? PostingChartFK_2 { get; set; }
      #endif

      #if REPEAT // built in CourtFilingType_Search.cs
      [Display(Name = "IsRestrictedToLawyers")]
      public bool? IsRestrictedToLawyers_2 { get; set; }
      #endif

      /// <summary>
      /// Default procedure name, used unless a caller assigns SysDataSP before calling Search.
      /// </summary>
      string _sysDataSP = EncodedStrings.Decode(363307);

      public string SysDataSP {
        // The getter is private, so other code can replace the procedure name but cannot read it
        // back; Search is the only reader here.
        private get { return _sysDataSP; }
        set { _sysDataSP = value; }
      }

      /// <summary>
      /// Builds the call text in a fixed order: procedure name, the user entry ID and session ID
      /// from session state, then each start/end filter. A filter is appended only when it has a
      /// value, so an empty field is left out of the call rather than sent as null. Whole numbers,
      /// the fee and the flag pass true to valNull; dates go through ToDateString and the
      /// one-argument valNull instead.
      /// </summary>
      public string Search() {
        return EncodedStrings.Decode(5722) + SysDataSP
          + EncodedStrings.Decode(16373) + Utils.GetSessionValue(Sessions.UserEntryID, EncodedStrings.Decode(1525))
          + EncodedStrings.Decode(16392) + Utils.GetSessionValue(Sessions.SessionID, EncodedStrings.Decode(1525))
          + (EntryID_1.HasValue ? EncodedStrings.Decode(16669) + Utils.valNull(EntryID_1.ToString(), true) : "")
          + (EntryID_2.HasValue ? EncodedStrings.Decode(16700) + Utils.valNull(EntryID_2.ToString(), true) : "")
          + (FilingTypeFK_1.HasValue ? EncodedStrings.Decode(363350) + Utils.valNull(FilingTypeFK_1.ToString(), true) : "")
          + (FilingTypeFK_2.HasValue ? EncodedStrings.Decode(363391) + Utils.valNull(FilingTypeFK_2.ToString(), true) : "")
          + (FilingFee_1.HasValue ? EncodedStrings.Decode(363432) + Utils.valNull(FilingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
          + (FilingFee_2.HasValue ? EncodedStrings.Decode(363467) + Utils.valNull(FilingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
          + (CurrencyFK_1.HasValue ? EncodedStrings.Decode(190519) + Utils.valNull(CurrencyFK_1.ToString(), true) : "")
          + (CurrencyFK_2.HasValue ? EncodedStrings.Decode(190556) + Utils.valNull(CurrencyFK_2.ToString(), true) : "")
          + (FeeFrequencyFK_1.HasValue ? EncodedStrings.Decode(363502) + Utils.valNull(FeeFrequencyFK_1.ToString(), true) : "")
          + (FeeFrequencyFK_2.HasValue ? EncodedStrings.Decode(363547) + Utils.valNull(FeeFrequencyFK_2.ToString(), true) : "")
          + (StartDate_1.HasValue ? EncodedStrings.Decode(195106) + Utils.valNull(Utils.ToDateString(StartDate_1)) : "")
          + (StartDate_2.HasValue ? EncodedStrings.Decode(195141) + Utils.valNull(Utils.ToDateString(StartDate_2)) : "")
          + (EndDate_1.HasValue ? EncodedStrings.Decode(195176) + Utils.valNull(Utils.ToDateString(EndDate_1)) : "")
          + (EndDate_2.HasValue ? EncodedStrings.Decode(195207) + Utils.valNull(Utils.ToDateString(EndDate_2)) : "")
          + (RevenueFK_1.HasValue ? EncodedStrings.Decode(236471) + Utils.valNull(RevenueFK_1.ToString(), true) : "")
          + (RevenueFK_2.HasValue ? EncodedStrings.Decode(236506) + Utils.valNull(RevenueFK_2.ToString(), true) : "")
          + (PostingChartFK_1.HasValue ? EncodedStrings.Decode(17413) + Utils.valNull(PostingChartFK_1.ToString(), true) : "")
          + (PostingChartFK_2.HasValue ? EncodedStrings.Decode(17458) + Utils.valNull(PostingChartFK_2.ToString(), true) : "")
          + (IsRestrictedToLawyers_1.HasValue ? EncodedStrings.Decode(363592) + Utils.valNull(IsRestrictedToLawyers_1.ToString(), true) : "");
      }
    }
}
