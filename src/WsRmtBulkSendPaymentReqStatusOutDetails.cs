/*
 * Maps one detail row of a bulk payment status response to the table
 * dbo.tbWsRmtBulkSendPaymentReqStatusOutDetails and builds the SQL text that reads such rows.
 * Every static builder returns an EXEC string for the procedure held in SysDataSP. Each one starts
 * with the session's user entry ID and session ID, and they differ only in the paging or
 * row-navigation parameter they add. The instance methods first turn the row's filled columns into
 * one key=value string, which ToString, ToStringJson and ToStringUrl then reshape. The parent
 * header is loaded through DTO on first access and kept in a private field.
 */
using System.Linq;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
[System.ComponentModel.DataAnnotations.Schema.Table("tbWsRmtBulkSendPaymentReqStatusOutDetails", Schema="dbo")]
public partial class WsRmtBulkSendPaymentReqStatusOutDetails
{
    /// <summary>
    /// Holds the parent header once a query has returned it, so later reads of the navigation
    /// property reuse it without running SQL again.
    /// </summary>
    private WsRmtBulkSendPaymentReqStatusHdr _wsRmtBulkSendPaymentReqStatusHdr;

    public string _ModelName  { get { return "WsRmtBulkSendPaymentReqStatusOutDetails"; } }
    public string _TableName  { get { return "tbWsRmtBulkSendPaymentReqStatusOutDetails"; } }
    public string _SelectSQL  { get { return ""; } }

