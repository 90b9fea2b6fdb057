using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayrollServicePayment_Search {
        #region properties
        #if REPEAT // built in PayrollServicePayment_Search.cs
        public PayrollServicePayment_Search() { }
        #endif
        #region Start Values
        int? _EntryID_1;
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}
		int? _PayrollServiceFK_1;
		[Display(Name = "PayrollServiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PayrollServiceFK_1
		{
			get { return _PayrollServiceFK_1; }
			set { _PayrollServiceFK_1 = value; }
		}
		decimal? _AmountPaid_1;
		[Display(Name = "AmountPaid")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		public decimal? AmountPaid_1
		{
			get { return _AmountPaid_1; }
			set { _AmountPaid_1 = value; }
		}
		int? _PaymentGatewayFK_1;
		[Display(Name = "PaymentGatewayFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PaymentGatewayFK_1
		{
			get { return _PaymentGatewayFK_1; }
			set { _PaymentGatewayFK_1 = value; }
		}
		string _GatewayReference_1;
		[Display(Name = "GatewayReference")]
        [MaxLength(150)]
		public string GatewayReference_1
		{
			get { return _GatewayReference_1; }
			set { _GatewayReference_1 = value; }
		}
		DateTime? _DateRequested_1;
        [DataType(DataType.Date)]
		[Display(Name = "DateRequested")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? DateRequested_1
		{
			get { return _DateRequested_1; }
			set { _DateRequested_1 = value; }
		}
		DateTime? _DateCompleted_1;
		[Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? DateCompleted_1
		{
			get { return _DateCompleted_1; }
			set { _DateCompleted_1 = value; }
		}
		bool? _IsCompletedOk_1;
		[Display(Name = "IsCompletedOk")]
		public bool? IsCompletedOk_1
		{
			get { return _IsCompletedOk_1; }
			set { _IsCompletedOk_1 = value; }
		}
        #endregion

        #region End Values
        int? _EntryID_2;
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}
		int? _PayrollServiceFK_2;
		[Display(Name = "PayrollServiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PayrollServiceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PayrollServiceFK_2
		{
			get { return _PayrollServiceFK_2; }
			set { _PayrollServiceFK_2 = value; }
		}
		decimal? _AmountPaid_2;
		[Display(Name = "AmountPaid")]
        [DataType(DataType.Currency)]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "AmountPaid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		public decimal? AmountPaid_2
		{
			get { return _AmountPaid_2; }
			set { _AmountPaid_2 = value; }
		}
		int? _PaymentGatewayFK_2;
		[Display(Name = "PaymentGatewayFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PaymentGatewayFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PaymentGatewayFK_2
		{
			get { return _PaymentGatewayFK_2; }
			set { _PaymentGatewayFK_2 = value; }
		}
		string _GatewayReference_2;
		[Display(Name = "GatewayReference")]
        [MaxLength(150)]
		public string GatewayReference_2
		{
			get { return _GatewayReference_2; }
			set { _GatewayReference_2 = value; }
		}
		DateTime? _DateRequested_2;
		[Display(Name = "DateRequested")]
        [DataType(DataType.Date)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateRequested_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? DateRequested_2
		{
			get { return _DateRequested_2; }
			set { _DateRequested_2 = value; }
		}
		DateTime? _DateCompleted_2;
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "DateCompleted")]
		public DateTime? DateCompleted_2
		{
			get { return _DateCompleted_2; }
			set { _DateCompleted_2 = value; }
		}
		bool? _IsCompletedOk_2;
		[Display(Name = "IsCompletedOk")]
		public bool? IsCompletedOk_2
		{
			get { return _IsCompletedOk_2; }
			set { _IsCompletedOk_2 = value; }
		}
		#endregion
		string _SysDataSP = A.OTWB.B(1077270);
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion
		#region Search Function
		public string Search() {
			return (
			    A.OTWB.B(5722) +
			        SysDataSP + A.OTWB.B(16373) +
                    Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
                    Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
				(_EntryID_1 == null ? "" : A.OTWB.B(16669) + Utils.valNull(_EntryID_1.ToString(), true)) +
				(_EntryID_2 == null ? "" : A.OTWB.B(16700) + Utils.valNull(_EntryID_2.ToString(), true)) +
				(_PayrollServiceFK_1 == null ? "" : A.OTWB.B(286754) + Utils.valNull(_PayrollServiceFK_1.ToString(), true)) +
				(_PayrollServiceFK_2 == null ? "" : A.OTWB.B(286803) + Utils.valNull(_PayrollServiceFK_2.ToString(), true)) +
				(_AmountPaid_1 == null ? "" : A.OTWB.B(283334) + Utils.valNull(_AmountPaid_1.ToString(), true)) +
				(_AmountPaid_2 == null ? "" : A.OTWB.B(283371) + Utils.valNull(_AmountPaid_2.ToString(), true)) +
				(_PaymentGatewayFK_1 == null ? "" : A.OTWB.B(286852) + Utils.valNull(_PaymentGatewayFK_1.ToString(), true)) +
				(_PaymentGatewayFK_2 == null ? "" : A.OTWB.B(286901) + Utils.valNull(_PaymentGatewayFK_2.ToString(), true)) +
				(_GatewayReference_1 == null ? "" : A.OTWB.B(286950) + Utils.valNull(_GatewayReference_1, false)) +
				(_DateRequested_1 == null ? "" : A.OTWB.B(490976) + Utils.valNull(Utils.ToDateString(_DateRequested_1))) +
				(_DateRequested_2 == null ? "" : A.OTWB.B(491019) + Utils.valNull(Utils.ToDateString(_DateRequested_2))) +
				(_DateCompleted_1 == null ? "" : A.OTWB.B(192288) + Utils.valNull(Utils.ToDateString(_DateCompleted_1))) +
				(_DateCompleted_2 == null ? "" : A.OTWB.B(192331) + Utils.valNull(Utils.ToDateString(_DateCompleted_2))) +
				(_IsCompletedOk_1 == null ? "" : A.OTWB.B(578487) + Utils.valNull(_IsCompletedOk_1.ToString(), true))
			);
		}
		#endregion // Search Function
	}
}
