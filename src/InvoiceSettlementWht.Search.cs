using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class InvoiceSettlementWht_Search
    {
        private string _DbSchema = "dbo";
        public InvoiceSettlementWht_Search()
        {
        }

        #if REPEAT // built in InvoiceSettlementWht_Search.cs
        public string Search()
        {
            return "DECLARE @" + SysDataSP + " varchar(50) = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SysDataSP_ varchar(30) = '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                    "', @EntryId_1 = " + Utils.valNull(EntryID_1.ToString(), isNumber: true) +
                    ", @EntryId_2 = " + Utils.valNull(EntryID_2.ToString(), isNumber: true) +
                    ", @InvoiceFK_1 = " + Utils.valNull(InvoiceFK_1.ToString(), isNumber: true) +
                    ", @InvoiceFK_2 = " + Utils.valNull(InvoiceFK_2.ToString(), isNumber: true) +
                    ", @Date_1 = " + Utils.valNull(Utils.ToDateString(Date_1)) +
                    ", @Date_2 = " + Utils.valNull(Utils.ToDateString(Date_2)) +
                    ", @WhtAmountSettled_1 = " + Utils.valNull(WhtAmountSettled_1.ToString(), isNumber: true) +
                    ", @WhtAmountSettled_2 = " + Utils.valNull(WhtAmountSettled_2.ToString(), isNumber: true) +
                    ", @Ref_1 = " + Utils.valNull(Ref_1, isNumber: false) +
                    ", @BalanceUnsettled_1 = " + Utils.valNull(BalanceUnsettled_1.ToString(), isNumber: true) +
                    ", @BalanceUnsettled_2 = " + Utils.valNull(BalanceUnsettled_2.ToString(), isNumber: true) +
                    ", @SettlementTypeFK_1 = " + Utils.valNull(SettlementTypeFK_1.ToString(), isNumber: true) +
                    ", @SettlementTypeFK_2 = " + Utils.valNull(SettlementTypeFK_2.ToString(), isNumber: true) +
                    ", @TaxAuthorityBankAccountFK_1 = " + Utils.valNull(TaxAuthorityBankAccountFK_1.ToString(), isNumber: true) +
                    ", @TaxAuthorityBankAccountFK_2 = " + Utils.valNull(TaxAuthorityBankAccountFK_2.ToString(), isNumber: true) +
                    ", @BankPaymentFK_1 = " + Utils.valNull(BankPaymentFK_1.ToString(), isNumber: true) +
                    ", @BankPaymentFK_2 = " + Utils.valNull(BankPaymentFK_2.ToString(), isNumber: true) +
                    ", @BankTransferDate_1 = " + Utils.valNull(Utils.ToDateString(BankTransferDate_1)) +
                    ", @BankTransferDate_2 = " + Utils.valNull(Utils.ToDateString(BankTransferDate_2)) +
                    ", @BankAccountFK_1 = " + Utils.valNull(BankAccountFK_1.ToString(), isNumber: true) +
                    ", @BankAccountFK_2 = " + Utils.valNull(BankAccountFK_2.ToString(), isNumber: true) +
                    "";
        }
        #endif
    }
}
