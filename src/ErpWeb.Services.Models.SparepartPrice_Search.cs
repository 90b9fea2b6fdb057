namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SparepartPrice_Search
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? entryID1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? sparepartFK1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? price1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.DateTime? dateStarted1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.DateTime? dateStopped1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? discountedPrice1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private string promoCode1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? sellerFK1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? entryID2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? sparepartFK2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? price2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.DateTime? dateStarted2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.DateTime? dateStopped2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? discountedPrice2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private string promoCode2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? sellerFK2;

		private string sysDataSP = global::A.OTWB.B(1280058);

		public SparepartPrice_Search()
		{
		}

		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get
			{
				return entryID1;
			}
			set
			{
				entryID1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "SparepartFK")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SparepartFK_1
		{
			get
			{
				return sparepartFK1;
			}
			set
			{
				sparepartFK1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Currency)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "Price")]
		public decimal? Price_1
		{
			get
			{
				return price1;
			}
			set
			{
				price1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
		[global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Date)]
		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public global::System.DateTime? DateStarted_1
		{
			get
			{
				return dateStarted1;
			}
			set
			{
				dateStarted1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Date)]
		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "DateStopped")]
		public global::System.DateTime? DateStopped_1
		{
			get
			{
				return dateStopped1;
			}
			set
			{
				dateStopped1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Currency)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "DiscountedPrice")]
		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DiscountedPrice_1
		{
			get
			{
				return discountedPrice1;
			}
			set
			{
				discountedPrice1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "PromoCode")]
		[global::System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string PromoCode_1
		{
			get
			{
				return promoCode1;
			}
			set
			{
				promoCode1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "SellerFK")]
		public int? SellerFK_1
		{
			get
			{
				return sellerFK1;
			}
			set
			{
				sellerFK1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public int? EntryID_2
		{
			get
			{
				return entryID2;
			}
			set
			{
				entryID2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SparepartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "SparepartFK")]
		public int? SparepartFK_2
		{
			get
			{
				return sparepartFK2;
			}
			set
			{
				sparepartFK2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Price_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "Price")]
		public decimal? Price_2
		{
			get
			{
				return price2;
			}
			set
			{
				price2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public global::System.DateTime? DateStarted_2
		{
			get
			{
				return dateStarted2;
			}
			set
			{
				dateStarted2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Date)]
		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "DateStopped")]
		[GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public global::System.DateTime? DateStopped_2
		{
			get
			{
				return dateStopped2;
			}
			set
			{
				dateStopped2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.DataTypeAttribute(global::System.ComponentModel.DataAnnotations.DataType.Currency)]
		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DiscountedPrice_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "DiscountedPrice")]
		public decimal? DiscountedPrice_2
		{
			get
			{
				return discountedPrice2;
			}
			set
			{
				discountedPrice2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "PromoCode")]
		[global::System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string PromoCode_2
		{
			get
			{
				return promoCode2;
			}
			set
			{
				promoCode2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::System.ComponentModel.DataAnnotations.Display(Name = "SellerFK")]
		[GenericCompare(CompareToPropertyName = "SellerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? SellerFK_2
		{
			get
			{
				return sellerFK2;
			}
			set
			{
				sellerFK2 = value;
			}
		}

		public string SysDataSP
		{
			private get
			{
				return sysDataSP;
			}
			set
			{
				sysDataSP = value;
			}
		}

		#if REPEAT // built in SparepartPrice_Search.cs
		public string Search()
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(global::Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(global::Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1.HasValue ? (global::A.OTWB.B(16669) + global::ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "") + (!EntryID_2.HasValue ? "" : (global::A.OTWB.B(16700) + global::ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))) + (!SparepartFK_1.HasValue ? "" : (global::A.OTWB.B(1279262) + global::ErpWeb.Services.MyCode.Utils.valNull(SparepartFK_1.ToString(), true))) + (!SparepartFK_2.HasValue ? "" : (global::A.OTWB.B(1279301) + global::ErpWeb.Services.MyCode.Utils.valNull(SparepartFK_2.ToString(), true))) + (!Price_1.HasValue ? "" : (global::A.OTWB.B(1257746) + global::ErpWeb.Services.MyCode.Utils.valNull(Price_1.ToString(), true))) + (!Price_2.HasValue ? "" : (global::A.OTWB.B(1257773) + global::ErpWeb.Services.MyCode.Utils.valNull(Price_2.ToString(), true))) + (!DateStarted_1.HasValue ? "" : (global::A.OTWB.B(178282) + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)))) + (!DateStarted_2.HasValue ? "" : (global::A.OTWB.B(178321) + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)))) + (!DateStopped_1.HasValue ? "" : (global::A.OTWB.B(178360) + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)))) + (!DateStopped_2.HasValue ? "" : (global::A.OTWB.B(178399) + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)))) + (!DiscountedPrice_1.HasValue ? "" : (global::A.OTWB.B(1280099) + global::ErpWeb.Services.MyCode.Utils.valNull(DiscountedPrice_1.ToString(), true))) + (!DiscountedPrice_2.HasValue ? "" : (global::A.OTWB.B(1280146) + global::ErpWeb.Services.MyCode.Utils.valNull(DiscountedPrice_2.ToString(), true))) + ((PromoCode_1 == null) ? "" : (global::A.OTWB.B(1280193) + global::ErpWeb.Services.MyCode.Utils.valNull(PromoCode_1, false))) + (!SellerFK_1.HasValue ? "" : (global::A.OTWB.B(1280228) + global::ErpWeb.Services.MyCode.Utils.valNull(SellerFK_1.ToString(), true))) + (!SellerFK_2.HasValue ? "" : (global::A.OTWB.B(1280261) + global::ErpWeb.Services.MyCode.Utils.valNull(SellerFK_2.ToString(), true)));
		}
		#endif
	}
}
