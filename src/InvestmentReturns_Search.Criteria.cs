using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class InvestmentReturns_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }
        [Display(Name = "InvestmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? InvestmentFK_1 { get; set; }
        [Display(Name = "DateDue")]
        [DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateDue_1 { get; set; }
        [Display(Name = "PrincipalAmountDue")]
        [DataType(DataType.Currency), DisplayFormat ( DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true ) ]
        public Decimal? PrincipalAmountDue_1 { get; set; }
        [Display(Name = "InterestAmountDue")]
        [DataType(DataType.Currency), DisplayFormat ( DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true ) ]
        public Decimal? InterestAmountDue_1 { get; set; }
        [Display(Name = "PrincipalAmountReceived")]
        [DataType(DataType.Currency), DisplayFormat ( DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true ) ]
        public Decimal? PrincipalAmountReceived_1 { get; set; }
        [Display(Name = "InterestAmountReceived")]
        [DataType(DataType.Currency), DisplayFormat ( DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true ) ]
        public Decimal? InterestAmountReceived_1 { get; set; }
        [Display(Name = "RunningBalance")]
        [DataType(DataType.Currency), DisplayFormat ( DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true ) ]
        public Decimal? RunningBalance_1 { get; set; }
        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PostingChartFK_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public String Notes_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 { get; set; }
        [Display(Name = "InvestmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvestmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? InvestmentFK_2 { get; set; }
        [Display(Name = "DateDue")]
        [DataType(DataType.Date),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateDue_2 { get; set; }
        [Display(Name = "PrincipalAmountDue")]
        [DataType(DataType.Currency), DisplayFormat ( DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true ) ]
        [GenericCompare(CompareToPropertyName = "PrincipalAmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Decimal? PrincipalAmountDue_2 { get; set; }
        [Display(Name = "InterestAmountDue")]
        [DataType(DataType.Currency), DisplayFormat ( DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true ) ]
        [GenericCompare(CompareToPropertyName = "InterestAmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Decimal? InterestAmountDue_2 { get; set; }
        [Display(Name = "PrincipalAmountReceived")]
        [DataType(DataType.Currency), DisplayFormat ( DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true ) ]
        [GenericCompare(CompareToPropertyName = "PrincipalAmountReceived_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Decimal? PrincipalAmountReceived_2 { get; set; }
        [Display(Name = "InterestAmountReceived")]
        [DataType(DataType.Currency), DisplayFormat ( DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true ) ]
        [GenericCompare(CompareToPropertyName = "InterestAmountReceived_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Decimal? InterestAmountReceived_2 { get; set; }
        [Display(Name = "RunningBalance")]
        [DataType(DataType.Currency), DisplayFormat ( DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true ) ]
        [GenericCompare(CompareToPropertyName = "RunningBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Decimal? RunningBalance_2 { get; set; }
        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? PostingChartFK_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public String Notes_2 { get; set; }

        public String SysDataSP { private get; set; } = "SET ANSI_NULLS ON;SET ANSI_WARNINGS OFF;";

        #if REPEAT // built in InvestmentReturns_Search.cs
        public String Search()
        {
            return SysDataSP
            + " Where 1 = 1 and MemberCode = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) 
            + (EntryID_1 == null ? "" : " and EntryID >= " + (Utils.valNull(EntryID_1.ToString(), true)))
            + (EntryID_2 == null ? "" : " and EntryID <= " + (Utils.valNull(EntryID_2.ToString(), true)))
            + (InvestmentFK_1 == null ? "" : " and InvestmentFK >= " + (Utils.valNull(InvestmentFK_1.ToString(), true)))
            + (InvestmentFK_2 == null ? "" : " and InvestmentFK <= " + (Utils.valNull(InvestmentFK_2.ToString(), true)))
            + (DateDue_1 == null ? "" : " and DateDue >= " + (Utils.valNull(Utils.ToDateString(DateDue_1))))
            + (DateDue_2 == null ? "" : " and DateDue <= " + (Utils.valNull(Utils.ToDateString(DateDue_2))))
            + (PrincipalAmountDue_1 == null ? "" : " and PrincipalAmountDue >= " + (Utils.valNull(PrincipalAmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (PrincipalAmountDue_2 == null ? "" : " and PrincipalAmountDue <= " + (Utils.valNull(PrincipalAmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (InterestAmountDue_1 == null ? "" : " and InterestAmountDue >= " + (Utils.valNull(InterestAmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (InterestAmountDue_2 == null ? "" : " and InterestAmountDue <= " + (Utils.valNull(InterestAmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (PrincipalAmountReceived_1 == null ? "" : " and PrincipalAmountReceived >= " + (Utils.valNull(PrincipalAmountReceived_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (PrincipalAmountReceived_2 == null ? "" : " and PrincipalAmountReceived <= " + (Utils.valNull(PrincipalAmountReceived_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (InterestAmountReceived_1 == null ? "" : " and InterestAmountReceived >= " + (Utils.valNull(InterestAmountReceived_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (InterestAmountReceived_2 == null ? "" : " and InterestAmountReceived <= " + (Utils.valNull(InterestAmountReceived_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (RunningBalance_1 == null ? "" : " and RunningBalance >= " + (Utils.valNull(RunningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (RunningBalance_2 == null ? "" : " and RunningBalance <= " + (Utils.valNull(RunningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (PostingChartFK_1 == null ? "" : " and PostingChartFK >= " + (Utils.valNull(PostingChartFK_1.ToString(), true)))
            + (PostingChartFK_2 == null ? "" : " and PostingChartFK <= " + (Utils.valNull(PostingChartFK_2.ToString(), true)))
            + (Notes_1 == null ? "" : " and Notes like N'" + Notes_1.Replace("'", "''") + "'")
            ; 
        }
        #endif
    }
}
