using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class WsStanbicAccountStmtDetail_Search
    {
        #if REPEAT // built in WsStanbicAccountStmtDetail_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "TelcoReconGetStanbicAcctStmtDetail";
        #endif
        
        #region  CodeGen - SelbeVelSchemaHelper.getSpCode()...
        #if REPEAT // built in WsStanbicAccountStmtDetail_Search.Criteria.cs
        public string Search() { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (!this.EntryID_1.HasValue ? "" : ", @EntryID =" + "" + Utils.valNull(this.EntryID_1.ToString(), true))
      + (!this.EntryID_2.HasValue ? "" : ", @EntryID2 =" + "" + Utils.valNull(this.EntryID_2.ToString(), true))
      + (!this.WsStanbicAccountStmtFK_1.HasValue ? "" : ", @WsStanbicAccountStmtFK =" + "" + Utils.valNull(this.WsStanbicAccountStmtFK_1.ToString(), true))
      + (!this.WsStanbicAccountStmtFK_2.HasValue ? "" : ", @WsStanbicAccountStmtFK2 =" + "" + Utils.valNull(this.WsStanbicAccountStmtFK_2.ToString(), true))
      + (!this.PostingDate_1.HasValue ? "" : ", @PostingDate =" + "" + Utils.valNull(Utils.ToDateString(PostingDate_1)))
      + (!this.PostingDate_2.HasValue ? "" : ", @PostingDate2 =" + "" + Utils.valNull(Utils.ToDateString(PostingDate_2)))
      + (!this.ValueDate_1.HasValue ? "" : ", @ValueDate =" + "" + Utils.valNull(Utils.ToDateString(ValueDate_1)))
      + (!this.ValueDate_2.HasValue ? "" : ", @ValueDate2 =" + "" + Utils.valNull(Utils.ToDateString(ValueDate_2)))
      + (Narration_1 == null ? "" : ", @Narration =" + "" + Utils.valNull(Narration_1))
      + (!this.DebitAmount_1.HasValue ? "" : ", @DebitAmount =" + "" + Utils.valNull(this.DebitAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
      + (!this.DebitAmount_2.HasValue ? "" : ", @DebitAmount2 =" + "" + Utils.valNull(this.DebitAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
      + (!this.CreditAmount_1.HasValue ? "" : ", @CreditAmount =" + "" + Utils.valNull(this.CreditAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
      + (!this.CreditAmount_2.HasValue ? "" : ", @CreditAmount2 =" + "" + Utils.valNull(this.CreditAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
      + (TransPartyBankSortcode_1 == null ? "" : ", @TransPartyBankSortcode =" + "" + Utils.valNull(TransPartyBankSortcode_1))
      + (TransPartyBankAccountNumber_1 == null ? "" : ", @TransPartyBankAccountNumber =" + "" + Utils.valNull(TransPartyBankAccountNumber_1))
      + (TransPartyEmailCsv_1 == null ? "" : ", @TransPartyEmailCsv =" + "" + Utils.valNull(TransPartyEmailCsv_1))
      + (TransPartyPhoneCsv_1 == null ? "" : ", @TransPartyPhoneCsv =" + "" + Utils.valNull(TransPartyPhoneCsv_1))
      + (BankUniqueID_1 == null ? "" : ", @BankUniqueID =" + "" + Utils.valNull(BankUniqueID_1))
      + (!this.TransPartyBankAccountFK_1.HasValue ? "" : ", @TransPartyBankAccountFK =" + "" + Utils.valNull(this.TransPartyBankAccountFK_1.ToString(), true))
      + (!this.TransPartyBankAccountFK_2.HasValue ? "" : ", @TransPartyBankAccountFK2 =" + "" + Utils.valNull(this.TransPartyBankAccountFK_2.ToString(), true))
      + (!this.DrBalance_1.HasValue ? "" : ", @DrBalance =" + "" + Utils.valNull(this.DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
      + (!this.DrBalance_2.HasValue ? "" : ", @DrBalance2 =" + "" + Utils.valNull(this.DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
      + (!this.CrBalance_1.HasValue ? "" : ", @CrBalance =" + "" + Utils.valNull(this.CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
      + (!this.CrBalance_2.HasValue ? "" : ", @CrBalance2 =" + "" + Utils.valNull(this.CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))

                  ; }
        #endif
        #endregion
    }
}
