#region << 5-2-4 - Framework Generated Table Model (Model) >>
/*************************************************************************
    ---- SYSTEM CODE GENERATOR SECTION ----
	Template Version: v5-1-0
*************************************************************************/
#region -- using --

using System;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

#endregion

namespace ErpWeb.Services.Models
{
	#region ProcessingFeeInvoice

	///<Summary>
	///Table based model - tbProcessingFeeInvoice
	///</Summary>
	[Table("tbProcessingFeeInvoice", Schema="dbo")]
	public partial class ProcessingFeeInvoice
	{
	
		#region << 5-3 - Constructors and Destructors (Additional Custom Code) >>
		
		/*************************************************************************
			---- BEGIN CODE SECTION ----
		*************************************************************************/

		/*************************************************************************
			---- END CODE SECTION ----
		*************************************************************************/
		#endregion


		#region << 5-4 - Additional Class Properties and Methods (Additional Custom Code) >>
		
		/*************************************************************************
			---- BEGIN CODE SECTION ----
		*************************************************************************/

		
		/// <summary>
		/// Returns the complete schema model name for this table.
		/// </summary>	
		public string _ModelName
		{
			get
			{
				return "PrileTix.Server.Models.Tables.ProcessingFeeInvoice.ProcessingFeeInvoice";
			}
		}
		
		/// <summary>
		/// Returns the complete schema table name for this table.
		/// </summary>
		public string _TableName
		{
			get
			{
				return "dbo.tbProcessingFeeInvoice";
			}
		}
		
		/// <summary>
		/// Returns the complete select statement for all rows in this table.
		/// </summary>
		public string _SelectSQL
		{
			get
			{
				return "SELECT * FROM [dbo].[tbProcessingFeeInvoice]";
			}
		}
		
		#endregion
		

		#region << 5-8 - Framework Additional Methods (Framework Generated) >>

		/// <summary>
		/// Builds the parameter string without parents, then turns the procedure-style prefix into
		/// a lower-case name and drops the "?". For example,
		/// "ssp_ProcessingFeeInvoice_X?EntryID=5&amp;MinTransAmount=10" becomes
		/// "processingfeeinvoiceEntryID=5&amp;MinTransAmount=10". The "ssp_Entry_X" replacement
		/// changes the text only if that token appears in it.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("ssp_Entry_X", "entry").Replace("ssp_ProcessingFeeInvoice_X", "processingfeeinvoice").Replace("?", "");			
		}
		
		public string ToStringJson(bool withParents = true)
		{
			// Includes parents by default and keeps the "?". Any lower-case "true" or "false"
			// anywhere in the text becomes "True" or "False", including inside SysRef. The Boolean
			// columns already print as "True" or "False" through bool.ToString.
			return ToStringUrlParameters(withParents).Replace("ssp_Entry_X", "entry").Replace("ssp_ProcessingFeeInvoice_X", "processingfeeinvoice").Replace("true", "True").Replace("false", "False");
		}
		
