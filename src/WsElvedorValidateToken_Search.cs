using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class WsElvedorValidateToken_Search
	{
	    #region Search

	    private string _SysDataSP = "usp_2048_WsElvedorValidateToken_";

	    #if REPEAT // built in WsElvedorValidateToken_Search.Criteria.cs
	    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
	    #endif

	    #region Filters

		#if REPEAT // built in WsElvedorValidateToken_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? WsElvedorApiFK_1 { get; set; }
		public int? WsElvedorApiFK_2 { get; set; }
		public string BatchId_1 { get; set; }
		public string BatchId_2 { get; set; }
		public string Accesscode_1 { get; set; }
		public string Accesscode_2 { get; set; }
		public string Username_1 { get; set; }
		public string Username_2 { get; set; }
		public DateTime? RequestDate_1 { get; set; }
		public DateTime? RequestDate_2 { get; set; }
		public string Hash_1 { get; set; }
		public string Hash_2 { get; set; }
		public string Responsecode_1 { get; set; }
		public string Responsecode_2 { get; set; }
		public string Responsedesc_1 { get; set; }
		public string Responsedesc_2 { get; set; }
		public string Message_1 { get; set; }
		public string Message_2 { get; set; }
		public string HashResponse_1 { get; set; }
		public string HashResponse_2 { get; set; }
		public int? SenderFK_1 { get; set; }
		public int? SenderFK_2 { get; set; }
		public int? IcePaymentFK_1 { get; set; }
		public int? IcePaymentFK_2 { get; set; }
		public DateTime? DateConfirmed_1 { get; set; }
		public DateTime? DateConfirmed_2 { get; set; }
		public int? CustomerMandateFK_1 { get; set; }
		public int? CustomerMandateFK_2 { get; set; }
		#endif

		#endregion
 
	    #region Result

	    #if REPEAT // built in WsElvedorValidateToken_Search.Criteria.cs
	    public string Search()
	    {
	        string sqlExec = $"EXEC {SysDataSP}SEARCH " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")+ ","+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1"))
        		+ (this.EntryID_1 == null ? "" : ","+Utils.valNull(this.EntryID_1.ToString(),true))
        		+ (this.EntryID_2 == null ? "" : ","+ Utils.valNull(this.EntryID_2.ToString(),true))
        		+ (this.WsElvedorApiFK_1 == null ? "" : ","+Utils.valNull(this.WsElvedorApiFK_1.ToString(),true))
        		+ (this.WsElvedorApiFK_2 == null ? "" : ","+ Utils.valNull(this.WsElvedorApiFK_2.ToString(),true))
        		+ (this.BatchId_1 == null ? "" : ","+Utils.valNull(this.BatchId_1,false))
        		+ (this.Accesscode_1 == null ? "" : ","+Utils.valNull(this.Accesscode_1,false))
        		+ (this.Username_1 == null ? "" : ","+Utils.valNull(this.Username_1,false))
        		+ (this.RequestDate_1 == null ? "" : ","+ Utils.valNull(Utils.ToDateString(RequestDate_1)))
        		+ (this.RequestDate_2 == null ? "" : ","+ Utils.valNull(Utils.ToDateString(RequestDate_2)))
        		+ (this.Hash_1 == null ? "" : ","+Utils.valNull(this.Hash_1,false))
        		+ (this.Responsecode_1 == null ? "" : ","+Utils.valNull(this.Responsecode_1,false))
        		+ (this.Responsedesc_1 == null ? "" : ","+Utils.valNull(this.Responsedesc_1,false))
        		+ (this.Message_1 == null ? "" : ","+Utils.valNull(this.Message_1,false))
        		+ (this.HashResponse_1 == null ? "" : ","+Utils.valNull(this.HashResponse_1,false))
        		+ (this.SenderFK_1 == null ? "" : ","+Utils.valNull(this.SenderFK_1.ToString(),true))
        		+ (this.SenderFK_2 == null ? "" : ","+ Utils.valNull(this.SenderFK_2.ToString(),true))
        		+ (this.IcePaymentFK_1 == null ? "" : ","+Utils.valNull(this.IcePaymentFK_1.ToString(),true))
        		+ (this.IcePaymentFK_2 == null ? "" : ","+ Utils.valNull(this.IcePaymentFK_2.ToString(),true))
        		+ (this.DateConfirmed_1 == null ? "" : ","+ Utils.valNull(Utils.ToDateString(DateConfirmed_1)))
        		+ (this.DateConfirmed_2 == null ? "" : ","+ Utils.valNull(Utils.ToDateString(DateConfirmed_2)))
        		+ (this.CustomerMandateFK_1 == null ? "" : ","+Utils.valNull(this.CustomerMandateFK_1.ToString(),true))
        		+ (this.CustomerMandateFK_2 == null ? "" : ","+ Utils.valNull(this.CustomerMandateFK_2.ToString(),true))
        		;
	        return sqlExec;
	    }
	    #endif
	    #endregion

	    #endregion
	
	}
}
