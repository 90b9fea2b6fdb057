using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
namespace ErpWeb.Services.Models
{
    #region WsElvedorAccountStmtTrans


    [Table(name: "tbWsElvedorAccountStmtTrans", Schema = "dbo")]
    public partial class WsElvedorAccountStmtTrans
    {
        //Parents
        #region WsElvedorAccountStmt
        [ForeignKey("WsElvedorAccountStmtFK")]
        [InverseProperty("WsElvedorAccountStmtTransWsElvedorAccountStmtFKs")]
        public virtual WsElvedorAccountStmt WsElvedorAccountStmtWsElvedorAccountStmtFK
        {
            get
            {
                return WsElvedorAccountStmtFK < 1 ? null : _wsElvedorAccountStmt == null ? _wsElvedorAccountStmt = DTO.WsElvedorAccountStmt_X("SELECT * FROM tbWsElvedorAccountStmt WHERE tbWsElvedorAccountStmt.EntryID = " + WsElvedorAccountStmtFK.ToString()).FirstOrDefault() : _wsElvedorAccountStmt;
            }
        }
        #endregion
        #region CustomerBankAccount
        [ForeignKey("TransPartyBankAccountFK")]
        [InverseProperty("WsElvedorAccountStmtTransTransPartyBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get
            {
                return TransPartyBankAccountFK == null ? null : _customerBankAccount == null ? _customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + TransPartyBankAccountFK.ToString()).FirstOrDefault() : _customerBankAccount;
            }
        }
        #endregion

        //No children
        //Entity META-data
        public string _ModelName { get { return "WsElvedorAccountStmtTran"; } }
        public string _TableName { get { return "tbWsElvedorAccountStmtTrans"; } }
        public string _SelectSQL { get { return "select EntryID, WsElvedorAccountStmtFK, TransDate, ValueDate, Debit, Credit, Remarks, Reference, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, SysDeleted, IsDeleted, SysRowVersion, SysRef, TransPartyBankSortcode, TransPartyBankAccountNumber, TransPartyEmailCsv, TransPartyPhoneCsv, BankUniqueID, TransPartyBankAccountFK, DrBalance, CrBalance from tbWsElvedorAccountStmtTrans"; } }

        //To JSON
        public override string ToString() { return ToStringUrlParameters().Replace("\"", "'").Replace(": ", ":").Replace("?", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\"", "'").Replace(": ", ":").Replace("datetime'", "new Date('").Replace("&", "','").Replace("=", "':'"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                    + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&")
                    + (WsElvedorAccountStmtFK < 1 ? "" : withParents ? "WsElvedorAccountStmtFK=" + WsElvedorAccountStmtWsElvedorAccountStmtFK.ToStringUrlParameters(withParents) + "&" : "WsElvedorAccountStmtFK=" + WsElvedorAccountStmtFK.ToString() + "&")
                    + "TransDate=" + TransDate.ToString()
                    + "&" + "ValueDate=" + ValueDate.ToString()
                    + "&"
                    + (Debit == null ? "Debit=&" : "Debit=" + Debit.ToString() + "&")
                    + (Credit == null ? "Credit=&" : "Credit=" + Credit.ToString() + "&")
                    + (string.IsNullOrEmpty(Remarks) ? "Remarks=&" : "Remarks=" + Remarks + "&")
                    + (string.IsNullOrEmpty(Reference) ? "Reference=&" : "Reference=" + Reference + "&")
                    + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                    + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                    + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "SysDeleted=" + "&" + "IsDeleted=" + IsDeleted.ToString()
                    + "&" + "SysRowVersion=" + SysRowVersion.ToString()
                    + "&"
                    + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
                    + (string.IsNullOrEmpty(TransPartyBankSortcode) ? "TransPartyBankSortcode=&" : "TransPartyBankSortcode=" + TransPartyBankSortcode + "&")
                    + (string.IsNullOrEmpty(TransPartyBankAccountNumber) ? "TransPartyBankAccountNumber=&" : "TransPartyBankAccountNumber=" + TransPartyBankAccountNumber + "&")
                    + (string.IsNullOrEmpty(TransPartyEmailCsv) ? "TransPartyEmailCsv=&" : "TransPartyEmailCsv=" + TransPartyEmailCsv + "&")
                    + (string.IsNullOrEmpty(TransPartyPhoneCsv) ? "TransPartyPhoneCsv=&" : "TransPartyPhoneCsv=" + TransPartyPhoneCsv + "&")
                    + (string.IsNullOrEmpty(BankUniqueID) ? "BankUniqueID=&" : "BankUniqueID=" + BankUniqueID + "&")
                    + (TransPartyBankAccountFK == null ? "" : withParents ? "TransPartyBankAccountFK=" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "&" : "TransPartyBankAccountFK=" + TransPartyBankAccountFK.ToString() + "&")
                    + (DrBalance == null ? "DrBalance=&" : "DrBalance=" + DrBalance.ToString() + "&")
                    + (CrBalance == null ? "CrBalance=&" : "CrBalance=" + CrBalance.ToString() + "&")
                    + "&"
            ;
        }
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("&", ""); }

