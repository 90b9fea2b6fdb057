/*
 * Maps a row of dbo.tbWsGlobalPayMerchant to an object, renders its values as query-string-like
 * text, loads related parent rows lazily through DTO query helpers, fetches child transactions,
 * and builds EXEC strings for a stored procedure that pages and steps through rows.
 * ToStringUrlParameters is the base format; ToString, ToStringJson and ToStringUrl reshape its
 * output with string replacements. Each navigation property keeps the first parent it loads in a
 * private field, so changing the key to another positive value later does not reload it. The
 * static builders read the user and session ids through Utils at call time.
 */
#pragma warning disable CS1591

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.ComponentModel.DataAnnotations.Schema;

	using ErpWeb.Services.MyCode;

    /// <summary>
    /// There are no comments for ErpWeb.Services.Models.WsGlobalPayMerchant in the schema.
    /// </summary>
    [Table(@"tbWsGlobalPayMerchant", Schema = @"dbo")]
    public class WsGlobalPayMerchant
    {
        public WsGlobalPayMerchant()
        {
        }
    
        /// <summary>
        /// These getters return fixed text that is the same for every instance.
        /// </summary>
        public string _ModelName { get { return @"WsGlobalPayMerchant"; } }
        public string _TableName { get { return @"tbWsGlobalPayMerchant"; } }
        public string _SelectSQL { get { return @"SELECT * FROM [dbo].[tbWsGlobalPayMerchant]"; } }

        /// <summary>
        /// ToStringUrlParameters leaves this out when it is zero or negative, and the
        /// child-transaction query filters on it.
        /// </summary>
        public int EntryID { get; set; }

        public int WsGlobalPayApiFK { get; set; }

        public string MerchantName { get; set; }

        public string BatchId { get; set; }

        public string MerchantID { get; set; }

        /// <summary>
        /// ToStringUrlParameters writes ****** instead of the value whenever this is non-empty, so
        /// none of the text formats carry it.
        /// </summary>
        public string MerchantPassword { get; set; }

        public int SenderFK { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// IsDeleted and SysRowVersion are the only fields written on every call to
        /// ToStringUrlParameters, even at their default values.
        /// </summary>
        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public int? IcePaymentFK { get; set; }

        public DateTime? DateConfirmed { get; set; }

        public int? CustomerMandateFK { get; set; }
  
		/// <summary>
		/// List of properties in one line
		/// </summary>
		public override string ToString()
		{
			// With the default withParents of false,
			// "?EntryID=5&MerchantName=A&IsDeleted=False&SysRowVersion=0&." becomes
			// "?ID=5MerchantName=AIsDeleted=FalseSysRowVersion=0.": pairs run together with no
			// separator and the trailing dot stays.
			return ToStringUrlParameters().Replace("?", "&").Replace("&EntryID=", "?ID=").Replace("&", "");
		}

		/// <summary>
		/// List of properties in one line formated as a JSON
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so parent rows are nested in. A parent segment
			// "&WsGlobalPayApi?EntryID=7&..." turns into "&WsGlobalPayApi?ID=7&...". The
			// ampersand-separated key=value form is kept, and the renames apply to keys at any
			// nesting depth.
			return ToStringUrlParameters(withParents)
			.Replace("?", "&")
			.Replace("&EntryID=", "?ID=")
			.Replace("WsGlobalPayApiFK", "WsGlobalPayApi")
			.Replace("SenderFK", "CustomerBankAccountSender")
			.Replace("IcePaymentFK", "IcePaymentIcePayment");
		}

        /// <summary>
		/// List of properties, exactly like the URL request parameters
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
 			// A field is written as "name=value&" only when set: integer keys below 1 or ids at 0
 			// or below, nulls and empty strings are skipped. The text always ends with ".". For
 			// example, EntryID 5 and MerchantName "A" give
 			// "?EntryID=5&MerchantName=A&IsDeleted=False&SysRowVersion=0&.". With withParents,
 			// each foreign key is replaced by a segment built from the parent's own
 			// ToStringUrlParameters(withParents), so the nesting continues up the chain.
 			return  "?" + 
				(this.EntryID <= 0 ? "" : "EntryID=" + EntryID + "&") + 
				(this.WsGlobalPayApiFK < 1 ? "" : withParents ? "&WsGlobalPayApi" + this.WsGlobalPayApiWsGlobalPayApiFK.ToStringUrlParameters(withParents) + "&" : "WsGlobalPayApiFK=" + WsGlobalPayApiFK + "&") + 
				(string.IsNullOrEmpty(MerchantName) ? "" : "MerchantName=" + MerchantName + "&") + 
				(string.IsNullOrEmpty(BatchId) ? "" : "BatchId=" + BatchId + "&") + 
				(string.IsNullOrEmpty(MerchantID) ? "" : "MerchantID=" + MerchantID + "&") + 
				(string.IsNullOrEmpty(MerchantPassword) ? "" : "MerchantPassword=******&") + 
				(this.SenderFK < 1 ? "" : withParents ? "&CustomerBankAccountSender" + this.CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "&" : "SenderFK=" + SenderFK + "&") + 
				(this.CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") + 
				(this.CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") + 
				(this.UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") + 
				(this.UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") + 
				"IsDeleted=" + IsDeleted + "&" + 
				"SysRowVersion=" + SysRowVersion + "&" + 
				(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + 
				(!this.IcePaymentFK.HasValue ? "" : withParents ? "&IcePaymentIcePayment" + this.IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "IcePaymentFK=" + IcePaymentFK + "&") + 
				(this.DateConfirmed == null ? "" : "DateConfirmed=" + DateConfirmed + "&") + 
				(!this.CustomerMandateFK.HasValue ? "" : withParents ? "&CustomerMandateCustomerMandate" + this.CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "&" : "CustomerMandateFK=" + CustomerMandateFK + "&") + 
				".";
		}

		/// <summary>
		/// List of properties, exactly like the URL request parameters (no question mark at the start)
		/// </summary>
		public string ToStringUrl()
		{
			// Every "?", "." and "&" is removed, including dots inside values. For example,
			// "?EntryID=5&IsDeleted=False&SysRowVersion=0&." becomes
			// "EntryID=5IsDeleted=FalseSysRowVersion=0".
			return ToStringUrlParameters().Replace("?", "").Replace(".", "").Replace("&", "");
		}

		// Get parent table links
		#region

        /// <summary>
        /// Navigation property for the related WsGlobalPayApi
        /// </summary>
        [ForeignKey(@"WsGlobalPayApiFK")]
        [InverseProperty(@"WsGlobalPayMerchantWsGlobalPayApiFKs")]
        public virtual WsGlobalPayApi WsGlobalPayApiWsGlobalPayApiFK
        {
			get
			{
    			// A key below 1 returns null without a query. Otherwise the cached parent is
    			// returned or the first matching row is loaded and stored. If no row matches, the
    			// cache stays null and the next access queries again.
    			return (WsGlobalPayApiFK < 1) ? null : _WsGlobalPayApiWsGlobalPayApiFK ?? 
    					(_WsGlobalPayApiWsGlobalPayApiFK = DTO.WsGlobalPayApi_X("SELECT * FROM tbWsGlobalPayApi WHERE EntryID = " + (WsGlobalPayApiFK)).FirstOrDefault());
			}
        }
        /// <summary>
        /// Cache for the getter above. Nothing clears it when WsGlobalPayApiFK changes.
        /// </summary>
        WsGlobalPayApi _WsGlobalPayApiWsGlobalPayApiFK = null;
        
        /// <summary>
        /// Navigation property for the related CustomerBankAccount
        /// </summary>
        [ForeignKey(@"SenderFK")]
        [InverseProperty(@"WsGlobalPayMerchantSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
			get
			{
    			// Same pattern as the getter above, keyed on SenderFK.
    			return (SenderFK < 1) ? null : _CustomerBankAccountSenderFK ?? 
    					(_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + (SenderFK)).FirstOrDefault());
			}
        }
        CustomerBankAccount _CustomerBankAccountSenderFK = null;

        /// <summary>
        /// Navigation property for the related IcePayment
        /// </summary>
        [ForeignKey(@"IcePaymentFK")]
        [InverseProperty(@"WsGlobalPayMerchantIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
			get
			{
    			// Only HasValue is tested here, so a key of 0 still runs the query, unlike the
    			// integer keys above, which need 1 or more.
    			return (!IcePaymentFK.HasValue) ? null : _IcePaymentIcePaymentFK ?? 
    					(_IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + (IcePaymentFK)).FirstOrDefault());
			}
        }
        IcePayment _IcePaymentIcePaymentFK = null;

        /// <summary>
        /// Navigation property for the related CustomerMandate
        /// </summary>
        [ForeignKey(@"CustomerMandateFK")]
        [InverseProperty(@"WsGlobalPayMerchantCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
			get
			{
    			// Same nullable-key rule as IcePaymentIcePaymentFK, with its own cache field.
    			return (!CustomerMandateFK.HasValue) ? null : _CustomerMandateCustomerMandateFK ?? 
    					(_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + (CustomerMandateFK)).FirstOrDefault());
			}
        }
        CustomerMandate _CustomerMandateCustomerMandateFK = null;

        #endregion
		// Get child tables
		#region

		/// <summary>
		/// A virtual list of related WsGlobalPayTrans
		/// </summary>
		public virtual async Task<ICollection<WsGlobalPayTrans>> WsGlobalPayTransWsGlobalPayMerchantFKs(string sqlFilter = "")
		{
			// The filter must pass CRUD.IsFilterCondition before it is appended to the SQL.
			// Otherwise a plain Exception is thrown before any query runs. The method has no
			// await, so it runs synchronously and returns an already-completed Task.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// A non-empty filter is joined with AND. For example, EntryID 5 and filter "Amount >
			// 0" give "... WHERE WsGlobalPayMerchantFK = 5 AND Amount > 0".
			return DTO.WsGlobalPayTrans_X(@"SELECT * FROM tbWsGlobalPayTrans WHERE WsGlobalPayMerchantFK = " + (EntryID) + (sqlFilter != "" ? " AND " + sqlFilter : ""));
		}

        #endregion

        // Static
        #region

		//=================
		public static string SysDataSP { private get; set; } = @"sp_WsGlobalPayMerchant";
		//=================

		/// <summary>
		/// Returns all rows
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Builds the command text only; nothing is executed here. SysDataSP is static, so
			// setting it changes the procedure for every builder. The search text goes through
			// Utils.valNull, and the page numbers are formatted with the invariant culture. For
			// example, pageNo 2 and pageSize 25 give "@PageNo = 2, @PageSize = 25".
			return @"EXEC " + SysDataSP + " @OutputOption = 'ALL' " + 
				", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				", @IncludeRelated = '<None/>'" + 
				", @RowFilter = " + Utils.valNull(search) + 
				", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns the first matching row
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			// Same parameters as ALL, except that paging is replaced by @EntryID, the row to start
			// from. The @OutputOption value selects which row the procedure returns.
			return @"EXEC " + SysDataSP + " @OutputOption = 'RowFirst' " +
				", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				", @IncludeRelated = '<None/>'" + 
				", @RowFilter = " + Utils.valNull(search) + 
				", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns the last matching row
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			// Differs from RowFirst only in the @OutputOption value.
			return @"EXEC " + SysDataSP + " @OutputOption = 'RowLast' " +
				", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				", @IncludeRelated = '<None/>'" + 
				", @RowFilter = " + Utils.valNull(search) + 
				", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns the previous matching row
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			// Differs from RowFirst only in the @OutputOption value, which asks for the row before
			// @EntryID.
			return @"EXEC " + SysDataSP + " @OutputOption = 'RowPrevious' " +
				", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				", @IncludeRelated = '<None/>'" + 
				", @RowFilter = " + Utils.valNull(search) + 
				", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns the next matching row
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			// Differs from RowFirst only in the @OutputOption value, which asks for the row after
			// @EntryID.
			return @"EXEC " + SysDataSP + " @OutputOption = 'RowNext' " +
				", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				", @IncludeRelated = '<None/>'" + 
				", @RowFilter = " + Utils.valNull(search) + 
				", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        #endregion
    }
}
#pragma warning restore CS1591
