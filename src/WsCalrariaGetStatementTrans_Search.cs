using System.Globalization;
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    
    public partial class WsCalrariaGetStatementTrans_Search
    {
		#if REPEAT // built in MyCode.Model.WsCalrariaGetStatementTrans.cs
		public string SysDataSP { private get; set; } = "srvCPS_Sys_GetData";
		#endif
		
		#if REPEAT // built in MyCode.Model.WsCalrariaGetStatementTrans.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? WsCalrariaGetStatementFK_1 { get; set; }
		public int? WsCalrariaGetStatementFK_2 { get; set; }
		public decimal? Amount_1 { get; set; }
		public decimal? Amount_2 { get; set; }
		public string Narration_1 { get; set; }
		public string Narration_2 { get; set; }
		public string RecordType_1 { get; set; }
		public string RecordType_2 { get; set; }
		public DateTime? TransactionDate_1 { get; set; }
		public DateTime? TransactionDate_2 { get; set; }
		public DateTime? ValueDate_1 { get; set; }
		public DateTime? ValueDate_2 { get; set; }
		public decimal? Balance_1 { get; set; }
		public decimal? Balance_2 { get; set; }
		public string TransPartyBankSortcode_1 { get; set; }
		public string TransPartyBankSortcode_2 { get; set; }
		public string TransPartyBankAccountNumber_1 { get; set; }
		public string TransPartyBankAccountNumber_2 { get; set; }
		public string TransPartyEmailCsv_1 { get; set; }
		public string TransPartyEmailCsv_2 { get; set; }
		public string TransPartyPhoneCsv_1 { get; set; }
		public string TransPartyPhoneCsv_2 { get; set; }
		public string BankUniqueID_1 { get; set; }
		public string BankUniqueID_2 { get; set; }
		public int? TransPartyBankAccountFK_1 { get; set; }
		public int? TransPartyBankAccountFK_2 { get; set; }
		#endif

        #if REPEAT // built in MyCode.Model.WsCalrariaGetStatementTrans.cs
        public string Search()
        {
            return "execute " + this.SysDataSP
				+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ", @Type = 'WsCalrariaGetStatementTrans'"
				+ (this.EntryID_1==null ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
				+ (this.EntryID_2==null ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
				+ (this.WsCalrariaGetStatementFK_1==null ? "" : ", @WsCalrariaGetStatementFK_1 = " + Utils.valNull(this.WsCalrariaGetStatementFK_1.ToString(), true))
				+ (this.WsCalrariaGetStatementFK_2==null ? "" : ", @WsCalrariaGetStatementFK_2 = " + Utils.valNull(this.WsCalrariaGetStatementFK_2.ToString(), true))
				+ (this.Amount_1==null ? "" : ", @Amount_1 = " + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (this.Amount_2==null ? "" : ", @Amount_2 = " + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (this.Narration_1==null ? "" : ", @Narration_1 = " + Utils.valNull(this.Narration_1, false))
				+ (this.RecordType_1==null ? "" : ", @RecordType_1 = " + Utils.valNull(this.RecordType_1, false))
				+ (this.TransactionDate_1==null ? "" : ", @TransactionDate_1 = " + Utils.valNull(this.TransactionDate_1.ToDateString()))
				+ (this.TransactionDate_2==null ? "" : ", @TransactionDate_2 = " + Utils.valNull(this.TransactionDate_2.ToDateString()))
				+ (this.ValueDate_1==null ? "" : ", @ValueDate_1 = " + Utils.valNull(this.ValueDate_1.ToDateString()))
				+ (this.ValueDate_2==null ? "" : ", @ValueDate_2 = " + Utils.valNull(this.ValueDate_2.ToDateString()))
				+ (this.Balance_1==null ? "" : ", @Balance_1 = " + Utils.valNull(this.Balance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (this.Balance_2==null ? "" : ", @Balance_2 = " + Utils.valNull(this.Balance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (this.TransPartyBankSortcode_1==null ? "" : ", @TransPartyBankSortcode_1 = " + Utils.valNull(this.TransPartyBankSortcode_1, false))
				+ (this.TransPartyBankAccountNumber_1==null ? "" : ", @TransPartyBankAccountNumber_1 = " + Utils.valNull(this.TransPartyBankAccountNumber_1, false))
				+ (this.TransPartyEmailCsv_1==null ? "" : ", @TransPartyEmailCsv_1 = " + Utils.valNull(this.TransPartyEmailCsv_1, false))
				+ (this.TransPartyPhoneCsv_1==null ? "" : ", @TransPartyPhoneCsv_1 = " + Utils.valNull(this.TransPartyPhoneCsv_1, false))
				+ (this.BankUniqueID_1==null ? "" : ", @BankUniqueID_1 = " + Utils.valNull(this.BankUniqueID_1, false))
				+ (this.TransPartyBankAccountFK_1==null ? "" : ", @TransPartyBankAccountFK_1 = " + Utils.valNull(this.TransPartyBankAccountFK_1.ToString(), true))
				+ (this.TransPartyBankAccountFK_2==null ? "" : ", @TransPartyBankAccountFK_2 = " + Utils.valNull(this.TransPartyBankAccountFK_2.ToString(), true));
        }
        #endif
		
    }
}
