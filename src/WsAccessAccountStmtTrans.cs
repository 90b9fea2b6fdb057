using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Transaction of an account statement. It represents the 
    /// database table [dbo].[WsAccessAccountStmtTrans].
    /// </summary>
    #if REPEAT // built in WsAccessAccountStmtTrans.Mapped.cs
    [Table("tbWsAccessAccountStmtTrans", Schema = "dbo")]
    #endif
    public partial class WsAccessAccountStmtTrans
    {
        #region Constructor and Properties

        #if REPEAT // built in WsAccessAccountStmtTrans.Mapped.cs
        public int EntryID { get; set; }
        public int WsAccessAccountStmtFK { get; set; }
        public string TrnRefNo { get; set; }
        public decimal TranAmount { get; set; }
        public string DrCrInd { get; set; }
        public string TranNarration { get; set; }
        public DateTime PostedDate { get; set; }
        public DateTime ValueDate { get; set; }
        public decimal? DrAvailableBalance { get; set; }
        public string TransPartyBankSortcode { get; set; }
        public string TransPartyBankAccountNumber { get; set; }
        public string TransPartyEmailCsv { get; set; }
        public string TransPartyPhoneCsv { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string BankUniqueID { get; set; }
        public int? TransPartyBankAccountFK { get; set; }
        public decimal? DrAcctOpeningBalance { get; set; }
        public decimal? CrAcctOpeningBalance { get; set; }
        public decimal? CrAvailableBalance { get; set; }
        public decimal? DrClosingBalance { get; set; }
        public decimal? CrClosingBalance { get; set; }
        #endif

        #if REPEAT // built in WsAccessAccountStmtTrans.Mapped.cs
        private WsAccessAccountStmt _WsAccessAccountStmtWsAccessAccountStmtFK;
        private CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK;
        #endif

        #if REPEAT // built in WsAccessAccountStmtTrans.Mapped.cs
        public string _ModelName => "WsAccessAccountStmtTrans";
        public string _TableName => "[dbo].[WsAccessAccountStmtTrans]";
        public string _SelectSQL => "SELECT * FROM [dbo].[WsAccessAccountStmtTrans]";
        #endif

        #endregion
        #region Interface Methods

        /// <summary>
        /// Converts to text formatted string.
        /// </summary>
        #if REPEAT // built in WsAccessAccountStmtTrans.Mapped.cs
        public override string ToString() => ToStringUrlParameters()
            .Replace(",\"WsAccessAccountStmtFK\":\"\"", ",\"WsAccessAccountStmtFK\":{}")
            .Replace(",\"TransPartyBankAccountFK\":\"\"", ",\"TransPartyBankAccountFK\":{}")
            .Replace("?", "");
        #endif

        /// <summary>
        /// Converts to JSON formtted string.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents)
            .Replace(",\"WsAccessAccountStmtFK\":\"\"", ",\"WsAccessAccountStmtFK\":{}")
            .Replace(",\"TransPartyBankAccountFK\":\"\"", ",\"TransPartyBankAccountFK\":{}")
            .Replace("#A_TRANSLATE_TRUE#", "true")
            .Replace("#A_TRANSLATE_FALSE#", "false")
            .Replace("\"\"", "null");

        /// <summary>
        /// Converts to URL formatted string.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => "" +
            "{" +
            (EntryID >= 1 ? "\"EntryID\":" + EntryID.ToString() + "" : "\"EntryID\":\"\"") +
            (WsAccessAccountStmtFK < 1 ? "" : withParents 
                ? ",\"WsAccessAccountStmtFK\":" + WsAccessAccountStmtWsAccessAccountStmtFK.ToStringUrlParameters(withParents) + "" 
                : ",\"WsAccessAccountStmtFK\":" + WsAccessAccountStmtFK.ToString() + "") +
            (string.IsNullOrEmpty(TrnRefNo) ? ",\"TrnRefNo\":\"\"" : ",\"TrnRefNo\":\"" + TrnRefNo + "\"") +
            (TranAmount == decimal.Zero ? ",\"TranAmount\":\"\"" : ",\"TranAmount\":" + TranAmount.ToString() + "") +
            (string.IsNullOrEmpty(DrCrInd) ? ",\"DrCrInd\":\"\"" : ",\"DrCrInd\":\"" + DrCrInd + "\"") +
            (string.IsNullOrEmpty(TranNarration) ? ",\"TranNarration\":\"\"" : ",\"TranNarration\":\"" + TranNarration + "\"") +
            ",\"PostedDate\":?" + PostedDate.ToString() +
            ",\"ValueDate\":?" + ValueDate.ToString() + "" +
            (!DrAvailableBalance.HasValue ? ",\"DrAvailableBalance\":\"\"" : ",\"DrAvailableBalance\":" + DrAvailableBalance.ToString() + "") +
            (string.IsNullOrEmpty(TransPartyBankSortcode) ? ",\"TransPartyBankSortcode\":\"\"" : ",\"TransPartyBankSortcode\":\"" + TransPartyBankSortcode + "\"") +
            (string.IsNullOrEmpty(TransPartyBankAccountNumber) ? ",\"TransPartyBankAccountNumber\":\"\"" : ",\"TransPartyBankAccountNumber\":\"" + TransPartyBankAccountNumber + "\"") +
            (string.IsNullOrEmpty(TransPartyEmailCsv) ? ",\"TransPartyEmailCsv\":\"\"" : ",\"TransPartyEmailCsv\":\"" + TransPartyEmailCsv + "\"") +
            (string.IsNullOrEmpty(TransPartyPhoneCsv) ? ",\"TransPartyPhoneCsv\":\"\"" : ",\"TransPartyPhoneCsv\":\"" + TransPartyPhoneCsv + "\"") +
            (!CreatedBy.HasValue ? ",\"CreatedBy\":\"\"" : ",\"CreatedBy\":" + CreatedBy.ToString() + "") +
            (!CreatedOn.HasValue ? ",\"CreatedOn\":\"\"" : ",\"CreatedOn\":" + CreatedOn.ToString() + "") +
            (!UpdatedBy.HasValue ? ",\"UpdatedBy\":\"\"" : ",\"UpdatedBy\":" + UpdatedBy.ToString() + "") +
            (!UpdatedOn.HasValue ? ",\"UpdatedOn\":\"\"" : ",\"UpdatedOn\":" + UpdatedOn.ToString() + "") +
            ",\"IsDeleted\":" + IsDeleted.ToString().ToLower() +
            ",\"SysRowVersion\":" + SysRowVersion.ToString() + "" +
            (string.IsNullOrEmpty(SysRef) ? ",\"SysRef\":\"\"" : ",\"SysRef\":\"" + SysRef + "\"") +
            (string.IsNullOrEmpty(BankUniqueID) ? ",\"BankUniqueID\":\"\"" : ",\"BankUniqueID\":\"" + BankUniqueID + "\"") +
            (!TransPartyBankAccountFK.HasValue ? "" : withParents
                ? ",\"TransPartyBankAccountFK\":" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "" 
                : ",\"TransPartyBankAccountFK\":" + TransPartyBankAccountFK.ToString() + "") +
            (!DrAcctOpeningBalance.HasValue ? ",\"DrAcctOpeningBalance\":\"\"" : ",\"DrAcctOpeningBalance\":" + DrAcctOpeningBalance.ToString() + "") +
            (!CrAcctOpeningBalance.HasValue ? ",\"CrAcctOpeningBalance\":\"\"" : ",\"CrAcctOpeningBalance\":" + CrAcctOpeningBalance.ToString() + "") +
            (!CrAvailableBalance.HasValue ? ",\"CrAvailableBalance\":\"\"" : ",\"CrAvailableBalance\":" + CrAvailableBalance.ToString() + "") +
            (!DrClosingBalance.HasValue ? ",\"DrClosingBalance\":\"\"" : ",\"DrClosingBalance\":" + DrClosingBalance.ToString() + "") +
            (!CrClosingBalance.HasValue ? ",\"CrClosingBalance\":\"\"" : ",\"CrClosingBalance\":" + CrClosingBalance.ToString() + "") +
            "?" +
            "}";

        /// <summary>
        /// Converts to URL formatted string.
        /// </summary>
        #if REPEAT // built in WsAccessAccountStmtTrans.Mapped.cs
        public string ToStringUrl() => ToStringUrlParameters().Replace("{", "").Replace("?", "").Replace("}", "");
        #endif

        #endregion
        #region Parents and Childrens

        /// <summary>
        /// Parent FK of column WsAccessAccountStmtFK.
        /// </summary>
        #if REPEAT // built in WsAccessAccountStmtTrans.Mapped.cs
        [ForeignKey("WsAccessAccountStmtFK")]
        [InverseProperty("WsAccessAccountStmtTransWsAccessAccountStmtFKs")]
        public virtual WsAccessAccountStmt WsAccessAccountStmtWsAccessAccountStmtFK
        {
            get { return WsAccessAccountStmtFK < 1 ? null : _WsAccessAccountStmtWsAccessAccountStmtFK = _WsAccessAccountStmtWsAccessAccountStmtFK ?? DTO.WsAccessAccountStmt_X("SELECT * FROM WsAccessAccountStmt WHERE EntryID = " + WsAccessAccountStmtFK.ToString()).FirstOrDefault(); }
        }
        #endif

        /// <summary>
        /// Parent FK of column TransPartyBankAccountFK.
        /// </summary>
        #if REPEAT // built in WsAccessAccountStmtTrans.Mapped.cs
        [ForeignKey("TransPartyBankAccountFK")]
        [InverseProperty("WsAccessAccountStmtTransTransPartyBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get { return TransPartyBankAccountFK.HasValue == false ? null : _CustomerBankAccountTransPartyBankAccountFK = _CustomerBankAccountTransPartyBankAccountFK ?? DTO.CustomerBankAccount_X("SELECT * FROM CustomerBankAccount WHERE EntryID = " + TransPartyBankAccountFK.ToString()).FirstOrDefault(); }
        }
        #endif

        #endregion
        #region Methods

        /// <summary>
        /// Name of the data source used by the query builders below.
        /// </summary>
        static string _SysDataSP = "sp_WsAccessAccountStmtTrans";
        #if REPEAT // built in WsAccessAccountStmtTrans.Mapped.cs
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "" +
            "EXEC " + SysDataSP + " 'A',"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +"," 
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ",'search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ";pageNo="
            + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = "") => "" +
            "EXEC " + SysDataSP + " 'A2'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + "," 
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ",'search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ";first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "") => "" +
            "EXEC " + SysDataSP + " 'A3'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + "," 
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ",'search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ";last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "") => "" +
            "EXEC " + SysDataSP + " 'A4'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + "," 
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ",'search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ";previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "") => "" +
            "EXEC " + SysDataSP + " 'A5'," + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + "," 
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + ",'search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ";next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif


        #endregion
    }
}
