using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in WsRmtFirsPmtIn.Mapped.cs
	[Table("tbWsRmtFirsPmtIn" , Schema="dbo")]
	#endif
	public partial class WsRmtFirsPmtIn
	{
		public WsRmtFirsPmtIn()
		{
		}

		/// <summary>
		/// ModelName.
		/// </summary>		
		#if REPEAT // built in WsRmtFirsPmtIn.Mapped.cs
		public string _ModelName { get { return "WS_RMTFIRSPMTIN"; } }
		#endif

		/// <summary>
		/// TableName.
		/// </summary>		
		#if REPEAT // built in WsRmtFirsPmtIn.Mapped.cs
		public string _TableName { get { return "tbWsRmtFirsPmtIn"; } }
		#endif

		/// <summary>
		/// SelectSQL.
		/// </summary>
		#if REPEAT // built in WsRmtFirsPmtIn.Mapped.cs
		public string _SelectSQL { get { return "select * from View_WsRmtFirsPmtIn"; } }
		#endif
		// --------------------------------------------------------

		/// <summary>
		/// This to string.
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in WsRmtFirsPmtIn.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&" , "&amp;").Replace("=" , "=&quot;").Replace("?" , "");
		}
		#endif

		/// <summary>
		/// This to JSON string.
		/// </summary>
		/// <param name="withParents"></param>
		/// <returns></returns>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				   .Replace("&" , "&amp;")
				   .Replace("=" , "=&quot;")
				   .Replace("\"" , "\\\"")
				   .Replace("\n" , @"\n")
				   .Replace("\r" , "");
		}

		/// <summary>
		/// This to URL parameters string.
		/// </summary>
		/// <param name="withParents"></param>
		/// <returns></returns>
		#if REPEAT // built in WsRmtFirsPmtIn.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
			   + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&amp;")
			   + (WsRmtFirsPmtHdrFK < 1 ? "" : withParents ? "WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK=" + WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK.ToStringUrlParameters(withParents) + "&amp;" : "WsRmtFirsPmtHdrFK=" + WsRmtFirsPmtHdrFK + "&amp;")
			   + (String.IsNullOrEmpty(MerchantId) ? "" : "MerchantId=" + MerchantId + "&amp;")
			   + (String.IsNullOrEmpty(ServiceTypeId) ? "" : "ServiceTypeId=" + ServiceTypeId + "&amp;")
			   + (Amount == 0 ? "" : "Amount=" + Amount + "&amp;")
			   + (String.IsNullOrEmpty(OrderId) ? "" : "OrderId=" + OrderId + "&amp;")
			   + (String.IsNullOrEmpty(PayerName) ? "" : "PayerName=" + PayerName + "&amp;")
			   + (String.IsNullOrEmpty(PayerEmail) ? "" : "PayerEmail=" + PayerEmail + "&amp;")
			   + (PayerPhone < 1 ? "" : "PayerPhone=" + PayerPhone + "&amp;")
			   + (String.IsNullOrEmpty(Description) ? "" : "Description=" + Description + "&amp;")
			   + (Tin < 1 ? "" : "Tin=" + Tin + "&amp;")
			   + (TaxPeriod == null ? "" : "TaxPeriod=" + TaxPeriod + "&amp;")
			   + (ContractDate == null ? "" : "ContractDate=" + ContractDate + "&amp;")
			   + (String.IsNullOrEmpty(StatusCode) ? "" : "StatusCode=" + StatusCode + "&amp;")
			   + (String.IsNullOrEmpty(RRR) ? "" : "RRR=" + RRR + "&amp;")
			   + (String.IsNullOrEmpty(status) ? "" : "status=" + status + "&amp;")
			   + (String.IsNullOrEmpty(PaymentRef) ? "" : "PaymentRef=" + PaymentRef + "&amp;")
			   + (String.IsNullOrEmpty(NotificationRef) ? "" : "NotificationRef=" + NotificationRef + "&amp;")
			   + (CustomerBankAccountFK < 1 ? "" : withParents ? "CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&amp;" : "CustomerBankAccountFK=" + CustomerBankAccountFK + "&amp;")
			   + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&amp;")
			   + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&amp;")
			   + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&amp;")
			   + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&amp;")
			   + "IsDeleted=" + IsDeleted + "&amp;"
			   + "SysRowVersion=" + SysRowVersion + "&amp;"
			   + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&amp;")
			   + "";
		}
		#endif

		/// <summary>
		/// This to URL string.
		/// </summary>
		/// <returns></returns>
		public string ToStringUrl()
		{
			return  ToStringUrlParameters()
			   .Replace("?&amp;" , "")
			   .Replace("&amp;" , "")
			   .Replace("?" , "");
		}
		// --------------------------------------------------------

		#if REPEAT // built in WsRmtFirsPmtIn.Mapped.cs
		private WsRmtFirsPmtHdr _WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK;
		#endif

		#if REPEAT // built in WsRmtFirsPmtIn.Mapped.cs
		private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
		#endif

		#if REPEAT // built in WsRmtFirsPmtIn.Mapped.cs
		[ForeignKey("WsRmtFirsPmtHdrFK")]
		[InverseProperty("WsRmtFirsPmtInWsRmtFirsPmtHdrFKs")]
		public virtual WsRmtFirsPmtHdr WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK
		{
			get
			{
				return WsRmtFirsPmtHdrFK < 1
					? null
					: _WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK == null
					? _WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK = DTO.WsRmtFirsPmtHdr_X("SELECT * FROM tbWsRmtFirsPmtHdr WHERE EntryID=" + WsRmtFirsPmtHdrFK).FirstOrDefault()
					: _WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK
					;
			}
		}
		#endif

		#if REPEAT // built in WsRmtFirsPmtIn.Mapped.cs
		[ForeignKey("CustomerBankAccountFK")]
		[InverseProperty("WsRmtFirsPmtInCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				return CustomerBankAccountFK < 1
					? null
					: _CustomerBankAccountCustomerBankAccountFK == null
					? _CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK).FirstOrDefault()
					: _CustomerBankAccountCustomerBankAccountFK
					;
			}
		}
		#endif
		// --------------------------------------------------------

		private static string _SysDataSP = "WS_RMTFIRSPMTINS";

		#if REPEAT // built in WsRmtFirsPmtIn.Mapped.cs
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		/// <summary>
		/// ALL.
		/// </summary>
		/// <param name="search"></param>
		/// <param name="pageNo"></param>
		/// <param name="pageSize"></param>
		/// <returns></returns>
		public static string ALL(string search = "" , int pageNo = 1 , int pageSize = 25)
		{
			return "exec " + SysDataSP + "_S " +
			   Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "," +
			   "" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "," +
			   "N" + Utils.valNull(search) + "," +
				pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
				pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// RowFirst.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		public static string RowFirst(int id , string search = "")
		{
			return "exec " + SysDataSP + "_S " +
			   Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "," +
			   "" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "," +
			   "N" + Utils.valNull(search) + "" +
			   ",-" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// RowLast.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		public static string RowLast(int id , string search = "")
		{
			return "exec " + SysDataSP + "_S " +
			   Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "," +
			   "" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "," +
			   "N" + Utils.valNull(search) + "" + "," +
			   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// RowPrevious.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		public static string RowPrevious(int id , string search = "")
		{
			return "exec " + SysDataSP + "_S " +
			   Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "," +
			   "" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "," +
			   "N" + Utils.valNull(search) + "" + ",-1," +
			   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// RowNext.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		/// <returns></returns>
		public static string RowNext(int id , string search = "")
		{
			return "exec " + SysDataSP + "_S " +
			   Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "," +
			   "" + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "," +
			   "N" + Utils.valNull(search) + "" + ",1," +
			   id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
