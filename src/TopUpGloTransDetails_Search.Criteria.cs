using System.Globalization;
using System;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class TopUpGloTransDetails_Search
    {		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public Nullable<int> EntryID_1 { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> EntryID_2 { get; set; }		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TopUpGloTransFK")]
		public Nullable<int> TopUpGloTransFK_1 { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TopUpGloTransFK")]
		[GenericCompare(CompareToPropertyName = "TopUpGloTransFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> TopUpGloTransFK_2 { get; set; }		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TopupGloProductFK")]
		public Nullable<int> TopupGloProductFK_1 { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TopupGloProductFK")]
		[GenericCompare(CompareToPropertyName = "TopupGloProductFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> TopupGloProductFK_2 { get; set; }		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TopupGloPrincipalFK")]
		public Nullable<int> TopupGloPrincipalFK_1 { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TopupGloPrincipalFK")]
		[GenericCompare(CompareToPropertyName = "TopupGloPrincipalFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> TopupGloPrincipalFK_2 { get; set; }		
		[MaxLength(250)]
		[Display(Name = "Response")]
		public string Response_1 { get; set; }


		[MaxLength(250)]
		[Display(Name = "Response")]
		public string Response_2 { get; set; }		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TopUpGloClientFK")]
		public Nullable<int> TopUpGloClientFK_1 { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TopUpGloClientFK")]
		[GenericCompare(CompareToPropertyName = "TopUpGloClientFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> TopUpGloClientFK_2 { get; set; }		
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Amount")]
		public Nullable<decimal> Amount_1 { get; set; }


		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Amount")]
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<decimal> Amount_2 { get; set; }		
		[MaxLength(500)]
		[Display(Name = "ErsReference")]
		public string ErsReference_1 { get; set; }


		[MaxLength(500)]
		[Display(Name = "ErsReference")]
		public string ErsReference_2 { get; set; }		
		[MaxLength(50)]
		[Display(Name = "ResultCode")]
		public string ResultCode_1 { get; set; }


		[MaxLength(50)]
		[Display(Name = "ResultCode")]
		public string ResultCode_2 { get; set; }		
		[MaxLength(2000)]
		[Display(Name = "ResultDescription")]
		public string ResultDescription_1 { get; set; }


		[MaxLength(2000)]
		[Display(Name = "ResultDescription")]
		public string ResultDescription_2 { get; set; }		
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "SenderAccountBalance")]
		public Nullable<decimal> SenderAccountBalance_1 { get; set; }


		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "SenderAccountBalance")]
		[GenericCompare(CompareToPropertyName = "SenderAccountBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<decimal> SenderAccountBalance_2 { get; set; }		
		[MaxLength(100)]
		[Display(Name = "status")]
		public string status_1 { get; set; }


		[MaxLength(100)]
		[Display(Name = "status")]
		public string status_2 { get; set; }		
		[MaxLength(100)]
		[Display(Name = "Msisdn")]
		public string Msisdn_1 { get; set; }


		[MaxLength(100)]
		[Display(Name = "Msisdn")]
		public string Msisdn_2 { get; set; }		
		[MaxLength(100)]
		[Display(Name = "ProductDetailsSerialKey")]
		public string ProductDetailsSerialKey_1 { get; set; }


		[MaxLength(100)]
		[Display(Name = "ProductDetailsSerialKey")]
		public string ProductDetailsSerialKey_2 { get; set; }		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "ProductDetailsExpiryDate")]
		public Nullable<DateTime> ProductDetailsExpiryDate_1 { get; set; }


		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "ProductDetailsExpiryDate")]
		[GenericCompare(CompareToPropertyName = "ProductDetailsExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<DateTime> ProductDetailsExpiryDate_2 { get; set; }	
		
		private string sysDataSP = "spTopUpGlo_TopUpGloTransDetails_Search";
		#if REPEAT // built in TopUpGloTransDetails_Search.cs
		public string SysDataSP { set { sysDataSP = value; } private get { return sysDataSP; } }	
		#endif

        /// <summary>
        /// Full content of the search statement
        /// </summary>
        /// <returns>The SQL statement</returns>
        #if REPEAT // built in TopUpGloTransDetails_Search.cs
        public string Search()
		{
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (TopUpGloTransFK_1.HasValue ? ",@TopUpGloTransFK_1=" + Utils.valNull(TopUpGloTransFK_1.ToString(), true) : "")
				+ (TopUpGloTransFK_2.HasValue ? ",@TopUpGloTransFK_2=" + Utils.valNull(TopUpGloTransFK_2.ToString(), true) : "")
				+ (TopupGloProductFK_1.HasValue ? ",@TopupGloProductFK_1=" + Utils.valNull(TopupGloProductFK_1.ToString(), true) : "")
				+ (TopupGloProductFK_2.HasValue ? ",@TopupGloProductFK_2=" + Utils.valNull(TopupGloProductFK_2.ToString(), true) : "")
				+ (TopupGloPrincipalFK_1.HasValue ? ",@TopupGloPrincipalFK_1=" + Utils.valNull(TopupGloPrincipalFK_1.ToString(), true) : "")
				+ (TopupGloPrincipalFK_2.HasValue ? ",@TopupGloPrincipalFK_2=" + Utils.valNull(TopupGloPrincipalFK_2.ToString(), true) : "")
				+ (Response_1 != null ? ",@Response_1=" + Utils.valNull(Response_1, false) : "")
				+ (TopUpGloClientFK_1.HasValue ? ",@TopUpGloClientFK_1=" + Utils.valNull(TopUpGloClientFK_1.ToString(), true) : "")
				+ (TopUpGloClientFK_2.HasValue ? ",@TopUpGloClientFK_2=" + Utils.valNull(TopUpGloClientFK_2.ToString(), true) : "")
				+ (Amount_1.HasValue ? ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (Amount_2.HasValue ? ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (ErsReference_1 != null ? ",@ErsReference_1=" + Utils.valNull(ErsReference_1, false) : "")
				+ (ResultCode_1 != null ? ",@ResultCode_1=" + Utils.valNull(ResultCode_1, false) : "")
				+ (SenderAccountBalance_1.HasValue ? ",@SenderAccountBalance_1=" + Utils.valNull(SenderAccountBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (SenderAccountBalance_2.HasValue ? ",@SenderAccountBalance_2=" + Utils.valNull(SenderAccountBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (status_1 != null ? ",@status_1=" + Utils.valNull(status_1, false) : "")
				+ (Msisdn_1 != null ? ",@Msisdn_1=" + Utils.valNull(Msisdn_1, false) : "")
				+ (ProductDetailsSerialKey_1 != null ? ",@ProductDetailsSerialKey_1=" + Utils.valNull(ProductDetailsSerialKey_1, false) : "")
				+ (ProductDetailsExpiryDate_1.HasValue ? ",@ProductDetailsExpiryDate_1=" + Utils.valNull(Utils.ToDateString(ProductDetailsExpiryDate_1)) : "")
				+ (ProductDetailsExpiryDate_2.HasValue ? ",@ProductDetailsExpiryDate_2=" + Utils.valNull(Utils.ToDateString(ProductDetailsExpiryDate_2)) : "");
        }
        #endif
	}
}
