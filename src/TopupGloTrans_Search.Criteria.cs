using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TopupGloTrans_Search
	{
		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _EntryID_1 = null;
		#endif
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _EntryID_2 = null;
		#endif
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _SenderFK_1 = null;
		#endif
		[Display(Name = "SenderFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SenderFK_1
		{
			get { return _SenderFK_1; }
			set { _SenderFK_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _SenderFK_2 = null;
		#endif
		[Display(Name = "SenderFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(SenderFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? SenderFK_2
		{
			get { return _SenderFK_2; }
			set { _SenderFK_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _TopupFK_1 = null;
		#endif
		[Display(Name = "TopupFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TopupFK_1
		{
			get { return _TopupFK_1; }
			set { _TopupFK_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _TopupFK_2 = null;
		#endif
		[Display(Name = "TopupFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(TopupFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? TopupFK_2
		{
			get { return _TopupFK_2; }
			set { _TopupFK_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _ProductFK_1 = null;
		#endif
		[Display(Name = "ProductFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ProductFK_1
		{
			get { return _ProductFK_1; }
			set { _ProductFK_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _ProductFK_2 = null;
		#endif
		[Display(Name = "ProductFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(ProductFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ProductFK_2
		{
			get { return _ProductFK_2; }
			set { _ProductFK_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		decimal? _Amount_1 = null;
		#endif
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1
		{
			get { return _Amount_1; }
			set { _Amount_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		decimal? _Amount_2 = null;
		#endif
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(Amount_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? Amount_2
		{
			get { return _Amount_2; }
			set { _Amount_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _CurrencyFK_1 = null;
		#endif
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1
		{
			get { return _CurrencyFK_1; }
			set { _CurrencyFK_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _CurrencyFK_2 = null;
		#endif
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(CurrencyFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CurrencyFK_2
		{
			get { return _CurrencyFK_2; }
			set { _CurrencyFK_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		DateTime? _TransDate_1 = null;
		#endif
		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TransDate_1
		{
			get { return _TransDate_1; }
			set { _TransDate_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		DateTime? _TransDate_2 = null;
		#endif
		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(TransDate_1),OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? TransDate_2
		{
			get { return _TransDate_2; }
			set { _TransDate_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _ChannelFK_1 = null;
		#endif
		[Display(Name = "ChannelFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ChannelFK_1
		{
			get { return _ChannelFK_1; }
			set { _ChannelFK_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _ChannelFK_2 = null;
		#endif
		[Display(Name = "ChannelFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(ChannelFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ChannelFK_2
		{
			get { return _ChannelFK_2; }
			set { _ChannelFK_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		string _ClientComment_1 = null;
		#endif
		[Display(Name = "ClientComment")]
		[MaxLength(500)]
		public string ClientComment_1
		{
			get { return _ClientComment_1; }
			set { _ClientComment_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		string _ClientComment_2 = null;
		#endif
		[Display(Name = "ClientComment")]
		[MaxLength(500)]
		public string ClientComment_2
		{
			get { return _ClientComment_2; }
			set { _ClientComment_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _ClientFK_1 = null;
		#endif
		[Display(Name = "ClientFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ClientFK_1
		{
			get { return _ClientFK_1; }
			set { _ClientFK_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _ClientFK_2 = null;
		#endif
		[Display(Name = "ClientFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(ClientFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ClientFK_2
		{
			get { return _ClientFK_2; }
			set { _ClientFK_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		string _InitiatorPrincipalId_1 = null;
		#endif
		[Display(Name = "InitiatorPrincipalId")]
		[MaxLength(100)]
		public string InitiatorPrincipalId_1
		{
			get { return _InitiatorPrincipalId_1; }
			set { _InitiatorPrincipalId_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		string _InitiatorPrincipalId_2 = null;
		#endif
		[Display(Name = "InitiatorPrincipalId")]
		[MaxLength(100)]
		public string InitiatorPrincipalId_2
		{
			get { return _InitiatorPrincipalId_2; }
			set { _InitiatorPrincipalId_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		string _Password_1 = null;
		#endif
		[Display(Name = "Password")]
		[MaxLength(100)]
		public string Password_1
		{
			get { return _Password_1; }
			set { _Password_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		string _Password_2 = null;
		#endif
		[Display(Name = "Password")]
		[MaxLength(100)]
		public string Password_2
		{
			get { return _Password_2; }
			set { _Password_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		bool? _PrepareOnly_1 = null;
		#endif
		[Display(Name = "PrepareOnly")]
		public bool? PrepareOnly_1
		{
			get { return _PrepareOnly_1; }
			set { _PrepareOnly_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		bool? _PrepareOnly_2 = null;
		#endif
		[Display(Name = "PrepareOnly")]
		public bool? PrepareOnly_2
		{
			get { return _PrepareOnly_2; }
			set { _PrepareOnly_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _SettingsFK_1 = null;
		#endif
		[Display(Name = "SettingsFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SettingsFK_1
		{
			get { return _SettingsFK_1; }
			set { _SettingsFK_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _SettingsFK_2 = null;
		#endif
		[Display(Name = "SettingsFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(SettingsFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? SettingsFK_2
		{
			get { return _SettingsFK_2; }
			set { _SettingsFK_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _ReceiverFK_1 = null;
		#endif
		[Display(Name = "ReceiverFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ReceiverFK_1
		{
			get { return _ReceiverFK_1; }
			set { _ReceiverFK_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _ReceiverFK_2 = null;
		#endif
		[Display(Name = "ReceiverFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(ReceiverFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ReceiverFK_2
		{
			get { return _ReceiverFK_2; }
			set { _ReceiverFK_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _PurchaseCount_1 = null;
		#endif
		[Display(Name = "PurchaseCount")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PurchaseCount_1
		{
			get { return _PurchaseCount_1; }
			set { _PurchaseCount_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _PurchaseCount_2 = null;
		#endif
		[Display(Name = "PurchaseCount")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(PurchaseCount_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PurchaseCount_2
		{
			get { return _PurchaseCount_2; }
			set { _PurchaseCount_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _IcepaymentFK_1 = null;
		#endif
		[Display(Name = "IcepaymentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IcepaymentFK_1
		{
			get { return _IcepaymentFK_1; }
			set { _IcepaymentFK_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		int? _IcepaymentFK_2 = null;
		#endif
		[Display(Name = "IcepaymentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(IcepaymentFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IcepaymentFK_2
		{
			get { return _IcepaymentFK_2; }
			set { _IcepaymentFK_2 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		DateTime? _DateConfirmed_1 = null;
		#endif
		[Display(Name = "DateConfirmed")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateConfirmed_1
		{
			get { return _DateConfirmed_1; }
			set { _DateConfirmed_1 = value; }
		}

		#if REPEAT // built in TopupGloTrans_Search.cs
		DateTime? _DateConfirmed_2 = null;
		#endif
		[Display(Name = "DateConfirmed")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(DateConfirmed_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateConfirmed_2
		{
			get { return _DateConfirmed_2; }
			set { _DateConfirmed_2 = value; }
		}

		private string _sysDataSP = "sysData";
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
		#if REPEAT // built in TopupGloTrans_Search.cs
		public string Search()
		{
			string search = SysDataSP +
				" @entriesFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
				",@sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
				"" + (!_EntryID_1.HasValue? "" : ", @EntryID_1=" + MyCode.Utils.valNull( _EntryID_1.ToString(),true)) +
				"" + (!_EntryID_2.HasValue? "" : ", @EntryID_2=" + MyCode.Utils.valNull( _EntryID_2.ToString(),true)) +
				"" + (!_SenderFK_1.HasValue? "" : ", @SenderFK_1=" + MyCode.Utils.valNull( _SenderFK_1.ToString(),true)) +
				"" + (!_SenderFK_2.HasValue? "" : ", @SenderFK_2=" + MyCode.Utils.valNull( _SenderFK_2.ToString(),true)) +
				"" + (!_TopupFK_1.HasValue? "" : ", @TopupFK_1=" + MyCode.Utils.valNull( _TopupFK_1.ToString(),true)) +
				"" + (!_TopupFK_2.HasValue? "" : ", @TopupFK_2=" + MyCode.Utils.valNull( _TopupFK_2.ToString(),true)) +
				"" + (!_ProductFK_1.HasValue? "" : ", @ProductFK_1=" + MyCode.Utils.valNull( _ProductFK_1.ToString(),true)) +
				"" + (!_ProductFK_2.HasValue? "" : ", @ProductFK_2=" + MyCode.Utils.valNull( _ProductFK_2.ToString(),true)) +
				"" + (!_Amount_1.HasValue? "" : ", @Amount_1=" + MyCode.Utils.valNull( _Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) +
				"" + (!_Amount_2.HasValue? "" : ", @Amount_2=" + MyCode.Utils.valNull( _Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) +
				"" + (!_CurrencyFK_1.HasValue? "" : ", @CurrencyFK_1=" + MyCode.Utils.valNull( _CurrencyFK_1.ToString(),true)) +
				"" + (!_CurrencyFK_2.HasValue? "" : ", @CurrencyFK_2=" + MyCode.Utils.valNull( _CurrencyFK_2.ToString(),true)) +
				"" + (!_TransDate_1.HasValue? "" : ", @TransDate_1=" + MyCode.Utils.valNull( MyCode.Utils.ToDateString(_TransDate_1))) +
				"" + (!_TransDate_2.HasValue? "" : ", @TransDate_2=" + MyCode.Utils.valNull( MyCode.Utils.ToDateString(_TransDate_2))) +
				"" + (!_ChannelFK_1.HasValue? "" : ", @ChannelFK_1=" + MyCode.Utils.valNull( _ChannelFK_1.ToString(),true)) +
				"" + (!_ChannelFK_2.HasValue? "" : ", @ChannelFK_2=" + MyCode.Utils.valNull( _ChannelFK_2.ToString(),true)) +
				"" + (_ClientComment_1==null? "" : ", @ClientComment_1=" + MyCode.Utils.valNull( _ClientComment_1,false)) +
				"" + (!_ClientFK_1.HasValue? "" : ", @ClientFK_1=" + MyCode.Utils.valNull( _ClientFK_1.ToString(),true)) +
				"" + (!_ClientFK_2.HasValue? "" : ", @ClientFK_2=" + MyCode.Utils.valNull( _ClientFK_2.ToString(),true)) +
				"" + (_InitiatorPrincipalId_1==null? "" : ", @InitiatorPrincipalId_1=" + MyCode.Utils.valNull( _InitiatorPrincipalId_1,false)) +
				"" + (_Password_1==null? "" : ", @Password_1=" + MyCode.Utils.valNull( _Password_1,false)) +
				"" + (!_PrepareOnly_1.HasValue? "" : ", @PrepareOnly_1=" + MyCode.Utils.valNull( _PrepareOnly_1.ToString(),true)) +
				"" + (!_SettingsFK_1.HasValue? "" : ", @SettingsFK_1=" + MyCode.Utils.valNull( _SettingsFK_1.ToString(),true)) +
				"" + (!_SettingsFK_2.HasValue? "" : ", @SettingsFK_2=" + MyCode.Utils.valNull( _SettingsFK_2.ToString(),true)) +
				"" + (!_ReceiverFK_1.HasValue? "" : ", @ReceiverFK_1=" + MyCode.Utils.valNull( _ReceiverFK_1.ToString(),true)) +
				"" + (!_ReceiverFK_2.HasValue? "" : ", @ReceiverFK_2=" + MyCode.Utils.valNull( _ReceiverFK_2.ToString(),true)) +
				"" + (!_PurchaseCount_1.HasValue? "" : ", @PurchaseCount_1=" + MyCode.Utils.valNull( _PurchaseCount_1.ToString(),true)) +
				"" + (!_PurchaseCount_2.HasValue? "" : ", @PurchaseCount_2=" + MyCode.Utils.valNull( _PurchaseCount_2.ToString(),true)) +
				"" + (!_IcepaymentFK_1.HasValue? "" : ", @IcepaymentFK_1=" + MyCode.Utils.valNull( _IcepaymentFK_1.ToString(),true)) +
				"" + (!_IcepaymentFK_2.HasValue? "" : ", @IcepaymentFK_2=" + MyCode.Utils.valNull( _IcepaymentFK_2.ToString(),true)) +
				"" + (!_DateConfirmed_1.HasValue? "" : ", @DateConfirmed_1=" + MyCode.Utils.valNull( MyCode.Utils.ToDateString(_DateConfirmed_1))) +
				"" + (!_DateConfirmed_2.HasValue? "" : ", @DateConfirmed_2=" + MyCode.Utils.valNull( MyCode.Utils.ToDateString(_DateConfirmed_2)));

			return search;
		}
		#endif

	}
}
