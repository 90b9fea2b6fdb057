namespace ErpWeb.Services.Models
{
	using System;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsRmtBulkSendPaymentReqOut_Search
	{


		public WsRmtBulkSendPaymentReqOut_Search()
		{
		}
		#if REPEAT // built in WsRmtBulkSendPaymentReqOut_Search.Criteria.cs
		private string _SysDataSP = "sp_autocomplete_json";
		#endif
		public string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}

			set
			{
				_SysDataSP = value;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _WsRmtBulkSendPaymentReqHdrFK_1 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _WsRmtBulkSendPaymentReqHdrFK_2 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _authorizationId_1 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _transRef_1 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _transDate_1 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _transDate_2 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _paymentDate_1 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _paymentDate_2 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _responseId_1 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _responseCode_1 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _status_1 = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _responseDescription_1 = null;

		#if REPEAT // built in WsRmtBulkSendPaymentReqOut_Search.Criteria.cs
		public string Search()
		{
			string _ret = "exec " + SysDataSP + " @SysData='[{\"_SchemaName\":\"dbo\",\"_TableName\":\"vwWsRmtBulkSendPaymentReqOut_Search\",\"Columns\":\"[_rowID],[_rowTotal],[EntryID],[WsRmtBulkSendPaymentReqHdrFK],[authorizationId],[transRef],[transDate],[paymentDate],[responseId],[responseCode],[status],[responseDescription],[PmtsinfRef],[Amount],[Threatlevel]\"}]',@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
				(EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(WsRmtBulkSendPaymentReqHdrFK_1 == null ? "" : ", @WsRmtBulkSendPaymentReqHdrFK_1=" + MyCode.Utils.valNull(WsRmtBulkSendPaymentReqHdrFK_1.ToString(), true)) +
				(WsRmtBulkSendPaymentReqHdrFK_2 == null ? "" : ", @WsRmtBulkSendPaymentReqHdrFK_2=" + MyCode.Utils.valNull(WsRmtBulkSendPaymentReqHdrFK_2.ToString(), true)) +
				(authorizationId_1 == null ? "" : ", @authorizationId_1 = " + MyCode.Utils.valNull(authorizationId_1, false)) +
				(transRef_1 == null ? "" : ", @transRef_1 = " + MyCode.Utils.valNull(transRef_1, false)) +
				(transDate_1 == null ? "" : ", @transDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(transDate_1))) +
				(transDate_2 == null ? "" : ", @transDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(transDate_2))) +
				(paymentDate_1 == null ? "" : ", @paymentDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(paymentDate_1))) +
				(paymentDate_2 == null ? "" : ", @paymentDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(paymentDate_2))) +
				(responseId_1 == null ? "" : ", @responseId_1 = " + MyCode.Utils.valNull(responseId_1, false)) +
				(responseCode_1 == null ? "" : ", @responseCode_1 = " + MyCode.Utils.valNull(responseCode_1, false)) +
				(status_1 == null ? "" : ", @status_1 = " + MyCode.Utils.valNull(status_1, false)) +
				(responseDescription_1 == null ? "" : ", @responseDescription_1 = " + MyCode.Utils.valNull(responseDescription_1, false));
			return _ret;
		}
		#endif

	}

}
