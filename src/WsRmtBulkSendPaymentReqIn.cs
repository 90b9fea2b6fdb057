/*
 * Builds SQL command text and a JSON-like text form for rows of tbWsRmtBulkSendPaymentReqIn.
 * ToStringUrlParameters is the single serializer; ToString, ToStringUrl and ToStringJson only
 * post-process its output. The two parent properties load their row through DTO on first read and
 * keep it in a private field. The static ALL and Row* builders all start with the shared SysDataSP
 * name and the session's user and session ids, so assigning SysDataSP changes the text every
 * instance and caller produces afterwards.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtBulkSendPaymentReqIn", Schema = "dbo")]
    public  partial class WsRmtBulkSendPaymentReqIn
    {
        public WsRmtBulkSendPaymentReqIn() {}

	     /// <summary>
	     /// Cache for the header parent, filled by the property below on first successful load.
	     /// </summary>
	     private WsRmtBulkSendPaymentReqHdr _WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK;

	     private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

	     public string _ModelName   { get { return "WsRmtBulkSendPaymentReqIn"; } }

	     public string _TableName   { get { return "[dbo].[tbWsRmtBulkSendPaymentReqIn]"; } }

	    public string _SelectSQL {
		    get { return "SELECT * FROM dbo.[tbWsRmtBulkSendPaymentReqIn] AS OBJ_TB "; }
	     }

	     static string _SysDataSP = "spRs_data ";
		/// <summary>
		/// Static and write-only from outside: callers may set the procedure name, but only this
		/// class reads it when building commands.
		/// </summary>
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		
	    public override string ToString()
		{			
			// Strips braces and double quotes, so an EntryID of 5 starts the text as EntryID:5,
			// and null fields read as name:null.
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Keeps the double quotes and, by default, embeds parent rows in place of their key
			// numbers. It also turns << into <, >> into > and ## into a double quote.
			return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("<<", "<").Replace(">>", ">").Replace("##", "\"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Rules kept here: an EntryID below 1 and an empty or null string become null. A
			// totalAmount of exactly 0 is also written as null. A key below 1 drops the field
			// entirely. Dates and nullable numbers use their default ToString and are left
			// unquoted. IsDeleted is lowercased to true or false. SysRef is last, so it has no
			// trailing comma.
			return "{"
				+ ((EntryID < 1) ? "\"EntryID\":null," : ("\"EntryID\":" + EntryID.ToString() + ","))
				+ ((WsRmtBulkSendPaymentReqHdrFK < 1) ? "" : ((withParents) ? ("\"WsRmtBulkSendPaymentReqHdrFK\":" + WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK.ToStringUrlParameters(withParents) + ",") : ("\"WsRmtBulkSendPaymentReqHdrFK\":" + WsRmtBulkSendPaymentReqHdrFK.ToString() + ",")))
				+ (String.IsNullOrEmpty(batchRef) ? "\"batchRef\":null," : ("\"batchRef\":\"" + batchRef + "\","))
				+ (String.IsNullOrEmpty(debitAccountToken) ? "\"debitAccountToken\":null," : ("\"debitAccountToken\":\"" + debitAccountToken + "\","))
				+ (String.IsNullOrEmpty(bulkRef) ? "\"bulkRef\":null," : ("\"bulkRef\":\"" + bulkRef + "\","))
				+ ((totalAmount == 0) ? "\"totalAmount\":null," : ("\"totalAmount\":" + totalAmount.ToString() + ","))
				+ ((paymentDetailsCount == null) ? "\"paymentDetailsCount\":null," : ("\"paymentDetailsCount\":" + paymentDetailsCount.ToString() + ","))
				+ (String.IsNullOrEmpty(narration) ? "\"narration\":null," : ("\"narration\":\"" + narration + "\","))
				+ ((DatePosted == null) ? "\"DatePosted\":null," : ("\"DatePosted\":" + DatePosted.ToString() + ","))
				+ (String.IsNullOrEmpty(TransactionId) ? "\"TransactionId\":null," : ("\"TransactionId\":\"" + TransactionId + "\","))
				+ ((CustomerBankAccountFK < 1) ? "" : ((withParents) ? ("\"CustomerBankAccountFK\":" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + ",") : ("\"CustomerBankAccountFK\":" + CustomerBankAccountFK.ToString() + ",")))
				+ ((CreatedBy == null) ? "\"CreatedBy\":null," : ("\"CreatedBy\":" + CreatedBy.ToString() + ","))
				+ ((CreatedOn == null) ? "\"CreatedOn\":null," : ("\"CreatedOn\":" + CreatedOn.ToString() + ","))
				+ ((UpdatedBy == null) ? "\"UpdatedBy\":null," : ("\"UpdatedBy\":" + UpdatedBy.ToString() + ","))
				+ ((UpdatedOn == null) ? "\"UpdatedOn\":null," : ("\"UpdatedOn\":" + UpdatedOn.ToString() + ","))
				+ "\"IsDeleted\":" + IsDeleted.ToString().ToLower() + "," 
				+ "\"SysRowVersion\":" + SysRowVersion.ToString() + "," 
				+ (String.IsNullOrEmpty(SysRef) ? "\"SysRef\":null" : ("\"SysRef\":\"" + SysRef + "\""))
			+ "}";
		}
		
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
		}

	     [ForeignKey("WsRmtBulkSendPaymentReqHdrFK")]
	     [InverseProperty("WsRmtBulkSendPaymentReqInWsRmtBulkSendPaymentReqHdrFKs")]
	     public virtual WsRmtBulkSendPaymentReqHdr WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK {
		    get
		    {
			    // Returns null for a key below 1. Otherwise it returns the cached row, or runs the
			    // query and caches its first result. If no row matches, FirstOrDefault gives null,
			    // so the query runs again on the next read.
			    return WsRmtBulkSendPaymentReqHdrFK < 1 ? null : _WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK = _WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK ?? DTO.WsRmtBulkSendPaymentReqHdr_X("SELECT * FROM tbWsRmtBulkSendPaymentReqHdr WHERE EntryID = " + WsRmtBulkSendPaymentReqHdrFK.ToString()).FirstOrDefault();
		    }
	     }

	     [ForeignKey("CustomerBankAccountFK")]
	     [InverseProperty("WsRmtBulkSendPaymentReqInCustomerBankAccountFKs")]
	     public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK {
		    get
		    {
			    // Same lazy load as the header parent, keyed by CustomerBankAccountFK against
			    // tbCustomerBankAccount.
			    return CustomerBankAccountFK < 1 ? null : _CustomerBankAccountCustomerBankAccountFK = _CustomerBankAccountCustomerBankAccountFK ?? DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault();
		    }
	     }

		public virtual async Task<ICollection<WsRmtBulkSendPaymentReqInDetails>> WsRmtBulkSendPaymentReqInDetailsWsRmtBulkSendPaymentReqInFKs(string sqlFilter= "")
		{
			// sqlFilter is appended after the WHERE clause, so it must be a continuation such as
			// AND ... or ORDER BY .... An empty filter leaves a trailing space only.
			return DTO.WsRmtBulkSendPaymentReqInDetails_X("SELECT * FROM tbWsRmtBulkSendPaymentReqInDetails WHERE WsRmtBulkSendPaymentReqInFK = " + this.EntryID + " " + sqlFilter);
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Page values are formatted with the invariant culture so the numbers stay plain
			// digits. For example, pageNo 2 and pageSize 25 end the text with @PageNo = 2,
			// @PageSize = 25.
			return "exec " + SysDataSP + " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static  string RowFirst(int id, string search = "")
		{
			// Passes the current id and search to the procedure. RowLast, RowPrevious and RowNext
			// build the same text from the same arguments.
			return "exec " + SysDataSP + " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static  string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static  string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static  string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// A value below 1 means no bank account. The serializer then omits the field and the
		/// parent property returns null.
		/// </summary>
		public int CustomerBankAccountFK { get; set; }
		public DateTime? DatePosted { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Written into the text unconditionally, including 0, unlike the nullable fields.
		/// </summary>
		public long SysRowVersion { get; set; }
		public string TransactionId { get; set; }
		// Names of the users who created and last updated the row (set before a save; not columns).
		public string CreatedByName { get; set; }
		public string UpdatedByName { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// A value below 1 means no header. The field is left out of the serialized text and the
		/// header property returns null without querying.
		/// </summary>
		public int WsRmtBulkSendPaymentReqHdrFK { get; set; }
		public string batchRef { get; set; }
		public string bulkRef { get; set; }
		public string debitAccountToken { get; set; }
		public string narration { get; set; }
		public int? paymentDetailsCount { get; set; }
		/// <summary>
		/// Not nullable, so a zero amount cannot be told apart from a missing one in the serialized
		/// text, where both appear as null.
		/// </summary>
		public decimal totalAmount { get; set; }
	}
}
