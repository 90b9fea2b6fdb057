/*
 * Maps a row of tbWsRmtUnLinkAccountHdr and builds SQL text around it. The static methods return
 * EXEC strings for the procedure named in SysDataSP, each carrying the session user and session
 * IDs plus search, paging or navigation arguments. The instance side writes a row as key=value
 * pairs joined by '&', which ToString, ToStringJson and ToStringUrl reshape by text replacement.
 * Parent rows behind the two foreign keys are loaded by query on first read and cached in private
 * fields, while child rows are queried again on every call. SysDataSP is static, so setting it
 * changes the procedure for all callers.
 */
using System.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	[Table("tbWsRmtUnLinkAccountHdr", Schema = "dbo")]
	public partial class WsRmtUnLinkAccountHdr
	{
        public WsRmtUnLinkAccountHdr()
        {
        }

		/// <summary>
		/// Anyone may assign it, but only this class can read it, and one value is shared by every
		/// instance.
		/// </summary>
		public static string SysDataSP { private get; set; } = "WsRmtUnLinkAccountHdr";
		public string _ModelName { get { return "WsRmtUnLinkAccountHdr"; } }
        public string _TableName { get { return "tbWsRmtUnLinkAccountHdr"; } }
        /// <summary>
        /// RowStatus is added here as a constant 0 column, matching the "&amp;RowStatus=0" that
        /// ToStringUrlParameters always appends.
        /// </summary>
        public string _SelectSQL { get { return @"SELECT *,RowStatus=0  FROM [dbo].[tbWsRmtUnLinkAccountHdr] row"; } }

        
		
		public override string ToString()
		{
			// The "=&" replacement turns empty values into null: "EntryID=&REQUEST_ID=" becomes
			// "EntryID=null&REQUEST_ID=". Nullable audit fields emit a bare "&CreatedBy" with no
			// "=", so they are left as they are. Commas inside values are removed.
			return this.ToStringUrlParameters(false).Replace("=&", "=null&").Replace(",null", ",").Replace(",", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("=&", "=null&").Replace(",null", ",null").Replace(",", ",\n").Replace("=", ":").Replace(":null", ":null");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// An EntryID below 1 gives an empty "EntryID=", while a foreign key below 1 drops its
			// pair entirely. With withParents, the key's value is replaced by the parent's own
			// parameter string, built recursively, and reading it triggers the lazy parent load.
			// For example, SenderFK=7 without parents gives "&SenderFK=7". IsDeleted and
			// SysRowVersion are always written.
			return (
				"" 
				 + (EntryID < 1 ? "EntryID=" : "EntryID=" + EntryID + "")
				 + (WsRmtGatewayFunctionsFK < 1 ? "" : (withParents ? "&WsRmtGatewayFunctionsFK=" + WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) : "&WsRmtGatewayFunctionsFK=" + WsRmtGatewayFunctionsFK + ""))
				 + (String.IsNullOrEmpty(REQUEST_ID) ? "&REQUEST_ID=" : "&REQUEST_ID=" + REQUEST_ID + "")
				 + (String.IsNullOrEmpty(MERCHANT_ID) ? "&MERCHANT_ID=" : "&MERCHANT_ID=" + MERCHANT_ID + "")
				 + (String.IsNullOrEmpty(REQUEST_TS) ? "&REQUEST_TS=" : "&REQUEST_TS=" + REQUEST_TS + "")
				 + (String.IsNullOrEmpty(REQUEST_HASH) ? "&REQUEST_HASH=" : "&REQUEST_HASH=" + REQUEST_HASH + "")
				 + (String.IsNullOrEmpty(SenderName) ? "&SenderName=" : "&SenderName=" + SenderName + "")
				 + (String.IsNullOrEmpty(SenderId) ? "&SenderId=" : "&SenderId=" + SenderId + "")
				 + (SenderFK < 1 ? "" : (withParents ? "&SenderFK=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) : "&SenderFK=" + SenderFK + ""))
				 + (CreatedBy == null ? "&CreatedBy" : "&CreatedBy=" + CreatedBy + "")
				 + (CreatedOn == null ? "&CreatedOn" : "&CreatedOn=" + CreatedOn + "")
				 + (UpdatedBy == null ? "&UpdatedBy" : "&UpdatedBy=" + UpdatedBy + "")
				 + (UpdatedOn == null ? "&UpdatedOn" : "&UpdatedOn=" + UpdatedOn + "")
				 + "&IsDeleted=" + IsDeleted + "" 
				 + "&SysRowVersion=" + SysRowVersion + "" 
				 + (String.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "")
				 + "&RowStatus=0"
				);
		}
		public string ToStringUrl()
		{
			// Strips the trailing "&RowStatus=0", so the result carries only real columns.
			return this.ToStringUrlParameters(false).Replace(",", "").Replace("&RowStatus=0", "").Replace(",", "");
		}

		[ForeignKey("WsRmtGatewayFunctionsFK")]
        // bidirectional one-to-many association to WsRmtGatewayFunctions
		[InverseProperty("WsRmtUnLinkAccountHdrWsRmtGatewayFunctionsFKs")]
		public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
		{
		    get
		    {
		        // A key below 1 means no parent, so null is returned without querying.
		        if(WsRmtGatewayFunctionsFK >= 1)
		        {
                    // The first read runs the query and caches the first row. If no row matches,
                    // null is cached, and ?? then re-runs the query on the next read.
                    return _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK ?? (_WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK = DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID = " + WsRmtGatewayFunctionsFK).FirstOrDefault());
                }
		        else
		        {
		            return null;
		        }
		    }
		}


        private WsRmtGatewayFunctions _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;

		[ForeignKey("SenderFK")]
        // bidirectional one-to-many association to CustomerBankAccount
		[InverseProperty("WsRmtUnLinkAccountHdrSenderFKs")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK
		{
		    get
		    {
		        if(SenderFK >= 1)
		        {
                    // Same lazy load as the gateway parent, keyed on SenderFK.
                    return _CustomerBankAccountSenderFK ?? (_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderFK).FirstOrDefault());
                }
		        else
		        {
		            return null;
		        }
		    }
		}


        private CustomerBankAccount _CustomerBankAccountSenderFK;
		
		
        // bidirectional one-to-many association to WsRmtUnLinkAccountIn
		public virtual async Task<ICollection<WsRmtUnLinkAccountIn>> WsRmtUnLinkAccountInWsRmtUnLinkAccountHdrFKs(string sqlFilter = "")
		{
		    // Nothing is cached. sqlFilter is appended directly after EntryID, so it must begin
		    // with a space, as in " AND x = 1", which gives "... = 12 AND x = 1".
		    return await DTO.WsRmtUnLinkAccountIn("SELECT * FROM tbWsRmtUnLinkAccountIn WHERE WsRmtUnLinkAccountHdrFK = " + EntryID + sqlFilter);
		}

        // bidirectional one-to-many association to WsRmtUnLinkAccountOut
		public virtual async Task<ICollection<WsRmtUnLinkAccountOut>> WsRmtUnLinkAccountOutWsRmtUnLinkAccountHdrFKs(string sqlFilter = "")
		{
		    return await DTO.WsRmtUnLinkAccountOut("SELECT * FROM tbWsRmtUnLinkAccountOut WHERE WsRmtUnLinkAccountHdrFK = " + EntryID + sqlFilter);
		}
		

		public static string ALL(string search = "", int pageNo=1, int pageSize=25)
		{
			return "EXEC " + SysDataSP + " " +
				"@UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				",@search = N" + MyCode.Utils.valNull(search) + 
				",@pageNo = " + pageNo + "" +
				",@pageSize = " + pageSize + "" +
			"";
		}
		
		public static string RowFirst(int id, string search = "")
		{
			// The positional 1 selects the first-row mode (RowLast sends 2, RowPrevious 3, RowNext
			// 4). It must come before the named arguments, because EXEC accepts no positional
			// value after a named one.
			return "EXEC " + SysDataSP + " 1" +
				",@UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				",@search = N" + MyCode.Utils.valNull(search) + 
				",@id = " + id + ""+
			"";
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 2" +
				",@UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				",@search = N" + MyCode.Utils.valNull(search) + 
				",@id = " + id + ""+
			"";
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 3" +
				",@UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				",@search = N" + MyCode.Utils.valNull(search) + 
				",@id = " + id + ""+
			"";
		}
		
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 4" +
				",@UserID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
				",@search = N" + MyCode.Utils.valNull(search) + 
				",@id = " + id + ""+
			"";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// A value below 1 is treated as an absent row in ToStringUrlParameters.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string MERCHANT_ID { get; set; }
		public string REQUEST_HASH { get; set; }
		public string REQUEST_ID { get; set; }
		public string REQUEST_TS { get; set; }
		/// <summary>
		/// Zero or less means no sender, and CustomerBankAccountSenderFK returns null without a
		/// query.
		/// </summary>
		public int SenderFK { get; set; }
		public string SenderId { get; set; }
		public string SenderName { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int WsRmtGatewayFunctionsFK { get; set; }
	}
}
