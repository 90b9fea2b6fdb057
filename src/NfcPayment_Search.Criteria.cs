using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class NfcPayment_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Amount")]
		public decimal? Amount_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PayingCardFK")]
		public int? PayingCardFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ReceivingCardFK")]
		public int? ReceivingCardFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "UserDeviceFK")]
		public int? UserDeviceFK_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "TransDate")]
		public DateTime? TransDate_1 { get; set; }


		[Display(Name = "Ref")]
		[MaxLength(150)]
		public string Ref_1 { get; set; }


		[Display(Name = "EncryptedCardPIN")]
		[MaxLength(50)]
		public string EncryptedCardPIN_1 { get; set; }


		[Display(Name = "GoogleStreetName")]
		[MaxLength(850)]
		public string GoogleStreetName_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Lat")]
		public decimal? Lat_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Lng")]
		public decimal? Lng_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Fee")]
		public decimal? Fee_1 { get; set; }


		[Display(Name = "Notes")]
		[MaxLength(400)]
		public string Notes_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NfcCollectionFK")]
		public int? NfcCollectionFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Amount")]
		public decimal? Amount_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PayingCardFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "PayingCardFK")]
		public int? PayingCardFK_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ReceivingCardFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ReceivingCardFK")]
		public int? ReceivingCardFK_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "UserDeviceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "UserDeviceFK")]
		public int? UserDeviceFK_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "TransDate")]
		public DateTime? TransDate_2 { get; set; }

		[Display(Name = "Ref")]
		[MaxLength(150)]
		public string Ref_2 { get; set; }

		[Display(Name = "EncryptedCardPIN")]
		[MaxLength(50)]
		public string EncryptedCardPIN_2 { get; set; }

		[Display(Name = "GoogleStreetName")]
		[MaxLength(850)]
		public string GoogleStreetName_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Lat_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Lat")]
		public decimal? Lat_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Lng_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Lng")]
		public decimal? Lng_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Fee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Fee")]
		public decimal? Fee_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(400)]
		public string Notes_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "NfcCollectionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "NfcCollectionFK")]
		public int? NfcCollectionFK_2 { get; set; }
		public string SysDataSP { private get; set; } = "NfcPayment_select_p_search";

		#if REPEAT // built in NfcPayment_Search.cs
		public string Search()
		{
			return (SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (Amount_1 != null ? ", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (Amount_2 != null ? ", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (PayingCardFK_1 != null ? ", @PayingCardFK_1=" + Utils.valNull(PayingCardFK_1.ToString(), true) : "")
				+ (PayingCardFK_2 != null ? ", @PayingCardFK_2=" + Utils.valNull(PayingCardFK_2.ToString(), true) : "")
				+ (ReceivingCardFK_1 != null ? ", @ReceivingCardFK_1=" + Utils.valNull(ReceivingCardFK_1.ToString(), true) : "")
				+ (ReceivingCardFK_2 != null ? ", @ReceivingCardFK_2=" + Utils.valNull(ReceivingCardFK_2.ToString(), true) : "")
				+ (UserDeviceFK_1 != null ? ", @UserDeviceFK_1=" + Utils.valNull(UserDeviceFK_1.ToString(), true) : "")
				+ (UserDeviceFK_2 != null ? ", @UserDeviceFK_2=" + Utils.valNull(UserDeviceFK_2.ToString(), true) : "")
				+ (TransDate_1 != null ? ", @TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1)) : "")
				+ (TransDate_2 != null ? ", @TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2)) : "")
				+ (Ref_1 != null ? ", @Ref_1=" + Utils.valNull(Ref_1, false) : "")
				+ (EncryptedCardPIN_1 != null ? ", @EncryptedCardPIN_1=" + Utils.valNull(EncryptedCardPIN_1, false) : "")
				+ (GoogleStreetName_1 != null ? ", @GoogleStreetName_1=" + Utils.valNull(GoogleStreetName_1, false) : "")
				+ (Lat_1 != null ? ", @Lat_1=" + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (Lat_2 != null ? ", @Lat_2=" + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (Lng_1 != null ? ", @Lng_1=" + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (Lng_2 != null ? ", @Lng_2=" + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (Fee_1 != null ? ", @Fee_1=" + Utils.valNull(Fee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (Fee_2 != null ? ", @Fee_2=" + Utils.valNull(Fee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (Notes_1 != null ? ", @Notes_1=" + Utils.valNull(Notes_1, false) : "")
				+ (NfcCollectionFK_1 != null ? ", @NfcCollectionFK_1=" + Utils.valNull(NfcCollectionFK_1.ToString(), true) : "")
				+ (NfcCollectionFK_2 != null ? ", @NfcCollectionFK_2=" + Utils.valNull(NfcCollectionFK_2.ToString(), true) : "")
			);
		}
		#endif
	}
}
