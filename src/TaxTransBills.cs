/*
 * Maps rows of tbTaxTransBills to a model that builds its own SQL text and text renderings.
 * ToStringUrlParameters is the core serializer, and ToString, ToStringJson and ToStringUrl each
 * post-process its output with string replacements. The two parent properties lazily load a payee
 * or customer email through DTO readers on first access and cache them in private fields, while
 * the child payment collection is read afresh on every call. The static methods return EXEC
 * command strings for a procedure whose name lives in one static field, so setting SysDataSP
 * changes the commands built by every later call.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Threading.Tasks;
	using static ErpWeb.Services.MyCode.Utils;

	#region Model
	[Table(@"tbTaxTransBills", Schema = @"dbo")]
	public partial class TaxTransBills
	{
		public string _ModelName { get { return @"TaxTransBills"; } }
		public string _TableName { get { return @"tbTaxTransBills"; } }
		public string _SelectSQL
		{
			get
			{
				// Each column is aliased to the property name it fills, for example intRecID to Id
				// and bitDeleted to IsDeleted; the WHERE clause on intRecID IS NOT NULL admits
				// every row.
				return @"	SELECT   tbTaxTransBills.intRecID [Id]
                ,tbTaxTransBills.intTaxTransPayeeFK [TaxTransPayeeFK]
                ,tbTaxTransBills.intCustomerEmailFK [CustomerEmailFK]
                ,tbTaxTransBills.dtmInvoiceDate [InvoiceDate]
                ,tbTaxTransBills.decInvoiceAmount [InvoiceAmount]
                ,tbTaxTransBills.strInvoiceRef [InvoiceRef]
                ,tbTaxTransBills.strNotes [Notes]
                ,tbTaxTransBills.intCreatedBy [CreatedBy]
                ,tbTaxTransBills.dtmCreatedOn [CreatedOn]
                ,tbTaxTransBills.intUpdatedBy [UpdatedBy]
                ,tbTaxTransBills.dtmUpdatedOn [UpdatedOn]
                ,tbTaxTransBills.bitDeleted [IsDeleted]
                ,tbTaxTransBills.timeStamp [SysRowVersion]
                ,tbTaxTransBills.uiRef [SysRef]  
                FROM tbTaxTransBills
                WHERE tbTaxTransBills.intRecID IS NOT NULL";
			}
		}

		public override string ToString()
		{
			// Drops the "[EntryID]&" placeholder written when EntryID is below 1 and the literal
			// "EntryID=-1&", then removes every remaining ampersand, so names and values run
			// together.
			return this.ToStringUrlParameters().Replace("[EntryID]&", "").Replace("EntryID=-1&", "").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so a set foreign key makes ToStringUrlParameters
			// read the parent property, which can trigger a lazy DTO load.
			return this.ToStringUrlParameters(withParents).Replace("[EntryID]&", "").Replace("EntryID=-1&", "").Replace("Id@=", "id:").Replace("&", ",").Replace(",", "");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Audit fields are omitted when null, but unset invoice fields still emit a typed
			// marker, and IsDeleted and SysRowVersion are always written. For example, EntryID 5
			// with no keys, dates, amount or texts starts
			// "&EntryID=5&&dd@InvoiceDate=&dc@InvoiceAmount=&str@InvoiceRef=". With withParents
			// true and a key of at least 1, the parent's own parameter string is nested inside
			// brackets.
			return "&"
				   + (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "[EntryID]&")
				   + (this.TaxTransPayeeFK < 1 ? "" : withParents ? "TaxTransPayeeFK[" + this.TaxTransPayeeTaxTransPayeeFK.ToStringUrlParameters(withParents) + "]&" : "TaxTransPayeeFK=" + this.TaxTransPayeeFK.ToString() + "&")
				   + (this.CustomerEmailFK < 1 ? "" : withParents ? "CustomerEmailFK[" + this.CustomerEmailCustomerEmailFK.ToStringUrlParameters(withParents) + "]&" : "CustomerEmailFK=" + this.CustomerEmailFK.ToString() + "&")
				   + (!this.InvoiceDate.HasValue ? "&dd@InvoiceDate=" : "&InvoiceDate=dt" + this.InvoiceDate.ToString() + "&")
				   + (!this.InvoiceAmount.HasValue ? "&dc@InvoiceAmount=" : "&InvoiceAmount@=" + this.InvoiceAmount.ToString() + "&")
				   + (string.IsNullOrEmpty(this.InvoiceRef) ? "&str@InvoiceRef=" : "&InvoiceRef^=" + this.InvoiceRef + "&")
				   + (string.IsNullOrEmpty(this.Notes) ? "&str@Notes=" : "&Notes^=" + this.Notes + "&")
				   + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
				   + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
				   + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
				   + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
				   + "IsDeleted=" + this.IsDeleted.ToString() + "&"
				   + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
				   + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")
				   + "";
		}

		public string ToStringUrl()
		{
			// Returns the parameter string with all ampersands removed while keeping the
			// "[EntryID]" placeholder, which ToString strips.
			return this.ToStringUrlParameters().Replace("&", "").Replace("&", "");
		}

		/// <summary>
		/// Specifies the collection of **Owned objects on the other end**
		/// </summary>
		public virtual async Task<ICollection<TaxTransBillsPayments>> TaxTransBillsPaymentsTaxTransBillsFKs(string sqlFilter = "")
		{
			// A non-blank sqlFilter is ANDed ahead of the key test, which matches on EntryID
			// rather than Id: filter "x=1" with EntryID 7 gives "x=1 AND
			// tbTaxTransBillsPayments.intTaxTransBillsFK IN (7)". Task.FromResult wraps an already
			// finished read, so the query runs before the await and nothing is cached.
			return await Task.FromResult(DTO.TaxTransBillsPayments_X((string.IsNullOrWhiteSpace(sqlFilter) ? "" : sqlFilter + " AND ") + "tbTaxTransBillsPayments.intTaxTransBillsFK IN (" + this.EntryID + ")"));
		}

		/// <summary>
		/// Specifies the **Owning object on the other end**
		/// </summary>
		[ForeignKey(@"TaxTransPayeeFK")]
		[InverseProperty(@"TaxTransBillsTaxTransPayeeFKs")]
		public virtual TaxTransPayee TaxTransPayeeTaxTransPayeeFK
		{
			get
			{
				// A key below 1 returns null without querying. Otherwise the first match is cached
				// in _taxTransPayee; a null result is not cached and is queried again on the next
				// access, and the cache is not cleared when TaxTransPayeeFK changes, so the
				// earlier parent keeps being returned.
				return this.TaxTransPayeeFK < 1 ? null : this._taxTransPayee ?? (_taxTransPayee = DTO.TaxTransPayee_X(@"TaxTransPayee.intRecID In (" + this.TaxTransPayeeFK.ToString()).FirstOrDefault());
			}
		}

		TaxTransPayee _taxTransPayee;

		/// <summary>
		/// Specifies the **Owning object on the other end**, so where to "navigate by"
		/// </summary>
		[InverseProperty(@"TaxTransBillsCustomerEmailFKs")]
		[ForeignKey(@"CustomerEmailFK")]
		public virtual CustomerEmail CustomerEmailCustomerEmailFK
		{
			get
			{
				// Follows the same lazy pattern keyed on CustomerEmailFK and cached in
				// _customerEmail, with the same null and key-change behaviour.
				return this.CustomerEmailFK < 1 ? null : this._customerEmail ?? (_customerEmail = DTO.CustomerEmail_X(@"SELECT * FROM tbCustomerEmail WHERE EntryID = " + this.CustomerEmailFK.ToString()).FirstOrDefault());
			}
		}

		CustomerEmail _customerEmail;

		/// <summary>
		/// Static, so one value is shared by all instances and every command builder below.
		/// </summary>
		static string _sysDataSP = @"TaxTransBills_X";
		/// <summary>
		/// The public setter lets outside code redirect the procedure, while the private getter
		/// means only this class reads it.
		/// </summary>
		public static string SysDataSP
		{
			set { _sysDataSP = value; }
			private get { return _sysDataSP; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// With the defaults this yields "EXEC TaxTransBills_X;11
			// @EntryID=...,@SessionID=...,@SearchText=...,@PageNumber=1,@PageSize=25". The page
			// numbers use the invariant culture, so their digits do not depend on the server
			// locale.
			return "EXEC " + SysDataSP + ";11 @EntryID=" + GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ",@SearchText=" + valNull(search) + ",@PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowFirst(int id, string search = "")
		{
			// The four Row methods differ only in the procedure number (12 to 15) and pass the
			// given id as @Id, with the search text routed through valNull.
			return "EXEC " + SysDataSP + ";12 @EntryID=" + GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ",@SearchText=" + valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ";13 @EntryID=" + GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ",@SearchText=" + valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ";14 @EntryID=" + GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ",@SearchText=" + valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ";15 @EntryID=" + GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ",@SearchText=" + valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// EntryID, not Id, is what ToStringUrlParameters writes first and what the child payment
		/// query matches on.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int CustomerEmailFK { get; set; }
		public decimal? InvoiceAmount { get; set; }
		public DateTime? InvoiceDate { get; set; }
		public string InvoiceRef { get; set; }
		public int TaxTransPayeeFK { get; set; }
		// Columns BusinessLogic.AllatiaCorporatePhone-TaxTransBills.cs reads on TaxTransBills.
		public string Description { get; set; }
		public int Id { get; set; }
		public int Ordinal { get; set; }
		public int PostedAmount { get; set; }
		public string Properties1Id { get; set; }
		public string Properties1Number { get; set; }
		public string Properties1Type { get; set; }
		public int TaxTransFK { get; set; }
		public int TaxTransId { get; set; }
	}
	#endregion Model
}
