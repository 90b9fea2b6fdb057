using System.Globalization;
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
	#region SubscriptionPayment_Search
	public partial class SubscriptionPayment_Search
	{
		
		public SubscriptionPayment_Search()
		{
		}
		
		string _SysDataSP = "dbo.tbSubscriptionPayment_S";
		#if REPEAT // built in SubscriptionPayment_Search.Criteria.cs
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		public string Search()
		{
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				(EntryID_1 == null ? "" : "," + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : "," + Utils.valNull(EntryID_2.ToString(), true)) +
				(SubscriptionSubscribersFK_1 == null ? "" : "," + Utils.valNull(SubscriptionSubscribersFK_1.ToString(), true)) +
				(SubscriptionSubscribersFK_2 == null ? "" : "," + Utils.valNull(SubscriptionSubscribersFK_2.ToString(), true)) +
				(InvoiceDate_1 == null ? "" : ",N" + Utils.valNull(Utils.ToDateString(InvoiceDate_1))) +
				(InvoiceDate_2 == null ? "" : ",N" + Utils.valNull(Utils.ToDateString(InvoiceDate_2))) +
				(InvoiceAmount_1 == null ? "" : "," + Utils.valNull(InvoiceAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(InvoiceAmount_2 == null ? "" : "," + Utils.valNull(InvoiceAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(InvoiceRef_1 == null ? "" : ",N" + Utils.valNull(InvoiceRef_1, false)) +
				(DatePaid_1 == null ? "" : ",N" + Utils.valNull(Utils.ToDateString(DatePaid_1))) +
				(DatePaid_2 == null ? "" : ",N" + Utils.valNull(Utils.ToDateString(DatePaid_2))) +
				(PaymentRef_1 == null ? "" : ",N" + Utils.valNull(PaymentRef_1, false)) +
				(BankTransactionFK_1 == null ? "" : "," + Utils.valNull(BankTransactionFK_1.ToString(), true)) +
				(BankTransactionFK_2 == null ? "" : "," + Utils.valNull(BankTransactionFK_2.ToString(), true)) +
				(BankTransactionObjectFK_1 == null ? "" : "," + Utils.valNull(BankTransactionObjectFK_1.ToString(), true)) +
				(BankTransactionObjectFK_2 == null ? "" : "," + Utils.valNull(BankTransactionObjectFK_2.ToString(), true)) + ")";
		}
		#endif
	}
	#endregion SubscriptionPayment_Search
}
