using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleOwnershipChangeFee_Search
    {
        #if REPEAT // built in VehicleOwnershipChangeFee_Search.cs
        public VehicleOwnershipChangeFee_Search()
        {
        }
        #endif


		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 {get;set;}
	
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "VehicleClassFK")]
		public int? VehicleClassFK_1 { get; set; }
	
		[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Currency)]
		[Display(Name = "OwnershipChangeFee")]
		public decimal? OwnershipChangeFee_1 { get; set; }
	
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public int? CurrencyFK_1 { get; set; }
	
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "FeeFrequencyFK")]
		public int? FeeFrequencyFK_1 { get; set; }
	
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[Display(Name = "StartDate")]
		public DateTime? StartDate_1 { get; set; }
	
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[Display(Name = "ExpiryDate")]
		public DateTime? ExpiryDate_1 { get; set; }
	
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "PostingChartFK")]
		public int? PostingChartFK_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 {get;set;}
			
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VehicleClassFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "VehicleClassFK")]
		public int? VehicleClassFK_2 { get; set; }
		
		[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Currency)]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "OwnershipChangeFee_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "OwnershipChangeFee")]
		public decimal? OwnershipChangeFee_2 { get; set; }
		
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public int? CurrencyFK_2 { get; set; }
		
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FeeFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "FeeFrequencyFK")]
		public int? FeeFrequencyFK_2 { get; set; }
		
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "StartDate")]
		public DateTime? StartDate_2 { get; set; }
		
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "ExpiryDate")]
		public DateTime? ExpiryDate_2 { get; set; }
		
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "PostingChartFK")]
		public int? PostingChartFK_2 { get; set; }
		private string _SysDataSP = "SEL_VehicleOwnershipChangeFee_Search";
		public string SysDataSP {
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}

		#if REPEAT // built in VehicleOwnershipChangeFee_Search.cs
		public string Search()
		{
			return this.SysDataSP +
				" @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"")
				 + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,""))
				 + ((this.EntryID_1 == null)? "" : (", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)))
				 + ((this.EntryID_2 == null)? "" : (", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)))
				 + ((this.VehicleClassFK_1 == null)? "" : (", @VehicleClassFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.VehicleClassFK_1.ToString(), true)))
				 + ((this.VehicleClassFK_2 == null)? "" : (", @VehicleClassFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.VehicleClassFK_2.ToString(), true)))
				 + ((this.OwnershipChangeFee_1 == null)? "" : (", @OwnershipChangeFee_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.OwnershipChangeFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
				 + ((this.OwnershipChangeFee_2 == null)? "" : (", @OwnershipChangeFee_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.OwnershipChangeFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
				 + ((this.CurrencyFK_1 == null)? "" : (", @CurrencyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true)))
				 + ((this.CurrencyFK_2 == null)? "" : (", @CurrencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true)))
				 + ((this.FeeFrequencyFK_1 == null)? "" : (", @FeeFrequencyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.FeeFrequencyFK_1.ToString(), true)))
				 + ((this.FeeFrequencyFK_2 == null)? "" : (", @FeeFrequencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.FeeFrequencyFK_2.ToString(), true)))
				 + ((this.StartDate_1 == null)? "" : (", @StartDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.StartDate_1))))
				 + ((this.StartDate_2 == null)? "" : (", @StartDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.StartDate_2))))
				 + ((this.ExpiryDate_1 == null)? "" : (", @ExpiryDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ExpiryDate_1))))
				 + ((this.ExpiryDate_2 == null)? "" : (", @ExpiryDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ExpiryDate_2))))
				 + ((this.PostingChartFK_1 == null)? "" : (", @PostingChartFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PostingChartFK_1.ToString(), true)))
				 + ((this.PostingChartFK_2 == null)? "" : (", @PostingChartFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PostingChartFK_2.ToString(), true)))
			;		
		}
		#endif
    }
}
