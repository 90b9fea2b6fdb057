namespace ErpWeb.Services.Models {
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using static Common;


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsBrarerexAccountStmt_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _entryID1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _wsBrarerexApiFK1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _batchId1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _customerId1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _username1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _password1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _accountNumber1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _startDate1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _endDate1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _requestDate1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hash1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _responsecode1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _responsedesc1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _senderFK1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _dateConfirmed1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _customerMandateFK1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ippFundingAccountFK1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _entryID2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _wsBrarerexApiFK2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _batchId2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _customerId2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _username2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _password2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _accountNumber2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _startDate2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _endDate2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _requestDate2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _hash2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _responsecode2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _responsedesc2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _senderFK2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _dateConfirmed2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _customerMandateFK2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ippFundingAccountFK2;

        private string _sysDataSP = "Web_OnlineBankingLatest_ws_skyeplus_account_statement_search";

        public string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

		[Display(Name="EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1
		{
			get
			{
				return _entryID1;
			}
			set
			{
				_entryID1 = value;
			}
		}

		[Display(Name="WsBrarerexApiFK")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? WsBrarerexApiFK_1
		{
			get
			{
				return _wsBrarerexApiFK1;
			}
			set
			{
				_wsBrarerexApiFK1 = value;
			}
		}

		[Display(Name="BatchId")]
		[MaxLength(50)]
		public string BatchId_1
		{
			get
			{
				return _batchId1;
			}
			set
			{
				_batchId1 = value;
			}
		}

		[Display(Name="CustomerId")]
		[MaxLength(50)]
		public string CustomerId_1
		{
			get
			{
				return _customerId1;
			}
			set
			{
				_customerId1 = value;
			}
		}

		[Display(Name="Username")]
		[MaxLength(50)]
		public string Username_1
		{
			get
			{
				return _username1;
			}
			set
			{
				_username1 = value;
			}
		}

		[Display(Name="Password")]
		[MaxLength(50)]
		public string Password_1
		{
			get
			{
				return _password1;
			}
			set
			{
				_password1 = value;
			}
		}

		[Display(Name="AccountNumber")]
		[MaxLength(50)]
		public string AccountNumber_1
		{
			get
			{
				return _accountNumber1;
			}
			set
			{
				_accountNumber1 = value;
			}
		}

		[Display(Name="StartDate"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), DataType(DataType.Date)]
		public DateTime? StartDate_1
		{
			get
			{
				return _startDate1;
			}
			set
			{
				_startDate1 = value;
			}
		}

		[Display(Name="EndDate"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), DataType(DataType.Date)]
		public DateTime? EndDate_1
		{
			get
			{
				return _endDate1;
			}
			set
			{
				_endDate1 = value;
			}
		}

		[Display(Name="RequestDate"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), DataType(DataType.Date)]
		public DateTime? RequestDate_1
		{
			get
			{
				return _requestDate1;
			}
			set
			{
				_requestDate1 = value;
			}
		}

		[Display(Name="Hash")]
		[MaxLength(250)]
		public string Hash_1
		{
			get
			{
				return _hash1;
			}
			set
			{
				_hash1 = value;
			}
		}

		[Display(Name="Responsecode")]
		[MaxLength(10)]
		public string Responsecode_1
		{
			get
			{
				return _responsecode1;
			}
			set
			{
				_responsecode1 = value;
			}
		}

		[Display(Name="Responsedesc")]
		[MaxLength(250)]
		public string Responsedesc_1
		{
			get
			{
				return _responsedesc1;
			}
			set
			{
				_responsedesc1 = value;
			}
		}

		[Display(Name="SenderFK")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? SenderFK_1
		{
			get
			{
				return _senderFK1;
			}
			set
			{
				_senderFK1 = value;
			}
		}

		[Display(Name="DateConfirmed"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), DataType(DataType.Date)]
		public DateTime? DateConfirmed_1
		{
			get
			{
				return _dateConfirmed1;
			}
			set
			{
				_dateConfirmed1 = value;
			}
		}

		[Display(Name="CustomerMandateFK")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? CustomerMandateFK_1
		{
			get
			{
				return _customerMandateFK1;
			}
			set
			{
				_customerMandateFK1 = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="IppFundingAccountFK")]
		public int? IppFundingAccountFK_1
		{
			get
			{
				return _ippFundingAccountFK1;
			}
			set
			{
				_ippFundingAccountFK1 = value;
			}
		}

		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="EntryID")]
		public int? EntryID_2
		{
			get
			{
				return _entryID2;
			}
			set
			{
				_entryID2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName="WsBrarerexApiFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="WsBrarerexApiFK")]
		public int? WsBrarerexApiFK_2
		{
			get
			{
				return _wsBrarerexApiFK2;
			}
			set
			{
				_wsBrarerexApiFK2 = value;
			}
		}

		[MaxLength(50)]
		[Display(Name="BatchId")]
		public string BatchId_2
		{
			get
			{
				return _batchId2;
			}
			set
			{
				_batchId2 = value;
			}
		}

		[MaxLength(50), Display(Name="CustomerId")]
		public string CustomerId_2
		{
			get
			{
				return _customerId2;
			}
			set
			{
				_customerId2 = value;
			}
		}

		[Display(Name="Username"), MaxLength(50)]
		public string Username_2
		{
			get
			{
				return _username2;
			}
			set
			{
				_username2 = value;
			}
		}

		[Display(Name="Password"), MaxLength(50)]
		public string Password_2
		{
			get
			{
				return _password2;
			}
			set
			{
				_password2 = value;
			}
		}

		[Display(Name="AccountNumber"), MaxLength(50)]
		public string AccountNumber_2
		{
			get
			{
				return _accountNumber2;
			}
			set
			{
				_accountNumber2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName="StartDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), DataType(DataType.Date), Display(Name="StartDate")]
		public DateTime? StartDate_2
		{
			get
			{
				return _startDate2;
			}
			set
			{
				_startDate2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName="EndDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), Display(Name="EndDate"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? EndDate_2
		{
			get
			{
				return _endDate2;
			}
			set
			{
				_endDate2 = value;
			}
		}

		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(CompareToPropertyName="RequestDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), Display(Name="RequestDate"), DataType(DataType.Date)]
		public DateTime? RequestDate_2
		{
			get
			{
				return _requestDate2;
			}
			set
			{
				_requestDate2 = value;
			}
		}

		[MaxLength(250)]
		[Display(Name="Hash")]
		public string Hash_2
		{
			get
			{
				return _hash2;
			}
			set
			{
				_hash2 = value;
			}
		}

		[Display(Name="Responsecode")]
		[MaxLength(10)]
		public string Responsecode_2
		{
			get
			{
				return _responsecode2;
			}
			set
			{
				_responsecode2 = value;
			}
		}

		[Display(Name="Responsedesc")]
		[MaxLength(250)]
		public string Responsedesc_2
		{
			get
			{
				return _responsedesc2;
			}
			set
			{
				_responsedesc2 = value;
			}
		}

		[Display(Name="SenderFK")]
		[GenericCompare(CompareToPropertyName="SenderFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? SenderFK_2
		{
			get
			{
				return _senderFK2;
			}
			set
			{
				_senderFK2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName="DateConfirmed_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), Display(Name="DateConfirmed"), DataType(DataType.Date)]
		public DateTime? DateConfirmed_2
		{
			get
			{
				return _dateConfirmed2;
			}
			set
			{
				_dateConfirmed2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName="CustomerMandateFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), Display(Name="CustomerMandateFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? CustomerMandateFK_2
		{
			get
			{
				return _customerMandateFK2;
			}
			set
			{
				_customerMandateFK2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName="IppFundingAccountFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual), Display(Name="IppFundingAccountFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? IppFundingAccountFK_2
		{
			get
			{
				return _ippFundingAccountFK2;
			}
			set
			{
				_ippFundingAccountFK2 = value;
			}
		}

		#if REPEAT // built in WsBrarerexAccountStmt.Search.cs
		public string Search()
		{
			return string.Concat("exec ", SysDataSP, " @EntryID=", Utils.GetSessionValue(Sessions.UserEntryID), ", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)), EntryID_1.HasValue ? (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), isIntType: true)) : "", EntryID_2.HasValue ? (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), isIntType: true)) : "", WsBrarerexApiFK_1.HasValue ? (",@WsBrarerexApiFK_1=" + Utils.valNull(WsBrarerexApiFK_1.ToString(), isIntType: true)) : "", WsBrarerexApiFK_2.HasValue ? (",@WsBrarerexApiFK_2=" + Utils.valNull(WsBrarerexApiFK_2.ToString(), isIntType: true)) : "", (BatchId_1 == null) ? "" : (",@BatchId_1=" + Utils.valNull(BatchId_1, isIntType: false)), (CustomerId_1 == null) ? "" : (",@CustomerId_1=" + Utils.valNull(CustomerId_1, isIntType: false)), (Username_1 == null) ? "" : (",@Username_1=" + Utils.valNull(Username_1, isIntType: false)), (Password_1 == null) ? "" : (",@Password_1=" + Utils.valNull(Password_1, isIntType: false)), (AccountNumber_1 == null) ? "" : (",@AccountNumber_1=" + Utils.valNull(AccountNumber_1, isIntType: false)), StartDate_1.HasValue ? (",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) : "", StartDate_2.HasValue ? (",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) : "", EndDate_1.HasValue ? (",@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1))) : "", EndDate_2.HasValue ? (",@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2))) : "", RequestDate_1.HasValue ? (",@RequestDate_1=" + Utils.valNull(Utils.ToDateString(RequestDate_1))) : "", RequestDate_2.HasValue ? (",@RequestDate_2=" + Utils.valNull(Utils.ToDateString(RequestDate_2))) : "", (Hash_1 == null) ? "" : (",@Hash_1=" + Utils.valNull(Hash_1, isIntType: false)), (Responsecode_1 == null) ? "" : (",@Responsecode_1=" + Utils.valNull(Responsecode_1, isIntType: false)), (Responsedesc_1 == null) ? "" : (",@Responsedesc_1=" + Utils.valNull(Responsedesc_1, isIntType: false)), SenderFK_1.HasValue ? (",@SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), isIntType: true)) : "", SenderFK_2.HasValue ? (",@SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), isIntType: true)) : "", DateConfirmed_1.HasValue ? (",@DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) : "", DateConfirmed_2.HasValue ? (",@DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) : "", CustomerMandateFK_1.HasValue ? (",@CustomerMandateFK_1=" + Utils.valNull(CustomerMandateFK_1.ToString(), isIntType: true)) : "", CustomerMandateFK_2.HasValue ? (",@CustomerMandateFK_2=" + Utils.valNull(CustomerMandateFK_2.ToString(), isIntType: true)) : "", IppFundingAccountFK_1.HasValue ? (",@IppFundingAccountFK_1=" + Utils.valNull(IppFundingAccountFK_1.ToString(), isIntType: true)) : "", IppFundingAccountFK_2.HasValue ? (",@IppFundingAccountFK_2=" + Utils.valNull(IppFundingAccountFK_2.ToString(), isIntType: true)) : "");
		}
		#endif
	}
}
