using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table(@"tbWsTsaRcRequest", Schema = @"dbo")]
	public partial class WsTsaRcRequest
	{
		public WsTsaRcRequest() {}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _entryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _wsTsaRcAPIFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _loginUser;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _encryptedPassword;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _rx;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _responseCode;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _bearer;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _createdBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _createdOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _updatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _updatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _isDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _sysRowVersion;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _sysRef;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _ippFundingAccountFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _iceCheckFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _icePaymentFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _dateConfirmed;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _customerMandateFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _paymentGatewayFK;
		private static string _sysDataSP = "pro_WsTsaRcRequest";
		public string _ModelName	{
			 get {
					return @"WsTsaRcRequest";
				}
			}	// _ModelName
		public string _TableName	{
			 get {
					return @"tbWsTsaRcRequest";
				}
			}	// _TableName
		public string _SelectSQL	{
			 get {
					return @"SELECT EntryID, WsTsaRcAPIFK, LoginUser, EncryptedPassword, RX, ResponseCode, Bearer, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, IppFundingAccountFK, IceCheckFK, IcePaymentFK, DateConfirmed, CustomerMandateFK, PaymentGatewayFK FROM tbWsTsaRcRequest";
				}
			}	// _SelectSQL
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("\"", "'").Replace("{", "{").Replace("\"", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "{").Replace(":", ": ").Replace(", ", ",\n").Replace(",", ",<br>");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{"+((EntryID>=1) ? "\"EntryID\":\""+EntryID.ToString()+"\"" : "\"EntryID\":null")+((WsTsaRcAPIFK>=1) ? (withParents? ",\"WsTsaRcAPIWsTsaRcAPIFK\":"+ WsTsaRcAPIWsTsaRcAPIFK.ToStringUrlParameters(withParents)+"" : ",\"WsTsaRcAPIFK\":\""+WsTsaRcAPIFK.ToString()+"\"") : "")+((string.IsNullOrEmpty(LoginUser)==false) ? ",\"LoginUser\":\""+LoginUser+"\"" : ",\"LoginUser\":null")+((string.IsNullOrEmpty(EncryptedPassword)==false) ? ",\"EncryptedPassword\":\"******\"" : ",\"EncryptedPassword\":null")+((string.IsNullOrEmpty(RX)==false) ? ",\"RX\":\""+RX+"\"" : ",\"RX\":null")+((string.IsNullOrEmpty(ResponseCode)==false) ? ",\"ResponseCode\":\""+ResponseCode+"\"" : ",\"ResponseCode\":null")+((string.IsNullOrEmpty(Bearer)==false) ? ",\"Bearer\":\""+Bearer+"\"" : ",\"Bearer\":null")+((CreatedBy.HasValue==true) ? ",\"CreatedBy\":\""+CreatedBy.ToString()+"\"" : ",\"CreatedBy\":null")+((CreatedOn.HasValue==true) ? ",\"CreatedOn\":\""+CreatedOn.ToString()+"\"" : ",\"CreatedOn\":null")+((UpdatedBy.HasValue==true) ? ",\"UpdatedBy\":\""+UpdatedBy.ToString()+"\"" : ",\"UpdatedBy\":null")+((UpdatedOn.HasValue==true) ? ",\"UpdatedOn\":\""+UpdatedOn.ToString()+"\"" : ",\"UpdatedOn\":null")+",\"IsDeleted\":\""+IsDeleted.ToString()+"\",\"SysRowVersion\":\""+SysRowVersion.ToString()+"\""+((string.IsNullOrEmpty(SysRef)==false) ? ",\"SysRef\":\""+SysRef+"\"" : ",\"SysRef\":null")+((IppFundingAccountFK.HasValue==true) ? (withParents? ",\"IppFundingAccountIppFundingAccountFK\":"+ IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents)+"" : ",\"IppFundingAccountFK\":\""+IppFundingAccountFK.ToString()+"\"") : "")+((IceCheckFK.HasValue==true) ? (withParents? ",\"IceCheckIceCheckFK\":"+ IceCheckIceCheckFK.ToStringUrlParameters(withParents)+"" : ",\"IceCheckFK\":\""+IceCheckFK.ToString()+"\"") : "")+((IcePaymentFK.HasValue==true) ? (withParents? ",\"IcePaymentIcePaymentFK\":"+ IcePaymentIcePaymentFK.ToStringUrlParameters(withParents)+"" : ",\"IcePaymentFK\":\""+IcePaymentFK.ToString()+"\"") : "")+((DateConfirmed.HasValue==true) ? ",\"DateConfirmed\":\""+DateConfirmed.ToString()+"\"" : ",\"DateConfirmed\":null")+((CustomerMandateFK.HasValue==true) ? (withParents? ",\"CustomerMandateCustomerMandateFK\":"+ CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents)+"" : ",\"CustomerMandateFK\":\""+CustomerMandateFK.ToString()+"\"") : "")+((PaymentGatewayFK.HasValue==true) ? (withParents? ",\"PaymentGatewayPaymentGatewayFK\":"+ PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents)+"" : ",\"PaymentGatewayFK\":\""+PaymentGatewayFK.ToString()+"\"") : "")+"}";
		}		// ToStringUrlParameters
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
		}
		public virtual async Task<System.Collections.Generic.ICollection<WsTsaRcNotifications>> WsTsaRcNotificationsWsTsaRcRequestFKs(string sqlFilter="")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return DTO.WsTsaRcNotifications(await MyCode.Utils.V("SELECT * FROM [dbo].[tbWsTsaRcNotifications] WHERE [WsTsaRcRequestFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		private WsTsaRcAPI _wsTsaRcAPI;
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsTsaRcAPIFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsTsaRcRequestWsTsaRcAPIFKs")]
		public virtual WsTsaRcAPI WsTsaRcAPIWsTsaRcAPIFK
		{
			get {
				if(this.WsTsaRcAPIFK >= 1)
				{
					return this._wsTsaRcAPI != null ? this._wsTsaRcAPI : (this._wsTsaRcAPI = DTO.WsTsaRcAPI_X("SELECT * FROM tbWsTsaRcAPI WHERE EntryID=" + this.WsTsaRcAPIFK).FirstOrDefault());
				}
				else {
					return null;
				}
			}	// get
		}	// public WsTsaRcAPI
		private IppFundingAccount _ippFundingAccount;
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("IppFundingAccountFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsTsaRcRequestIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
		{
			get {
				if(this.IppFundingAccountFK.HasValue==true)
				{
					return this._ippFundingAccount != null ? this._ippFundingAccount : (this._ippFundingAccount = DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID=" + this.IppFundingAccountFK).FirstOrDefault());
				}
				else {
					return null;
				}
			}	// get
		}	// public IppFundingAccount
		private IceCheck _iceCheck;
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("IceCheckFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsTsaRcRequestIceCheckFKs")]
		public virtual IceCheck IceCheckIceCheckFK
		{
			get {
				if(this.IceCheckFK.HasValue==true)
				{
					return this._iceCheck != null ? this._iceCheck : (this._iceCheck = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID=" + this.IceCheckFK).FirstOrDefault());
				}
				else {
					return null;
				}
			}	// get
		}	// public IceCheck
		private IcePayment _icePayment;
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("IcePaymentFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsTsaRcRequestIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK
		{
			get {
				if(this.IcePaymentFK.HasValue==true)
				{
					return this._icePayment != null ? this._icePayment : (this._icePayment = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + this.IcePaymentFK).FirstOrDefault());
				}
				else {
					return null;
				}
			}	// get
		}	// public IcePayment
		private CustomerMandate _customerMandate;
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerMandateFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsTsaRcRequestCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK
		{
			get {
				if(this.CustomerMandateFK.HasValue==true)
				{
					return this._customerMandate != null ? this._customerMandate : (this._customerMandate = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + this.CustomerMandateFK).FirstOrDefault());
				}
				else {
					return null;
				}
			}	// get
		}	// public CustomerMandate
		private PaymentGateway _paymentGateway;
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("PaymentGatewayFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsTsaRcRequestPaymentGatewayFKs")]
		public virtual PaymentGateway PaymentGatewayPaymentGatewayFK
		{
			get {
				if(this.PaymentGatewayFK.HasValue==true)
				{
					return this._paymentGateway != null ? this._paymentGateway : (this._paymentGateway = DTO.PaymentGateway_X("SELECT * FROM tbPaymentGateway WHERE EntryID=" + this.PaymentGatewayFK).FirstOrDefault());
				}
				else {
					return null;
				}
			}	// get
		}	// public PaymentGateway
		public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return $@"exec {SysDataSP} 'all', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}	// ALL
		public static string RowFirst(int id, string search="")
		{
			return $@"exec {SysDataSP} 'RowFirst', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}	// RowFirst
		public static string RowLast(int id, string search="")
		{
			return $@"exec {SysDataSP} 'RowLast', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}	// RowLast
		public static string RowPrevious(int id, string search="")
		{
			return $@"exec {SysDataSP} 'RowPrev', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}	// RowPrev
		public static string RowNext(int id, string search="")
		{
			return $@"exec {SysDataSP} 'RowNext', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, {ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}	// RowNext
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string Bearer { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CustomerMandateFK { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public string EncryptedPassword { get; set; }
		public int EntryID { get; set; }
		public int? IceCheckFK { get; set; }
		public int? IcePaymentFK { get; set; }
		public int? IppFundingAccountFK { get; set; }
		public bool IsDeleted { get; set; }
		public string LoginUser { get; set; }
		public int? PaymentGatewayFK { get; set; }
		public string RX { get; set; }
		public string ResponseCode { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int WsTsaRcAPIFK { get; set; }
	}	// class WsTsaRcRequest
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsTsaRcRequest_Search
	{
		public WsTsaRcRequest_Search() {}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _entryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _wsTsaRcAPIFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _loginUser_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _encryptedPassword_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _rx_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _responseCode_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _bearer_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _ippFundingAccountFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _iceCheckFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _icePaymentFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _dateConfirmed_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _customerMandateFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _paymentGatewayFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _entryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _wsTsaRcAPIFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _loginUser_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _encryptedPassword_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _rx_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _responseCode_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _bearer_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _ippFundingAccountFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _iceCheckFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _icePaymentFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _dateConfirmed_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _customerMandateFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _paymentGatewayFK_2;
		private string _sysDataSP = "pro_WsTsaRcRequest";
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
		#if REPEAT // built in WsTsaRcRequest_Search.cs
		public string Search()
		{
			return $@"exec {SysDataSP} 'RowsCountWithSearchParameters', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}{(EntryID_1.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")}{(EntryID_2.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")}{(WsTsaRcAPIFK_1.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(WsTsaRcAPIFK_1.ToString(), true) : "")}{(WsTsaRcAPIFK_2.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(WsTsaRcAPIFK_2.ToString(), true) : "")}{(LoginUser_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(LoginUser_1, false))}{(EncryptedPassword_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(EncryptedPassword_1, false))}{(RX_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(RX_1, false))}{(ResponseCode_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1, false))}{(Bearer_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(Bearer_1, false))}{(IppFundingAccountFK_1.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "")}{(IppFundingAccountFK_2.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "")}{(IceCheckFK_1.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_1.ToString(), true) : "")}{(IceCheckFK_2.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(IceCheckFK_2.ToString(), true) : "")}{(IcePaymentFK_1.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true) : "")}{(IcePaymentFK_2.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true) : "")}{(DateConfirmed_1.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)) : "")}{(DateConfirmed_2.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)) : "")}{(CustomerMandateFK_1.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true) : "")}{(CustomerMandateFK_2.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true) : "")}{(PaymentGatewayFK_1.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayFK_1.ToString(), true) : "")}{(PaymentGatewayFK_2.HasValue==true ? ", " + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayFK_2.ToString(), true) : "")}";
		}	// Search
		#endif
	}	// class WsTsaRcRequest_Search
}	// namespace
