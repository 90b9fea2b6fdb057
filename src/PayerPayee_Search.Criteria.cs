using System.Globalization;
namespace ErpWeb.Services.Models
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using ErpWeb.Services.MyCode;

	public partial class PayerPayee_Search
	{
		/// <summary>
		/// Gets / sets the 'EntryID_1'.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? EntryID_1 { get; set; }
		/// <summary>
		/// Gets / sets the 'Payer_1'.
		/// </summary>
		[Display(Name = "Payer")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? Payer_1 { get; set; }
		/// <summary>
		/// Gets / sets the 'Payee_1'.
		/// </summary>
		[Display(Name = "Payee")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? Payee_1 { get; set; }
		/// <summary>
		/// Gets / sets the 'MaxPayable_1'.
		/// </summary>
		[Display(Name = "MaxPayable")]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		public Decimal? MaxPayable_1 { get; set; }
		/// <summary>
		/// Gets / sets the 'AllowMultiple_1'.
		/// </summary>
		[Display(Name = "AllowMultiple")]
		public Boolean? AllowMultiple_1 { get; set; }
		/// <summary>
		/// Gets / sets the 'StopPaymentDate_1'.
		/// </summary>
		[Display(Name = "StopPaymentDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? StopPaymentDate_1 { get; set; }
		/// <summary>
		/// Gets / sets the 'VerificationCode_1'.
		/// </summary>
		[Display(Name = "VerificationCode")]
		[MaxLength(20)]
		public String VerificationCode_1 { get; set; }
		/// <summary>
		/// Gets / sets the 'DateVerificationCodeSent_1'.
		/// </summary>
		[Display(Name = "DateVerificationCodeSent")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? DateVerificationCodeSent_1 { get; set; }
		/// <summary>
		/// Gets / sets the 'DateCodeVerified_1'.
		/// </summary>
		[Display(Name = "DateCodeVerified")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? DateCodeVerified_1 { get; set; }
		/// <summary>
		/// Gets / sets the 'CodeVerifiedBy_1'.
		/// </summary>
		[Display(Name = "CodeVerifiedBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CodeVerifiedBy_1 { get; set; }
		/// <summary>
		/// Gets / sets the 'VerificationCount_1'.
		/// </summary>
		[Display(Name = "VerificationCount")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Byte? VerificationCount_1 { get; set; }
		
		/// <summary>
		/// Gets / sets the 'EntryID_2'.
		/// </summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? EntryID_2 { get; set; }
		/// <summary>
		/// Gets / sets the 'Payer_2'.
		/// </summary>
		[Display(Name = "Payer")]
		[GenericCompare(CompareToPropertyName="Payer_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? Payer_2 { get; set; }
		/// <summary>
		/// Gets / sets the 'Payee_2'.
		/// </summary>
		[Display(Name = "Payee")]
		[GenericCompare(CompareToPropertyName="Payee_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? Payee_2 { get; set; }
		/// <summary>
		/// Gets / sets the 'MaxPayable_2'.
		/// </summary>
		[Display(Name = "MaxPayable")]
		[GenericCompare(CompareToPropertyName="MaxPayable_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		public Decimal? MaxPayable_2 { get; set; }
		/// <summary>
		/// Gets / sets the 'AllowMultiple_2'.
		/// </summary>
		[Display(Name = "AllowMultiple")]
		public Boolean? AllowMultiple_2 { get; set; }
		/// <summary>
		/// Gets / sets the 'StopPaymentDate_2'.
		/// </summary>
		[Display(Name = "StopPaymentDate")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName="StopPaymentDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? StopPaymentDate_2 { get; set; }
		/// <summary>
		/// Gets / sets the 'VerificationCode_2'.
		/// </summary>
		[Display(Name = "VerificationCode")]
		[MaxLength(20)]
		public String VerificationCode_2 { get; set; }
		/// <summary>
		/// Gets / sets the 'DateVerificationCodeSent_2'.
		/// </summary>
		[Display(Name = "DateVerificationCodeSent")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName="DateVerificationCodeSent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? DateVerificationCodeSent_2 { get; set; }
		/// <summary>
		/// Gets / sets the 'DateCodeVerified_2'.
		/// </summary>
		[Display(Name = "DateCodeVerified")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName="DateCodeVerified_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? DateCodeVerified_2 { get; set; }
		/// <summary>
		/// Gets / sets the 'CodeVerifiedBy_2'.
		/// </summary>
		[Display(Name = "CodeVerifiedBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="CodeVerifiedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Int32? CodeVerifiedBy_2 { get; set; }
		/// <summary>
		/// Gets / sets the 'VerificationCount_2'.
		/// </summary>
		[Display(Name = "VerificationCount")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="VerificationCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Byte? VerificationCount_2 { get; set; }
		
		string _sysDataSP = "dbo.SysData_Query";
		#if REPEAT // built in PayerPayee_Search.cs
		public String SysDataSP
		{
					private get { return _sysDataSP; }
		set { _sysDataSP = value; }
		}
		#endif
		
        #if REPEAT // built in PayerPayee_Search.cs
        public string Search()
        {
					return SysDataSP
						+ " 'account.PayerPayeeL', '" 
						+ Utils.GetSessionValue(Sessions.UserEntryID) 
						+ "', '"
						+ Utils.GetSessionValue(Sessions.SessionID)
						+ "'"
						+ (EntryID_1.HasValue ? ("\nSet @EntryID = " + Utils.valNull(EntryID_1.ToString(), true)) : "")												+ (EntryID_2.HasValue ? ("\nSet @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true)) : "")												+ (Payer_1.HasValue ? ("\nSet @Payer = " + Utils.valNull(Payer_1.ToString(), true)) : "")												+ (Payer_2.HasValue ? ("\nSet @Payer2 = " + Utils.valNull(Payer_2.ToString(), true)) : "")												+ (Payee_1.HasValue ? ("\nSet @Payee = " + Utils.valNull(Payee_1.ToString(), true)) : "")												+ (Payee_2.HasValue ? ("\nSet @Payee2 = " + Utils.valNull(Payee_2.ToString(), true)) : "")												+ (MaxPayable_1.HasValue ? ("\nSet @MaxPayable = " + Utils.valNull(MaxPayable_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")												+ (MaxPayable_2.HasValue ? ("\nSet @MaxPayable2 = " + Utils.valNull(MaxPayable_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")												+ (AllowMultiple_1.HasValue ? ("\nSet @AllowMultiple = " + Utils.valNull(AllowMultiple_1.ToString(), true)) : "")												+ (StopPaymentDate_1.HasValue ? ("\nSet @StopPaymentDate = " + Utils.valNull(StopPaymentDate_1.ToDateString())) : "")												+ (StopPaymentDate_2.HasValue ? ("\nSet @StopPaymentDate2 = " + Utils.valNull(StopPaymentDate_2.ToDateString())) : "")												+ (VerificationCode_1 != null ? ("\nSet @VerificationCode = " + Utils.valNull(VerificationCode_1)) : "")												+ (DateVerificationCodeSent_1.HasValue ? ("\nSet @DateVerificationCodeSent = " + Utils.valNull(DateVerificationCodeSent_1.ToDateString())) : "")												+ (DateVerificationCodeSent_2.HasValue ? ("\nSet @DateVerificationCodeSent2 = " + Utils.valNull(DateVerificationCodeSent_2.ToDateString())) : "")												+ (DateCodeVerified_1.HasValue ? ("\nSet @DateCodeVerified = " + Utils.valNull(DateCodeVerified_1.ToDateString())) : "")												+ (DateCodeVerified_2.HasValue ? ("\nSet @DateCodeVerified2 = " + Utils.valNull(DateCodeVerified_2.ToDateString())) : "")												+ (CodeVerifiedBy_1.HasValue ? ("\nSet @CodeVerifiedBy = " + Utils.valNull(CodeVerifiedBy_1.ToString(), true)) : "")												+ (CodeVerifiedBy_2.HasValue ? ("\nSet @CodeVerifiedBy2 = " + Utils.valNull(CodeVerifiedBy_2.ToString(), true)) : "")												+ (VerificationCount_1.HasValue ? ("\nSet @VerificationCount = " + Utils.valNull(VerificationCount_1.ToString(), true)) : "")												+ (VerificationCount_2.HasValue ? ("\nSet @VerificationCount2 = " + Utils.valNull(VerificationCount_2.ToString(), true)) : "");
        }
        #endif
	}
}
