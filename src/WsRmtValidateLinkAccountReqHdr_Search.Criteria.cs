using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsRmtValidateLinkAccountReqHdr_Search
	{
		public WsRmtValidateLinkAccountReqHdr_Search() { }
		
		private int? _EntryID_1;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 
		{ 
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		private int? _WsRmtGatewayFunctionsFK_1;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "WsRmtGatewayFunctionsFK")]
		public int? WsRmtGatewayFunctionsFK_1 
		{ 
			get { return _WsRmtGatewayFunctionsFK_1; }
			set { _WsRmtGatewayFunctionsFK_1 = value; }
		}

		private string _REQUEST_ID_1;
		[MaxLength(500)]
		[Display(Name = "REQUEST_ID")]
		public string REQUEST_ID_1 
		{ 
			get { return _REQUEST_ID_1; }
			set { _REQUEST_ID_1 = value; }
		}

		private string _MERCHANT_ID_1;
		[MaxLength(500)]
		[Display(Name = "MERCHANT_ID")]
		public string MERCHANT_ID_1 
		{ 
			get { return _MERCHANT_ID_1; }
			set { _MERCHANT_ID_1 = value; }
		}

		private string _REQUEST_TS_1;
		[MaxLength(500)]
		[Display(Name = "REQUEST_TS")]
		public string REQUEST_TS_1 
		{ 
			get { return _REQUEST_TS_1; }
			set { _REQUEST_TS_1 = value; }
		}

		private string _REQUEST_HASH_1;
		[MaxLength(150)]
		[Display(Name = "REQUEST_HASH")]
		public string REQUEST_HASH_1 
		{ 
			get { return _REQUEST_HASH_1; }
			set { _REQUEST_HASH_1 = value; }
		}

		private string _SenderName_1;
		[MaxLength(150)]
		[Display(Name = "SenderName")]
		public string SenderName_1 
		{ 
			get { return _SenderName_1; }
			set { _SenderName_1 = value; }
		}

		private string _SenderId_1;
		[MaxLength(50)]
		[Display(Name = "SenderId")]
		public string SenderId_1 
		{ 
			get { return _SenderId_1; }
			set { _SenderId_1 = value; }
		}

		private int? _SenderFK_1;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "SenderFK")]
		public int? SenderFK_1 
		{ 
			get { return _SenderFK_1; }
			set { _SenderFK_1 = value; }
		}

		private int? _EntryID_2;
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 
		{ 
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}

		private int? _WsRmtGatewayFunctionsFK_2;
		[Display(Name = "WsRmtGatewayFunctionsFK")]
		[GenericCompare(CompareToPropertyName = "WsRmtGatewayFunctionsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsRmtGatewayFunctionsFK_2 
		{ 
			get { return _WsRmtGatewayFunctionsFK_2; }
			set { _WsRmtGatewayFunctionsFK_2 = value; }
		}

		private string _REQUEST_ID_2;
		[MaxLength(500)]
		[Display(Name = "REQUEST_ID")]
		public string REQUEST_ID_2 
		{ 
			get { return _REQUEST_ID_2; }
			set { _REQUEST_ID_2 = value; }
		}

		private string _MERCHANT_ID_2;
		[MaxLength(500)]
		[Display(Name = "MERCHANT_ID")]
		public string MERCHANT_ID_2 
		{ 
			get { return _MERCHANT_ID_2; }
			set { _MERCHANT_ID_2 = value; }
		}

		private string _REQUEST_TS_2;
		[MaxLength(500)]
		[Display(Name = "REQUEST_TS")]
		public string REQUEST_TS_2 
		{ 
			get { return _REQUEST_TS_2; }
			set { _REQUEST_TS_2 = value; }
		}

		private string _REQUEST_HASH_2;
		[MaxLength(150)]
		[Display(Name = "REQUEST_HASH")]
		public string REQUEST_HASH_2 
		{ 
			get { return _REQUEST_HASH_2; }
			set { _REQUEST_HASH_2 = value; }
		}

		private string _SenderName_2;
		[MaxLength(150)]
		[Display(Name = "SenderName")]
		public string SenderName_2 
		{ 
			get { return _SenderName_2; }
			set { _SenderName_2 = value; }
		}

		private string _SenderId_2;
		[MaxLength(50)]
		[Display(Name = "SenderId")]
		public string SenderId_2 
		{ 
			get { return _SenderId_2; }
			set { _SenderId_2 = value; }
		}

		private int? _SenderFK_2;
		[Display(Name = "SenderFK")]
		[GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SenderFK_2 
		{ 
			get { return _SenderFK_2; }
			set { _SenderFK_2 = value; }
		}

		private string _SysDataSP = "";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		#if REPEAT // built in WsRmtValidateLinkAccountReqHdr_Search.cs
		public string Search()
		{
			string Msg = @"Exec " + SysDataSP + @"".PadLeft(1) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Search") + ", " + @"".PadLeft(1) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Search") + (EntryID_1 != null ? ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) : "") + (EntryID_2 != null ? ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) : "") + (WsRmtGatewayFunctionsFK_1 != null ? ",@WsRmtGatewayFunctionsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(),true) : "") + (WsRmtGatewayFunctionsFK_2 != null ? ",@WsRmtGatewayFunctionsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(),true) : "") + (REQUEST_ID_1 != null ? ",@REQUEST_ID_1=" + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_ID_1,false) : "") + (MERCHANT_ID_1 != null ? ",@MERCHANT_ID_1=" + ErpWeb.Services.MyCode.Utils.valNull(MERCHANT_ID_1,false) : "") + (REQUEST_TS_1 != null ? ",@REQUEST_TS_1=" + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_TS_1,false) : "") + (REQUEST_HASH_1 != null ? ",@REQUEST_HASH_1=" + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_HASH_1,false) : "") + (SenderName_1 != null ? ",@SenderName_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderName_1,false) : "") + (SenderId_1 != null ? ",@SenderId_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderId_1,false) : "") + (SenderFK_1 != null ? ",@SenderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(),true) : "") + (SenderFK_2 != null ? ",@SenderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(),true) : "");
			return Msg;
		}
		#endif
	}
}