        private WsElvedorAccountStmt _wsElvedorAccountStmt;
        private CustomerBankAccount _customerBankAccount;
        public WsElvedorAccountStmtTrans() { }

        //API Starts
        private static string _sysDataSP = "A_SysSet";
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ParentID=0, @SearchString = " + MyCode.Utils.valNull(search) + ", @ActionIs=' ALL ', @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ParentID=0, @SearchString = " + MyCode.Utils.valNull(search) + ", @ActionIs=' ROWFIRST ', @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ParentID=0, @SearchString = " + MyCode.Utils.valNull(search) + ", @ActionIs=' ROWLAST ', @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ParentID=0, @SearchString = " + MyCode.Utils.valNull(search) + ", @ActionIs=' ROWPREVIOUS ', @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ParentID=0, @SearchString = " + MyCode.Utils.valNull(search) + ", @ActionIs=' ROWNEXT ', @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public string BankUniqueID { get; set; }
        public decimal? CrBalance { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public decimal? Credit { get; set; }
        public decimal? Debit { get; set; }
        public decimal? DrBalance { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Reference { get; set; }
        public string Remarks { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public DateTime TransDate { get; set; }
        public int? TransPartyBankAccountFK { get; set; }
        public string TransPartyBankAccountNumber { get; set; }
        public string TransPartyBankSortcode { get; set; }
        public string TransPartyEmailCsv { get; set; }
        public string TransPartyPhoneCsv { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public DateTime? ValueDate { get; set; }
        public int WsElvedorAccountStmtFK { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorAccountStmtTrans_Search
    {
        private string _sysDataSP = "A_SysSet";
        public WsElvedorAccountStmtTrans_Search() { }

        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #if REPEAT // built in WsElvedorAccountStmtTrans_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                    + (WsElvedorAccountStmtFK_1 == null ? "" : ", @WsElvedorAccountStmtFK_1=" + MyCode.Utils.valNull(WsElvedorAccountStmtFK_1.ToString(), true))
                    + (WsElvedorAccountStmtFK_2 == null ? "" : ", @WsElvedorAccountStmtFK_2=" + MyCode.Utils.valNull(WsElvedorAccountStmtFK_2.ToString(), true))
                    + (TransDate_1 == null ? "" : ", @TransDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)))
                    + (TransDate_2 == null ? "" : ", @TransDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)))
                    + (ValueDate_1 == null ? "" : ", @ValueDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1)))
                    + (ValueDate_2 == null ? "" : ", @ValueDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2)))
                    + (Debit_1 == null ? "" : ", @Debit_1=" + MyCode.Utils.valNull(Debit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (Debit_2 == null ? "" : ", @Debit_2=" + MyCode.Utils.valNull(Debit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (Credit_1 == null ? "" : ", @Credit_1=" + MyCode.Utils.valNull(Credit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (Credit_2 == null ? "" : ", @Credit_2=" + MyCode.Utils.valNull(Credit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (Remarks_1 == null ? "" : ", @Remarks_1=" + MyCode.Utils.valNull(Remarks_1))
                    + (Reference_1 == null ? "" : ", @Reference_1=" + MyCode.Utils.valNull(Reference_1))
                    + (TransPartyBankSortcode_1 == null ? "" : ", @TransPartyBankSortcode_1=" + MyCode.Utils.valNull(TransPartyBankSortcode_1))
                    + (TransPartyBankAccountNumber_1 == null ? "" : ", @TransPartyBankAccountNumber_1=" + MyCode.Utils.valNull(TransPartyBankAccountNumber_1))
                    + (TransPartyEmailCsv_1 == null ? "" : ", @TransPartyEmailCsv_1=" + MyCode.Utils.valNull(TransPartyEmailCsv_1))
                    + (TransPartyPhoneCsv_1 == null ? "" : ", @TransPartyPhoneCsv_1=" + MyCode.Utils.valNull(TransPartyPhoneCsv_1))
                    + (BankUniqueID_1 == null ? "" : ", @BankUniqueID_1=" + MyCode.Utils.valNull(BankUniqueID_1))
                    + (TransPartyBankAccountFK_1 == null ? "" : ", @TransPartyBankAccountFK_1=" + MyCode.Utils.valNull(TransPartyBankAccountFK_1.ToString(), true))
                    + (TransPartyBankAccountFK_2 == null ? "" : ", @TransPartyBankAccountFK_2=" + MyCode.Utils.valNull(TransPartyBankAccountFK_2.ToString(), true))
                    + (DrBalance_1 == null ? "" : ", @DrBalance_1=" + MyCode.Utils.valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (DrBalance_2 == null ? "" : ", @DrBalance_2=" + MyCode.Utils.valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (CrBalance_1 == null ? "" : ", @CrBalance_1=" + MyCode.Utils.valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (CrBalance_2 == null ? "" : ", @CrBalance_2=" + MyCode.Utils.valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif
    }

    #endregion
}