		/// <summary>
		/// Concatenates the set columns as name=value pairs after the fixed prefix. Only EntryID
		/// starts with "?". If EntryID is below 1, the first pair that is written starts with
		/// "&amp;" instead.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Worked case: EntryID 5, ProcessingFeePercent 2.5, MinTransAmount 0 and the other
			// nullable columns null gives
			// "ssp_ProcessingFeeInvoice_X?EntryID=5&ProcessingFeePercent=2.5&IsDeleted=False&SysRowVersion=0&IsAggregatorCharge=False".
			// IsDeleted, SysRowVersion and IsAggregatorCharge are non-nullable, so their null
			// tests are always false and they are always written. MinTransAmount is skipped only
			// when it is exactly 0. With withParents true, each foreign key is replaced by the
			// parent's own parameter string, which reads the lazy parent property and may run its
			// lookup.
			return "ssp_ProcessingFeeInvoice_X"
			+ (this.EntryID < 1 ? "" : "?EntryID=" + this.EntryID.ToString() + "")
			+ ((this.InvoicePaymentInstructionFK==null) ? "" : withParents ? "&InvoicePaymentInstructionFK=ssp_InvoicePaymentInstruction_X" + this.InvoicePaymentInstructionInvoicePaymentInstructionFK.ToStringUrlParameters(withParents) + "" : "&InvoicePaymentInstructionFK=" + this.InvoicePaymentInstructionFK.ToString() + "")
			+ ((this.ProcessingFeePercent==null) ? "" : "&ProcessingFeePercent=" + this.ProcessingFeePercent.ToString() + "")
			+ ((this.ProcessingFeeMinAmount==null) ? "" : "&ProcessingFeeMinAmount=" + this.ProcessingFeeMinAmount.ToString() + "")
			+ ((this.ProcessingFeeFixedAmount==null) ? "" : "&ProcessingFeeFixedAmount=" + this.ProcessingFeeFixedAmount.ToString() + "")
			+ ((this.ProcessingFeeMaxAmount==null) ? "" : "&ProcessingFeeMaxAmount=" + this.ProcessingFeeMaxAmount.ToString() + "")
			+ ((this.MinTransAmount) == 0 ? "" : "&MinTransAmount=" + this.MinTransAmount.ToString() + "")
			+ ((this.MaxTransAmount==null) ? "" : "&MaxTransAmount=" + this.MaxTransAmount.ToString() + "")
			+ ((this.CreatedBy==null) ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "")
			+ ((this.CreatedOn==null) ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "")
			+ ((this.UpdatedBy==null) ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "")
			+ ((this.UpdatedOn==null) ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "")
			+ ((this.IsDeleted==null) ? "" : "&IsDeleted=" + this.IsDeleted.ToString() + "")
			+ ((this.SysRowVersion==null) ? "" : "&SysRowVersion=" + this.SysRowVersion.ToString() + "")
			+ (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef + "")
			+ ((this.CustomerBankAccountFK==null) ? "" : withParents ? "&CustomerBankAccountFK=ssp_CustomerBankAccount_X" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "" : "&CustomerBankAccountFK=" + this.CustomerBankAccountFK.ToString() + "")
			+ ((this.IsAggregatorCharge==null) ? "" : "&IsAggregatorCharge=" + this.IsAggregatorCharge.ToString() + "")
			+ "";
		}

	    /// <summary>
	    /// Uses the default withParents of false.
	    /// </summary>
	    public string ToStringUrl()
	    {
	        // Removes the "?" and the prefix, leaving only the pairs, for example
	        // "EntryID=5&ProcessingFeePercent=2.5&...". When EntryID is below 1, the result begins
	        // with "&".
	        return this.ToStringUrlParameters().Replace("?", "").Replace("ssp_ProcessingFeeInvoice_X","");
	    }
	    #endregion	    
		#region << 5-12 - Related Child Data Access Objects >>
		
		/// <summary>
		/// Cache for the parent row; the getter below fills it on first use.
		/// </summary>
		private InvoicePaymentInstruction InvoicePaymentInstructionInvoicePaymentInstructionFK_;
		///<Summary>
		///Parent InvoicePaymentInstruction pointed to by [ProcessingFeeInvoice].([InvoicePaymentInstructionFK]) 
		///</Summary>
		[ForeignKey("InvoicePaymentInstructionFK")]
		[InverseProperty("ProcessingFeeInvoiceInvoicePaymentInstructionFKs")]
		public virtual InvoicePaymentInstruction InvoicePaymentInstructionInvoicePaymentInstructionFK
		{
			get
			{
				// Without a key value, the getter returns null and never touches the cache or the
				// database.
				if (this.InvoicePaymentInstructionFK.HasValue)
				{
					// The lookup runs only while the cache is null. A key with no matching row
					// leaves the cache null, so every later get queries again. The cache is not
					// cleared when InvoicePaymentInstructionFK changes, so it keeps returning the
					// row loaded first.
					if (InvoicePaymentInstructionInvoicePaymentInstructionFK_ == null)
						InvoicePaymentInstructionInvoicePaymentInstructionFK_ = 
							DTO.InvoicePaymentInstruction_X("SELECT * FROM tbInvoicePaymentInstruction WHERE EntryID = " + this.InvoicePaymentInstructionFK.ToString()).FirstOrDefault();
					
					// Returns the cached row, which may be null when the lookup found nothing.
					return InvoicePaymentInstructionInvoicePaymentInstructionFK_;
				}
				else
					return null;
				
			}
		}
		
		
		
		/// <summary>
		/// Cache for the parent bank account row; it works like the invoice payment instruction
		/// cache above.
		/// </summary>
		private CustomerBankAccount CustomerBankAccountCustomerBankAccountFK_;
		///<Summary>
		///Parent CustomerBankAccount pointed to by [ProcessingFeeInvoice].([CustomerBankAccountFK]) 
		///</Summary>
		[ForeignKey("CustomerBankAccountFK")]
		[InverseProperty("ProcessingFeeInvoiceCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				// A null CustomerBankAccountFK yields null without a query.
				if (this.CustomerBankAccountFK.HasValue)
				{
					// The query uses FirstOrDefault and runs only while the cache is empty.
					// Setting a new CustomerBankAccountFK afterwards does not refresh the cached
					// row.
					if (CustomerBankAccountCustomerBankAccountFK_ == null)
						CustomerBankAccountCustomerBankAccountFK_ = 
							DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.CustomerBankAccountFK.ToString()).FirstOrDefault();
					
					return CustomerBankAccountCustomerBankAccountFK_;
				}
				else
					return null;
				
			}
		}
		
		

		#endregion
	
		
		#region << 5-13 - [System_ProcessingFeeInvoice_Data] >>
		
		/*************************************************************************
			---- SYSTEM CODE GENERATOR SECTION ----
			System Code Generated Code - Code To Use The [System_ProcessingFeeInvoice_Data]
		*************************************************************************/
		
		static private string _systemDataSP = "ssp_ProcessingFeeInvoice_Data";
		/// <summary>
		/// Static, so one procedure name is shared by every caller of ALL and the Row methods.
		/// Setting it changes the command text that all later calls build.
		/// </summary>
		static public string SysDataSP
		{
			// The getter is private, so code outside this class can set the procedure name but
			// cannot read it.
			private get {return _systemDataSP;}
			set {_systemDataSP = value;}
		}
		
		/// <summary>
		/// All rows from this table in the system defined search order.
		/// </summary>
		static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Builds command text only and executes nothing. User and session IDs come from the
			// current session through Utils. The search text passes through Utils.valNull. Page
			// values use the invariant culture, so the defaults give "@PageNo = 1 ,@PageSize = 25"
			// whatever the server culture is.
			return ""	
				+ "execute " + SysDataSP + ""
				+ " @UserEntryID = "   + Utils.GetSessionValue(Sessions.UserEntryID)
				+ " ,@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ " ,@SearchString = "  + Utils.valNull(search) + ""
				+ " ,@PageNo = "  + pageNo.ToString(CultureInfo.InvariantCulture) + ""
				+ " ,@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + ""
			;
		}
		
		/// <summary>
		/// Row with the given ID and user.
		/// </summary>
		static public string RowFirst(int id, string search = "")
		{
			// Sends the row ID as @CurrentEntryID in place of paging parameters, formatted with
			// the invariant culture; for example, id 42 gives " ,@CurrentEntryID = 42".
			return ""	
				+ "execute " + SysDataSP + ""
				+ " @UserEntryID = "   + Utils.GetSessionValue(Sessions.UserEntryID)
				+ " ,@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ " ,@SearchString = "  + Utils.valNull(search) + ""
				+ " ,@CurrentEntryID = " + id.ToString(CultureInfo.InvariantCulture) + ""
			;
		}
		
		/// <summary>
		/// Last row in the search for this user.
		/// </summary>
		static public string RowLast(int id, string search = "")
		{
			// Builds the same parameter list as RowFirst for the same id and search.
			return ""
							+ "execute " + SysDataSP + ""
				+ " @UserEntryID = "   + Utils.GetSessionValue(Sessions.UserEntryID)
				+ " ,@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ " ,@SearchString = "  + Utils.valNull(search) + ""
				+ " ,@CurrentEntryID = " + id.ToString(CultureInfo.InvariantCulture) + ""	
			;
			}
		
		/// <summary>
		/// Previous row in the search for this user from the given row entry id.
		/// </summary>
		static public string RowPrevious(int id, string search = "")
		{
			// Builds the same parameter list as RowFirst, with id as @CurrentEntryID.
			return ""
											+ "execute " + SysDataSP + ""
				+ " @UserEntryID = "   + Utils.GetSessionValue(Sessions.UserEntryID)
				+ " ,@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ " ,@SearchString = "  + Utils.valNull(search) + ""
				+ " ,@CurrentEntryID = " + id.ToString(CultureInfo.InvariantCulture) + ""	
			;
			}
		
		/// <summary>
		/// Next row in the search for this user from the given row entry id.
		/// </summary>
		static public string RowNext(int id, string search = "")
		{
			// Builds the same parameter list as RowFirst, with id as @CurrentEntryID.
			return ""
							+ "execute " + SysDataSP + ""
				+ " @UserEntryID = "   + Utils.GetSessionValue(Sessions.UserEntryID)
				+ " ,@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ " ,@SearchString = "  + Utils.valNull(search) + ""
				+ " ,@CurrentEntryID = " + id.ToString(CultureInfo.InvariantCulture) + ""	
			;
			}
		#endregion    
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CustomerBankAccountFK { get; set; }
		/// <summary>
		/// Values below 1 are left out of ToStringUrlParameters, so that output has no "?".
		/// </summary>
		public int EntryID { get; set; }
		/// <summary>
		/// Key of the parent that InvoicePaymentInstructionInvoicePaymentInstructionFK loads; null
		/// makes that property return null.
		/// </summary>
		public int? InvoicePaymentInstructionFK { get; set; }
		/// <summary>
		/// Non-nullable, so it always appears in the parameter strings.
		/// </summary>
		public bool IsAggregatorCharge { get; set; }
		public bool IsDeleted { get; set; }
		public decimal? MaxTransAmount { get; set; }
		/// <summary>
		/// Non-nullable; ToStringUrlParameters omits it only when it is zero.
		/// </summary>
		public decimal MinTransAmount { get; set; }
		public decimal? ProcessingFeeFixedAmount { get; set; }
		public decimal? ProcessingFeeMaxAmount { get; set; }
		public decimal? ProcessingFeeMinAmount { get; set; }
		public decimal? ProcessingFeePercent { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Non-nullable, so the parameter strings always include it, as 0 for a new object.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
	#endregion
	
}
#endregion
