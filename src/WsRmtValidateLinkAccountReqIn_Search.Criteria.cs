/*
 * Holds range filters for searching validate-link-account request rows and builds an EXEC
 * statement string from them. Each column has a _1 and a _2 property, each over a private backing
 * field hidden from the debugger. The _2 member of each numeric and date column also carries
 * GenericCompare. Search starts from the procedure name in SysDataSP, which defaults to an
 * application setting, adds the user and session arguments, then appends a named argument for each
 * filter that is not null.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using static ErpWeb.Services.Models.Common;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsRmtValidateLinkAccountReqIn_Search //Search
	{

		//EntryID
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _EntryID_1;
		/// <summary>
		/// DebuggerBrowsable Never hides the backing fields in debugger windows, so each value
		/// shows once, under its property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _EntryID_2;
		/// <summary>
		/// The regex is checked against the text of the integer, so a negative value such as -3 is
		/// rejected while 0 passes.
		/// </summary>
		[Display(Name="EntryID")] [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_1
		{
			get{return _EntryID_1;}
			set{_EntryID_1 = value;}
		}
		/// <summary>
		/// GenericCompare ties EntryID_2 to EntryID_1 with GreaterThanOrEqual; its message asks
		/// that the end value be at least the start.
		/// </summary>
		[Display(Name="EntryID")] [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> EntryID_2
		{
			get{return _EntryID_2;}
			set{_EntryID_2 = value;}
		}
		//WsRmtValidateLinkAccountReqHdrFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _WsRmtValidateLinkAccountReqHdrFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> _WsRmtValidateLinkAccountReqHdrFK_2;
		[Display(Name="WsRmtValidateLinkAccountReqHdrFK")]	[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		public Nullable<int> WsRmtValidateLinkAccountReqHdrFK_1
		{
			get{return _WsRmtValidateLinkAccountReqHdrFK_1;}
			set{_WsRmtValidateLinkAccountReqHdrFK_1 = value;}
		}
		[Display(Name="WsRmtValidateLinkAccountReqHdrFK")]	[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="WsRmtValidateLinkAccountReqHdrFK_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<int> WsRmtValidateLinkAccountReqHdrFK_2
		{
			get{return _WsRmtValidateLinkAccountReqHdrFK_2;}
			set{_WsRmtValidateLinkAccountReqHdrFK_2 = value;}
		}
		//RmtTransRef
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _RmtTransRef_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _RmtTransRef_2;
		/// <summary>
		/// MaxLength(400) fails validation on longer text; null, the unset state, passes and is
		/// skipped by Search.
		/// </summary>
		[Display(Name="RmtTransRef")]	[MaxLength(400)]
		public string RmtTransRef_1
		{
			get{return _RmtTransRef_1;}
			set{_RmtTransRef_1 = value;}
		}
		[Display(Name="RmtTransRef")]	[MaxLength(400)]
		public string RmtTransRef_2
		{
			get{return _RmtTransRef_2;}
			set{_RmtTransRef_2 = value;}
		}
		//param1
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _param1_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _param1_2;
		/// <summary>
		/// param1 and param1_value are separate columns, each with its own pair; their caps differ,
		/// 500 against 100 characters.
		/// </summary>
		[Display(Name="param1")]	[MaxLength(500)]
		public string param1_1
		{
			get{return _param1_1;}
			set{_param1_1 = value;}
		}
		[Display(Name="param1")]	[MaxLength(500)]
		public string param1_2
		{
			get{return _param1_2;}
			set{_param1_2 = value;}
		}
		//param1_value
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _param1_value_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _param1_value_2;
		[Display(Name="param1_value")]	[MaxLength(100)]
		public string param1_value_1
		{
			get{return _param1_value_1;}
			set{_param1_value_1 = value;}
		}
		[Display(Name="param1_value")]	[MaxLength(100)]
		public string param1_value_2
		{
			get{return _param1_value_2;}
			set{_param1_value_2 = value;}
		}
		//param2
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _param2_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _param2_2;
		[Display(Name="param2")]	[MaxLength(500)]
		public string param2_1
		{
			get{return _param2_1;}
			set{_param2_1 = value;}
		}
		[Display(Name="param2")]	[MaxLength(500)]
		public string param2_2
		{
			get{return _param2_2;}
			set{_param2_2 = value;}
		}
		//param2_value
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _param2_value_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _param2_value_2;
		[Display(Name="param2_value")]	[MaxLength(100)]
		public string param2_value_1
		{
			get{return _param2_value_1;}
			set{_param2_value_1 = value;}
		}
		[Display(Name="param2_value")]	[MaxLength(100)]
		public string param2_value_2
		{
			get{return _param2_value_2;}
			set{_param2_value_2 = value;}
		}
		//DatePosted
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _DatePosted_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<DateTime> _DatePosted_2;
		/// <summary>
		/// Dates display and edit as day, abbreviated month name and four-digit year, with the same
		/// pattern in input boxes.
		/// </summary>
		[Display(Name="DatePosted")]	[DataType(DataType.Date)]	[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]	
		public Nullable<DateTime> DatePosted_1
		{
			get{return _DatePosted_1;}
			set{_DatePosted_1 = value;}
		}
		[Display(Name="DatePosted")]	[DataType(DataType.Date)]	[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]		
		[GenericCompare(CompareToPropertyName="DatePosted_1",ErrorMessage = "End value must be greater than or equal to start value",OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Nullable<DateTime> DatePosted_2
		{
			get{return _DatePosted_2;}
			set{_DatePosted_2 = value;}
		}
		//TransactionId
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TransactionId_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _TransactionId_2;
		[Display(Name="TransactionId")]	[MaxLength(50)]
		public string TransactionId_1
		{
			get{return _TransactionId_1;}
			set{_TransactionId_1 = value;}
		}
		[Display(Name="TransactionId")]	[MaxLength(50)]
		public string TransactionId_2
		{
			get{return _TransactionId_2;}
			set{_TransactionId_2 = value;}
		}

		/// <summary>
		/// The initializer runs for each new instance and reads the rpt_Select_spname entry from
		/// appSettings. The class-level Bind(Exclude) stops posted form data from overriding it,
		/// while code can still set it.
		/// </summary>
		public string SysDataSP { private get; set; } = ConfigurationManager.AppSettings["rpt_Select_spname"];

		public string Search()
		{
			// The session ID goes through Utils.SingleQuotesExceptNull while the user ID is
			// inserted as returned; here the session argument is named @UserSessionsID.
			return " exec " + SysDataSP
					+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ""
					+ " ,@UserSessionsID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ""
					+ (EntryID_1 == null?"":" ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "")
					+ (EntryID_2 == null?"":" ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "")
					+ (WsRmtValidateLinkAccountReqHdrFK_1 == null?"":" ,@WsRmtValidateLinkAccountReqHdrFK_1=" + Utils.valNull(WsRmtValidateLinkAccountReqHdrFK_1.ToString(), true) + "")
					+ (WsRmtValidateLinkAccountReqHdrFK_2 == null?"":" ,@WsRmtValidateLinkAccountReqHdrFK_2=" + Utils.valNull(WsRmtValidateLinkAccountReqHdrFK_2.ToString(), true) + "")
					+ (RmtTransRef_1 == null?"":" ,@RmtTransRef_1=" + Utils.valNull(RmtTransRef_1, false))
					+ (param1_1 == null?"":" ,@param1_1=" + Utils.valNull(param1_1, false))
					+ (param1_value_1 == null?"":" ,@param1_value_1=" + Utils.valNull(param1_value_1, false))
					+ (param2_1 == null?"":" ,@param2_1=" + Utils.valNull(param2_1, false))
					+ (param2_value_1 == null?"":" ,@param2_value_1=" + Utils.valNull(param2_value_1, false))
					+ (DatePosted_1 == null?"":" ,@DatePosted_1=" + Utils.valNull(Utils.ToDateString(DatePosted_1)))
					+ (DatePosted_2 == null?"":" ,@DatePosted_2=" + Utils.valNull(Utils.ToDateString(DatePosted_2)))
					+ (TransactionId_1 == null?"":" ,@TransactionId_1=" + Utils.valNull(TransactionId_1, false))
					+ ""
					;
		}
	} 
}
