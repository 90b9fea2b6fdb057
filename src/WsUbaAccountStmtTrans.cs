using System.Linq;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WsUbaAccountStmtTrans.Mapped.cs
    [Table("tbWsUbaAccountStmtTrans", Schema = "dbo")] //table name an schema
    #endif
    public partial class WsUbaAccountStmtTrans
    {
        #if REPEAT // built in WsUbaAccountStmtTrans.Mapped.cs
        private WsUbaAccountStmt _wsUbaAccountStmt;
        private CustomerBankAccount _customerBankAccount;
        #endif

        public WsUbaAccountStmtTrans()
        {}

        #if REPEAT // built in WsUbaAccountStmtTrans.Mapped.cs
        public string _ModelName { get { return "WsUbaAccountStmtTrans"; } }
        public string _TableName { get { return "tbWsUbaAccountStmtTrans"; } }
        public string _SelectSQL { get { return "SELECT e.[EntryID]      ,e.[WsUbaAccountStmtFK]      ,e.[RefNumber]      ,e.[DatePosted]      ,e.[TranDateTime]      ,e.[ValueDate]      ,e.[DrAmount]      ,e.[CrAmount]      ,e.[Narration]      ,e.[TransactionType]      ,e.[DrBalanceAfterTransaction]      ,e.[CrBalanceAfterTransaction]      ,e.[Id]      ,e.[PartTranType]      ,e.[TranSnum]      ,e.[TranSubType]      ,e.[TransPartyBankSortcode]      ,e.[TransPartyBankAccountNumber]      ,e.[TransPartyEmailCsv]      ,e.[TransPartyPhoneCsv]      ,e.[BankUniqueID]      ,e.[TransPartyBankAccountFK]      ,e.[CreatedBy]      ,e.[CreatedOn]      ,e.[UpdatedBy]      ,e.[UpdatedOn]      ,e.[IsDeleted]      ,e.[SysRowVersion]      ,e.[SysRef]  FROM tbWsUbaAccountStmtTrans e"; } }
        #endif

        #if REPEAT // built in WsUbaAccountStmtTrans.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{\"", "").Replace("\":\"","\":").Replace("\"", "");
        }
        #endif

        #if REPEAT // built in WsUbaAccountStmtTrans.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{\"", "").Replace("\":\"", "\":").Replace("\",\"", ",").Replace("\":{\"", "{").Replace("\"}\"", "\"}");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{" +
                "\"" + "EntryID"  + "\":\"" + (EntryID >= 1 ? EntryID.ToString() + "\"" : "null\"")
                + (WsUbaAccountStmtFK<1?"":withParents? ",\"" + "WsUbaAccountStmtWsUbaAccountStmtFK" + "\":{"+WsUbaAccountStmtWsUbaAccountStmtFK.ToStringUrlParameters(withParents) + "}" : ",\"" + "WsUbaAccountStmtFK"+"\":\"" + WsUbaAccountStmtFK.ToString() +"\"")
                + ",\"" + "RefNumber"+"\":\"" + (string.IsNullOrEmpty(RefNumber)?"null":RefNumber) +"\""
                + ",\"" + "DatePosted"+"\":\"" +DatePosted.ToString()+"\""
                + ",\"" + "TranDateTime"+"\":\"" + (!TranDateTime.HasValue?"null":TranDateTime.ToString()) +"\""
                + ",\"" + "ValueDate"+"\":\"" + (!ValueDate.HasValue?"null":ValueDate.ToString()) +"\""
                + ",\"" + "DrAmount"+"\":\"" + (!DrAmount.HasValue?"null":DrAmount.ToString()) +"\""
                + ",\"" + "CrAmount"+"\":\"" + (!CrAmount.HasValue?"null":CrAmount.ToString()) +"\""
                + ",\"" + "Narration"+"\":\"" + (string.IsNullOrEmpty(Narration)?"null":Narration) +"\""
                + ",\"" + "TransactionType"+"\":\"" + (string.IsNullOrEmpty(TransactionType)?"null":TransactionType) +"\""
                + ",\"" + "DrBalanceAfterTransaction"+"\":\"" + (!DrBalanceAfterTransaction.HasValue?"null":DrBalanceAfterTransaction.ToString()) +"\""
                + ",\"" + "CrBalanceAfterTransaction"+"\":\"" + (!CrBalanceAfterTransaction.HasValue?"null":CrBalanceAfterTransaction.ToString()) +"\""
                + ",\"" + "Id"+"\":\"" + (!Id.HasValue?"null":Id.ToString()) +"\""
                + ",\"" + "PartTranType"+"\":\"" + (string.IsNullOrEmpty(PartTranType)?"null":PartTranType) +"\""
                + ",\"" + "TranSnum"+"\":\"" + (!TranSnum.HasValue?"null":TranSnum.ToString()) +"\""
                + ",\"" + "TranSubType"+"\":\"" + (string.IsNullOrEmpty(TranSubType)?"null":TranSubType) +"\""
                + ",\"" + "TransPartyBankSortcode"+"\":\"" + (string.IsNullOrEmpty(TransPartyBankSortcode)?"null":TransPartyBankSortcode) +"\""
                + ",\"" + "TransPartyBankAccountNumber"+"\":\"" + (string.IsNullOrEmpty(TransPartyBankAccountNumber)?"null":TransPartyBankAccountNumber) +"\""
                + ",\"" + "TransPartyEmailCsv"+"\":\"" + (string.IsNullOrEmpty(TransPartyEmailCsv)?"null":TransPartyEmailCsv) +"\""
                + ",\"" + "TransPartyPhoneCsv"+"\":\"" + (string.IsNullOrEmpty(TransPartyPhoneCsv)?"null":TransPartyPhoneCsv) +"\""
                + ",\"" + "BankUniqueID"+"\":\"" + (string.IsNullOrEmpty(BankUniqueID)?"null":BankUniqueID) +"\""
                + (!TransPartyBankAccountFK.HasValue?"":withParents? ",\"" + "CustomerBankAccountTransPartyBankAccountFK" + "\":{"+CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "}" : ",\"" + "TransPartyBankAccountFK"+"\":\"" + TransPartyBankAccountFK.ToString() +"\"")
                + ",\"" + "CreatedBy"+"\":\"" + (!CreatedBy.HasValue?"null":CreatedBy.ToString()) +"\""
                + ",\"" + "CreatedOn"+"\":\"" + (!CreatedOn.HasValue?"null":CreatedOn.ToString()) +"\""
                + ",\"" + "UpdatedBy"+"\":\"" + (!UpdatedBy.HasValue?"null":UpdatedBy.ToString()) +"\""
                + ",\"" + "UpdatedOn"+"\":\"" + (!UpdatedOn.HasValue?"null":UpdatedOn.ToString()) +"\""
                + ",\"" +"SysDeleteReason" + "\"" +":" + "\"" + "0" + "\""
                + ",\"" + "IsDeleted"+"\":\"" + IsDeleted.ToString()+"\""
                + ",\"" +"SysInactiveReason" + "\"" +":" + "\"" + "0" + "\""
                + ",\"" + "SysRowVersion"+"\":\"" + SysRowVersion.ToString()+"\""
                + ",\"" + "SysRef"+"\":\"" + (string.IsNullOrEmpty(SysRef)?"null":SysRef) +"\""
                + ",\"" +"SysStatusFK" + "\"" +":" + "\"" + "0"+ "\""
                +"}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("{\"", "")
                .Replace(",\"SysStatusFK\":\"0\"}", "")
                .Replace("\"", "");
        }
        /// <summary>
        /// Parent WsUbaAccountStmtWsUbaAccountStmtFK pointed by [WsUbaAccountStmtTrans].([WsUbaAccountStmtFK]) to [WsUbaAccountStmt].([EntryID])
        /// </summary>
        #if REPEAT // built in WsUbaAccountStmtTrans.Mapped.cs
        [ForeignKey("WsUbaAccountStmtFK"), InverseProperty("WsUbaAccountStmtTransWsUbaAccountStmtFKs")]
        public virtual WsUbaAccountStmt WsUbaAccountStmtWsUbaAccountStmtFK { get { return WsUbaAccountStmtFK<1?null:_wsUbaAccountStmt  ?? (_wsUbaAccountStmt  = DTO.WsUbaAccountStmt_X("SELECT TOP(1) p.* FROM [dbo].[tbWsUbaAccountStmt] p WHERE p.[EntryID]="+WsUbaAccountStmtFK).FirstOrDefault()); } }
        #endif

        /// <summary>
        /// Parent CustomerBankAccountTransPartyBankAccountFK pointed by [WsUbaAccountStmtTrans].([TransPartyBankAccountFK]) to [CustomerBankAccount].([EntryID])
        /// </summary>
        #if REPEAT // built in WsUbaAccountStmtTrans.Mapped.cs
        [ForeignKey("TransPartyBankAccountFK"), InverseProperty("WsUbaAccountStmtTransTransPartyBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK { get { return !TransPartyBankAccountFK.HasValue?null:_customerBankAccount  ?? (_customerBankAccount  = DTO.CustomerBankAccount_X("SELECT TOP(1) p.* FROM [dbo].[tbCustomerBankAccount] p WHERE p.[EntryID]="+TransPartyBankAccountFK).FirstOrDefault()); } }
        #endif

        #if REPEAT // built in WsUbaAccountStmtTrans.Mapped.cs
        public static string SysDataSP { private get; set; } = "scBSysGridDataViewBA";
        #endif

        private static string SqlQuoted(object value)
        {
            return (Convert.ToString(value, CultureInfo.InvariantCulture) ?? "").Replace("'", "''");
        }

        #if REPEAT // built in WsUbaAccountStmtTrans.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} 'WsUbaAccountStmtTrans', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")},'{SqlQuoted(Utils.GetSessionValue(Sessions.SessionID, "-1"))}',{Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} 'WsUbaAccountStmtTrans',{Utils.GetSessionValue(Sessions.UserEntryID, "-1")},'{SqlQuoted(Utils.GetSessionValue(Sessions.SessionID, "-1"))}',{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} 'WsUbaAccountStmtTrans',{Utils.GetSessionValue(Sessions.UserEntryID, "-1")},'{SqlQuoted(Utils.GetSessionValue(Sessions.SessionID, "-1"))}',{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} 'WsUbaAccountStmtTrans',{Utils.GetSessionValue(Sessions.UserEntryID, "-1")},'{SqlQuoted(Utils.GetSessionValue(Sessions.SessionID, "-1"))}',{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} 'WsUbaAccountStmtTrans',{Utils.GetSessionValue(Sessions.UserEntryID, "-1")},'{SqlQuoted(Utils.GetSessionValue(Sessions.SessionID, "-1"))}',{Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
    }
}
