/*
 * Holds optional filters for the WsRmtBulkSendPaymentReqStatusIn table and joins them into one
 * string from A.OTWB.B fragments, SysDataSP, two session values and each filter that is set.
 * Callers set the properties, may replace SysDataSP, then call Search.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
// Table [WsRmtBulkSendPaymentReqStatusIn] 12/13/2025
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtBulkSendPaymentReqStatusIn_Search
    {
	public WsRmtBulkSendPaymentReqStatusIn_Search()
	{
	}
	/// <summary>
	/// Outside code can set this but only this class reads it; Search places it right after the
	/// first fragment.
	/// </summary>
	public string SysDataSP { set; private get; } = A.OTWB.B(990134);
	
	public string Search()
	{
	    // Both session reads pass the same A.OTWB.B(1525) argument. A filter's fragment is added
	    // only when it has a value or is non-null, so an empty bulkRef_1 still adds one; dates
	    // pass through ToDateString first.
	    return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+
		    Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+
		    Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+
		(EntryID_1.HasValue ?			    A.OTWB.B(16669)+Utils.valNull(EntryID_1.ToString(), true)		    :"")+
		(EntryID_2.HasValue ?			    A.OTWB.B(16700)+Utils.valNull(EntryID_2.ToString(), true)		    :"")+		
		(WsRmtBulkSendPaymentReqStatusHdrFK_1.HasValue ? A.OTWB.B(990209)+Utils.valNull(WsRmtBulkSendPaymentReqStatusHdrFK_1.ToString(), true) :"")+
		(WsRmtBulkSendPaymentReqStatusHdrFK_2.HasValue ? A.OTWB.B(990294)+Utils.valNull(WsRmtBulkSendPaymentReqStatusHdrFK_2.ToString(), true) :"")+
		(bulkRef_1 != null ?		    A.OTWB.B(985186)+Utils.valNull(bulkRef_1           ,false) :"")+
		(DatePosted_1.HasValue ?		    A.OTWB.B(591996)+Utils.valNull(Utils.ToDateString(DatePosted_1)) :"")+
		(DatePosted_2.HasValue ?		    A.OTWB.B(592033)+Utils.valNull(Utils.ToDateString(DatePosted_2)) :"")+
		(TransactionId_1 != null ?		    A.OTWB.B(980315)+Utils.valNull(TransactionId_1           ,false) :"")+
		"";
	}
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public System.DateTime? DatePosted_1 { get; set; }
    	/// <summary>
    	/// The _1 and _2 properties of a column feed separate fragments.
    	/// </summary>
    	public System.DateTime? DatePosted_2 { get; set; }
    	public int? EntryID_1 { get; set; }
    	public int? EntryID_2 { get; set; }
    	public string TransactionId_1 { get; set; }
    	public int? WsRmtBulkSendPaymentReqStatusHdrFK_1 { get; set; }
    	public int? WsRmtBulkSendPaymentReqStatusHdrFK_2 { get; set; }
    	public string bulkRef_1 { get; set; }
    }
}
