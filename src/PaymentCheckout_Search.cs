using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Represents a search object for the data model PaymentCheckout.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PaymentCheckout_Search
    {		
        private string sysDataSP = "dbo.sp_SysData_";

        public string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        
        public int? EntryID_1 {
            get;
            set;
        }
        #if REPEAT // built in PaymentCheckout_Search.Criteria.cs
        public int? EntryID_2 {
            get;
            set;
        }
        #endif
        public int? UserDataFK_1 {
            get;
            set;
        }
        #if REPEAT // built in PaymentCheckout_Search.Criteria.cs
        public int? UserDataFK_2 {
            get;
            set;
        }
        #endif
        public string OrderId_1 {
            get;
            set;
        }
        public string OrderId_2 {
            get;
            set;
        }
        public string PaymentType_1 {
            get;
            set;
        }
        public string PaymentType_2 {
            get;
            set;
        }
        public string PaymentRef_1 {
            get;
            set;
        }
        public string PaymentRef_2 {
            get;
            set;
        }
        #if REPEAT // built in PaymentCheckout_Search.Criteria.cs
        public decimal? Amount_1 {
            get;
            set;
        }
        public decimal? Amount_2 {
            get;
            set;
        }
        #endif
        public string Notes_1 {
            get;
            set;
        }
        public string Notes_2 {
            get;
            set;
        }
		
        public string Search()
        {	
            return "DECLARE @return_value int; EXEC @return_value = " + QuoteProcedureName(SysDataSP)
					+ " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
					+ ", @Session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
					+ (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) 
					+ (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) 
					+ (UserDataFK_1 == null ? "" : ", @UserDataFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_1.ToString(), true)) 
					+ (UserDataFK_2 == null ? "" : ", @UserDataFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_2.ToString(), true)) 
					+ (OrderId_1 == null ? "" : ", @OrderId_1=" + ErpWeb.Services.MyCode.Utils.valNull(OrderId_1)) 
					+ (PaymentType_1 == null ? "" : ", @PaymentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(PaymentType_1)) 
					+ (PaymentRef_1 == null ? "" : ", @PaymentRef_1=" + ErpWeb.Services.MyCode.Utils.valNull(PaymentRef_1)) 
					+ (Amount_1 == null ? "" : ", @Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
					+ (Amount_2 == null ? "" : ", @Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
					+ (Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1)) ;
        }		

        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            var parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                var part = parts[i].Trim();
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = part.Length == 0 ? part : "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
    }
}