    /// <summary>
    /// Static, so one value serves every builder below for all callers; other code can set it, but
    /// only this class can read it.
    /// </summary>
    public static string SysDataSP { private get; set; } = "dbo.prWsRmtBulkSendPaymentReqStatusOutDetailsData";

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return $"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @SrchCondition={ErpWeb.Services.MyCode.Utils.valNull(search)}, @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize ={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowFirst(int id, string search = "")
    {
        return $"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @SrchCondition={ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowTrace_1StRow={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowLast(int id, string search = "")
    {
        return $"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @SrchCondition={ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowTrace_LastRow={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowPrevious(int id, string search = "")
    {
        return $"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @SrchCondition={ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowTrace_PreviousID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowNext(int id, string search = "")
    {
        return $"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @SrchCondition={ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowTrace_NextID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }



    /// <summary>
    /// Takes the list without parents and drops the model prefix and every '&amp;'; for example,
    /// EntryID 5 and header FK 0 give "EntryID=5paymentDate=…IsDeleted=False…".
    /// </summary>
    public override string ToString()
    {
        return ToStringUrlParameters().Replace("ApplicationUserFK=", "aUFK=")
                                      .Replace("ModelName=WsRmtBulkSendPaymentReqStatusOutDetails&", "")
                                      .Replace("&", "");
    }

    /// <summary>
    /// Nests the header by default, turns '&amp;' into "," and '=' into ":", and removes
    /// "undefined" anywhere, including inside values. For example, "EntryID=5&amp;IsDeleted=False"
    /// becomes EntryID":"5","IsDeleted":"False, with no outer quotes or braces.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace("ApplicationUserFK=", "aUFK=")
                                                 .Replace("ModelName=WsRmtBulkSendPaymentReqStatusOutDetails&", "")
                                                 .Replace("undefined", "").Replace("&", "\",\"").Replace("=", "\":\"");
    }
    /// <summary>
    /// EntryID and the FK appear only when they are 1 or more, strings only when non-empty, and
    /// nullables only when set. paymentDate, IsDeleted and SysRowVersion always appear. Values are
    /// inserted as they are, so an '&amp;' or '=' inside a value acts as a separator in the methods
    /// above. With parents, the FK key carries the header's own parameter text.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "ModelName=WsRmtBulkSendPaymentReqStatusOutDetails" + (this.EntryID < 1 ? "": $"&EntryID={this.EntryID.ToString()}") + (this.WsRmtBulkSendPaymentReqStatusHdrFK < 1 ? "" : withParents ? $"&WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK={this.WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK.ToStringUrlParameters(withParents)}" : $"&WsRmtBulkSendPaymentReqStatusHdrFK={this.WsRmtBulkSendPaymentReqStatusHdrFK.ToString()}") + (string.IsNullOrEmpty(this.transRef) ? "" : $"&transRef={this.transRef}") + (string.IsNullOrEmpty(this.paymentReference) ? "" : $"&paymentReference={this.paymentReference}") + (string.IsNullOrEmpty(this.authorizationId) ? "" : $"&authorizationId={this.authorizationId}") + (string.IsNullOrEmpty(this.bulkRef) ? "" : $"&bulkRef={this.bulkRef}") + (this.transDate == null ? "" : $"&transDate={this.transDate.ToString()}") + $"&paymentDate={this.paymentDate.ToString()}" + (string.IsNullOrEmpty(this.statusCode) ? "" : $"&statusCode={this.statusCode}") + (string.IsNullOrEmpty(this.statusMessage) ? "" : $"&statusMessage={this.statusMessage}") + (string.IsNullOrEmpty(this.responseMessage) ? "" : $"&responseMessage={this.responseMessage}") + (string.IsNullOrEmpty(this.responseCode) ? "" : $"&responseCode={this.responseCode}") + (this.CreatedBy == null ? "" : $"&CreatedBy={this.CreatedBy.ToString()}") + (this.CreatedOn == null ? "" : $"&CreatedOn={this.CreatedOn.ToString()}") + (this.UpdatedBy == null ? "" : $"&UpdatedBy={this.UpdatedBy.ToString()}") + (this.UpdatedOn == null ? "" : $"&UpdatedOn={this.UpdatedOn.ToString()}") + $"&IsDeleted={this.IsDeleted.ToString()}" + $"&SysRowVersion={this.SysRowVersion.ToString()}" + (string.IsNullOrEmpty(this.SysRef) ? "" : $"&SysRef={this.SysRef}") + "";
    }
    /// <summary>
    /// Removes "ModelName=…" without its '&amp;', and then every '&amp;', so the result starts
    /// directly with the first key.
    /// </summary>
    public string ToStringUrl()
    {
        return ToStringUrlParameters().Replace("ModelName=WsRmtBulkSendPaymentReqStatusOutDetails", "")
                                      .Replace("&", "");
    }

    /// <summary>
    /// Returns null without a query when the FK is below 1. When the row-select returns no row, the
    /// field stays null, so the next read queries again.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsRmtBulkSendPaymentReqStatusHdrFK")]
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsRmtBulkSendPaymentReqStatusOutDetailsWsRmtBulkSendPaymentReqStatusHdrFKs")]
    public virtual WsRmtBulkSendPaymentReqStatusHdr WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK { get
        { return WsRmtBulkSendPaymentReqStatusHdrFK< 1 ? null : _wsRmtBulkSendPaymentReqStatusHdr ?? (_wsRmtBulkSendPaymentReqStatusHdr = DTO.WsRmtBulkSendPaymentReqStatusHdr_X("EXEC dbo.prWsRmtBulkSendPaymentReqStatusHdrRowSelect @RowTrace_EntryID=" + WsRmtBulkSendPaymentReqStatusHdrFK.ToString()).FirstOrDefault()); }
    }

    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    /// <summary>
    /// Values below 1 are left out of the serialised text.
    /// </summary>
    public int EntryID { get; set; }
    /// <summary>
    /// Always serialised, as True or False.
    /// </summary>
    public bool IsDeleted { get; set; }
    public string SysRef { get; set; }
    public long SysRowVersion { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    /// <summary>
    /// Values below 1 mean no parent, so the navigation property returns null.
    /// </summary>
    public int WsRmtBulkSendPaymentReqStatusHdrFK { get; set; }
    public string authorizationId { get; set; }
    public string bulkRef { get; set; }
    /// <summary>
    /// Not nullable, so it is always serialised, as DateTime.MinValue when it was never set.
    /// </summary>
    public DateTime paymentDate { get; set; }
    public string paymentReference { get; set; }
    public string responseCode { get; set; }
    public string responseMessage { get; set; }
    public string statusCode { get; set; }
    public string statusMessage { get; set; }
    /// <summary>
    /// Left out of the serialised text when null.
    /// </summary>
    public DateTime? transDate { get; set; }
    public string transRef { get; set; }
}
}
