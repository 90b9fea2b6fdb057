/*
 * Maps one row of dbo.tbSubscriptionPayment and builds SQL text and key=value strings for it.
 * ToStringUrlParameters is the one serializer: ToString, ToStringJson and ToStringUrl only reshape
 * its output by replacing characters. With withParents set, it recurses into parent objects. Those
 * parents are loaded through DTO readers on first read and cached in private fields. The static
 * query builders call the table function named by the shared SysDataSP, always passing the session
 * user id and the quoted session id first, with "0" as the fallback for each.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Runtime;
using System.Security.Policy;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region SubscriptionPayment
	[Table("tbSubscriptionPayment", Schema = "dbo")]
	public partial class SubscriptionPayment
	{
		/// <summary>
		/// Cache for the parent row. It stays null until the property getter first loads it.
		/// </summary>
		private SubscriptionSubscribers _SubscriptionSubscribersSubscriptionSubscribersFK;
		
		public SubscriptionPayment()
		{
		}
		
		public string _ModelName
		{
			get { return "SubscriptionPayment"; }
		}
		public string _TableName
		{
			get { return "Subscription Payment"; }
		}
		public string _SelectSQL
		{
			get { return "select * from tbSubscriptionPayment_U"; }
		}
		public override string ToString()
		{
			// Drops the leading "?" and turns each "&" into a comma, so
			// "?EntryID=3&InvoiceAmount=0" becomes "EntryID=3,InvoiceAmount=0".
			return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", ","). Replace("\"", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",")
				.Replace(",\"\"","")
				.Replace("\"", "'")
				.Replace("\'", "\""); ;
		}
		/// <summary>
		/// Entries are always in the same order. EntryID below 1 is written as "0". A
		/// SubscriptionSubscribersFK below 1, or a null bank key, leaves that entry out. Other null
		/// or empty values are written as "undefined". With withParents, a key becomes a prefix for
		/// the parent's own string, for example
		/// "&amp;SubscriptionSubscribersFK.?EntryID=5&amp;...". Each parent read here can run a
		/// database query.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?EntryID=" + (EntryID < 1 ? "0" : EntryID.ToString() + "") +
				(SubscriptionSubscribersFK < 1 ? "" : !withParents ? "&SubscriptionSubscribersFK=" + SubscriptionSubscribersFK.ToString() +"" : "&SubscriptionSubscribersFK." + SubscriptionSubscribersSubscriptionSubscribersFK.ToStringUrlParameters(withParents) + "") +
				"&InvoiceDate=" + InvoiceDate.ToString() +""+
				(InvoiceAmount == 0 ? "&InvoiceAmount=0" : "&InvoiceAmount=" + InvoiceAmount.ToString() +"") +
				(string.IsNullOrEmpty(InvoiceRef) ? "&InvoiceRef=undefined" : "&InvoiceRef=" + InvoiceRef +"") +
				(DatePaid == null ? "&DatePaid=undefined" : "&DatePaid=" + DatePaid.ToString() +"") +
				(string.IsNullOrEmpty(PaymentRef) ? "&PaymentRef=undefined" : "&PaymentRef=" + PaymentRef +"") +
				(CreatedBy == null ? "&CreatedBy=undefined" : "&CreatedBy=" + CreatedBy.ToString() +"") +
				(CreatedOn == null ? "&CreatedOn=undefined" : "&CreatedOn=" + CreatedOn.ToString() +"") +
				(UpdatedBy == null ? "&UpdatedBy=undefined" : "&UpdatedBy=" + UpdatedBy.ToString() +"") +
				(UpdatedOn == null ? "&UpdatedOn=undefined" : "&UpdatedOn=" + UpdatedOn.ToString() +"") +
				"&IsDeleted=" + IsDeleted.ToString() +""+
				"&SysRowVersion=" + SysRowVersion.ToString() +""+
				(string.IsNullOrEmpty(SysRef) ? "&SysRef=undefined" : "&SysRef=" + SysRef +"") +
				(BankTransactionFK == null ? "" : withParents ? "&BankTransactionFK." + BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) + "" : "&BankTransactionFK=" + BankTransactionFK.ToString() +"") +
				(BankTransactionObjectFK == null ? "" : withParents ? "&BankTransactionObjectFK." + BankTransactionObjectBankTransactionObjectFK.ToStringUrlParameters(withParents) + "" : "&BankTransactionObjectFK=" + BankTransactionObjectFK.ToString() +"") +
				""+
				"";
		}
		/// <summary>
		/// Removes "&amp;" without a separator, so the pairs run together, as in
		/// "EntryID=3InvoiceAmount=0".
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", ""). Replace("\"", "");
		}
		[ForeignKey("SubscriptionSubscribersFK"), InverseProperty("SubscriptionPaymentSubscriptionSubscribersFKs")]
		public virtual SubscriptionSubscribers SubscriptionSubscribersSubscriptionSubscribersFK
		{
			// A key below 1 gives null without a query. Otherwise the first matching row is loaded
			// and cached. If no row matches, the cache stays null, so each later read queries
			// again.
			get { return SubscriptionSubscribersFK < 1 ? null : this._SubscriptionSubscribersSubscriptionSubscribersFK == null ? this._SubscriptionSubscribersSubscriptionSubscribersFK = DTO.SubscriptionSubscribers_X("SELECT * FROM tbSubscriptionSubscribers WHERE EntryID = " + SubscriptionSubscribersFK.ToString()).FirstOrDefault() : this._SubscriptionSubscribersSubscriptionSubscribersFK; }
		}
		private BankTransaction _BankTransactionBankTransactionFK;
		
		[ForeignKey("BankTransactionFK"), InverseProperty("SubscriptionPaymentBankTransactionFKs")]
		public virtual BankTransaction BankTransactionBankTransactionFK
		{
			// Loads only when the nullable key has a value. It caches the same way as the
			// subscriber parent, so an empty result is fetched again on the next read.
			get { return !BankTransactionFK.HasValue ? null : this._BankTransactionBankTransactionFK == null ? this._BankTransactionBankTransactionFK = DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE EntryID = " + BankTransactionFK.ToString()).FirstOrDefault() : this._BankTransactionBankTransactionFK; }
		}
		private BankTransactionObject _BankTransactionObjectBankTransactionObjectFK;
		
		[ForeignKey("BankTransactionObjectFK"), InverseProperty("SubscriptionPaymentBankTransactionObjectFKs")]
		public virtual BankTransactionObject BankTransactionObjectBankTransactionObjectFK
		{
			// Follows the same load-once rule as the other parents, keyed on
			// BankTransactionObjectFK.
			get { return !BankTransactionObjectFK.HasValue ? null : this._BankTransactionObjectBankTransactionObjectFK == null ? this._BankTransactionObjectBankTransactionObjectFK = DTO.BankTransactionObject_X("SELECT * FROM tbBankTransactionObject WHERE EntryID = " + BankTransactionObjectFK.ToString()).FirstOrDefault() : this._BankTransactionObjectBankTransactionObjectFK; }
		}
		/// <summary>
		/// This field is static, so it is shared by every instance and request in the process.
		/// Setting SysDataSP changes the function used by every query that the static methods build
		/// afterwards.
		/// </summary>
		static string _SysDataSP = "dbo.tbSubscriptionPayment_S";
		public static string SysDataSP
		{
			get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		/// <summary>
		/// The search text goes through Utils.valNull after an N prefix, which marks a Unicode
		/// string literal in SQL Server. Page numbers use the invariant culture so the digits never
		/// pick up local formatting. For example, pageNo 2 and pageSize 25 end the call with ",
		/// 2,25)".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N" + Utils.valNull(search) + 
			", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + //pageNo
			"," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; //pageSize
		}
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext all build the same text for the same id and
		/// search. Only the id differs between calls.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N" + Utils.valNull(search) + 
			", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; //EntryID
		}
		public static string RowLast(int id, string search = "")
		{
			return "select * from " +SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N" + Utils.valNull(search) + 
			", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; //EntryID
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N" + Utils.valNull(search) + 
			", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; //EntryID
		}
		public static string RowNext(int id, string search = "")
		{
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",N" + Utils.valNull(search) + 
			", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; //EntryID
		}	
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? BankTransactionFK { get; set; }
		public int? BankTransactionObjectFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? DatePaid { get; set; }
		/// <summary>
		/// A value below 1 is treated as no row when serialized and is written as "0".
		/// </summary>
		public int EntryID { get; set; }
		public decimal InvoiceAmount { get; set; }
		public DateTime InvoiceDate { get; set; }
		public string InvoiceRef { get; set; }
		public bool IsDeleted { get; set; }
		public string PaymentRef { get; set; }
		/// <summary>
		/// A value below 1 means no parent. The parent getter then returns null, and the URL string
		/// omits the key.
		/// </summary>
		public int SubscriptionSubscribersFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int ExpectedFundingFK { get; set; }
		public int MemberFK { get; set; }
		public DateTime SubscriptionDate { get; set; }
	}
	#endregion SubscriptionPayment
}
