using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public partial class WsBrarerexApiPaymentRequestTrans_Search
	{
		//SearchParm Properties
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "WsBrarerexApiPaymentRequestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsBrarerexApiPaymentRequestFK_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode=true)]
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		public decimal? Amount_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[Display(Name = "PaymentDate")]
		public DateTime? PaymentDate_1 { get; set; }

		[Display(Name = "Reference")]
		[MaxLength(50)]
		public string Reference_1 { get; set; }

		[Display(Name = "Remarks")]
		[MaxLength(100)]
		public string Remarks_1 { get; set; }

		[Display(Name = "BeneficiaryCode")]
		[MaxLength(50)]
		public string BeneficiaryCode_1 { get; set; }

		[Display(Name = "BeneficiaryName")]
		[MaxLength(250)]
		public string BeneficiaryName_1 { get; set; }

		[Display(Name = "BeneficiaryAcctNumber")]
		[MaxLength(50)]
		public string BeneficiaryAcctNumber_1 { get; set; }

		[Display(Name = "BeneficiaryBankCode")]
		[MaxLength(50)]
		public string BeneficiaryBankCode_1 { get; set; }

		[Display(Name = "ResponseDescription")]
		[MaxLength(250)]
		public string ResponseDescription_1 { get; set; }

		[Display(Name = "ResponseCode")]
		[MaxLength(10)]
		public string ResponseCode_1 { get; set; }

		[Display(Name = "BeneficiaryFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BeneficiaryFK_1 { get; set; }

		[Display(Name = "PaymentStatusRef")]
		[MaxLength(150)]
		public string PaymentStatusRef_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value") ]
		public int? EntryID_2 { get; set; }

		[Display(Name = "WsBrarerexApiPaymentRequestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsBrarerexApiPaymentRequestFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value") ]
		public int? WsBrarerexApiPaymentRequestFK_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode=true)]
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value") ]
		public decimal? Amount_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[Display(Name = "PaymentDate")]
		[GenericCompare(CompareToPropertyName = "PaymentDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value") ]
		public DateTime? PaymentDate_2 { get; set; }

		[Display(Name = "Reference")]
		[MaxLength(50)]
		public string Reference_2 { get; set; }

		[Display(Name = "Remarks")]
		[MaxLength(100)]
		public string Remarks_2 { get; set; }

		[Display(Name = "BeneficiaryCode")]
		[MaxLength(50)]
		public string BeneficiaryCode_2 { get; set; }

		[Display(Name = "BeneficiaryName")]
		[MaxLength(250)]
		public string BeneficiaryName_2 { get; set; }

		[Display(Name = "BeneficiaryAcctNumber")]
		[MaxLength(50)]
		public string BeneficiaryAcctNumber_2 { get; set; }

		[Display(Name = "BeneficiaryBankCode")]
		[MaxLength(50)]
		public string BeneficiaryBankCode_2 { get; set; }

		[Display(Name = "ResponseDescription")]
		[MaxLength(250)]
		public string ResponseDescription_2 { get; set; }

		[Display(Name = "ResponseCode")]
		[MaxLength(10)]
		public string ResponseCode_2 { get; set; }

		[Display(Name = "BeneficiaryFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BeneficiaryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value") ]
		public int? BeneficiaryFK_2 { get; set; }

		[Display(Name = "PaymentStatusRef")]
		[MaxLength(150)]
		public string PaymentStatusRef_2 { get; set; }

		#if REPEAT // built in WsBrarerexApiPaymentRequestTrans.cs
		private string v_SysDataSP =  ErpWeb.Services.MyCode.Common.DecodeSysData("eb9f8ceef49f8be8a582d6aeb28893cdedaafdfbef94b39ae587b9bebc90f6e79e8a81f3dfa3c647b1eede88976fefb39cc0cdf89e8a92c4929f8d5b9e9fa6dca1e194799b9a908cdf8a74b4bab19f8e3c829a9a8cdda1938ebe94c3b6b083a7c5bf8e8d968cb5dfa177aef097c26a9d4b929b828a8a608e7c608c8d97b0a68e598c6191bac3b6f9edc6");
		public string SysDataSP
		{
			private get { return  v_SysDataSP; }
			set { v_SysDataSP = value; }
		}
		#endif

		public string Search()
		{
			return 
				"EXEC dbo.GetsWsBrarerexApiPaymentRequestTrans " 
				+ SysDataSP + ", " 
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " //EntryID User used for Security Checking
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) //Session Logging
				+ (!this.EntryID_1.HasValue ? ""
										: ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), isNumeric: true))  //Gets, EntryID, 
				+ (!this.EntryID_2.HasValue ? ""
										: ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), isNumeric: true))  //Gets, EntryID, 
				+ (!this.WsBrarerexApiPaymentRequestFK_1.HasValue ? ""
										: ",@WsBrarerexApiPaymentRequestFK_1=" + Utils.valNull(this.WsBrarerexApiPaymentRequestFK_1.ToString(), isNumeric: true))  //Gets, WsBrarerexApiPaymentRequestFK, 
				+ (!this.WsBrarerexApiPaymentRequestFK_2.HasValue ? ""
										: ",@WsBrarerexApiPaymentRequestFK_2=" + Utils.valNull(this.WsBrarerexApiPaymentRequestFK_2.ToString(), isNumeric: true))  //Gets, WsBrarerexApiPaymentRequestFK, 
				+ (!this.Amount_1.HasValue ? ""
										: ",@Amount_1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true))  //Gets, Amount, 
				+ (!this.Amount_2.HasValue ? ""
										: ",@Amount_2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true))  //Gets, Amount, 
				+ (!this.PaymentDate_1.HasValue ? ""
										: ",@PaymentDate_1=" + Utils.valNull(Utils.ToDateString(this.PaymentDate_1)))  //Gets, PaymentDate, 
				+ (!this.PaymentDate_2.HasValue ? ""
										: ",@PaymentDate_2=" + Utils.valNull(Utils.ToDateString(this.PaymentDate_2)))  //Gets, PaymentDate, 
				+ (this.Reference_1 == null ? ""
										: ",@Reference_1=" + Utils.valNull(this.Reference_1))  //Gets, Reference, 
				+ (this.Remarks_1 == null ? ""
										: ",@Remarks_1=" + Utils.valNull(this.Remarks_1))  //Gets, Remarks, 
				+ (this.BeneficiaryCode_1 == null ? ""
										: ",@BeneficiaryCode_1=" + Utils.valNull(this.BeneficiaryCode_1))  //Gets, BeneficiaryCode, 
				+ (this.BeneficiaryName_1 == null ? ""
										: ",@BeneficiaryName_1=" + Utils.valNull(this.BeneficiaryName_1))  //Gets, BeneficiaryName, 
				+ (this.BeneficiaryAcctNumber_1 == null ? ""
										: ",@BeneficiaryAcctNumber_1=" + Utils.valNull(this.BeneficiaryAcctNumber_1))  //Gets, BeneficiaryAcctNumber, 
				+ (this.BeneficiaryBankCode_1 == null ? ""
										: ",@BeneficiaryBankCode_1=" + Utils.valNull(this.BeneficiaryBankCode_1))  //Gets, BeneficiaryBankCode, 
				+ (this.ResponseDescription_1 == null ? ""
										: ",@ResponseDescription_1=" + Utils.valNull(this.ResponseDescription_1))  //Gets, ResponseDescription, 
				+ (this.ResponseCode_1 == null ? ""
										: ",@ResponseCode_1=" + Utils.valNull(this.ResponseCode_1))  //Gets, ResponseCode, 
				+ (!this.BeneficiaryFK_1.HasValue ? ""
										: ",@BeneficiaryFK_1=" + Utils.valNull(this.BeneficiaryFK_1.ToString(), isNumeric: true))  //Gets, BeneficiaryFK, 
				+ (!this.BeneficiaryFK_2.HasValue ? ""
										: ",@BeneficiaryFK_2=" + Utils.valNull(this.BeneficiaryFK_2.ToString(), isNumeric: true))  //Gets, BeneficiaryFK, 
				+ (this.PaymentStatusRef_1 == null ? ""
										: ",@PaymentStatusRef_1=" + Utils.valNull(this.PaymentStatusRef_1));  //Gets, PaymentStatusRef, 
		}
	}

}
