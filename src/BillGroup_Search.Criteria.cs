using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillGroup_Search
	{
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1
		{ 
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BillGroupName_1;

		[Display(Name="BillGroupName")]
		[MaxLength(50)]
		public string BillGroupName_1
		{ 
			get { return _BillGroupName_1; }
			set { _BillGroupName_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DueDays_1;

		[Display(Name="DueDays")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? DueDays_1
		{ 
			get { return _DueDays_1; }
			set { _DueDays_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _EarlyPaymentDiscountRate_1;

		[Display(Name="EarlyPaymentDiscountRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? EarlyPaymentDiscountRate_1
		{ 
			get { return _EarlyPaymentDiscountRate_1; }
			set { _EarlyPaymentDiscountRate_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _LatePaymentInterestRate_1;

		[Display(Name="LatePaymentInterestRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? LatePaymentInterestRate_1
		{ 
			get { return _LatePaymentInterestRate_1; }
			set { _LatePaymentInterestRate_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EarlyPaymentDaysForDiscount_1;

		[Display(Name="EarlyPaymentDaysForDiscount")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EarlyPaymentDaysForDiscount_1
		{ 
			get { return _EarlyPaymentDaysForDiscount_1; }
			set { _EarlyPaymentDaysForDiscount_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _LatePaymentDaysForInterest_1;

		[Display(Name="LatePaymentDaysForInterest")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? LatePaymentDaysForInterest_1
		{ 
			get { return _LatePaymentDaysForInterest_1; }
			set { _LatePaymentDaysForInterest_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes1_1;

		[Display(Name="Notes1")]
		[MaxLength(500)]
		public string Notes1_1
		{ 
			get { return _Notes1_1; }
			set { _Notes1_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes2_1;

		[Display(Name="Notes2")]
		[MaxLength(500)]
		public string Notes2_1
		{ 
			get { return _Notes2_1; }
			set { _Notes2_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes3_1;

		[Display(Name="Notes3")]
		[MaxLength(500)]
		public string Notes3_1
		{ 
			get { return _Notes3_1; }
			set { _Notes3_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes4_1;

		[Display(Name="Notes4")]
		[MaxLength(500)]
		public string Notes4_1
		{ 
			get { return _Notes4_1; }
			set { _Notes4_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Email_1;

		[Display(Name="Email")]
		[MaxLength(150)]
		public string Email_1
		{ 
			get { return _Email_1; }
			set { _Email_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DepartmentFK_1;

		[Display(Name="DepartmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? DepartmentFK_1
		{ 
			get { return _DepartmentFK_1; }
			set { _DepartmentFK_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BelongsTo_1;

		[Display(Name="BelongsTo")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? BelongsTo_1
		{ 
			get { return _BelongsTo_1; }
			set { _BelongsTo_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK_1;

		[Display(Name="ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? ParentFK_1
		{ 
			get { return _ParentFK_1; }
			set { _ParentFK_1 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
		public int? EntryID_2
		{ 
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BillGroupName_2;

		[Display(Name="BillGroupName")]
		[MaxLength(50)]
		public string BillGroupName_2
		{ 
			get { return _BillGroupName_2; }
			set { _BillGroupName_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DueDays_2;

		[Display(Name="DueDays")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="DueDays_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
		public int? DueDays_2
		{ 
			get { return _DueDays_2; }
			set { _DueDays_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _EarlyPaymentDiscountRate_2;

		[Display(Name="EarlyPaymentDiscountRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName="EarlyPaymentDiscountRate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
		public decimal? EarlyPaymentDiscountRate_2
		{ 
			get { return _EarlyPaymentDiscountRate_2; }
			set { _EarlyPaymentDiscountRate_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _LatePaymentInterestRate_2;

		[Display(Name="LatePaymentInterestRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName="LatePaymentInterestRate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
		public decimal? LatePaymentInterestRate_2
		{ 
			get { return _LatePaymentInterestRate_2; }
			set { _LatePaymentInterestRate_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EarlyPaymentDaysForDiscount_2;

		[Display(Name="EarlyPaymentDaysForDiscount")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EarlyPaymentDaysForDiscount_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
		public int? EarlyPaymentDaysForDiscount_2
		{ 
			get { return _EarlyPaymentDaysForDiscount_2; }
			set { _EarlyPaymentDaysForDiscount_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _LatePaymentDaysForInterest_2;

		[Display(Name="LatePaymentDaysForInterest")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="LatePaymentDaysForInterest_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
		public int? LatePaymentDaysForInterest_2
		{ 
			get { return _LatePaymentDaysForInterest_2; }
			set { _LatePaymentDaysForInterest_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes1_2;

		[Display(Name="Notes1")]
		[MaxLength(500)]
		public string Notes1_2
		{ 
			get { return _Notes1_2; }
			set { _Notes1_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes2_2;

		[Display(Name="Notes2")]
		[MaxLength(500)]
		public string Notes2_2
		{ 
			get { return _Notes2_2; }
			set { _Notes2_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes3_2;

		[Display(Name="Notes3")]
		[MaxLength(500)]
		public string Notes3_2
		{ 
			get { return _Notes3_2; }
			set { _Notes3_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes4_2;

		[Display(Name="Notes4")]
		[MaxLength(500)]
		public string Notes4_2
		{ 
			get { return _Notes4_2; }
			set { _Notes4_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Email_2;

		[Display(Name="Email")]
		[MaxLength(150)]
		public string Email_2
		{ 
			get { return _Email_2; }
			set { _Email_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DepartmentFK_2;

		[Display(Name="DepartmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="DepartmentFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
		public int? DepartmentFK_2
		{ 
			get { return _DepartmentFK_2; }
			set { _DepartmentFK_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BelongsTo_2;

		[Display(Name="BelongsTo")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="BelongsTo_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
		public int? BelongsTo_2
		{ 
			get { return _BelongsTo_2; }
			set { _BelongsTo_2 = value; }
		}
		
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK_2;

		[Display(Name="ParentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="ParentFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")] 
		public int? ParentFK_2
		{ 
			get { return _ParentFK_2; }
			set { _ParentFK_2 = value; }
		}
                                     
        string _SysDataSP = "PUB_BillGroups_S";
                                     
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in BillGroup_Search.cs
        public string Search()
        {
            return "{ call " + SysDataSP +
            "(\r\n" + "@p_Source_ID" + " = " + "select" +
            ",\r\n" + "@p_UserEntryId" + " = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
            ",\r\n" + "@p_SessionID" + " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            (!this.EntryID_1.HasValue ? "" : ",\r\n" + "@EntryID_1" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +
            (!this.EntryID_2.HasValue ? "" : ",\r\n" + "@EntryID_2" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
            (this.BillGroupName_1 == null ? "" : ",\r\n" + "@BillGroupName_1" + " = " + "N" + ErpWeb.Services.MyCode.Utils.valNull(BillGroupName_1, false)) +
            (!this.DueDays_1.HasValue ? "" : ",\r\n" + "@DueDays_1" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.DueDays_1.ToString(), true)) +
            (!this.DueDays_2.HasValue ? "" : ",\r\n" + "@DueDays_2" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.DueDays_2.ToString(), true)) +
            (!this.EarlyPaymentDiscountRate_1.HasValue ? "" : ",\r\n" + "@EarlyPaymentDiscountRate_1" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.EarlyPaymentDiscountRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!this.EarlyPaymentDiscountRate_2.HasValue ? "" : ",\r\n" + "@EarlyPaymentDiscountRate_2" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.EarlyPaymentDiscountRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!this.LatePaymentInterestRate_1.HasValue ? "" : ",\r\n" + "@LatePaymentInterestRate_1" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.LatePaymentInterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!this.LatePaymentInterestRate_2.HasValue ? "" : ",\r\n" + "@LatePaymentInterestRate_2" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.LatePaymentInterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!this.EarlyPaymentDaysForDiscount_1.HasValue ? "" : ",\r\n" + "@EarlyPaymentDaysForDiscount_1" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.EarlyPaymentDaysForDiscount_1.ToString(), true)) +
            (!this.EarlyPaymentDaysForDiscount_2.HasValue ? "" : ",\r\n" + "@EarlyPaymentDaysForDiscount_2" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.EarlyPaymentDaysForDiscount_2.ToString(), true)) +
            (!this.LatePaymentDaysForInterest_1.HasValue ? "" : ",\r\n" + "@LatePaymentDaysForInterest_1" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.LatePaymentDaysForInterest_1.ToString(), true)) +
            (!this.LatePaymentDaysForInterest_2.HasValue ? "" : ",\r\n" + "@LatePaymentDaysForInterest_2" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.LatePaymentDaysForInterest_2.ToString(), true)) +
            (this.Notes1_1 == null ? "" : ",\r\n" + "@Notes1_1" + " = " + "N" + ErpWeb.Services.MyCode.Utils.valNull(Notes1_1, false)) +
            (this.Notes2_1 == null ? "" : ",\r\n" + "@Notes2_1" + " = " + "N" + ErpWeb.Services.MyCode.Utils.valNull(Notes2_1, false)) +
            (this.Notes3_1 == null ? "" : ",\r\n" + "@Notes3_1" + " = " + "N" + ErpWeb.Services.MyCode.Utils.valNull(Notes3_1, false)) +
            (this.Notes4_1 == null ? "" : ",\r\n" + "@Notes4_1" + " = " + "N" + ErpWeb.Services.MyCode.Utils.valNull(Notes4_1, false)) +
            (this.Email_1 == null ? "" : ",\r\n" + "@Email_1" + " = " + "N" + ErpWeb.Services.MyCode.Utils.valNull(Email_1, false)) +
            (!this.DepartmentFK_1.HasValue ? "" : ",\r\n" + "@DepartmentFK_1" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.DepartmentFK_1.ToString(), true)) +
            (!this.DepartmentFK_2.HasValue ? "" : ",\r\n" + "@DepartmentFK_2" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.DepartmentFK_2.ToString(), true)) +
            (!this.BelongsTo_1.HasValue ? "" : ",\r\n" + "@BelongsTo_1" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.BelongsTo_1.ToString(), true)) +
            (!this.BelongsTo_2.HasValue ? "" : ",\r\n" + "@BelongsTo_2" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.BelongsTo_2.ToString(), true)) +
            (!this.ParentFK_1.HasValue ? "" : ",\r\n" + "@ParentFK_1" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_1.ToString(), true)) +
            (!this.ParentFK_2.HasValue ? "" : ",\r\n" + "@ParentFK_2" + " = " + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_2.ToString(), true)) + ")}";
        }
        #endif
	}
}
