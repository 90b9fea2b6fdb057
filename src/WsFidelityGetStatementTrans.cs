using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tbWsFidelityGetStatementTrans", Schema = "dbo")]
    public partial class WsFidelityGetStatementTrans
    {
        public WsFidelityGetStatementTrans() { }

        public static string SysDataSP { private get; set; } = "spWsFidelityGetStatementTrans_API";
        public string _ModelName { get { return "WsFidelityGetStatementTrans"; } }
        public string _TableName { get { return "tbWsFidelityGetStatementTrans"; } }
        public string _SelectSQL { get { return "select * from [vWsFidelityGetStatementTrans]"; } }
        public override string ToString() { return this.ToStringUrlParameters().Replace("?", "&").Replace("&EntryID=0", "?").Replace("&", ""); }

        public string ToStringJson(bool withParents = true)
        {
            string json = this.ToStringUrlParameters(withParents);
            return json.Replace("?", "&").Replace("&EntryID=0", "?").Replace("&", "").Replace("'", @"\""").Replace("±", "'");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string p = "?" +
                (this.EntryID >= 1 ? "EntryID=" + this.EntryID + "&" : "") +
                (this.WsFidelityGetStatementFK < 1 ? "" : withParents ? "WsFidelityGetStatement_X=" + this.WsFidelityGetStatementWsFidelityGetStatementFK.ToStringUrlParameters(withParents) + "&" : "WsFidelityGetStatementFK=" + WsFidelityGetStatementFK + "&") +
                (this.Debit == null ? "" : "Debit=" + this.Debit + "&") +
                (this.Credit == null ? "" : "Credit=" + this.Credit + "&") +
                (string.IsNullOrEmpty(this.Narration) ? "" : "Narration=" + this.Narration + "&") +
                (string.IsNullOrEmpty(this.RecordType) ? "" : "RecordType=" + this.RecordType + "&") +
                "TransactionDate=" + this.TransactionDate + "&" +
                (this.ValueDate == null ? "" : "ValueDate=" + this.ValueDate + "&") +
                (string.IsNullOrEmpty(this.TransPartyBankSortcode) ? "" : "TransPartyBankSortcode=" + this.TransPartyBankSortcode + "&") +
                (string.IsNullOrEmpty(this.TransPartyBankAccountNumber) ? "" : "TransPartyBankAccountNumber=" + this.TransPartyBankAccountNumber + "&") +
                (string.IsNullOrEmpty(this.TransPartyEmailCsv) ? "" : "TransPartyEmailCsv=" + this.TransPartyEmailCsv + "&") +
                (string.IsNullOrEmpty(this.TransPartyPhoneCsv) ? "" : "TransPartyPhoneCsv=" + this.TransPartyPhoneCsv + "&") +
                (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy + "&") +
                (this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn + "&") +
                (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy + "&") +
                (this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn + "&") +
                "IsDeleted=" + this.IsDeleted + "&" +
                "SysRowVersion=" + this.SysRowVersion + "&" +
                (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
                (string.IsNullOrEmpty(this.BankUniqueID) ? "" : "BankUniqueID=" + this.BankUniqueID + "&") +
                (this.TransPartyBankAccountFK == null ? "" : withParents ? "CustomerBankAccount_X=" + this.CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "&" : "TransPartyBankAccountFK=" + this.TransPartyBankAccountFK + "&") +
                (this.DrBalance == null ? "" : "DrBalance=" + this.DrBalance + "&") +
                (this.CrBalance == null ? "" : "CrBalance=" + this.CrBalance + "&") +
                "";

            return p;
        }
        public string ToStringUrl() { return this.ToStringUrlParameters().Replace("?", "").Replace("&", ""); }

        [InverseProperty("WsFidelityGetStatementTransWsFidelityGetStatementFKs")]  // WsFidelityGetStatementTrans.WsFidelityGetStatementFK -> WsFidelityGetStatement.EntryID
        [ForeignKey("WsFidelityGetStatementFK")]
        public virtual WsFidelityGetStatement WsFidelityGetStatementWsFidelityGetStatementFK
        {
            get { return this.WsFidelityGetStatementFK < 1 ? null : _WsFidelityGetStatementWsFidelityGetStatementFK ?? (_WsFidelityGetStatementWsFidelityGetStatementFK = DTO.WsFidelityGetStatement_X("SELECT * FROM tbWsFidelityGetStatement WHERE EntryID = " + WsFidelityGetStatementFK).FirstOrDefault()); }
        }
        WsFidelityGetStatement _WsFidelityGetStatementWsFidelityGetStatementFK;

        [InverseProperty("WsFidelityGetStatementTransTransPartyBankAccountFKs")]  // WsFidelityGetStatementTrans.TransPartyBankAccountFK -> CustomerBankAccount.EntryID
        [ForeignKey("TransPartyBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get { return this.TransPartyBankAccountFK == null ? null : _CustomerBankAccountTransPartyBankAccountFK ?? (_CustomerBankAccountTransPartyBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + TransPartyBankAccountFK).FirstOrDefault()); }
        }
        CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK;




        #region SQL Static Helper Methods
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @Mode = 'ALL', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @__Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Mode = 'Row-First', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @__Search = " + MyCode.Utils.valNull(search) + ", @FilterEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Mode = 'Row-Last', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @__Search = " + MyCode.Utils.valNull(search) + ", @FilterEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Mode = 'Row-Previous', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @__Search = " + MyCode.Utils.valNull(search) + ", @FilterEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Mode = 'Row-Next', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @__Search = " + MyCode.Utils.valNull(search) + ", @FilterEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion SQL Static Helper Methods
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string BankUniqueID { get; set; }
        public decimal? CrBalance { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public decimal? Credit { get; set; }
        public decimal? Debit { get; set; }
        public decimal? DrBalance { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Narration { get; set; }
        public string RecordType { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? TransPartyBankAccountFK { get; set; }
        public string TransPartyBankAccountNumber { get; set; }
        public string TransPartyBankSortcode { get; set; }
        public string TransPartyEmailCsv { get; set; }
        public string TransPartyPhoneCsv { get; set; }
        public DateTime TransactionDate { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public DateTime? ValueDate { get; set; }
        public int WsFidelityGetStatementFK { get; set; }
        // Columns BusinessLogic.ContractAwardee-PhaseType.cs reads on WsFidelityGetStatementTrans.
        public int Iid { get; set; }
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public string RequestUrl { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
    }


    public partial class WsFidelityGetStatementTrans_Search
    {
        #if REPEAT // built in WsFidelityGetStatementTrans_Search.cs
        public string SysDataSP { private get; set; } = "spWsFidelityGetStatementTrans_API";
        #endif

        #if REPEAT // built in WsFidelityGetStatementTrans_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsFidelityGetStatementFK_1 { get; set; }
        public int? WsFidelityGetStatementFK_2 { get; set; }
        public decimal? Debit_1 { get; set; }
        public decimal? Debit_2 { get; set; }
        public decimal? Credit_1 { get; set; }
        public decimal? Credit_2 { get; set; }
        public string Narration_1 { get; set; }
        public string RecordType_1 { get; set; }
        public DateTime? TransactionDate_1 { get; set; }
        public DateTime? TransactionDate_2 { get; set; }
        public DateTime? ValueDate_1 { get; set; }
        public DateTime? ValueDate_2 { get; set; }
        public string TransPartyBankSortcode_1 { get; set; }
        public string TransPartyBankAccountNumber_1 { get; set; }
        public string TransPartyEmailCsv_1 { get; set; }
        public string TransPartyPhoneCsv_1 { get; set; }
        public string BankUniqueID_1 { get; set; }
        public int? TransPartyBankAccountFK_1 { get; set; }
        public int? TransPartyBankAccountFK_2 { get; set; }
        public decimal? DrBalance_1 { get; set; }
        public decimal? DrBalance_2 { get; set; }
        public decimal? CrBalance_1 { get; set; }
        public decimal? CrBalance_2 { get; set; }
        #endif

        #region SearchSQL
        #if REPEAT // built in WsFidelityGetStatementTrans_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @Mode = 'ALL', @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +
                (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (WsFidelityGetStatementFK_1 == null ? "" : ", @WsFidelityGetStatementFK_1 = " + MyCode.Utils.valNull(WsFidelityGetStatementFK_1.ToString(), true)) +
                (WsFidelityGetStatementFK_2 == null ? "" : ", @WsFidelityGetStatementFK_2 = " + MyCode.Utils.valNull(WsFidelityGetStatementFK_2.ToString(), true)) +
                (Debit_1 == null ? "" : ", @Debit_1 = " + MyCode.Utils.valNull(Debit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Debit_2 == null ? "" : ", @Debit_2 = " + MyCode.Utils.valNull(Debit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Credit_1 == null ? "" : ", @Credit_1 = " + MyCode.Utils.valNull(Credit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Credit_2 == null ? "" : ", @Credit_2 = " + MyCode.Utils.valNull(Credit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Narration_1 == null ? "" : ", @Narration_1 = " + MyCode.Utils.valNull(Narration_1, false)) +
                (RecordType_1 == null ? "" : ", @RecordType_1 = " + MyCode.Utils.valNull(RecordType_1, false)) +
                (TransactionDate_1 == null ? "" : ", @TransactionDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransactionDate_1))) +
                (TransactionDate_2 == null ? "" : ", @TransactionDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransactionDate_2))) +
                (ValueDate_1 == null ? "" : ", @ValueDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1))) +
                (ValueDate_2 == null ? "" : ", @ValueDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2))) +
                (TransPartyBankSortcode_1 == null ? "" : ", @TransPartyBankSortcode_1 = " + MyCode.Utils.valNull(TransPartyBankSortcode_1, false)) +
                (TransPartyBankAccountNumber_1 == null ? "" : ", @TransPartyBankAccountNumber_1 = " + MyCode.Utils.valNull(TransPartyBankAccountNumber_1, false)) +
                (TransPartyEmailCsv_1 == null ? "" : ", @TransPartyEmailCsv_1 = " + MyCode.Utils.valNull(TransPartyEmailCsv_1, false)) +
                (TransPartyPhoneCsv_1 == null ? "" : ", @TransPartyPhoneCsv_1 = " + MyCode.Utils.valNull(TransPartyPhoneCsv_1, false)) +
                (BankUniqueID_1 == null ? "" : ", @BankUniqueID_1 = " + MyCode.Utils.valNull(BankUniqueID_1, false)) +
                (TransPartyBankAccountFK_1 == null ? "" : ", @TransPartyBankAccountFK_1 = " + MyCode.Utils.valNull(TransPartyBankAccountFK_1.ToString(), true)) +
                (TransPartyBankAccountFK_2 == null ? "" : ", @TransPartyBankAccountFK_2 = " + MyCode.Utils.valNull(TransPartyBankAccountFK_2.ToString(), true)) +
                (DrBalance_1 == null ? "" : ", @DrBalance_1 = " + MyCode.Utils.valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (DrBalance_2 == null ? "" : ", @DrBalance_2 = " + MyCode.Utils.valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (CrBalance_1 == null ? "" : ", @CrBalance_1 = " + MyCode.Utils.valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (CrBalance_2 == null ? "" : ", @CrBalance_2 = " + MyCode.Utils.valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                "";
        }
        #endif
        #endregion SearchSQL
    }
}
