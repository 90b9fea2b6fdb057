/*
 * Maps one row of tbWsRmtBulkSendPaymentReqStatusIn and turns it into text. ToStringUrlParameters
 * builds the base string field by field, and ToString, ToStringJson and ToStringUrl each rewrite
 * that base by swapping or removing fixed pieces. The header row is loaded through DTO the first
 * time it is read, then kept. The static fetch helpers build call strings from the shared
 * SysDataSP name, the session's user and session ids, the search text, and either paging values or
 * a row id.
 */
using System.Linq;
using System;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
// Table [WsRmtBulkSendPaymentReqStatusIn] 12/13/2025
    [Table("tbWsRmtBulkSendPaymentReqStatusIn", Schema = "dbo")]
    public partial class WsRmtBulkSendPaymentReqStatusIn
    {
	public string _ModelName	{ get { return A.OTWB.B(989597)    ;}}
	public string _TableName	{ get { return A.OTWB.B(989660)   ;}}	
        public string _SelectSQL	{ get { return A.OTWB.B(989727)       ;}}
	/// <summary>
	/// Each set field in the base string ends with the A.OTWB.B(6461) piece; removing it and
	/// swapping the other two pieces gives the plain form.
	/// </summary>
	public override string ToString()           { return ToStringUrlParameters().Replace(A.OTWB.B(10112),A.OTWB.B(4394)).Replace( A.OTWB.B(15062),A.OTWB.B(8419)).Replace(A.OTWB.B(6461),""); }	
	/// <summary>
	/// Defaults to withParents true, so unlike ToString it nests the header row's own string, which
	/// reads the navigation property and may trigger a DTO fetch.
	/// </summary>
	public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112),A.OTWB.B(4394)).Replace( A.OTWB.B(15062),A.OTWB.B(8419)).Replace(A.OTWB.B(3788),A.OTWB.B(11900)).Replace(A.OTWB.B(15067),A.OTWB.B(3604)).Replace(A.OTWB.B(15074),A.OTWB.B(15079)); }
	public string ToStringUrlParameters(bool withParents = false) 
	{ 
	    // Every field adds exactly one piece: an unset value (below 1, null, empty or without a
	    // value) gets its own fixed piece, a set value gets a label, the value and A.OTWB.B(6461).
	    // The header key differs: below 1 it adds nothing, and with withParents the header's full
	    // string replaces the key.
	    return A.OTWB.B(8419)+
	    (EntryID < 1  ? A.OTWB.B(15109): A.OTWB.B(15084)+EntryID.ToString()+A.OTWB.B(6461)) + 
	    (WsRmtBulkSendPaymentReqStatusHdrFK < 1 ? "": (withParents ? A.OTWB.B(989911) +WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607): A.OTWB.B(989832)    +WsRmtBulkSendPaymentReqStatusHdrFK.ToString()+A.OTWB.B(6461)) ) + 
	    (string.IsNullOrEmpty(bulkRef)   ? A.OTWB.B(984506): A.OTWB.B(984481)+bulkRef+A.OTWB.B(6461)) + 
	    (!DatePosted.HasValue  ? A.OTWB.B(952742): A.OTWB.B(591518)+DatePosted.ToString()+A.OTWB.B(6461)) + 
	    ( !CreatedBy.HasValue  ? A.OTWB.B(15897): A.OTWB.B(15868)+CreatedBy.ToString()+A.OTWB.B(6461)) + 
	    ( !CreatedOn.HasValue  ? A.OTWB.B(15957): A.OTWB.B(15928)+CreatedOn.ToString()+A.OTWB.B(6461)) + 
	    ( !UpdatedBy.HasValue  ? A.OTWB.B(16017): A.OTWB.B(15988)+UpdatedBy.ToString()+A.OTWB.B(6461)) + 
	    ( !UpdatedOn.HasValue  ? A.OTWB.B(16077): A.OTWB.B(16048)+UpdatedOn.ToString()+A.OTWB.B(6461)) + 
                     A.OTWB.B(16108)+IsDeleted.ToString()+A.OTWB.B(16137)+SysRowVersion.ToString()+A.OTWB.B(6461)+
	    (string.IsNullOrEmpty(SysRef)    ? A.OTWB.B(16199): A.OTWB.B(16176)+SysRef+A.OTWB.B(6461)) + 
	    (string.IsNullOrEmpty(TransactionId)   ? A.OTWB.B(979952): A.OTWB.B(979915)+TransactionId+A.OTWB.B(6461)) + 
	    A.OTWB.B(16224); 
	}
	/// <summary>
	/// Drops the opening and closing pieces and every separator, leaving the labelled values run
	/// together.
	/// </summary>
	public string ToStringUrl()		    { return ToStringUrlParameters().Replace(A.OTWB.B(8419),"").Replace(A.OTWB.B(16224),"").Replace(A.OTWB.B(6461),""); }	
        #region Navigation properties
	[ForeignKey("WsRmtBulkSendPaymentReqStatusHdrFK")]
	[InverseProperty("WsRmtBulkSendPaymentReqStatusInWsRmtBulkSendPaymentReqStatusHdrFKs")]
	public virtual WsRmtBulkSendPaymentReqStatusHdr WsRmtBulkSendPaymentReqStatusHdrWsRmtBulkSendPaymentReqStatusHdrFK {get { return WsRmtBulkSendPaymentReqStatusHdrFK < 1 ? null : (_hdr= _hdr == null ? DTO.WsRmtBulkSendPaymentReqStatusHdr_X(A.OTWB.B(989990)+WsRmtBulkSendPaymentReqStatusHdrFK.ToString()).FirstOrDefault() : _hdr);} }
	private WsRmtBulkSendPaymentReqStatusHdr _hdr = null;
        #endregion
	/// <summary>
	/// Static, so setting it changes the name for every fetch helper; only the class itself can
	/// read it.
	/// </summary>
	public static string SysDataSP { set; private get; } = A.OTWB.B(990134);
	
	#region DTO FETCHES
	//by ALL(search)
	public static string ALL(string search="",    int pageNo=1, int pageSize=25 ) 
	{
	    // Missing session values fall back to A.OTWB.B(1525); invariant culture keeps pageNo 2 and
	    // pageSize 25 as the plain digits 2 and 25.
	    return A.OTWB.B(5722) +SysDataSP+A.OTWB.B(16373)+
		Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+
		Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427)+Utils.valNull(search)+
		A.OTWB.B(16452)+pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477)+pageSize.ToString(CultureInfo.InvariantCulture);
	}
	/// <summary>
	/// RowFirst, RowLast, RowPrevious and RowNext share the prefix of ALL and differ only in the
	/// piece placed before the id.
	/// </summary>
	public static string RowFirst(      int id,    string search="")
	{
	    return A.OTWB.B(5722)     +SysDataSP+A.OTWB.B(16373)+
		Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+
		Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))  + A.OTWB.B(16427)+Utils.valNull(search)+
		A.OTWB.B(16506)+id.ToString(CultureInfo.InvariantCulture);
	}
	public static string RowLast(          int id,        string search="")
	{
	    return A.OTWB.B(5722)     +SysDataSP+A.OTWB.B(16373)+
		Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+
		Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))  + A.OTWB.B(16427)+Utils.valNull(search)+
		A.OTWB.B(16535)+id.ToString(CultureInfo.InvariantCulture);
	}
	public static string RowPrevious(      int id,  string search="")
	{
	    return A.OTWB.B(5722)    +SysDataSP+A.OTWB.B(16373)+
		Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+
		Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427)+Utils.valNull(search)+
		A.OTWB.B(16562)+id.ToString(CultureInfo.InvariantCulture);
	}
	public static string RowNext(      int id,      string search="")
	{
	    return A.OTWB.B(5722)    +SysDataSP+A.OTWB.B(16373)+
		Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+
		Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))  + A.OTWB.B(16427)+Utils.valNull(search)+
		A.OTWB.B(16597)+id.ToString(CultureInfo.InvariantCulture);
	}
	#endregion
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	public DateTime? DatePosted { get; set; }
    	public int EntryID { get; set; }
    	public bool IsDeleted { get; set; }
    	public string SysRef { get; set; }
    	public long SysRowVersion { get; set; }
    	public string TransactionId { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    	/// <summary>
    	/// Below 1 means no header: the navigation property returns null and ToStringUrlParameters
    	/// omits the key.
    	/// </summary>
    	public int WsRmtBulkSendPaymentReqStatusHdrFK { get; set; }
    	public string bulkRef { get; set; }
    }
}
