using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbWsRmtAddMerchantOut", Schema="dbo")]
	public partial class WsRmtAddMerchantOut
	{
		public WsRmtAddMerchantOut()
		{
		}

		public string _ModelName { get { return "WsRmtAddMerchantOut"; } }
		public string _TableName { get { return "tbWsRmtAddMerchantOut"; } }
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbWsRmtAddMerchantOut] a0 WITH (NOLOCK)"; } }

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace("'", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("[", "{").Replace("]", "}").Replace("w:adLongVarChar", "\"\"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return 
				"" 
				+ "&EntryID=" + ((this.EntryID >= 1) ? this.EntryID.ToString() + "" : "")
				+ ((this.WsRmtAddMerchantHdrFK < 1) ? "" : withParents ? "&WsRmtAddMerchantHdrFK=" + this.WsRmtAddMerchantHdrWsRmtAddMerchantHdrFK.ToStringUrlParameters(withParents) + "" : "&WsRmtAddMerchantHdrFK=" + this.WsRmtAddMerchantHdrFK.ToString() + "")
				+ "&merchantId=" + (string.IsNullOrEmpty(this.merchantId) ? "" : this.merchantId + "")
				+ "&merchantStatus=" + (string.IsNullOrEmpty(this.merchantStatus) ? "" : this.merchantStatus + "")
				+ "&responseId=" + (string.IsNullOrEmpty(this.responseId) ? "" : this.responseId + "")
				+ "&responseCode=" + (string.IsNullOrEmpty(this.responseCode) ? "" : this.responseCode + "")
				+ "&status=" + (string.IsNullOrEmpty(this.status) ? "" : this.status + "")
				+ "&responseDescription=" + (string.IsNullOrEmpty(this.responseDescription) ? "" : this.responseDescription + "")
				+ "&CreatedBy=" + (this.CreatedBy == null ? "" : this.CreatedBy + "")
				+ "&CreatedOn=" + (this.CreatedOn == null ? "" : this.CreatedOn + "")
				+ "&UpdatedBy=" + (this.UpdatedBy == null ? "" : this.UpdatedBy + "")
				+ "&UpdatedOn=" + (this.UpdatedOn == null ? "" : this.UpdatedOn + "")
				+ "&IsDeleted=" + this.IsDeleted
				+ "&SysRowVersion=" + this.SysRowVersion + ""
				+ "&SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef + "")
				+ ""
			;
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(",", "").Replace("&", "").Replace("'", "");
		}

		private WsRmtAddMerchantHdr P;
		[InverseProperty("WsRmtAddMerchantOutWsRmtAddMerchantHdrFKs")]
		[ForeignKey("WsRmtAddMerchantHdrFK")]
		public virtual WsRmtAddMerchantHdr WsRmtAddMerchantHdrWsRmtAddMerchantHdrFK { get { 
			if(this.WsRmtAddMerchantHdrFK < 1) return null;
			if(P == null) P = DTO.WsRmtAddMerchantHdr_X("SELECT * FROM tbWsRmtAddMerchantHdr WHERE EntryID=" + this.WsRmtAddMerchantHdrFK.ToString()).FirstOrDefault();
            return P;
        } }

        private static string Q = "usp_SysData";
        static public string SysDataSP { private get{return Q;} set{Q = value;} }

        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + Q + " '{\"_type\":\"WsRmtAddMerchantOut\", \"_fn\":\"All\", \"UserEntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"" ) + ", \"SessionID\":" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"") + ", \"search\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\"" + ", \"pageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", \"pageSize\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";	
		}
		static public string RowFirst(int id, string search = "")
		{
			return "exec " + Q + " '{\"_type\":\"WsRmtAddMerchantOut\", \"_fn\":\"RowFirst\", \"UserEntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"" ) + ", \"SessionID\":" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"") + ", \"search\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\"" + ", \"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		}
		static public string RowLast(int id, string search = "")
		{
			return "exec " + Q + " '{\"_type\":\"WsRmtAddMerchantOut\", \"_fn\":\"RowLast\", \"UserEntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"" ) + ", \"SessionID\":" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"") + ", \"search\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\"" + ", \"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		}
		static public string RowPrevious(int id, string search = "")
		{
			return "exec " + Q + " '{\"_type\":\"WsRmtAddMerchantOut\", \"_fn\":\"RowPrevious\", \"UserEntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"" ) + ", \"SessionID\":" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"") + ", \"search\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\"" + ", \"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		}
		static public string RowNext(int id, string search = "")
		{
			return "exec " + Q + " '{\"_type\":\"WsRmtAddMerchantOut\", \"_fn\":\"RowNext\", \"UserEntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"" ) + ", \"SessionID\":" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"") + ", \"search\":\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(search) + "\"" + ", \"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		// Names of the users who created and last updated the row (set before a save; not columns).
		public string CreatedByName { get; set; }
		public string UpdatedByName { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int WsRmtAddMerchantHdrFK { get; set; }
		public string merchantId { get; set; }
		public string merchantStatus { get; set; }
		public string responseCode { get; set; }
		public string responseDescription { get; set; }
		public string responseId { get; set; }
		public string status { get; set; }
	}
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsRmtAddMerchantOut_Search
	{
		public WsRmtAddMerchantOut_Search()
		{
		}

        private string Q = "usp_SysData";
        public string SysDataSP { private get{return Q;} set{Q = value;} }

        #if REPEAT // built in WsRmtAddMerchantOut_Search.cs
        public string Search()
		{
			return "exec " + this.SysDataSP + " '{\"_type\":\"WsRmtAddMerchantOut\", \"_fn\":\"Search\", \"UserEntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"" ) + ", \"SessionID\":" +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"") +
				(this.EntryID_1 == null ? "" : ", \"EntryID_1\":" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +
				(this.EntryID_2 == null ? "" : ", \"EntryID_2\":" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
				(this.WsRmtAddMerchantHdrFK_1 == null ? "" : ", \"WsRmtAddMerchantHdrFK_1\":" + ErpWeb.Services.MyCode.Utils.valNull(this.WsRmtAddMerchantHdrFK_1.ToString(), true)) +
				(this.WsRmtAddMerchantHdrFK_2 == null ? "" : ", \"WsRmtAddMerchantHdrFK_2\":" + ErpWeb.Services.MyCode.Utils.valNull(this.WsRmtAddMerchantHdrFK_2.ToString(), true)) +
				(this.merchantId_1 == null ? "" : ", \"merchantId_1\":" + ErpWeb.Services.MyCode.Utils.valNull(this.merchantId_1)) +
				(this.merchantStatus_1 == null ? "" : ", \"merchantStatus_1\":" + ErpWeb.Services.MyCode.Utils.valNull(this.merchantStatus_1)) +
				(this.responseId_1 == null ? "" : ", \"responseId_1\":" + ErpWeb.Services.MyCode.Utils.valNull(this.responseId_1)) +
				(this.responseCode_1 == null ? "" : ", \"responseCode_1\":" + ErpWeb.Services.MyCode.Utils.valNull(this.responseCode_1)) +
				(this.status_1 == null ? "" : ", \"status_1\":" + ErpWeb.Services.MyCode.Utils.valNull(this.status_1)) +
				(this.responseDescription_1 == null ? "" : ", \"responseDescription_1\":" + ErpWeb.Services.MyCode.Utils.valNull(this.responseDescription_1)) + "}'";
		}
        #endif
    }
}
