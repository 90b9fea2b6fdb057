using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model from the TaxTransDeposit table.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxTransDeposit_Search
    {
        public TaxTransDeposit_Search() { }
       
        private string _SysDataSP = "ufs_tbTaxTransDeposit";
        public string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

		#region SearchModel

		/// <summary>
		/// Search model for TaxTransDeposit
		/// </summary>
        #if REPEAT // built in TaxTransDeposit_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @Mode='Search',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) 
                + (EntryID_1 == null ? "" : ",@EntryID_1=" + @Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + @Utils.valNull(EntryID_2.ToString(), true))
                + (TaxTransPayeeNubanFK_1 == null ? "" : ",@TaxTransPayeeNubanFK_1=" + @Utils.valNull(TaxTransPayeeNubanFK_1.ToString(), true))
                + (TaxTransPayeeNubanFK_2 == null ? "" : ",@TaxTransPayeeNubanFK_2=" + @Utils.valNull(TaxTransPayeeNubanFK_2.ToString(), true))
                + (BankUniqueTransRef_1 == null ? "" : ",@BankUniqueTransRef_1=" + @Utils.valNull(BankUniqueTransRef_1, false))
                + (AmountReceived_1 == null ? "" : ",@AmountReceived_1=" + @Utils.valNull(AmountReceived_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (AmountReceived_2 == null ? "" : ",@AmountReceived_2=" + @Utils.valNull(AmountReceived_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DateReceived_1 == null ? "" : ",@DateReceived_1=" + @Utils.valNull(Utils.ToDateString(DateReceived_1)))
                + (DateReceived_2 == null ? "" : ",@DateReceived_2=" + @Utils.valNull(Utils.ToDateString(DateReceived_2)))
                + (PayerNuban_1 == null ? "" : ",@PayerNuban_1=" + @Utils.valNull(PayerNuban_1, false)) + "";
        }
        #endif

        #endregion
    }
}
