using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;


using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsBankAccountBalance_Search
	{
		
		public WsBankAccountBalance_Search ()
		{
			
		}
				
	
		#region Properties Field
				
		
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="EntryID")]
        public Nullable<int> EntryID_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="WsBankApiFK")]
        public Nullable<int> WsBankApiFK_1 { get; set; }


        [MaxLength(50)]  
        [Display(Name="BatchId")]
        public String BatchId_1 { get; set; }


        [Display(Name="CustomerId")]
        [MaxLength(50)]  
        public String CustomerId_1 { get; set; }


        [MaxLength(50)]  
        [Display(Name="Username")]
        public String Username_1 { get; set; }


        [Display(Name="Password")]
        [MaxLength(50)]  
        public String Password_1 { get; set; }


        [Display(Name="AccountNumber")]
        [MaxLength(50)]  
        public String AccountNumber_1 { get; set; }


        [Display(Name="Hash")]
        [MaxLength(250)]  
        public String Hash_1 { get; set; }


        [Display(Name="Responsecode")]
        [MaxLength(10)]  
        public String Responsecode_1 { get; set; }


        [Display(Name="Responsedesc")]
        [MaxLength(250)]  
        public String Responsedesc_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="SenderFK")]
        public Nullable<int> SenderFK_1 { get; set; }


        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="DrLedgerBal")]
        public Nullable<decimal> DrLedgerBal_1 { get; set; }


        [Display(Name="CrLedgerBal")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> CrLedgerBal_1 { get; set; }


        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="DrAvailBal")]
        public Nullable<decimal> DrAvailBal_1 { get; set; }


        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name="CrAvailBal")]
        public Nullable<decimal> CrAvailBal_1 { get; set; }


        [Display(Name="Ccy")]
        [MaxLength(10)]  
        public String Ccy_1 { get; set; }


        [Display(Name="BalDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> BalDate_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="WsBankApiFK")]
        [GenericCompare(CompareToPropertyName = "WsBankApiFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> WsBankApiFK_2 { get; set; }


        [MaxLength(50)]  
        [Display(Name="BatchId")]
        public String BatchId_2 { get; set; }


        [Display(Name="CustomerId")]
        [MaxLength(50)]  
        public String CustomerId_2 { get; set; }


        [Display(Name="Username")]
        [MaxLength(50)]  
        public String Username_2 { get; set; }


        [Display(Name="Password")]
        [MaxLength(50)]  
        public String Password_2 { get; set; }


        [Display(Name="AccountNumber")]
        [MaxLength(50)]  
        public String AccountNumber_2 { get; set; }


        [MaxLength(250)]  
        [Display(Name="Hash")]
        public String Hash_2 { get; set; }


        [MaxLength(10)]  
        [Display(Name="Responsecode")]
        public String Responsecode_2 { get; set; }


        [Display(Name="Responsedesc")]
        [MaxLength(250)]  
        public String Responsedesc_2 { get; set; }


        [Display(Name="SenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> SenderFK_2 { get; set; }


        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="DrLedgerBal")]
        [GenericCompare(CompareToPropertyName = "DrLedgerBal_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> DrLedgerBal_2 { get; set; }


        [Display(Name="CrLedgerBal")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CrLedgerBal_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> CrLedgerBal_2 { get; set; }


        [Display(Name="DrAvailBal")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DrAvailBal_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> DrAvailBal_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "CrAvailBal_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="CrAvailBal")]
        public Nullable<decimal> CrAvailBal_2 { get; set; }


        [MaxLength(10)]  
        [Display(Name="Ccy")]
        public String Ccy_2 { get; set; }


        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="BalDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "BalDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> BalDate_2 { get; set; }


		string _SysDataSP = "VaQrqAeGSXtARwY5c3zTbJR2SM/SruD1rbFty1AfY4g=";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		#endregion


        #region Methods

		
		#if REPEAT // built in WsBankAccountBalance_Search.cs
		public String Search()
		{
			return SysDataSP + ".SP_Search @iUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "System.String") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "System.String") + (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true): "") + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true): "") + (WsBankApiFK_1.HasValue ? ", @WsBankApiFK_1 = " + Utils.valNull(WsBankApiFK_1.ToString(),true): "") + (WsBankApiFK_2.HasValue ? ", @WsBankApiFK_2 = " + Utils.valNull(WsBankApiFK_2.ToString(),true): "") + (BatchId_1 != null ? ", @BatchId_1 = " + Utils.valNull(BatchId_1,false): "") + (CustomerId_1 != null ? ", @CustomerId_1 = " + Utils.valNull(CustomerId_1,false): "") + (Username_1 != null ? ", @Username_1 = " + Utils.valNull(Username_1,false): "") + (Password_1 != null ? ", @Password_1 = " + Utils.valNull(Password_1,false): "") + (AccountNumber_1 != null ? ", @AccountNumber_1 = " + Utils.valNull(AccountNumber_1,false): "") + (Hash_1 != null ? ", @Hash_1 = " + Utils.valNull(Hash_1,false): "") + (Responsecode_1 != null ? ", @Responsecode_1 = " + Utils.valNull(Responsecode_1,false): "") + (Responsedesc_1 != null ? ", @Responsedesc_1 = " + Utils.valNull(Responsedesc_1,false): "") + (SenderFK_1.HasValue ? ", @SenderFK_1 = " + Utils.valNull(SenderFK_1.ToString(),true): "") + (SenderFK_2.HasValue ? ", @SenderFK_2 = " + Utils.valNull(SenderFK_2.ToString(),true): "") + (DrLedgerBal_1.HasValue ? ", @DrLedgerBal_1 = " + Utils.valNull(DrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "",true): "") + (DrLedgerBal_2.HasValue ? ", @DrLedgerBal_2 = " + Utils.valNull(DrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "",true): "") + (CrLedgerBal_1.HasValue ? ", @CrLedgerBal_1 = " + Utils.valNull(CrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "",true): "") + (CrLedgerBal_2.HasValue ? ", @CrLedgerBal_2 = " + Utils.valNull(CrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "",true): "") + (DrAvailBal_1.HasValue ? ", @DrAvailBal_1 = " + Utils.valNull(DrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "",true): "") + (DrAvailBal_2.HasValue ? ", @DrAvailBal_2 = " + Utils.valNull(DrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "",true): "") + (CrAvailBal_1.HasValue ? ", @CrAvailBal_1 = " + Utils.valNull(CrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "",true): "") + (CrAvailBal_2.HasValue ? ", @CrAvailBal_2 = " + Utils.valNull(CrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "",true): "") + (Ccy_1 != null ? ", @Ccy_1 = " + Utils.valNull(Ccy_1,false): "") + (BalDate_1.HasValue ? ", @BalDate_1 = " + Utils.valNull(Utils.ToDateString(BalDate_1)): "") + (BalDate_2.HasValue ? ", @BalDate_2 = " + Utils.valNull(Utils.ToDateString(BalDate_2)): "");
		}
		#endif
	
	
	
		#endregion
	}

}
