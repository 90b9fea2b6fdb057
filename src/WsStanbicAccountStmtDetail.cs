/*
 * Holds one row of the statement detail table and builds text forms of it. ToStringUrlParameters
 * produces a query-style string with entity-encoded ampersands, and ToString, ToStringJson and
 * ToStringUrl are all made from it by string replacement. Two navigation properties load the
 * parent statement and the counterparty bank account through DTO on first read and keep them in
 * private fields. Static methods build exec command text for a shared, settable procedure name,
 * always passing the session's user and session values first.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbWsStanbicAccountStmtDetail", Schema = "dbo")]
    public partial class WsStanbicAccountStmtDetail
    {
        public WsStanbicAccountStmtDetail() {}

        #region CodeGen - SelbeVelSchemaHelper.getSpCode()...
        public string _ModelName  { get { return "WsStanbicAccountStmtDetail"; }}
        public string _TableName  { get { return "tbWsStanbicAccountStmtDetail"; }}
        public string _SelectSQL  { get { return  "SELECT [EntryID],[WsStanbicAccountStmtFK],[PostingDate],[ValueDate],[Narration],[DebitAmount],[CreditAmount],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef],[TransPartyBankSortcode],[TransPartyBankAccountNumber],[TransPartyEmailCsv],[TransPartyPhoneCsv],[BankUniqueID],[TransPartyBankAccountFK],[DrBalance],[CrBalance] FROM " + _TableName; }}
        /// <summary>
        /// Removes every "&amp;amp;", so the pairs run together with no separator, for example
        /// "AndEntryID=5AndWsStanbicAccountStmtFK=7...".
        /// </summary>
        public override string ToString() { return this.ToStringUrlParameters().Replace("~/Api/", "Api/").Replace("AndRowFk=", "").Replace("&amp;", "");}

        /// <summary>
        /// Defaults withParents to true, so each set foreign key becomes its parent's own parameter
        /// string, which can run a database query through the navigation properties.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("~/Api/", "Api/").Replace("AndRowFk=", "").Replace("\"EntryID\":0,", "").Replace("\"IsDeleted\":False,", "").Replace(@"""~/Api/", @"""Api/");}
        /// <summary>
        /// Each column becomes "AndName=value&amp;amp;", with an empty value when it is null or
        /// empty, and values are formatted in the current culture. An EntryID below 1 gives
        /// "AndEntryID=&amp;amp;". A WsStanbicAccountStmtFK below 1 and a null
        /// TransPartyBankAccountFK are left out completely. With withParents, the parent's string
        /// follows "AndFK=" and ends with "&amp;amp;#39;&amp;amp;#39;". For example, EntryID 0 and
        /// FK 7 without parents give
        /// "~/Api/WsStanbicAccountStmtDetailApi/?AndEntryID=&amp;amp;AndWsStanbicAccountStmtFK=7&amp;amp;AndPostingDate=...".
        /// The string always ends with "AndRowFk".
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false){return "~/Api/"+_ModelName+"Api/?"+(EntryID<1?"AndEntryID=&amp;":"AndEntryID="+EntryID.ToString()+"&amp;")+(WsStanbicAccountStmtFK<1?"":(withParents)?"AndFK="+this.WsStanbicAccountStmtWsStanbicAccountStmtFK.ToStringUrlParameters(withParents)+"&amp;#39;&amp;#39;":"AndWsStanbicAccountStmtFK="+WsStanbicAccountStmtFK.ToString()+"&amp;")+"AndPostingDate="+PostingDate+"&amp;"+((!ValueDate.HasValue)?"AndValueDate=&amp;":"AndValueDate="+ValueDate+"&amp;")+(string.IsNullOrEmpty(Narration)?"AndNarration=&amp;":"AndNarration="+Narration+"&amp;")+((!DebitAmount.HasValue)?"AndDebitAmount=&amp;":"AndDebitAmount="+DebitAmount+"&amp;")+((!CreditAmount.HasValue)?"AndCreditAmount=&amp;":"AndCreditAmount="+CreditAmount+"&amp;")+((!CreatedBy.HasValue)?"AndCreatedBy=&amp;":"AndCreatedBy="+CreatedBy+"&amp;")+((!CreatedOn.HasValue)?"AndCreatedOn=&amp;":"AndCreatedOn="+CreatedOn+"&amp;")+((!UpdatedBy.HasValue)?"AndUpdatedBy=&amp;":"AndUpdatedBy="+UpdatedBy+"&amp;")+((!UpdatedOn.HasValue)?"AndUpdatedOn=&amp;":"AndUpdatedOn="+UpdatedOn+"&amp;")+"andIsDeleted="+IsDeleted+"&amp;andSysRowVersion="+SysRowVersion+"&amp;"+((string.IsNullOrEmpty(SysRef))?"AndSysRef=&amp;":"AndSysRef="+SysRef+"&amp;")+((string.IsNullOrEmpty(TransPartyBankSortcode))?"AndTransPartyBankSortcode=&amp;":"AndTransPartyBankSortcode="+TransPartyBankSortcode+"&amp;")+((string.IsNullOrEmpty(TransPartyBankAccountNumber))?"AndTransPartyBankAccountNumber=&amp;":"AndTransPartyBankAccountNumber="+TransPartyBankAccountNumber+"&amp;")+((string.IsNullOrEmpty(TransPartyEmailCsv))?"AndTransPartyEmailCsv=&amp;":"AndTransPartyEmailCsv="+TransPartyEmailCsv+"&amp;")+((string.IsNullOrEmpty(TransPartyPhoneCsv))?"AndTransPartyPhoneCsv=&amp;":"AndTransPartyPhoneCsv="+TransPartyPhoneCsv+"&amp;")+((string.IsNullOrEmpty(BankUniqueID))?"AndBankUniqueID=&amp;":"AndBankUniqueID="+BankUniqueID+"&amp;")+((!TransPartyBankAccountFK.HasValue)?"":(withParents)?"AndFK="+this.CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents)+"&amp;#39;&amp;#39;":"AndTransPartyBankAccountFK="+TransPartyBankAccountFK+"&amp;")+((!DrBalance.HasValue)?"AndDrBalance=&amp;":"AndDrBalance="+DrBalance+"&amp;")+((!CrBalance.HasValue)?"AndCrBalance=&amp;":"AndCrBalance="+CrBalance+"&amp;")+"AndRowFk";}
        /// <summary>
        /// Always leaves out parents, then strips the "~/Api/" prefix, the trailing "AndRowFk" and
        /// every "&amp;amp;".
        /// </summary>
        public string ToStringUrl(){return ToStringUrlParameters(false).Replace("~/Api/", "").Replace("AndRowFk", "").Replace("&amp;", "");}
		#endregion
        
        #region referencing...
        /// <summary>
        /// Returns null without a query when the key is below 1. Otherwise the first read loads the
        /// row by EntryID and caches it. If no row is found, the cache stays null, so every later
        /// read queries again.
        /// </summary>
        [ForeignKey("WsStanbicAccountStmtFK")]
        [InverseProperty("WsStanbicAccountStmtDetailWsStanbicAccountStmtFKs")]
        public virtual WsStanbicAccountStmt WsStanbicAccountStmtWsStanbicAccountStmtFK { get { return (WsStanbicAccountStmtFK < 1) ? null : _wsStanbicAccountStmtWsStanbicAccountStmtFK = (_wsStanbicAccountStmtWsStanbicAccountStmtFK == null) ? DTO.WsStanbicAccountStmt_X("SELECT * FROM tbWsStanbicAccountStmt WHERE EntryID=" + WsStanbicAccountStmtFK).FirstOrDefault() : _wsStanbicAccountStmtWsStanbicAccountStmtFK; } }
        /// <summary>
        /// Nothing here clears this cache, so a parent loaded before WsStanbicAccountStmtFK changes
        /// is still returned afterwards.
        /// </summary>
        WsStanbicAccountStmt _wsStanbicAccountStmtWsStanbicAccountStmtFK;
        /// <summary>
        /// Works the same way, but it tests only HasValue, so a key of 0 still runs the query.
        /// </summary>
        [InverseProperty("WsStanbicAccountStmtDetailTransPartyBankAccountFKs")]
        [ForeignKey("TransPartyBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK { get { return (!TransPartyBankAccountFK.HasValue) ? null : _customerBankAccountTransPartyBankAccountFK = (_customerBankAccountTransPartyBankAccountFK == null) ? DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + TransPartyBankAccountFK).FirstOrDefault() : _customerBankAccountTransPartyBankAccountFK; } }
        CustomerBankAccount _customerBankAccountTransPartyBankAccountFK;
        #endregion

        static string _SysDataSP = "TelcoReconGetStanbicAcctStmtDetail";
        /// <summary>
        /// The setter is public but the getter is private. Because the value is static, setting it
        /// changes the procedure used by every later command built in the process.
        /// </summary>
        public static string SysDataSP {private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        #region selecting data...
        /// <summary>
        /// Arguments are user, session, search text, page number and page size, with the numbers in
        /// invariant culture. For example, page 2 of 25 ends with ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// The row methods add the id as a sixth argument and use 0 as the page size. The fourth
        /// argument selects the row: -1 here, 0 in RowLast and RowPrevious, and 1 in RowNext.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', {Utils.valNull(search)}, -1, 0, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', {Utils.valNull(search)}, 0, 0, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', {Utils.valNull(search)}, 0, 0, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', {Utils.valNull(search)}, 1, 0, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 is treated as having no id in ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written into the parameter string, together with IsDeleted, using a lowercase
        /// "and".
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string BankUniqueID { get; set; }
        public decimal? CrBalance { get; set; }
        public decimal? CreditAmount { get; set; }
        public decimal? DebitAmount { get; set; }
        public decimal? DrBalance { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// Not nullable, so it is always written, as DateTime's current-culture text.
        /// </summary>
        public DateTime PostingDate { get; set; }
        /// <summary>
        /// A null value means there is no counterparty account, and both the navigation property
        /// and the parameter string skip it.
        /// </summary>
        public int? TransPartyBankAccountFK { get; set; }
        public string TransPartyBankAccountNumber { get; set; }
        public string TransPartyBankSortcode { get; set; }
        public string TransPartyEmailCsv { get; set; }
        public string TransPartyPhoneCsv { get; set; }
        public DateTime? ValueDate { get; set; }
        /// <summary>
        /// A value of 0 or below means there is no parent statement.
        /// </summary>
        public int WsStanbicAccountStmtFK { get; set; }
    }
}
