/*
 * Maps a tbWsRechargeTrans row to an object and builds text from it: a URL-style parameter string
 * with &amp;, &lt; and &gt; markers, which ToString, ToStringJson and ToStringUrl rewrite, and
 * "Exec" statements for the row's data procedure. Parents for the four foreign keys are loaded on
 * first read through Models.DTO readers and cached in private fields. With withParents true,
 * ToStringUrlParameters calls into those parents and so triggers their loads. The static SysDataSP
 * is shared by every instance and by all the statement builders, so setting it redirects all of
 * them at once.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
  [Table("tbWsRechargeTrans", Schema = "dbo")]
  public partial class WsRechargeTrans
  {
    /// <summary>
    /// Caches for the four parent properties below; each stays null until its property is first
    /// read with a positive key.
    /// </summary>
    private WsRechargeRequest WsRechargeRequestWsRechargeRequestFK_;
    private Customer CustomerCustomerFK_;
    private DataPlan DataPlanDataPlanFK_;
    private IcePayment IcePaymentIcePaymentFK_;

    /// <summary>
    /// Static, so one assignment changes the procedure for every WsRechargeTrans statement; only
    /// this class can read it through the private getter.
    /// </summary>
    static string _SysDataSP = "spData_WsRechargeTranss";
    public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    public WsRechargeTrans()
    {
    }
    public string _ModelName    {   get  
      { return "WsRechargeTrans"; 
      }    
    }
    public string _TableName
    {
      get
      {
        return "tbWsRechargeTrans";
      }
    }
    /// <summary>
    /// Selects every column of this table only, with no joins to the parent tables.
    /// </summary>
    public string _SelectSQL 
    {
  	get { return @" SELECT tbWsRechargeTrans.* "; }
    }
    /// <summary>
    /// Builds the flat form without parents and turns &amp;amp; into &amp; and &amp;lt; into &lt;,
    /// and drops &amp;gt;. With EntryID 5 and nothing else set, the result starts
    /// "&lt;&amp;EntryID=5&amp;TransactionDate=". The leading "&lt;" is a literal, not a marker.
    /// </summary>
    public override string ToString()
    {
      return this.ToStringUrlParameters(false).Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", "");
    }    
    /// <summary>
    /// withParents defaults to true here, so every parent with a positive key is loaded.
    /// Backslashes are doubled before quotes are escaped. Reversing the order would double the
    /// backslashes added for the quotes.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      return 
        this.ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&lt;", "<")
        .Replace(@"\", @"\\")
        .Replace("\"", "\\\"")
        .Replace("\t", "\\t");
    }    
    /// <summary>
    /// A key below 1 counts as absent and adds nothing. With withParents true, the parent's own
    /// string is nested after "&amp;amp;Name=" and closed by "&amp;gt;". This calls the parent
    /// directly, so each positive key must resolve to a row. TransactionDate, IsDeleted and
    /// SysRowVersion are always written. Values are not encoded, and dates use the current
    /// culture's format.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return
        "<" +
        (EntryID < 1 ? "" : "&amp;EntryID=" + EntryID.ToString() + "") +
        (WsRechargeRequestFK < 1 ? "" : 
        (withParents ? "&amp;WsRechargeRequest=" + WsRechargeRequestWsRechargeRequestFK.ToStringUrlParameters(withParents) + "&gt;"
           : "&amp;WsRechargeRequestFK=" + WsRechargeRequestFK.ToString() + "")) +
        (CustomerFK < 1 ? "" : 
        (withParents ? "&amp;Customer=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&gt;"
           : "&amp;CustomerFK=" + CustomerFK.ToString() + "")) +
        (MobileNumber < 1M ? "" : "&amp;MobileNumber=" + MobileNumber.ToString() + "") +
        (DataPlanFK < 1 ? "" : 
        (withParents ? "&amp;DataPlan=" + DataPlanDataPlanFK.ToStringUrlParameters(withParents) + "&gt;"
           : "&amp;DataPlanFK=" + DataPlanFK.ToString() + "")) +
        (Amount == 0M ? "" : "&amp;Amount=" + Amount.ToString() + "") +
        (string.IsNullOrEmpty(TransRef) ? "" : "&amp;TransRef=" + TransRef + "") +
        "&amp;TransactionDate=" + TransactionDate.ToString() + "" +
        (IcePaymentFK < 1 ? "" : 
        (withParents ? "&amp;IcePayment=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&gt;"
           : "&amp;IcePaymentFK=" + IcePaymentFK.ToString() + "")) +
        (string.IsNullOrEmpty(OrderId) ? "" : "&amp;OrderId=" + OrderId + "") +
        (string.IsNullOrEmpty(Status) ? "" : "&amp;Status=" + Status + "") +
        (string.IsNullOrEmpty(StatusCode) ? "" : "&amp;StatusCode=" + StatusCode + "") +
        (string.IsNullOrEmpty(Remarks) ? "" : "&amp;Remarks=" + Remarks + "") +
        (string.IsNullOrEmpty(OrderType) ? "" : "&amp;OrderType=" + OrderType + "") +
        (OrderReceived == null ? "" : "&amp;OrderReceived=" + OrderReceived.ToString() + "") +
        (OrderCompleted == null ? "" : "&amp;OrderCompleted=" + OrderCompleted.ToString() + "") +
        (CreatedBy == null ? "" : "&amp;CreatedBy=" + CreatedBy.ToString() + "") +
        (CreatedOn == null ? "" : "&amp;CreatedOn=" + CreatedOn.ToString() + "") +
        (UpdatedBy == null ? "" : "&amp;UpdatedBy=" + UpdatedBy.ToString() + "") +
        (UpdatedOn == null ? "" : "&amp;UpdatedOn=" + UpdatedOn.ToString() + "") +
        @"&amp;IsDeleted=" + IsDeleted + "" +
        @"&amp;SysRowVersion=" + SysRowVersion + "" +
        (string.IsNullOrEmpty(SysRef) ? "" : "&amp;SysRef=" + SysRef + "") +
        "";
    }    
    /// <summary>
    /// Removes every marker. For example, with EntryID 5 and CustomerFK 2 the text begins
    /// "&lt;EntryID=5CustomerFK=2". The literal "&lt;" stays.
    /// </summary>
    public string ToStringUrl()
    {
      return 
        this.ToStringUrlParameters(false).Replace("&amp;", "")
        .Replace("&lt;", "")
        .Replace("&gt;", "");
    }    
    /// <summary>
    /// The getter queries only when WsRechargeRequestFK is at least 1, and it caches the first row
    /// found. If no row matches, FirstOrDefault stores null, so the next read queries again. A
    /// cached parent is kept even if the key changes later.
    /// </summary>
    [ForeignKey("WsRechargeRequestFK")] 
    [InverseProperty("WsRechargeTransWsRechargeRequestFKs")] 
    
    public virtual WsRechargeRequest WsRechargeRequestWsRechargeRequestFK
    {
      get
      {
        if (this.WsRechargeRequestFK >= 1)
        {
          return WsRechargeRequestWsRechargeRequestFK_ ?? (WsRechargeRequestWsRechargeRequestFK_ = Models.DTO.WsRechargeRequest_X("SELECT * FROM tbWsRechargeRequest WHERE EntryID = " + this.WsRechargeRequestFK.ToString()).FirstOrDefault());
        }
        else
          return null;
      }
    } 
    /// <summary>
    /// Same lazy load and caching as above, for CustomerFK against tbCustomer.
    /// </summary>
    [ForeignKey("CustomerFK")] 
    [InverseProperty("WsRechargeTransCustomerFKs")] 
    
    public virtual Customer CustomerCustomerFK
    {
      get
      {
        if (this.CustomerFK >= 1)
        {
          return CustomerCustomerFK_ ?? (CustomerCustomerFK_ = Models.DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK.ToString()).FirstOrDefault());
        }
        else
          return null;
      }
    } 
    /// <summary>
    /// Same lazy load and caching, for DataPlanFK against tbDataPlan.
    /// </summary>
    [ForeignKey("DataPlanFK")] 
    [InverseProperty("WsRechargeTransDataPlanFKs")] 
    
    public virtual DataPlan DataPlanDataPlanFK
    {
      get
      {
        if (this.DataPlanFK >= 1)
        {
          return DataPlanDataPlanFK_ ?? (DataPlanDataPlanFK_ = Models.DTO.DataPlan_X("SELECT * FROM tbDataPlan WHERE EntryID = " + this.DataPlanFK.ToString()).FirstOrDefault());
        }
        else
          return null;
      }
    } 
    /// <summary>
    /// Same lazy load and caching, for IcePaymentFK against tbIcePayment.
    /// </summary>
    [ForeignKey("IcePaymentFK")] 
    [InverseProperty("WsRechargeTransIcePaymentFKs")] 
    
    public virtual IcePayment IcePaymentIcePaymentFK
    {
      get
      {
        if (this.IcePaymentFK >= 1)
        {
          return IcePaymentIcePaymentFK_ ?? (IcePaymentIcePaymentFK_ = Models.DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + this.IcePaymentFK.ToString()).FirstOrDefault());
        }
        else
          return null;
      }
    } 
    /// <summary>
    /// SQL Statement for ALL
    /// </summary>
    /// <param name="search">opt: String containing a custom Search for the list</param>
    /// <param name="pageNo">opt: Selected page of the list</param>
    /// <param name="pageSize">opt: The number of rows consisting of one page</param>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // The user id from the session is inserted as it stands, and the session id goes through
      // SingleQuotesExceptNull. pageNo and pageSize use the invariant culture, so their text does
      // not depend on the server. For example, ALL("", 2, 10) ends with ", @pageNo=2,
      // @pageSize=10".
      return "Exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @sessionId=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
        @", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture.NumberFormat) +
      @", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture.NumberFormat);
    }
    /// <summary>
    /// SQL Statement for RowFirst
    /// </summary>
    /// <param name="search">opt: String containing a custom Search for the list</param>
    public static string RowFirst(int id, string search = "")
    {
      // Passes the id as @currentId. For the same id and search, RowFirst, RowLast, RowPrevious
      // and RowNext produce exactly the same statement text.
      return "Exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @sessionId=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
        @", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @currentId=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat);
    }
    /// <summary>
    /// SQL Statement for RowLast
    /// </summary>
    /// <param name="search">opt: String containing a custom Search for the list</param>
    public static string RowLast(int id, string search = "")
    {
      // Identical to RowFirst for equal arguments.
      return "Exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @sessionId=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
        @", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @currentId=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat);
    }
    /// <summary>
    /// SQL Statement for RowPrevious
    /// </summary>
    /// <param name="search">opt: String containing a custom Search for the list</param>
    public static string RowPrevious(int id, string search = "")
    {
      // Identical to RowFirst for equal arguments.
      return "Exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @sessionId=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
        @", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @currentId=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat);
    }
    /// <summary>
    /// SQL Statement for RowNext
    /// </summary>
    /// <param name="search">opt: String containing a custom Search for the list</param>
    public static string RowNext(int id, string search = "")
    {
      // Identical to RowFirst for equal arguments.
      return "Exec " + SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @", @sessionId=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
        @", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @currentId=" + id.ToString(CultureInfo.InvariantCulture.NumberFormat);
    }
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int EntryID { get; set; }
    /// <summary>
    /// A value below 1 means no parent. The text builders then skip it and the parent property
    /// returns null.
    /// </summary>
    public int WsRechargeRequestFK { get; set; }
    public int CustomerFK { get; set; }
    /// <summary>
    /// Decimal rather than string, so any leading zeros are not kept. It is left out of the URL
    /// text when below 1.
    /// </summary>
    public decimal MobileNumber { get; set; }
    public int DataPlanFK { get; set; }
    /// <summary>
    /// Left out of the URL text only when exactly zero, so negative amounts are still written.
    /// </summary>
    public decimal Amount { get; set; }
    public string TransRef { get; set; }
    /// <summary>
    /// Not nullable, so it is always written. An unset value prints as DateTime.MinValue in the
    /// current culture.
    /// </summary>
    public DateTime TransactionDate { get; set; }
    public int IcePaymentFK { get; set; }
    public string OrderId { get; set; }
    public string Status { get; set; }
    public string StatusCode { get; set; }
    public string Remarks { get; set; }
    public string OrderType { get; set; }
    /// <summary>
    /// These nullable columns are written only when they have a value.
    /// </summary>
    public DateTime? OrderReceived { get; set; }
    public DateTime? OrderCompleted { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    /// <summary>
    /// Always written, as True or False.
    /// </summary>
    public bool IsDeleted { get; set; }
    /// <summary>
    /// Always written, including 0 on an object that was never loaded.
    /// </summary>
    public long SysRowVersion { get; set; }
    public string SysRef { get; set; }
  }
}
