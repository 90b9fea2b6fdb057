using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class NuisanceType_Search
	{
		int? _EntryID_1;
		string _NuisanceTypeName_1;
		int? _ViolationCount_1;
		decimal? _ViolationFee_1;
		int? _CurrencyFK_1;
		int? _PayWithinDays_1;
		int? _RevenueFK_1;
		int? _PostingChartFK_1;
		int? _EntryID_2;
		string _NuisanceTypeName_2;
		int? _ViolationCount_2;
		decimal? _ViolationFee_2;
		int? _CurrencyFK_2;
		int? _PayWithinDays_2;
		int? _RevenueFK_2;
		int? _PostingChartFK_2;

		[Display(Name="EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1 {
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}
		[MaxLength(150)]
		[Display(Name="NuisanceTypeName")]
		public string NuisanceTypeName_1 {
			get { return _NuisanceTypeName_1; }
			set { _NuisanceTypeName_1 = value; }
		}
		[Display(Name="ViolationCount")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? ViolationCount_1 {
			get { return _ViolationCount_1; }
			set { _ViolationCount_1 = value; }
		}
		[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Currency)]
		[Display(Name="ViolationFee")]
		public decimal? ViolationFee_1 {
			get { return _ViolationFee_1; }
			set { _ViolationFee_1 = value; }
		}
		[Display(Name="CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? CurrencyFK_1 {
			get { return _CurrencyFK_1; }
			set { _CurrencyFK_1 = value; }
		}
		[Display(Name="PayWithinDays")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? PayWithinDays_1 {
			get { return _PayWithinDays_1; }
			set { _PayWithinDays_1 = value; }
		}
		[Display(Name="RevenueFK")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? RevenueFK_1 {
			get { return _RevenueFK_1; }
			set { _RevenueFK_1 = value; }
		}
		[Display(Name="PostingChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? PostingChartFK_1 {
			get { return _PostingChartFK_1; }
			set { _PostingChartFK_1 = value; }
		}
		[Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_2 {
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}
		[Display(Name="NuisanceTypeName")]
		[MaxLength(150)]
		public string NuisanceTypeName_2 {
			get { return _NuisanceTypeName_2; }
			set { _NuisanceTypeName_2 = value; }
		}
		[Display(Name="ViolationCount")]
		[GenericCompare(CompareToPropertyName="ViolationCount_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? ViolationCount_2 {
			get { return _ViolationCount_2; }
			set { _ViolationCount_2 = value; }
		}
		[DataType(DataType.Currency)]
		[Display(Name="ViolationFee")]
		[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName="ViolationFee_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public decimal? ViolationFee_2 {
			get { return _ViolationFee_2; }
			set { _ViolationFee_2 = value; }
		}
		[Display(Name="CurrencyFK")]
		[GenericCompare(CompareToPropertyName="CurrencyFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? CurrencyFK_2 {
			get { return _CurrencyFK_2; }
			set { _CurrencyFK_2 = value; }
		}
		[Display(Name="PayWithinDays")]
		[GenericCompare(CompareToPropertyName="PayWithinDays_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? PayWithinDays_2 {
			get { return _PayWithinDays_2; }
			set { _PayWithinDays_2 = value; }
		}
		[Display(Name="RevenueFK")]
		[GenericCompare(CompareToPropertyName="RevenueFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? RevenueFK_2 {
			get { return _RevenueFK_2; }
			set { _RevenueFK_2 = value; }
		}
		[Display(Name="PostingChartFK")]
		[GenericCompare(CompareToPropertyName="PostingChartFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? PostingChartFK_2 {
			get { return _PostingChartFK_2; }
			set { _PostingChartFK_2 = value; }
		}
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#if REPEAT // built in NuisanceType_Search.cs
		public string Search()
		{
			return global::A.OTWB.B(5722)+SysDataSP+global::A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))+global::A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))+(EntryID_1 == null ? "" : global::A.OTWB.B(16669)+Utils.valNull(EntryID_1.ToString(), true))+(EntryID_2 == null ? "" : global::A.OTWB.B(16700)+Utils.valNull(EntryID_2.ToString(), true))+(NuisanceTypeName_1 == null ? "" : global::A.OTWB.B(514108)+Utils.valNull(NuisanceTypeName_1, false))+(ViolationCount_1 == null ? "" : global::A.OTWB.B(514157)+Utils.valNull(ViolationCount_1.ToString(), true))+(ViolationCount_2 == null ? "" : global::A.OTWB.B(514202)+Utils.valNull(ViolationCount_2.ToString(), true))+(ViolationFee_1 == null ? "" : global::A.OTWB.B(514247)+Utils.valNull(ViolationFee_1.ToString(), true))+(ViolationFee_2 == null ? "" : global::A.OTWB.B(514288)+Utils.valNull(ViolationFee_2.ToString(), true))+(CurrencyFK_1 == null ? "" : global::A.OTWB.B(190519)+Utils.valNull(CurrencyFK_1.ToString(), true))+(CurrencyFK_2 == null ? "" : global::A.OTWB.B(190556)+Utils.valNull(CurrencyFK_2.ToString(), true))+(PayWithinDays_1 == null ? "" : global::A.OTWB.B(514329)+Utils.valNull(PayWithinDays_1.ToString(), true))+(PayWithinDays_2 == null ? "" : global::A.OTWB.B(514372)+Utils.valNull(PayWithinDays_2.ToString(), true))+(RevenueFK_1 == null ? "" : global::A.OTWB.B(236471)+Utils.valNull(RevenueFK_1.ToString(), true))+(RevenueFK_2 == null ? "" : global::A.OTWB.B(236506)+Utils.valNull(RevenueFK_2.ToString(), true))+(PostingChartFK_1 == null ? "" : global::A.OTWB.B(17413)+Utils.valNull(PostingChartFK_1.ToString(), true))+(PostingChartFK_2 == null ? "" : global::A.OTWB.B(17458)+Utils.valNull(PostingChartFK_2.ToString(), true));
		}
		#endif
		string _SysDataSP = global::A.OTWB.B(514071);
	}
}
