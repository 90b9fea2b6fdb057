using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public partial class WsElvedorApiUploadTrans_Search
	{
		[Display(Name= "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_1 { get; set; }
		
		
        [Display(Name= "WsElvedorApiUploadFileFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> WsElvedorApiUploadFileFK_1 { get; set; }
		
		
        [Display(Name= "Amount")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[DataType(DataType.Currency)]
		public Nullable<decimal> Amount_1 { get; set; }
		
		
        [Display(Name= "PaymentDate")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> PaymentDate_1 { get; set; }
		
        [Display(Name= "Reference")]
		[MaxLength(50)]
		public string Reference_1 { get; set; }
		
		
        [Display(Name= "Remarks")]
		[MaxLength(100)]
		public string Remarks_1 { get; set; }
		
		
        [Display(Name= "VendorCode")]
		[MaxLength(50)]
		public string VendorCode_1 { get; set; }
		
		
        [Display(Name= "VendorName")]
		[MaxLength(250)]
		public string VendorName_1 { get; set; }
		
		
        [Display(Name= "VendorAcctNumber")]
		[MaxLength(50)]
		public string VendorAcctNumber_1 { get; set; }
		
		
        [Display(Name= "VendorBankCode")]
		[MaxLength(50)]
		public string VendorBankCode_1 { get; set; }
		
		
        [Display(Name= "ResponseDescription")]
		[MaxLength(250)]
		public string ResponseDescription_1 { get; set; }
		
		
        [Display(Name= "ResponseCode")]
		[MaxLength(10)]
		public string ResponseCode_1 { get; set; }
		
		
        [Display(Name= "VendorFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> VendorFK_1 { get; set; }
		
		
        [Display(Name= "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_2 { get; set; }
		
		
        [Display(Name= "WsElvedorApiUploadFileFK")]
		[GenericCompare(CompareToPropertyName = "WsElvedorApiUploadFileFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> WsElvedorApiUploadFileFK_2 { get; set; }
		
		
        [Display(Name= "Amount")]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[DataType(DataType.Currency)]
		public Nullable<decimal> Amount_2 { get; set; }
		
		
        [Display(Name= "PaymentDate")]
		[GenericCompare(CompareToPropertyName = "PaymentDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> PaymentDate_2 { get; set; }
		
        [Display(Name= "Reference")]
		[MaxLength(50)]
		public string Reference_2 { get; set; }
		
		
        [Display(Name= "Remarks")]
		[MaxLength(100)]
		public string Remarks_2 { get; set; }
		
		
        [Display(Name= "VendorCode")]
		[MaxLength(50)]
		public string VendorCode_2 { get; set; }
		
		
        [Display(Name= "VendorName")]
		[MaxLength(250)]
		public string VendorName_2 { get; set; }
		
		
        [Display(Name= "VendorAcctNumber")]
		[MaxLength(50)]
		public string VendorAcctNumber_2 { get; set; }
		
		
        [Display(Name= "VendorBankCode")]
		[MaxLength(50)]
		public string VendorBankCode_2 { get; set; }
		
		
        [Display(Name= "ResponseDescription")]
		[MaxLength(250)]
		public string ResponseDescription_2 { get; set; }
		
		
        [Display(Name= "ResponseCode")]
		[MaxLength(10)]
		public string ResponseCode_2 { get; set; }
		
		
        [Display(Name= "VendorFK")]
		[GenericCompare(CompareToPropertyName = "VendorFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> VendorFK_2 { get; set; }
		

		
		string _sysDataSP = "spws_ElvedorApiUploadTrans_searchSearch";
		#if REPEAT // built in WsElvedorApiUploadTrans.cs
		public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
		#endif
		
		
		// Generate the Search Text
		#if REPEAT // built in WsElvedorApiUploadTrans.cs
		public string Search()
		{
			string SearchTxt = "Exec " + SysDataSP; 
			SearchTxt += " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +  ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"));
			SearchTxt += EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "";
			SearchTxt += EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "";
			SearchTxt += WsElvedorApiUploadFileFK_1.HasValue ? ", @WsElvedorApiUploadFileFK_1 = " + Utils.valNull(WsElvedorApiUploadFileFK_1.ToString(), true) : "";
			SearchTxt += WsElvedorApiUploadFileFK_2.HasValue ? ", @WsElvedorApiUploadFileFK_2 = " + Utils.valNull(WsElvedorApiUploadFileFK_2.ToString(), true) : "";
			SearchTxt += Amount_1.HasValue ? ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
			SearchTxt += Amount_2.HasValue ? ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
			SearchTxt += PaymentDate_1.HasValue ? ", @PaymentDate_1 = " + Utils.valNull(Utils.ToDateString(PaymentDate_1)) : "";
			SearchTxt += PaymentDate_2.HasValue ? ", @PaymentDate_2 = " + Utils.valNull(Utils.ToDateString(PaymentDate_2)) : "";
			SearchTxt += Reference_1!=null ? ", @Reference_1 = " + Utils.valNull(Reference_1, false) : "";
			SearchTxt += Remarks_1!=null ? ", @Remarks_1 = " + Utils.valNull(Remarks_1, false) : "";
			SearchTxt += VendorCode_1!=null ? ", @VendorCode_1 = " + Utils.valNull(VendorCode_1, false) : "";
			SearchTxt += VendorName_1!=null ? ", @VendorName_1 = " + Utils.valNull(VendorName_1, false) : "";
			SearchTxt += VendorAcctNumber_1!=null ? ", @VendorAcctNumber_1 = " + Utils.valNull(VendorAcctNumber_1, false) : "";
			SearchTxt += VendorBankCode_1!=null ? ", @VendorBankCode_1 = " + Utils.valNull(VendorBankCode_1, false) : "";
			SearchTxt += ResponseDescription_1!=null ? ", @ResponseDescription_1 = " + Utils.valNull(ResponseDescription_1, false) : "";
			SearchTxt += ResponseCode_1!=null ? ", @ResponseCode_1 = " + Utils.valNull(ResponseCode_1, false) : "";
			SearchTxt += VendorFK_1.HasValue ? ", @VendorFK_1 = " + Utils.valNull(VendorFK_1.ToString(), true) : "";
			SearchTxt += VendorFK_2.HasValue ? ", @VendorFK_2 = " + Utils.valNull(VendorFK_2.ToString(), true) : "";
			
			return SearchTxt;
		}
		#endif
		
	}
}
