using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ErpWeb.Services.Models
{
    #region WsJalraviaAccountStmtTrans_Search 
    public partial class WsJalraviaAccountStmtTrans_Search
    {
        private string _SPx = "[dbo].[spWsJalraviaAccountStmtTransSearch]";
        public WsJalraviaAccountStmtTrans_Search()
        {
        }


        #if REPEAT // built in WsJalraviaAccountStmtTrans_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SPx; }
            set { _SPx = value; }
        }
        #endif


        public string Search()
        {
            var t = "EXEC "+SysDataSP+" @EntryAccess=" + Utils.GetSessionValue(Sessions.UserEntryID)
                  + ",@SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                  + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                  + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                  + (WsJalraviaAccountStmtFK_1.HasValue ? ",@WsJalraviaAccountStmtFK_1=" + Utils.valNull(WsJalraviaAccountStmtFK_1.ToString(), true) : "")
                  + (WsJalraviaAccountStmtFK_2.HasValue ? ",@WsJalraviaAccountStmtFK_2=" + Utils.valNull(WsJalraviaAccountStmtFK_2.ToString(), true) : "")
                  + (RefNumber_1 != null ? ",@RefNumber_1=" + Utils.valNull(RefNumber_1, false) : "")
                  + (TransactionDate_1.HasValue ? ",@TransactionDate_1=" + Utils.valNull(Utils.ToDateString(TransactionDate_1)) : "")
                  + (TransactionDate_2.HasValue ? ",@TransactionDate_2=" + Utils.valNull(Utils.ToDateString(TransactionDate_2)) : "")
                  + (ValueDate_1.HasValue ? ",@ValueDate_1=" + Utils.valNull(Utils.ToDateString(ValueDate_1)) : "")
                  + (ValueDate_2.HasValue ? ",@ValueDate_2=" + Utils.valNull(Utils.ToDateString(ValueDate_2)) : "")
                  + (DrAmount_1.HasValue ? ",@DrAmount_1=" + Utils.valNull(DrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (DrAmount_2.HasValue ? ",@DrAmount_2=" + Utils.valNull(DrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (CrAmount_1.HasValue ? ",@CrAmount_1=" + Utils.valNull(CrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (CrAmount_2.HasValue ? ",@CrAmount_2=" + Utils.valNull(CrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (Narration_1 != null ? ",@Narration_1=" + Utils.valNull(Narration_1, false) : "")
                  + (TransactionType_1 != null ? ",@TransactionType_1=" + Utils.valNull(TransactionType_1, false) : "")
                  + (DrBalanceAfterTransaction_1.HasValue ? ",@DrBalanceAfterTransaction_1=" + Utils.valNull(DrBalanceAfterTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (DrBalanceAfterTransaction_2.HasValue ? ",@DrBalanceAfterTransaction_2=" + Utils.valNull(DrBalanceAfterTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (CrBalanceAfterTransaction_1.HasValue ? ",@CrBalanceAfterTransaction_1=" + Utils.valNull(CrBalanceAfterTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (CrBalanceAfterTransaction_2.HasValue ? ",@CrBalanceAfterTransaction_2=" + Utils.valNull(CrBalanceAfterTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                  + (TransPartyBankSortcode_1 != null ? ",@TransPartyBankSortcode_1=" + Utils.valNull(TransPartyBankSortcode_1, false) : "")
                  + (TransPartyBankAccountNumber_1 != null ? ",@TransPartyBankAccountNumber_1=" + Utils.valNull(TransPartyBankAccountNumber_1, false) : "")
                  + (TransPartyEmailCsv_1 != null ? ",@TransPartyEmailCsv_1=" + Utils.valNull(TransPartyEmailCsv_1, false) : "")
                  + (TransPartyPhoneCsv_1 != null ? ",@TransPartyPhoneCsv_1=" + Utils.valNull(TransPartyPhoneCsv_1, false) : "")
                  + (BankUniqueID_1 != null ? ",@BankUniqueID_1=" + Utils.valNull(BankUniqueID_1, false) : "")
                  + (TransPartyBankAccountFK_1.HasValue ? ",@TransPartyBankAccountFK_1=" + Utils.valNull(TransPartyBankAccountFK_1.ToString(), true) : "")
                  + (TransPartyBankAccountFK_2.HasValue ? ",@TransPartyBankAccountFK_2=" + Utils.valNull(TransPartyBankAccountFK_2.ToString(), true) : "")
            ;
            return t;
        }
    }
    #endregion WsJalraviaAccountStmtTrans_Search 
}
