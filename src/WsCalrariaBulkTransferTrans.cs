/*
 * Maps one row of the dbo table tbWsCalrariaBulkTransferTrans and turns it into text or into SQL,
 * but runs no command itself. Every text form (ToString, ToStringJson, ToStringUrl) is a string
 * rewrite of the one ToStringUrlParameters output. When withParents is true, that output embeds
 * the text of the parent transfer and vendor bank account, which load lazily through DTO queries.
 * The static ALL and Row* builders return exec statements for the stored procedure name held in
 * the shared static SysDataSP, for callers to run.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{ 
  [System.ComponentModel.DataAnnotations.Schema.Table("tbWsCalrariaBulkTransferTrans", Schema = "dbo")]
  public partial class WsCalrariaBulkTransferTrans
  { 
    public WsCalrariaBulkTransferTrans()
    {
    }

    #region _Model, _Link & _SP

    /// <summary>
    /// Static, so one value is shared by every instance and by all the static query builders in the
    /// process.
    /// </summary>
    static string _SysDataSP = "dbo.SELECT";
    public static string SysDataSP 
    {
      // The getter is private, so callers can only redirect the procedure name; reassigning it
      // changes every ALL and Row* statement built afterwards.
      private get   { return ErpWeb.Services.Models.WsCalrariaBulkTransferTrans._SysDataSP; }
      set   { ErpWeb.Services.Models.WsCalrariaBulkTransferTrans._SysDataSP = value; }
    }
    public string _ModelName { get { return "WsCalrariaBulkTransferTrans"; } }
    public string _TableName { get { return "WsCalrariaBulkTransferTrans"; } }
    /// <summary>
    /// LEFT JOINs keep transactions whose parent transfer or vendor account row is absent, with the
    /// aliased _Id columns then coming back as NULL.
    /// </summary>
    public string _SelectSQL { get { return "SELECT WsCalrariaBulkTransferTrans.*, WsCalrariaBulkTransferWsCalrariaBulkTransferFK.Id AS WsCalrariaBulkTransferWsCalrariaBulkTransferFK_Id, CustomerBankAccountVendorFK.Id AS CustomerBankAccountVendorFK_Id FROM WsCalrariaBulkTransferTrans LEFT JOIN WsCalrariaBulkTransfer WsCalrariaBulkTransferWsCalrariaBulkTransferFK ON WsCalrariaBulkTransferTrans.WsCalrariaBulkTransferFK = WsCalrariaBulkTransferWsCalrariaBulkTransferFK.EntryID LEFT JOIN CustomerBankAccount CustomerBankAccountVendorFK ON WsCalrariaBulkTransferTrans.VendorFK = CustomerBankAccountVendorFK.EntryID"; } }

    public override string ToString()
    {
      // Every field is framed by ampersands in ToStringUrlParameters, so deleting them all leaves
      // the N'…' wrapped key/value text.
      return ToStringUrlParameters(false).Replace("=;", "=null;").Replace("N&'", "N'").Replace("&", "");
    }
    public string ToStringJson( bool withParents = true )
    {
      // Turning each ampersand into a double quote wraps every key=value pair in quotes, for
      // example &IsDeleted=False& becomes "IsDeleted=False", and semicolons from embedded parents
      // become commas.
      return ToStringUrlParameters(withParents).Replace("=;", "=null;").Replace("N&'", "N'").Replace("&", "\"").Replace(";", ",").Replace("}", "\");");
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
      // Text fields that are null or empty are written as =null, nullable audit fields as =null
      // when unset, and EntryID, Amount and the foreign keys are left out or left without a value
      // when below 1 or zero.
      return "N'"
        + "&EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString() + "&")

        + (this.WsCalrariaBulkTransferFK < 1 ? "" :
         !withParents ? "&WsCalrariaBulkTransferFK=" + this.WsCalrariaBulkTransferFK.ToString() + "&" :
          "&WsCalrariaBulkTransferFK;WsCalrariaBulkTransfers.[" + this.WsCalrariaBulkTransferWsCalrariaBulkTransferFK.ToStringUrlParameters(withParents) + "];")

        + "&Amount" + (this.Amount == 0 ? "" : "=" + this.Amount.ToString() + "&")
        + "&PaymentDate=" + this.PaymentDate.ToString() + "&"
        + "&ScheduleId" + (string.IsNullOrEmpty(this.ScheduleId) ? "=null&" : "=" + this.ScheduleId + "&")
        + "&Narration" + (string.IsNullOrEmpty(this.Narration) ? "=null&" : "=" + this.Narration + "&")
        + "&ReferenceNumber" + (string.IsNullOrEmpty(this.ReferenceNumber) ? "=null&" : "=" + this.ReferenceNumber + "&")
        + "&BeneficiaryAccountName" + (string.IsNullOrEmpty(this.BeneficiaryAccountName) ? "=null&" : "=" + this.BeneficiaryAccountName + "&")
        + "&BeneficiaryAccountNumber" + (string.IsNullOrEmpty(this.BeneficiaryAccountNumber) ? "=null&" : "=" + this.BeneficiaryAccountNumber + "&")
        + "&BeneficiaryBankCode" + (string.IsNullOrEmpty(this.BeneficiaryBankCode) ? "=null&" : "=" + this.BeneficiaryBankCode + "&")
        + "&Hash" + (string.IsNullOrEmpty(this.Hash) ? "=null&" : "=" + this.Hash + "&")

        + (this.VendorFK < 1 ? "" :
          withParents ? "&VendorFK;CustomerBankAccount_Vendors.[" + this.CustomerBankAccountVendorFK.ToStringUrlParameters(withParents) + "];" :
          "&VendorFK=" + this.VendorFK.ToString() + "&")

        + "&ResponseCode" + (string.IsNullOrEmpty(this.ResponseCode) ? "=null&" : "=" + this.ResponseCode + "&")
        + "&ResponseMessage" + (string.IsNullOrEmpty(this.ResponseMessage) ? "=null&" : "=" + this.ResponseMessage + "&")
        + "&IsSuccessful=" + this.IsSuccessful.ToString() + "&"
        + "&Errors" + (string.IsNullOrEmpty(this.Errors) ? "=null&" : "=" + this.Errors + "&")
        + "&CreatedBy" + (this.CreatedBy == null ? "=null&" : "=" + this.CreatedBy.ToString() + "&")
        + "&CreatedOn" + (this.CreatedOn == null ? "=null&" : "=" + this.CreatedOn.ToString() + "&")
        + "&UpdatedBy" + (this.UpdatedBy == null ? "=null&" : "=" + this.UpdatedBy.ToString() + "&")
        + "&UpdatedOn" + (this.UpdatedOn == null ? "=null&" : "=" + this.UpdatedOn.ToString() + "&")
        + "&IsDeleted=" + this.IsDeleted.ToString() + "&"
        + "&SysRowVersion=" + this.SysRowVersion.ToString() + "&"
        + "&SysRef" + (string.IsNullOrEmpty(this.SysRef) ? "=null&" : "=" + this.SysRef + "&")

        + "'";
    }
    public string ToStringUrl()
    {
      // Strips the N' prefix, the closing quote and every ampersand, leaving bare key=value text.
      return ToStringUrlParameters(false).Replace("N'", "").Replace("'", "").Replace("&", "");
    }

    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsCalrariaBulkTransferFK")]
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsCalrariaBulkTransferTransWsCalrariaBulkTransferFKs")]
    public virtual ErpWeb.Services.Models.WsCalrariaBulkTransfer WsCalrariaBulkTransferWsCalrariaBulkTransferFK
    {
      get
      {
        // Returns null without querying when the key is below 1. Otherwise the first matching row
        // is cached in the backing field. If no row matches, the cache stays null and the query
        // runs again on the next access.
        return WsCalrariaBulkTransferFK < 1 ? null :
          (_WsCalrariaBulkTransferWsCalrariaBulkTransferFK = _WsCalrariaBulkTransferWsCalrariaBulkTransferFK ??
            DTO.WsCalrariaBulkTransfer_X("select * from WsCalrariaBulkTransfer where " + "EntryID" + " = " + WsCalrariaBulkTransferFK.ToString()).FirstOrDefault());
      }
    }
    ErpWeb.Services.Models.WsCalrariaBulkTransfer _WsCalrariaBulkTransferWsCalrariaBulkTransferFK;

    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("VendorFK")]
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsCalrariaBulkTransferTransVendorFKs")]
    public virtual ErpWeb.Services.Models.CustomerBankAccount CustomerBankAccountVendorFK
    {
      get
      {
        // Works like the transfer parent getter, but looks up CustomerBankAccount by EntryID
        // through VendorFK.
        return VendorFK < 1 ? null :
          (_CustomerBankAccountVendorFK = _CustomerBankAccountVendorFK ??
            DTO.CustomerBankAccount_X("select * from CustomerBankAccount where " + "EntryID" + " = " + VendorFK.ToString()).FirstOrDefault());
      }
    }
    ErpWeb.Services.Models.CustomerBankAccount _CustomerBankAccountVendorFK;

    #endregion

    #region _Methods

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return ""
        + " exec " + ErpWeb.Services.Models.WsCalrariaBulkTransferTrans.SysDataSP
        + " @EntryType = 'WsCalrariaBulkTransferTrans'"
        + " ,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + " ,@Search = " + Utils.valNull(search)
        + " ,@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
        + " ,@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
        + "";
    }

    public static string ALL(string entryIDFilter, string wsCalrariaBulkTransferTransFKFilter, int pageNo, int pageSize, int listRows)
    {
      return ALL("", pageNo, pageSize)
        + " ,@EntryID = " + Utils.valNull(entryIDFilter, true)
        + " ,@WsCalrariaBulkTransferTransFK = " + Utils.valNull(wsCalrariaBulkTransferTransFKFilter, true)
        + " ,@ListRows = " + listRows.ToString(System.Globalization.CultureInfo.InvariantCulture)
        + "";
    }

    public static string RowFirst(int id, string search = "")
    {
      return ""
        + " exec " + ErpWeb.Services.Models.WsCalrariaBulkTransferTrans.SysDataSP
        + " @EntryType = 'WsCalrariaBulkTransferTrans'"
        + " ,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + " ,@Search = " + Utils.valNull(search)
        + " ,@Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        + "";
    }

    public static string RowLast(int id, string search = "")
    {
      return ""
        + " exec " + ErpWeb.Services.Models.WsCalrariaBulkTransferTrans.SysDataSP
        + " @EntryType = 'WsCalrariaBulkTransferTrans'"
        + " ,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + " ,@Search = " + Utils.valNull(search)
        + " ,@Id_Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        + "";
    }

    public static string RowPrevious(int id, string search = "")
    {
      return ""
        + " exec " + ErpWeb.Services.Models.WsCalrariaBulkTransferTrans.SysDataSP
        + " @EntryType = 'WsCalrariaBulkTransferTrans'"
        + " ,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + " ,@Search = " + Utils.valNull(search)
        + " ,@Id_Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        + "";
    }

    public static string RowNext(int id, string search = "")
    {
      return ""
        + " exec " + ErpWeb.Services.Models.WsCalrariaBulkTransferTrans.SysDataSP
        + " @EntryType = 'WsCalrariaBulkTransferTrans'"
        + " ,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + " ,@Search = " + Utils.valNull(search)
        + " ,@Id_Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        + "";
    }

    #endregion

      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public decimal Amount { get; set; }
      public string BeneficiaryAccountName { get; set; }
      public string BeneficiaryAccountNumber { get; set; }
      public string BeneficiaryBankCode { get; set; }
      public int? CreatedBy { get; set; }
      public System.DateTime? CreatedOn { get; set; }
      /// <summary>
      /// Values below 1 are treated as unsaved, so ToStringUrlParameters writes an empty EntryID
      /// value.
      /// </summary>
      public int EntryID { get; set; }
      public string Errors { get; set; }
      public string Hash { get; set; }
      public bool IsDeleted { get; set; }
      public bool IsSuccessful { get; set; }
      public string Narration { get; set; }
      public System.DateTime PaymentDate { get; set; }
      public string ReferenceNumber { get; set; }
      public string ResponseCode { get; set; }
      public string ResponseMessage { get; set; }
      public string ScheduleId { get; set; }
      public string SysRef { get; set; }
      public long SysRowVersion { get; set; }
      public int? UpdatedBy { get; set; }
      public System.DateTime? UpdatedOn { get; set; }
      /// <summary>
      /// AddedBy and LastEditedDate are not written by ToStringUrlParameters, so none of the text
      /// forms include them.
      /// </summary>
      public int? AddedBy { get; set; }
      public System.DateTime? LastEditedDate { get; set; }
      /// <summary>
      /// Values below 1 mean no vendor, so the CustomerBankAccountVendorFK getter returns null
      /// without querying.
      /// </summary>
      public int VendorFK { get; set; }
      /// <summary>
      /// Values below 1 mean no parent transfer, so the parent getter returns null and the text
      /// forms omit the key.
      /// </summary>
      public int WsCalrariaBulkTransferFK { get; set; }
  }
}
