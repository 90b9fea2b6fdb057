using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public partial class BilledCacItem_Search
	{
		private int? _EntryID_1 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="EntryID")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}
		private int? _EntryID_2 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}
		private int? _ParentFK_1 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="ParentFK")]
		public int? ParentFK_1
		{
			get { return _ParentFK_1; }
			set { _ParentFK_1 = value; }
		}
		private int? _ParentFK_2 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="ParentFK")]
		[GenericCompare(CompareToPropertyName="ParentFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? ParentFK_2
		{
			get { return _ParentFK_2; }
			set { _ParentFK_2 = value; }
		}
		private int? _BillGroupFK_1 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="BillGroupFK")]
		public int? BillGroupFK_1
		{
			get { return _BillGroupFK_1; }
			set { _BillGroupFK_1 = value; }
		}
		private int? _BillGroupFK_2 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="BillGroupFK")]
		[GenericCompare(CompareToPropertyName="BillGroupFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillGroupFK_2
		{
			get { return _BillGroupFK_2; }
			set { _BillGroupFK_2 = value; }
		}
		private int? _BillItemFK_1 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="BillItemFK")]
		public int? BillItemFK_1
		{
			get { return _BillItemFK_1; }
			set { _BillItemFK_1 = value; }
		}
		private int? _BillItemFK_2 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="BillItemFK")]
		[GenericCompare(CompareToPropertyName="BillItemFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillItemFK_2
		{
			get { return _BillItemFK_2; }
			set { _BillItemFK_2 = value; }
		}
		private DateTime? _DateStarted_1 = null;
		[DataType(DataType.Date)]
		[DisplayFormat( DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true )]
		[Display(Name="DateStarted")]
		public DateTime? DateStarted_1
		{
			get { return _DateStarted_1; }
			set { _DateStarted_1 = value; }
		}
		private DateTime? _DateStarted_2 = null;
		[DataType(DataType.Date)]
		[DisplayFormat( DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true )]
		[Display(Name="DateStarted")]
		[GenericCompare(CompareToPropertyName="DateStarted_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateStarted_2
		{
			get { return _DateStarted_2; }
			set { _DateStarted_2 = value; }
		}
		private DateTime? _DateStopped_1 = null;
		[DataType(DataType.Date)]
		[DisplayFormat( DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true )]
		[Display(Name="DateStopped")]
		public DateTime? DateStopped_1
		{
			get { return _DateStopped_1; }
			set { _DateStopped_1 = value; }
		}
		private DateTime? _DateStopped_2 = null;
		[DataType(DataType.Date)]
		[DisplayFormat( DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true )]
		[Display(Name="DateStopped")]
		[GenericCompare(CompareToPropertyName="DateStopped_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateStopped_2
		{
			get { return _DateStopped_2; }
			set { _DateStopped_2 = value; }
		}
		private decimal? _FixedAmount_1 = null;
		[DataType(DataType.Currency)]
		[DisplayFormat( DataFormatString="{0:0.00}", ApplyFormatInEditMode=true )]
		[Display(Name="FixedAmount")]
		public decimal? FixedAmount_1
		{
			get { return _FixedAmount_1; }
			set { _FixedAmount_1 = value; }
		}
		private decimal? _FixedAmount_2 = null;
		[DataType(DataType.Currency)]
		[DisplayFormat( DataFormatString="{0:0.00}", ApplyFormatInEditMode=true )]
		[Display(Name="FixedAmount")]
		[GenericCompare(CompareToPropertyName="FixedAmount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? FixedAmount_2
		{
			get { return _FixedAmount_2; }
			set { _FixedAmount_2 = value; }
		}
		private decimal? _MinAmount_1 = null;
		[DataType(DataType.Currency)]
		[DisplayFormat( DataFormatString="{0:0.00}", ApplyFormatInEditMode=true )]
		[Display(Name="MinAmount")]
		public decimal? MinAmount_1
		{
			get { return _MinAmount_1; }
			set { _MinAmount_1 = value; }
		}
		private decimal? _MinAmount_2 = null;
		[DataType(DataType.Currency)]
		[DisplayFormat( DataFormatString="{0:0.00}", ApplyFormatInEditMode=true )]
		[Display(Name="MinAmount")]
		[GenericCompare(CompareToPropertyName="MinAmount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? MinAmount_2
		{
			get { return _MinAmount_2; }
			set { _MinAmount_2 = value; }
		}
		private decimal? _MaxAmount_1 = null;
		[DataType(DataType.Currency)]
		[DisplayFormat( DataFormatString="{0:0.00}", ApplyFormatInEditMode=true )]
		[Display(Name="MaxAmount")]
		public decimal? MaxAmount_1
		{
			get { return _MaxAmount_1; }
			set { _MaxAmount_1 = value; }
		}
		private decimal? _MaxAmount_2 = null;
		[DataType(DataType.Currency)]
		[DisplayFormat( DataFormatString="{0:0.00}", ApplyFormatInEditMode=true )]
		[Display(Name="MaxAmount")]
		[GenericCompare(CompareToPropertyName="MaxAmount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? MaxAmount_2
		{
			get { return _MaxAmount_2; }
			set { _MaxAmount_2 = value; }
		}
		private int? _CurrencyFK_1 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="CurrencyFK")]
		public int? CurrencyFK_1
		{
			get { return _CurrencyFK_1; }
			set { _CurrencyFK_1 = value; }
		}
		private int? _CurrencyFK_2 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="CurrencyFK")]
		[GenericCompare(CompareToPropertyName="CurrencyFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CurrencyFK_2
		{
			get { return _CurrencyFK_2; }
			set { _CurrencyFK_2 = value; }
		}
		private decimal? _ParentPercent_1 = null;
		[DataType(DataType.Currency)]
		[DisplayFormat( DataFormatString="{0:0.0000}", ApplyFormatInEditMode=true )]
		[Display(Name="ParentPercent")]
		public decimal? ParentPercent_1
		{
			get { return _ParentPercent_1; }
			set { _ParentPercent_1 = value; }
		}
		private decimal? _ParentPercent_2 = null;
		[DataType(DataType.Currency)]
		[DisplayFormat( DataFormatString="{0:0.0000}", ApplyFormatInEditMode=true )]
		[Display(Name="ParentPercent")]
		[GenericCompare(CompareToPropertyName="ParentPercent_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? ParentPercent_2
		{
			get { return _ParentPercent_2; }
			set { _ParentPercent_2 = value; }
		}
		private decimal? _PricePerUnit_1 = null;
		[DataType(DataType.Currency)]
		[DisplayFormat( DataFormatString="{0:0.00}", ApplyFormatInEditMode=true )]
		[Display(Name="PricePerUnit")]
		public decimal? PricePerUnit_1
		{
			get { return _PricePerUnit_1; }
			set { _PricePerUnit_1 = value; }
		}
		private decimal? _PricePerUnit_2 = null;
		[DataType(DataType.Currency)]
		[DisplayFormat( DataFormatString="{0:0.00}", ApplyFormatInEditMode=true )]
		[Display(Name="PricePerUnit")]
		[GenericCompare(CompareToPropertyName="PricePerUnit_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? PricePerUnit_2
		{
			get { return _PricePerUnit_2; }
			set { _PricePerUnit_2 = value; }
		}
		private int? _UnitsOfMeasureFK_1 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="UnitsOfMeasureFK")]
		public int? UnitsOfMeasureFK_1
		{
			get { return _UnitsOfMeasureFK_1; }
			set { _UnitsOfMeasureFK_1 = value; }
		}
		private int? _UnitsOfMeasureFK_2 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="UnitsOfMeasureFK")]
		[GenericCompare(CompareToPropertyName="UnitsOfMeasureFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? UnitsOfMeasureFK_2
		{
			get { return _UnitsOfMeasureFK_2; }
			set { _UnitsOfMeasureFK_2 = value; }
		}
		private bool? _IsDeduction_1 = null;
		[Display(Name="IsDeduction")]
		public bool? IsDeduction_1
		{
			get { return _IsDeduction_1; }
			set { _IsDeduction_1 = value; }
		}
		private bool? _IsDeduction_2 = null;
		[Display(Name="IsDeduction")]
		public bool? IsDeduction_2
		{
			get { return _IsDeduction_2; }
			set { _IsDeduction_2 = value; }
		}
		private bool? _IsOnceAtStart_1 = null;
		[Display(Name="IsOnceAtStart")]
		public bool? IsOnceAtStart_1
		{
			get { return _IsOnceAtStart_1; }
			set { _IsOnceAtStart_1 = value; }
		}
		private bool? _IsOnceAtStart_2 = null;
		[Display(Name="IsOnceAtStart")]
		public bool? IsOnceAtStart_2
		{
			get { return _IsOnceAtStart_2; }
			set { _IsOnceAtStart_2 = value; }
		}
		private bool? _IsOnceAtEnd_1 = null;
		[Display(Name="IsOnceAtEnd")]
		public bool? IsOnceAtEnd_1
		{
			get { return _IsOnceAtEnd_1; }
			set { _IsOnceAtEnd_1 = value; }
		}
		private bool? _IsOnceAtEnd_2 = null;
		[Display(Name="IsOnceAtEnd")]
		public bool? IsOnceAtEnd_2
		{
			get { return _IsOnceAtEnd_2; }
			set { _IsOnceAtEnd_2 = value; }
		}
		private bool? _IsMonthly_1 = null;
		[Display(Name="IsMonthly")]
		public bool? IsMonthly_1
		{
			get { return _IsMonthly_1; }
			set { _IsMonthly_1 = value; }
		}
		private bool? _IsMonthly_2 = null;
		[Display(Name="IsMonthly")]
		public bool? IsMonthly_2
		{
			get { return _IsMonthly_2; }
			set { _IsMonthly_2 = value; }
		}
		private bool? _IsYearly_1 = null;
		[Display(Name="IsYearly")]
		public bool? IsYearly_1
		{
			get { return _IsYearly_1; }
			set { _IsYearly_1 = value; }
		}
		private bool? _IsYearly_2 = null;
		[Display(Name="IsYearly")]
		public bool? IsYearly_2
		{
			get { return _IsYearly_2; }
			set { _IsYearly_2 = value; }
		}
		private bool? _IsMonth01_1 = null;
		[Display(Name="IsMonth01")]
		public bool? IsMonth01_1
		{
			get { return _IsMonth01_1; }
			set { _IsMonth01_1 = value; }
		}
		private bool? _IsMonth01_2 = null;
		[Display(Name="IsMonth01")]
		public bool? IsMonth01_2
		{
			get { return _IsMonth01_2; }
			set { _IsMonth01_2 = value; }
		}
		private bool? _IsMonth02_1 = null;
		[Display(Name="IsMonth02")]
		public bool? IsMonth02_1
		{
			get { return _IsMonth02_1; }
			set { _IsMonth02_1 = value; }
		}
		private bool? _IsMonth02_2 = null;
		[Display(Name="IsMonth02")]
		public bool? IsMonth02_2
		{
			get { return _IsMonth02_2; }
			set { _IsMonth02_2 = value; }
		}
		private bool? _IsMonth03_1 = null;
		[Display(Name="IsMonth03")]
		public bool? IsMonth03_1
		{
			get { return _IsMonth03_1; }
			set { _IsMonth03_1 = value; }
		}
		private bool? _IsMonth03_2 = null;
		[Display(Name="IsMonth03")]
		public bool? IsMonth03_2
		{
			get { return _IsMonth03_2; }
			set { _IsMonth03_2 = value; }
		}
		private bool? _IsMonth04_1 = null;
		[Display(Name="IsMonth04")]
		public bool? IsMonth04_1
		{
			get { return _IsMonth04_1; }
			set { _IsMonth04_1 = value; }
		}
		private bool? _IsMonth04_2 = null;
		[Display(Name="IsMonth04")]
		public bool? IsMonth04_2
		{
			get { return _IsMonth04_2; }
			set { _IsMonth04_2 = value; }
		}
		private bool? _IsMonth05_1 = null;
		[Display(Name="IsMonth05")]
		public bool? IsMonth05_1
		{
			get { return _IsMonth05_1; }
			set { _IsMonth05_1 = value; }
		}
		private bool? _IsMonth05_2 = null;
		[Display(Name="IsMonth05")]
		public bool? IsMonth05_2
		{
			get { return _IsMonth05_2; }
			set { _IsMonth05_2 = value; }
		}
		private bool? _IsMonth06_1 = null;
		[Display(Name="IsMonth06")]
		public bool? IsMonth06_1
		{
			get { return _IsMonth06_1; }
			set { _IsMonth06_1 = value; }
		}
		private bool? _IsMonth06_2 = null;
		[Display(Name="IsMonth06")]
		public bool? IsMonth06_2
		{
			get { return _IsMonth06_2; }
			set { _IsMonth06_2 = value; }
		}
		private bool? _IsMonth07_1 = null;
		[Display(Name="IsMonth07")]
		public bool? IsMonth07_1
		{
			get { return _IsMonth07_1; }
			set { _IsMonth07_1 = value; }
		}
		private bool? _IsMonth07_2 = null;
		[Display(Name="IsMonth07")]
		public bool? IsMonth07_2
		{
			get { return _IsMonth07_2; }
			set { _IsMonth07_2 = value; }
		}
		private bool? _IsMonth08_1 = null;
		[Display(Name="IsMonth08")]
		public bool? IsMonth08_1
		{
			get { return _IsMonth08_1; }
			set { _IsMonth08_1 = value; }
		}
		private bool? _IsMonth08_2 = null;
		[Display(Name="IsMonth08")]
		public bool? IsMonth08_2
		{
			get { return _IsMonth08_2; }
			set { _IsMonth08_2 = value; }
		}
		private bool? _IsMonth09_1 = null;
		[Display(Name="IsMonth09")]
		public bool? IsMonth09_1
		{
			get { return _IsMonth09_1; }
			set { _IsMonth09_1 = value; }
		}
		private bool? _IsMonth09_2 = null;
		[Display(Name="IsMonth09")]
		public bool? IsMonth09_2
		{
			get { return _IsMonth09_2; }
			set { _IsMonth09_2 = value; }
		}
		private bool? _IsMonth10_1 = null;
		[Display(Name="IsMonth10")]
		public bool? IsMonth10_1
		{
			get { return _IsMonth10_1; }
			set { _IsMonth10_1 = value; }
		}
		private bool? _IsMonth10_2 = null;
		[Display(Name="IsMonth10")]
		public bool? IsMonth10_2
		{
			get { return _IsMonth10_2; }
			set { _IsMonth10_2 = value; }
		}
		private bool? _IsMonth11_1 = null;
		[Display(Name="IsMonth11")]
		public bool? IsMonth11_1
		{
			get { return _IsMonth11_1; }
			set { _IsMonth11_1 = value; }
		}
		private bool? _IsMonth11_2 = null;
		[Display(Name="IsMonth11")]
		public bool? IsMonth11_2
		{
			get { return _IsMonth11_2; }
			set { _IsMonth11_2 = value; }
		}
		private bool? _IsMonth12_1 = null;
		[Display(Name="IsMonth12")]
		public bool? IsMonth12_1
		{
			get { return _IsMonth12_1; }
			set { _IsMonth12_1 = value; }
		}
		private bool? _IsMonth12_2 = null;
		[Display(Name="IsMonth12")]
		public bool? IsMonth12_2
		{
			get { return _IsMonth12_2; }
			set { _IsMonth12_2 = value; }
		}
		private bool? _IsBySchedule_1 = null;
		[Display(Name="IsBySchedule")]
		public bool? IsBySchedule_1
		{
			get { return _IsBySchedule_1; }
			set { _IsBySchedule_1 = value; }
		}
		private bool? _IsBySchedule_2 = null;
		[Display(Name="IsBySchedule")]
		public bool? IsBySchedule_2
		{
			get { return _IsBySchedule_2; }
			set { _IsBySchedule_2 = value; }
		}
		private int? _MinViolationCount_1 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="MinViolationCount")]
		public int? MinViolationCount_1
		{
			get { return _MinViolationCount_1; }
			set { _MinViolationCount_1 = value; }
		}
		private int? _MinViolationCount_2 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="MinViolationCount")]
		[GenericCompare(CompareToPropertyName="MinViolationCount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? MinViolationCount_2
		{
			get { return _MinViolationCount_2; }
			set { _MinViolationCount_2 = value; }
		}
		private int? _MaxViolationCount_1 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="MaxViolationCount")]
		public int? MaxViolationCount_1
		{
			get { return _MaxViolationCount_1; }
			set { _MaxViolationCount_1 = value; }
		}
		private int? _MaxViolationCount_2 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="MaxViolationCount")]
		[GenericCompare(CompareToPropertyName="MaxViolationCount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? MaxViolationCount_2
		{
			get { return _MaxViolationCount_2; }
			set { _MaxViolationCount_2 = value; }
		}
		private int? _PostingChartFK_1 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="PostingChartFK")]
		public int? PostingChartFK_1
		{
			get { return _PostingChartFK_1; }
			set { _PostingChartFK_1 = value; }
		}
		private int? _PostingChartFK_2 = null;
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="PostingChartFK")]
		[GenericCompare(CompareToPropertyName="PostingChartFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PostingChartFK_2
		{
			get { return _PostingChartFK_2; }
			set { _PostingChartFK_2 = value; }
		}
		private string _Notes_1 = null;
		[MaxLength(150)]
		[Display(Name="Notes")]
		public string Notes_1
		{
			get { return _Notes_1; }
			set { _Notes_1 = value; }
		}
		private string _Notes_2 = null;
		[MaxLength(150)]
		[Display(Name="Notes")]
		public string Notes_2
		{
			get { return _Notes_2; }
			set { _Notes_2 = value; }
		}
		private string _SysDataSP = @"BilledCacItem_Search";
		#if REPEAT // built in BilledCacItem_Search.cs
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif
	
		/// <summary>
		/// This function returns a SQL Execute Statement
		/// </summary>
		public string Search()
		{
			return @"exec " + SysDataSP + 
				" @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, Common.DatabaseIntNullValue) +
				", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, Common.DatabaseIntNullValue) + 
				(EntryID_1.HasValue ? ", @pEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + 
				(EntryID_2.HasValue ? ", @pEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + 
				(ParentFK_1.HasValue ? ", @pParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true) : "") + 
				(ParentFK_2.HasValue ? ", @pParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true) : "") + 
				(BillGroupFK_1.HasValue ? ", @pBillGroupFK_1 = " + Utils.valNull(BillGroupFK_1.ToString(), true) : "") + 
				(BillGroupFK_2.HasValue ? ", @pBillGroupFK_2 = " + Utils.valNull(BillGroupFK_2.ToString(), true) : "") + 
				(BillItemFK_1.HasValue ? ", @pBillItemFK_1 = " + Utils.valNull(BillItemFK_1.ToString(), true) : "") + 
				(BillItemFK_2.HasValue ? ", @pBillItemFK_2 = " + Utils.valNull(BillItemFK_2.ToString(), true) : "") + 
				(DateStarted_1.HasValue ? ", @pDateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") + 
				(DateStarted_2.HasValue ? ", @pDateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") + 
				(DateStopped_1.HasValue ? ", @pDateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "") + 
				(DateStopped_2.HasValue ? ", @pDateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "") + 
				(FixedAmount_1.HasValue ? ", @pFixedAmount_1 = " + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + 
				(FixedAmount_2.HasValue ? ", @pFixedAmount_2 = " + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + 
				(MinAmount_1.HasValue ? ", @pMinAmount_1 = " + Utils.valNull(MinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + 
				(MinAmount_2.HasValue ? ", @pMinAmount_2 = " + Utils.valNull(MinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + 
				(MaxAmount_1.HasValue ? ", @pMaxAmount_1 = " + Utils.valNull(MaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + 
				(MaxAmount_2.HasValue ? ", @pMaxAmount_2 = " + Utils.valNull(MaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + 
				(CurrencyFK_1.HasValue ? ", @pCurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true) : "") + 
				(CurrencyFK_2.HasValue ? ", @pCurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true) : "") + 
				(ParentPercent_1.HasValue ? ", @pParentPercent_1 = " + Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + 
				(ParentPercent_2.HasValue ? ", @pParentPercent_2 = " + Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + 
				(PricePerUnit_1.HasValue ? ", @pPricePerUnit_1 = " + Utils.valNull(PricePerUnit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + 
				(PricePerUnit_2.HasValue ? ", @pPricePerUnit_2 = " + Utils.valNull(PricePerUnit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + 
				(UnitsOfMeasureFK_1.HasValue ? ", @pUnitsOfMeasureFK_1 = " + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) : "") + 
				(UnitsOfMeasureFK_2.HasValue ? ", @pUnitsOfMeasureFK_2 = " + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) : "") + 
				(IsDeduction_1.HasValue ? ", @pIsDeduction_1 = " + Utils.valNull(IsDeduction_1.ToString(), true) : "") + 
				(IsOnceAtStart_1.HasValue ? ", @pIsOnceAtStart_1 = " + Utils.valNull(IsOnceAtStart_1.ToString(), true) : "") + 
				(IsOnceAtEnd_1.HasValue ? ", @pIsOnceAtEnd_1 = " + Utils.valNull(IsOnceAtEnd_1.ToString(), true) : "") + 
				(IsMonthly_1.HasValue ? ", @pIsMonthly_1 = " + Utils.valNull(IsMonthly_1.ToString(), true) : "") + 
				(IsYearly_1.HasValue ? ", @pIsYearly_1 = " + Utils.valNull(IsYearly_1.ToString(), true) : "") + 
				(IsMonth01_1.HasValue ? ", @pIsMonth01_1 = " + Utils.valNull(IsMonth01_1.ToString(), true) : "") + 
				(IsMonth02_1.HasValue ? ", @pIsMonth02_1 = " + Utils.valNull(IsMonth02_1.ToString(), true) : "") + 
				(IsMonth03_1.HasValue ? ", @pIsMonth03_1 = " + Utils.valNull(IsMonth03_1.ToString(), true) : "") + 
				(IsMonth04_1.HasValue ? ", @pIsMonth04_1 = " + Utils.valNull(IsMonth04_1.ToString(), true) : "") + 
				(IsMonth05_1.HasValue ? ", @pIsMonth05_1 = " + Utils.valNull(IsMonth05_1.ToString(), true) : "") + 
				(IsMonth06_1.HasValue ? ", @pIsMonth06_1 = " + Utils.valNull(IsMonth06_1.ToString(), true) : "") + 
				(IsMonth07_1.HasValue ? ", @pIsMonth07_1 = " + Utils.valNull(IsMonth07_1.ToString(), true) : "") + 
				(IsMonth08_1.HasValue ? ", @pIsMonth08_1 = " + Utils.valNull(IsMonth08_1.ToString(), true) : "") + 
				(IsMonth09_1.HasValue ? ", @pIsMonth09_1 = " + Utils.valNull(IsMonth09_1.ToString(), true) : "") + 
				(IsMonth10_1.HasValue ? ", @pIsMonth10_1 = " + Utils.valNull(IsMonth10_1.ToString(), true) : "") + 
				(IsMonth11_1.HasValue ? ", @pIsMonth11_1 = " + Utils.valNull(IsMonth11_1.ToString(), true) : "") + 
				(IsMonth12_1.HasValue ? ", @pIsMonth12_1 = " + Utils.valNull(IsMonth12_1.ToString(), true) : "") + 
				(IsBySchedule_1.HasValue ? ", @pIsBySchedule_1 = " + Utils.valNull(IsBySchedule_1.ToString(), true) : "") + 
				(MinViolationCount_1.HasValue ? ", @pMinViolationCount_1 = " + Utils.valNull(MinViolationCount_1.ToString(), true) : "") + 
				(MinViolationCount_2.HasValue ? ", @pMinViolationCount_2 = " + Utils.valNull(MinViolationCount_2.ToString(), true) : "") + 
				(MaxViolationCount_1.HasValue ? ", @pMaxViolationCount_1 = " + Utils.valNull(MaxViolationCount_1.ToString(), true) : "") + 
				(MaxViolationCount_2.HasValue ? ", @pMaxViolationCount_2 = " + Utils.valNull(MaxViolationCount_2.ToString(), true) : "") + 
				(PostingChartFK_1.HasValue ? ", @pPostingChartFK_1 = " + Utils.valNull(PostingChartFK_1.ToString(), true) : "") + 
				(PostingChartFK_2.HasValue ? ", @pPostingChartFK_2 = " + Utils.valNull(PostingChartFK_2.ToString(), true) : "") + 
				(Notes_1 != null ? ", @pNotes_1 = " + Utils.valNull(Notes_1, false) : "") ;
		}
	}

}
