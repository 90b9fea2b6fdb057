/*
 * Builds SQL exec command strings for stored procedures: a filtered search over upload-file JSON
 * records, and list and row-navigation queries over their transaction rows. The transaction model
 * also renders itself as brace-wrapped key/value text and as a URL-style string, and it lazily
 * loads its two parent records through DTO. Every command starts with the session's user id and
 * session id, followed by filters or paging. The transaction class's static SysDataSP prefix is
 * shared by all callers, so setting it changes every command that ALL and the Row methods build
 * afterwards.
 */
using System.Linq;
using System;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class WsElvedorUploadFileJson_Search
  {
    #region starndard
    /// <summary>
    /// The setter is public but the getter is private, so callers can replace the procedure prefix
    /// but only this class reads it. The Bind attribute excludes it from MVC model binding, so
    /// posted form values never set it.
    /// </summary>
    public string SysDataSP
    {
      private get { return sysDataSP; }
      set { sysDataSP = value; }
    }

    private string sysDataSP = "usp_";

    public string Search()
    {
      return
      "exec "
      + this.SysDataSP
      + "tbWsElvedorUploadFileJson_Search @UserEntryID = "
      + Utils.GetSessionValue(Sessions.UserEntryID, "null")
      + ",@SessionID = "
      + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
      + (EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull((EntryID_1).ToString(), true))
      + (EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull((EntryID_2).ToString(), true))
      + (WsElvedorApiFK_1 == null ? "" : ",@WsElvedorApiFK_1 = " + Utils.valNull((WsElvedorApiFK_1).ToString(), true))
      + (WsElvedorApiFK_2 == null ? "" : ",@WsElvedorApiFK_2 = " + Utils.valNull((WsElvedorApiFK_2).ToString(), true))
      + (CustomerId_1 == null ? "" : ",@CustomerId_1 = " + Utils.valNull(CustomerId_1, false))
      + (BatchId_1 == null ? "" : ",@BatchId_1 = " + Utils.valNull(BatchId_1, false))
      + (Username_1 == null ? "" : ",@Username_1 = " + Utils.valNull(Username_1, false))
      + (Password_1 == null ? "" : ",@Password_1 = " + Utils.valNull(Password_1, false))
      + (Hash_1 == null ? "" : ",@Hash_1 = " + Utils.valNull(Hash_1, false))
      + (SenderFK_1 == null ? "" : ",@SenderFK_1 = " + Utils.valNull((SenderFK_1).ToString(), true))
      + (SenderFK_2 == null ? "" : ",@SenderFK_2 = " + Utils.valNull((SenderFK_2).ToString(), true))
      + (Responsecode_1 == null ? "" : ",@Responsecode_1 = " + Utils.valNull(Responsecode_1, false))
      + (Responsedesc_1 == null ? "" : ",@Responsedesc_1 = " + Utils.valNull(Responsedesc_1, false))
      + (Token_1 == null ? "" : ",@Token_1 = " + Utils.valNull(Token_1, false))
      + (DateConfirmed_1 == null ? "" : ",@DateConfirmed_1 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))
      + (DateConfirmed_2 == null ? "" : ",@DateConfirmed_2 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))
      + (CustomerMandateFK_1 == null ? "" : ",@CustomerMandateFK_1 = " + Utils.valNull((CustomerMandateFK_1).ToString(), true))
      + (CustomerMandateFK_2 == null ? "" : ",@CustomerMandateFK_2 = " + Utils.valNull((CustomerMandateFK_2).ToString(), true))
      + (IppFundingAccountFK_1 == null ? "" : ",@IppFundingAccountFK_1 = " + Utils.valNull((IppFundingAccountFK_1).ToString(), true))
      + (IppFundingAccountFK_2 == null ? "" : ",@IppFundingAccountFK_2 = " + Utils.valNull((IppFundingAccountFK_2).ToString(), true))
      + (IceCheckFK_1 == null ? "" : ",@IceCheckFK_1 = " + Utils.valNull((IceCheckFK_1).ToString(), true))
      + (IceCheckFK_2 == null ? "" : ",@IceCheckFK_2 = " + Utils.valNull((IceCheckFK_2).ToString(), true))
      + (IcePaymentFK_1 == null ? "" : ",@IcePaymentFK_1 = " + Utils.valNull((IcePaymentFK_1).ToString(), true))
      + (IcePaymentFK_2 == null ? "" : ",@IcePaymentFK_2 = " + Utils.valNull((IcePaymentFK_2).ToString(), true));
    }

    #endregion



  }
}

namespace ErpWeb.Services.Models
{
  //WsElvedorUploadFileJsonTrans
  [System.ComponentModel.DataAnnotations.Schema.Table("tbWsElvedorUploadFileJsonTrans", Schema = "dbo")]
  public partial class WsElvedorUploadFileJsonTrans 
  {
    #region Models

    /// <summary>
    /// These cache the two relationship getters. Null means not loaded yet, and a lookup that finds
    /// no row stores null again, so the next access queries again.
    /// </summary>
    private WsElvedorUploadFileJson uploadFileJson;
    private CustomerBankAccount vendorBankAccount;


    #region local

    public string _ModelName { get { return "WsElvedorUploadFileJsonTrans"; } }
    public string _TableName { get { return "tbWsElvedorUploadFileJsonTrans"; } }

    /// <summary>
    /// The string stops at the underscore and a trailing space and names no complete procedure by
    /// itself.
    /// </summary>
    public string _SelectSQL
    { get { return "exec usp_tbWsElvedorUploadFileJsonTrans_ ";} }

    /// <summary>
    /// This takes the form without parents, then removes "entryID=0", the leading {" and every
    /// occurrence of "null".
    /// </summary>
    public override string ToString()
    {
      return this.ToStringUrlParameters(false).Replace("entryID=0", " ").Replace(@"{""", "").Replace("null", "");
    }

    /// <summary>
    /// This applies the same removals as ToString and then rewrites quotes and backslashes. When
    /// withParents is true, parent records are nested inside the output.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      return this.ToStringUrlParameters(withParents).Replace("entryID=0", " ").Replace(@"{""", "").Replace("null", "").Replace(@"""", @"\""").Replace(@"\", @"");
    }

    /// <summary>
    /// Zero, below-1, null or empty fields are left out, while PaymentDate, IsDeleted and
    /// SysRowVersion are always written. The opening quote of the first key is part of the {"
    /// prefix. When withParents is true and a foreign key is at least 1, the parent's own output is
    /// nested through the lazy getter; otherwise the raw id is written. Amount and the dates use
    /// the current culture's ToString. Example: EntryID 7 and WsElvedorUploadFileJsonFK 3 without
    /// parents give {"EntryID":7,"WsElvedorUploadFileJsonFK":3, and so on.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return @"{"""
      + (this.EntryID < 1 ? "" : @"EntryID"":" + (this.EntryID).ToString() + @"")
      + (this.WsElvedorUploadFileJsonFK < 1 ? "" : (withParents ? @",""WsElvedorUploadFileJson"":" + this.WsElvedorUploadFileJsonWsElvedorUploadFileJsonFK.ToStringUrlParameters(withParents) + @"" : @",""WsElvedorUploadFileJsonFK"":" + this.WsElvedorUploadFileJsonFK.ToString() + @""))
      + (this.Amount == 0 ? "" : @",""Amount"":" + this.Amount.ToString() + @"")
      + @",""PaymentDate"":""" + this.PaymentDate.ToString() + @""""
      + (System.String.IsNullOrEmpty(this.Reference) ? "" : @",""Reference"":""" + this.Reference + @"""")
      + (System.String.IsNullOrEmpty(this.Remarks) ? "" : @",""Remarks"":""" + this.Remarks + @"""")
      + (System.String.IsNullOrEmpty(this.VendorCode) ? "" : @",""VendorCode"":""" + this.VendorCode + @"""")
      + (System.String.IsNullOrEmpty(this.VendorName) ? "" : @",""VendorName"":""" + this.VendorName + @"""")
      + (System.String.IsNullOrEmpty(this.VendorAcctNumber) ? "" : @",""VendorAcctNumber"":""" + this.VendorAcctNumber + @"""")
      + (System.String.IsNullOrEmpty(this.VendorBankCode) ? "" : @",""VendorBankCode"":""" + this.VendorBankCode + @"""")
      + (System.String.IsNullOrEmpty(this.Hash) ? "" : @",""Hash"":""" + this.Hash + @"""")
      + (this.VendorFK < 1 ? "" : (withParents ? @",""CustomerBankAccount"":" + this.CustomerBankAccountVendorFK.ToStringUrlParameters(withParents) + @"" : @",""VendorFK"":" + this.VendorFK.ToString() + @""))
      + (System.String.IsNullOrEmpty(this.Responsecode) ? "" : @",""Responsecode"":""" + this.Responsecode + @"""")
      + (System.String.IsNullOrEmpty(this.Responsedesc) ? "" : @",""Responsedesc"":""" + this.Responsedesc + @"""")
      + (this.CreatedBy == null ? "" : @",""CreatedBy"":" + this.CreatedBy.ToString() + @"")
      + (this.CreatedOn == null ? "" : @",""CreatedOn"":""" + this.CreatedOn.ToString() + @"""")
      + (this.UpdatedBy == null ? "" : @",""UpdatedBy"":" + this.UpdatedBy.ToString() + @"")
      + (this.UpdatedOn == null ? "" : @",""UpdatedOn"":""" + this.UpdatedOn.ToString() + @"""")
      + @",""IsDeleted"":""" + this.IsDeleted + @""""
      + @",""SysRowVersion"":" + this.SysRowVersion.ToString() + @""
      + (System.String.IsNullOrEmpty(this.SysRef) ? "" : @",""SysRef"":""" + this.SysRef + @"""")
      + @"}";
    }

    /// <summary>
    /// Strips the braces and all double quotes, so the example above becomes
    /// EntryID:7,WsElvedorUploadFileJsonFK:3 and so on.
    /// </summary>
    public string ToStringUrl()
    {
      return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(@"""", "");
    }
    #endregion
    #endregion

    #region Relationship

    /// <summary>
    /// This returns null when the key is below 1. Otherwise the first access runs the select
    /// procedure with the key and caches the first row. The "usp_" prefix is fixed here and ignores
    /// SysDataSP.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsElvedorUploadFileJsonFK")]
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsElvedorUploadFileJsonTransWsElvedorUploadFileJsonFKs")]
    public virtual WsElvedorUploadFileJson WsElvedorUploadFileJsonWsElvedorUploadFileJsonFK { get { return (this.WsElvedorUploadFileJsonFK < 1
    ? null : (this.uploadFileJson == null ? (this.uploadFileJson = DTO.WsElvedorUploadFileJson_X(@"exec usp_tbWsElvedorUploadFileJson_Select @WsElvedorUploadFileJsonPK = " + this.WsElvedorUploadFileJsonFK.ToString()).FirstOrDefault()) : this.uploadFileJson)); } }

    /// <summary>
    /// This works the same way as the upload-file getter, but uses VendorFK to load a
    /// CustomerBankAccount row, with its own cache field.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("VendorFK")]
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsElvedorUploadFileJsonTransVendorFKs")]
    public virtual CustomerBankAccount CustomerBankAccountVendorFK { get { return (this.VendorFK < 1
    ? null : (this.vendorBankAccount == null ? (this.vendorBankAccount = DTO.CustomerBankAccount_X("exec usp_tbCustomerBankAccount_Select @CustomerBankAccountPK = " + this.VendorFK.ToString()).FirstOrDefault()) : this.vendorBankAccount)); } }

    #endregion

    #region SPs

    /// <summary>
    /// This static field is shared by every instance and every request in the app domain. Its
    /// default gives names such as usp_tbWsElvedorUploadFileJsonTrans_ALL.
    /// </summary>
    private static string sysDataSP = "usp_";

    public static string SysDataSP
    {
      private get { return sysDataSP; }
      set { sysDataSP = value; }
    }



    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "exec "
      + SysDataSP
      + "tbWsElvedorUploadFileJsonTrans_ALL @UserEntryID = "
      + Utils.GetSessionValue(Sessions.UserEntryID, "null")
      + ",@SessionID = "
      + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
      + ",@Search = " + Utils.valNull(search)
      + ",@PageNo = " + pageNo.ToString(global::System.Globalization.CultureInfo.InvariantCulture)
      + ",@PageSize = " + pageSize.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
      return "exec "
      + SysDataSP
      + "tbWsElvedorUploadFileJsonTrans_ALL @UserEntryID = "
      + Utils.GetSessionValue(Sessions.UserEntryID, "null")
      + ",@SessionID = "
      + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
      + ",@Search = " + Utils.valNull(search)
      + ",@SelectRow = 1, @SelectFirstID = " + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return "exec "
      + SysDataSP
      + "tbWsElvedorUploadFileJsonTrans_ALL @UserEntryID = "
      + Utils.GetSessionValue(Sessions.UserEntryID, "null")
      + ",@SessionID = "
      + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
      + ",@Search = " + Utils.valNull(search)
      + ",@SelectRow = -1, @SelectLastID = " + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      return "exec "
      + SysDataSP
      + "tbWsElvedorUploadFileJsonTrans_ALL @UserEntryID = "
      + Utils.GetSessionValue(Sessions.UserEntryID, "null")
      + ",@SessionID = "
      + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
      + ",@Search = " + Utils.valNull(search)
      + ",@SelectRow = -2, @SelectPreviousID = " + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      return "exec "
      + SysDataSP
      + "tbWsElvedorUploadFileJsonTrans_ALL @UserEntryID = "
      + Utils.GetSessionValue(Sessions.UserEntryID, "null")
      + ",@SessionID = "
      + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
      + ",@Search = " + Utils.valNull(search)
      + ",@SelectRow = 2, @SelectNextID = " + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }

    #endregion
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public decimal Amount { get; set; }
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      /// <summary>
      /// Values below 1 leave the EntryID key out of the string forms.
      /// </summary>
      public int EntryID { get; set; }
      public string Hash { get; set; }
      /// <summary>
      /// This is always written in quotes, as True or False from bool.ToString.
      /// </summary>
      public bool IsDeleted { get; set; }
      public DateTime PaymentDate { get; set; }
      public string Reference { get; set; }
      public string Remarks { get; set; }
      public string Responsecode { get; set; }
      public string Responsedesc { get; set; }
      public string SysRef { get; set; }
      /// <summary>
      /// This is always written unquoted, even when it is zero.
      /// </summary>
      public long SysRowVersion { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
      public string VendorAcctNumber { get; set; }
      public string VendorBankCode { get; set; }
      public string VendorCode { get; set; }
      /// <summary>
      /// Values below 1 make CustomerBankAccountVendorFK return null and leave the key out of the
      /// string output.
      /// </summary>
      public int VendorFK { get; set; }
      public string VendorName { get; set; }
      /// <summary>
      /// Values below 1 make the upload-file getter return null without querying and leave the key
      /// out of the string output.
      /// </summary>
      public int WsElvedorUploadFileJsonFK { get; set; }
  }

}
