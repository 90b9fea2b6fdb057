/*
 * Maps one statement-transaction row to a table and turns it into several string forms: a
 * key=value chain, an Id-prefixed text, a JSON-like text and a bare value string, all made from
 * ToStringUrlParameters by text replacement. Two navigation properties load the parent statement
 * and the counterparty bank account on first read, each with one SELECT, and keep the result in a
 * private field. Static helpers build EXEC command strings for the shared stored procedure, taking
 * user and session values from the session.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
  [Table("tbWsCalrariaGetStatementTrans", Schema = "dbo")]
  public class WsCalrariaGetStatementTrans
  {

    /// <summary>
    /// Static, so one procedure name is shared by every instance and every helper below; the
    /// private getter means only this class can read it.
    /// </summary>
    public static string SysDataSP { private get; set; } = "procbtLocalAreaUnitWeb";
    public string _ModelName {get { return "WsCalrariaGetStatementTrans"; } }
    public string _TableName {get { return "tbWsCalrariaGetStatementTrans"; } }
    /// <summary>
    /// COALESCE counts a NULL IsDeleted as 0, so rows with no soft-delete flag set are still
    /// returned.
    /// </summary>
    public string _SelectSQL {get { return "SELECT WsCalrariaGetStatementTrans.* FROM tbWsCalrariaGetStatementTrans WsCalrariaGetStatementTrans WHERE COALESCE(WsCalrariaGetStatementTrans.IsDeleted,0)=0 "; } }

    public override string ToString()
    {
      // With EntryID 5 the chain starts "EntryID=EntryID=5&", so both "EntryID=" prefixes become
      // "Id=" and every "&" is removed.
      return this.ToStringUrlParameters(false).Replace("EntryID=","Id=").Replace("INT/","").Replace("&","");
    }

    public string ToStringJson(bool withParents = true)
    {
      // The trailing "/Search?Search" marker is turned into a newline before "=" is rewritten, so
      // the marker's own text is not split by the quote-colon insertion; with withParents every
      // nested parent block also ends in a newline.
      return this.ToStringUrlParameters(withParents).Replace("EntryID=","Id=").Replace("INT/","").Replace("/Search?Search",Environment.NewLine).Replace("=","\": \"").Replace("Search?Search","{");
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
      // Empty strings, zero decimals and null nullables each add the literal "NULL" with no "&"
      // after it, and an unset parent key adds nothing. TransactionDate, IsDeleted and
      // SysRowVersion are always written. With withParents a set key is replaced by the parent's
      // own chain, which may trigger that parent's lazy load.
      return new StringBuilder()      
      .Append("EntryID")
      .Append("=")
      .Append(this.EntryID >= 1 ? "EntryID" + "=" + EntryID.ToString() + "&" : "")
      .Append(this.WsCalrariaGetStatementFK < 1 ? "" : withParents ? "WsCalrariaGetStatementWsCalrariaGetStatementFK" + this.WsCalrariaGetStatementWsCalrariaGetStatementFK.ToStringUrlParameters(withParents) + "&" : "WsCalrariaGetStatementFK" + "=" + this.WsCalrariaGetStatementFK.ToString() + "&")
      .Append(this.Amount == decimal.Zero ? "NULL" : "Amount" + "=" + this.Amount.ToString() + "&")
      .Append(string.IsNullOrEmpty(this.Narration) ? "NULL" : "Narration" + "=" + this.Narration + "&")
      .Append(string.IsNullOrEmpty(this.RecordType) ? "NULL" : "RecordType" + "=" + this.RecordType + "&")
      .Append("TransactionDate")
      .Append("=")
      .Append(this.TransactionDate.ToString() + "&")
      .Append(!this.ValueDate.HasValue ? "NULL" : "ValueDate" + "=" + this.ValueDate.ToString() + "&")
      .Append(this.Balance == decimal.Zero ? "NULL" : "Balance" + "=" + this.Balance.ToString() + "&")
      .Append(!this.CreatedBy.HasValue ? "NULL" : "CreatedBy" + "=" + this.CreatedBy.ToString() + "&")
      .Append(!this.CreatedOn.HasValue ? "NULL" : "CreatedOn" + "=" + this.CreatedOn.ToString() + "&")
      .Append(!this.UpdatedBy.HasValue ? "NULL" : "UpdatedBy" + "=" + this.UpdatedBy.ToString() + "&")
      .Append(!this.UpdatedOn.HasValue ? "NULL" : "UpdatedOn" + "=" + this.UpdatedOn.ToString() + "&")
      .Append("IsDeleted")
      .Append("=")
      .Append(this.IsDeleted.ToString() + "&")
      .Append("SysRowVersion")
      .Append("=")
      .Append(this.SysRowVersion.ToString() + "&")
      .Append(string.IsNullOrEmpty(this.SysRef) ? "NULL" : "SysRef" + "=" + this.SysRef + "&")
      .Append(string.IsNullOrEmpty(this.TransPartyBankSortcode) ? "NULL" : "TransPartyBankSortcode" + "=" + this.TransPartyBankSortcode + "&")
      .Append(string.IsNullOrEmpty(this.TransPartyBankAccountNumber) ? "NULL" : "TransPartyBankAccountNumber" + "=" + this.TransPartyBankAccountNumber + "&")
      .Append(string.IsNullOrEmpty(this.TransPartyEmailCsv) ? "NULL" : "TransPartyEmailCsv" + "=" + this.TransPartyEmailCsv + "&")
      .Append(string.IsNullOrEmpty(this.TransPartyPhoneCsv) ? "NULL" : "TransPartyPhoneCsv" + "=" + this.TransPartyPhoneCsv + "&")
      .Append(string.IsNullOrEmpty(this.BankUniqueID) ? "NULL" : "BankUniqueID" + "=" + this.BankUniqueID + "&")
      .Append(!this.TransPartyBankAccountFK.HasValue ? "" : withParents ? "CustomerBankAccountTransPartyBankAccountFK" + this.CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "&" : "TransPartyBankAccountFK" + "=" + this.TransPartyBankAccountFK.ToString() + "&")
      .Append("/Search?Search")
      .ToString();
    }

    public string ToStringUrl()
    {
      // The "EntryID=" label and the key's own "EntryID=" are both removed, so EntryID 5 with
      // everything else unset gives "5NULLNULLNULL" followed by the date and flag values.
      return this.ToStringUrlParameters(false).Replace("EntryID=","").Replace("/Search?Search","").Replace("&","");
    }

    [ForeignKey("WsCalrariaGetStatementFK")]
    [InverseProperty("WsCalrariaGetStatementTransWsCalrariaGetStatementFKs")]
    public virtual WsCalrariaGetStatement WsCalrariaGetStatementWsCalrariaGetStatementFK
    {
      get 
      {  
        // A key below 1 returns null without running a query. Otherwise the first read runs the
        // SELECT, and later reads return the stored object without querying again.
        return (this.WsCalrariaGetStatementFK < 1) ? null : this.wsCalrariaGetStatement 
        ??  (this.wsCalrariaGetStatement = DTO.WsCalrariaGetStatement_X("SELECT * FROM tbWsCalrariaGetStatement WHERE EntryID=" + this.WsCalrariaGetStatementFK.ToString()).FirstOrDefault()) ;
      }
    } WsCalrariaGetStatement wsCalrariaGetStatement;

    [InverseProperty("WsCalrariaGetStatementTransTransPartyBankAccountFKs")]
    [ForeignKey("TransPartyBankAccountFK")]
    public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
    {
      get 
      {  
        // A null TransPartyBankAccountFK returns null without a query; otherwise the first match
        // is loaded once and stored in customerBankAccount.
        return (this.TransPartyBankAccountFK == null) ? null : this.customerBankAccount 
        ??  (this.customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.TransPartyBankAccountFK.ToString()).FirstOrDefault()) ;
      }
    } CustomerBankAccount customerBankAccount;

    public int EntryID {get; set;}
    public int WsCalrariaGetStatementFK {get; set;}
    public decimal Amount {get; set;}
    public string Narration {get; set;}
    public string RecordType {get; set;}
    public DateTime TransactionDate {get; set;}
    public DateTime? ValueDate {get; set;}
    public decimal Balance {get; set;}
    public int? CreatedBy {get; set;}
    public DateTime? CreatedOn {get; set;}
    public int? UpdatedBy {get; set;}
    public DateTime? UpdatedOn {get; set;}
    public bool IsDeleted {get; set;}
    /// <summary>
    /// Written out by ToStringUrlParameters even when zero, unlike Amount and Balance.
    /// </summary>
    public long SysRowVersion {get; set;}
    public string SysRef {get; set;}
    public string TransPartyBankSortcode {get; set;}
    public string TransPartyBankAccountNumber {get; set;}
    public string TransPartyEmailCsv {get; set;}
    public string TransPartyPhoneCsv {get; set;}
    public string BankUniqueID {get; set;}
    public int? TransPartyBankAccountFK {get; set;}

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // Session lookups are passed "1" as their fallback argument. Page numbers use the invariant
      // culture, so the defaults give ",@PageNo=1,@PageSize=25" whatever the server's locale.
      return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))  + ",@SearchMode=1,@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
      // Uses the same procedure and search mode as ALL, but passes @AltKey in place of paging.
      return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))  + ",@SearchMode=1,@Search=" + Utils.valNull(search) + ",@AltKey=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      // Builds the same text as RowFirst; only id changes the result.
      return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))  + ",@SearchMode=1,@Search=" + Utils.valNull(search) + ",@AltKey=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      // Builds the same text as RowFirst, with id passed as @AltKey.
      return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))  + ",@SearchMode=1,@Search=" + Utils.valNull(search) + ",@AltKey=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      // Builds the same text as RowFirst, with id passed as @AltKey.
      return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))  + ",@SearchMode=1,@Search=" + Utils.valNull(search) + ",@AltKey=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

  }

}
