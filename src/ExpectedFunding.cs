/*
 * Represents one row of dbo.tbExpectedFunding and turns it into text for display, JSON or URLs,
 * and into exec statements for a stored procedure. Every text form comes from
 * ToStringUrlParameters, which the other ToString methods reshape with string replacements. Parent
 * rows are loaded lazily by the navigation getters, each with one SELECT through a DTO helper, and
 * kept in private cache fields. The static statement builders read the procedure name from a
 * setting shared by every instance, plus the current user and session values.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Linq;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlClient;
	using System.Data.Odbc;
    using System.Diagnostics;	

    using ErpWeb.Services.MyCode;
    
	[Table("tbExpectedFunding", Schema = "dbo")]
	public partial class ExpectedFunding
	{

 
        /// <summary>
        /// These private fields are hidden from the debugger, and none of the methods shown read
        /// them; every method works through the public auto-properties at the end of the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int nfcCardFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal expectedAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime expectedDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int bankFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> customerBankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string customerRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<System.DateTime> dateReceived;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<System.DateTime> createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<System.DateTime> updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string sysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> bankTransactionFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> bankTransactionObjectFK;
        
		/// <summary>
		/// Caches for the navigation getters; each stays null until its getter first finds a parent
		/// row.
		/// </summary>
		private NfcCard nfcCardNfcCardFK;
		private Bank bankBankFK;
		private CustomerBankAccount customerBankAccountCustomerBankAccountFK;
		private BankTransaction bankTransactionBankTransactionFK;
		private BankTransactionObject bankTransactionObjectBankTransactionObjectFK;
		
		public ExpectedFunding()
		{
		
		}

    /// <summary>
    /// The procedure name is static, so one assignment through SysDataSP changes the statements
    /// built for every ExpectedFunding instance and thread afterwards.
    /// </summary>
    private static string sysDataSP = "spExpectedFunding";
    public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
    public string _ModelName { get { return "ExpectedFunding"; } }
    public string _TableName { get { return "tbExpectedFunding"; } }
    /// <summary>
    /// A fragment with no SELECT keyword and with the table aliased as ExpectedFunding; callers
    /// prepend SELECT and can append WHERE clauses on the alias.
    /// </summary>
    public string _SelectSQL { get { return " ExpectedFunding.* from tbExpectedFunding ExpectedFunding "; } }

		
		/// <summary>
		/// Drops every '&amp;', turns the '?' after the model name into an HTML line break and
		/// turns '/' into ': ', so "1/2/2024" prints as "1: 2: 2024".
		/// </summary>
		public override string ToString()
		{
			return this.ToStringUrlParameters(false)
                .Replace("/",": ")
                .Replace("?","<br></br>")
                .Replace("&", "");
		}
		
		/// <summary>
		/// Includes parent rows by default and escapes double quotes with a backslash so the text
		/// can sit inside a JSON string value.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents)
                .Replace("/", ": ")
                .Replace("?", "<br></br>")
                .Replace("\"", @"\""")
                .Replace("/n","")
                .Replace("/t","");
		}

		/// <summary>
		/// The output joins pairs with '&amp;' and often doubles it: EntryID 5 and NfcCardFK 3
		/// without parents give "ExpectedFunding?EntryID=5&amp;&amp;NfcCardFK=3&amp;". A missing
		/// nullable audit value writes the word null, a missing DateReceived writes a fixed date,
		/// and zero ids or amounts write an empty value. With withParents true, each set foreign
		/// key calls that parent's own ToStringUrlParameters through its lazy getter. That costs a
		/// query per parent on first use, and the call needs the parent row to exist.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			
			return
               ""
            	+ "ExpectedFunding"
				+ "?EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "&")
				+ (NfcCardFK < 1 ? "" : (withParents ? "&NfcCardFK=" + NfcCardNfcCardFK.ToStringUrlParameters(withParents) + "&" : "&NfcCardFK=" + NfcCardFK.ToString() + "&"))
				+ "&ExpectedAmount=" + (ExpectedAmount == 0 ? "" : ExpectedAmount.ToString() + "&")
				+ "&ExpectedDate=" + ExpectedDate.ToString() + "&"
				+ (BankFK < 1 ? "" : (withParents ? "&BankFK=" + BankBankFK.ToStringUrlParameters(withParents) + "&" : "&BankFK=" + BankFK.ToString() + "&"))
				+ (!CustomerBankAccountFK.HasValue ? "" : (withParents ? "&CustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "&CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&"))
				+ "&CustomerRef=" + (string.IsNullOrEmpty(CustomerRef)  ?  "" : CustomerRef + "&")
				+ "&DateReceived=" + (!DateReceived.HasValue ? "1/1/1900" : DateReceived.ToString() + "&")
				+ "&CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString() + "&")
				+ "&CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString() + "&")
				+ "&UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString() + "&")
				+ "&UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString() + "&")
				+ "&IsDeleted=" + IsDeleted.ToString()
				+ "&SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ "&SysRef=" + (string.IsNullOrEmpty(SysRef)  ?  "" : SysRef + "&")
				+ (!BankTransactionFK.HasValue ? "" : (withParents ? "&BankTransactionFK=" + BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) + "&" : "&BankTransactionFK=" + BankTransactionFK.ToString() + "&"))
				+ (!BankTransactionObjectFK.HasValue ? "" : (withParents ? "&BankTransactionObjectFK=" + BankTransactionObjectBankTransactionObjectFK.ToStringUrlParameters(withParents) + "&" : "&BankTransactionObjectFK=" + BankTransactionObjectFK.ToString() + "&"))
            	+ "";
		}
	    
	    /// <summary>
	    /// Builds the URL text from the version without parents and removes every '&amp;'.
	    /// </summary>
	    public string ToStringUrl()
		{
			return
               this.ToStringUrlParameters(false)
               	.Replace("ExpectedFunding:", "")
				.Replace("?EntryID for =", "")
				.Replace("&", "")
            	+ "";
		}



	//nfcCard_NfcCardFK
	[InverseProperty("ExpectedFundingNfcCardFKs")]
	[ForeignKey("NfcCardFK")]
    public virtual NfcCard NfcCardNfcCardFK
    {
        // Returns null without querying when the key is below 1. Otherwise it loads the first
        // matching tbNfcCard row once and caches it. Because of '??', a lookup that finds no row
        // leaves the cache null, so it runs again on the next call.
        get { return NfcCardFK >= 1 ? nfcCardNfcCardFK ?? (nfcCardNfcCardFK = DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE EntryID = " + NfcCardFK.ToString()).FirstOrDefault()) : null; }
    }

	//bank_BankFK
	[InverseProperty("ExpectedFundingBankFKs")]
	[ForeignKey("BankFK")]
    public virtual Bank BankBankFK
    {
        // Same lazy pattern as the card getter: a BankFK below 1 gives null, and a missing bank
        // row is looked up again on every call.
        get { return BankFK >= 1 ? bankBankFK ?? (bankBankFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID = " + BankFK.ToString()).FirstOrDefault()) : null; }
    }

	//customerBankAccount_CustomerBankAccountFK
	[InverseProperty("ExpectedFundingCustomerBankAccountFKs")]
	[ForeignKey("CustomerBankAccountFK")]
    public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
    {
        // Nullable key, so only an absent value skips the query; a set value of 0 still runs a
        // lookup for EntryID 0.
        get { return CustomerBankAccountFK.HasValue ? customerBankAccountCustomerBankAccountFK ?? (customerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault()) : null; }
    }

	//bankTransaction_BankTransactionFK
	[InverseProperty("ExpectedFundingBankTransactionFKs")]
	[ForeignKey("BankTransactionFK")]
    public virtual BankTransaction BankTransactionBankTransactionFK
    {
        // Loads the linked bank transaction once when BankTransactionFK has a value; a null result
        // is not cached.
        get { return BankTransactionFK.HasValue ? bankTransactionBankTransactionFK ?? (bankTransactionBankTransactionFK = DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE EntryID = " + BankTransactionFK.ToString()).FirstOrDefault()) : null; }
    }

	//bankTransactionObject_BankTransactionObjectFK
	[InverseProperty("ExpectedFundingBankTransactionObjectFKs")]
	[ForeignKey("BankTransactionObjectFK")]
    public virtual BankTransactionObject BankTransactionObjectBankTransactionObjectFK
    {
        // Same lazy, cached lookup as the other getters, for tbBankTransactionObject.
        get { return BankTransactionObjectFK.HasValue ? bankTransactionObjectBankTransactionObjectFK ?? (bankTransactionObjectBankTransactionObjectFK = DTO.BankTransactionObject_X("SELECT * FROM tbBankTransactionObject WHERE EntryID = " + BankTransactionObjectFK.ToString()).FirstOrDefault()) : null; }
    }

	
		/// <summary>
		/// Builds "exec &lt;proc&gt; &lt;userId&gt;,&lt;sessionId in
		/// quotes&gt;,&lt;search&gt;,&lt;pageNo&gt;,&lt;pageSize&gt;". Quotes in the search are
		/// doubled, so O'Neil is sent as O''Neil, and a null search goes through valNull. Page
		/// numbers use the invariant culture so their digits never pick up culture-specific
		/// formatting.
		/// </summary>
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return	"exec " + SysDataSP
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ "," + Utils.valNull(search == null ? null : search.Replace("'", "''")) 
					+ "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
					+ "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// The row-navigation builders send the same user, session and search values, then a
		/// direction keyword and the current row id, so the procedure can pick the neighbouring row
		/// inside the filtered set.
		/// </summary>
		public static string RowFirst(int id, string search="")
		{
			return	"exec " + SysDataSP
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
					+ "," + Utils.valNull(search == null ? null : search.Replace("'", "''")) 
					+ ",First," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Same as RowFirst with the keyword Last; the id is still passed even though the target is
		/// the end of the set.
		/// </summary>
		public static string RowLast(int id, string search="")
		{
			return	"exec " + SysDataSP
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
					+ "," + Utils.valNull(search == null ? null : search.Replace("'", "''")) 
					+ ",Last," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Previous is taken relative to id, so the id must be the row currently shown.
		/// </summary>
		public static string RowPrevious(int id, string search="")
		{
			return	"exec " + SysDataSP
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
					+ "," + Utils.valNull(search == null ? null : search.Replace("'", "''")) 
					+ ",Previous," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Next mirrors Previous; what it returns at the end of the set depends on the procedure.
		/// </summary>
		public static string RowNext(int id, string search="")
		{
			return	"exec " + SysDataSP
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
					+ "," + Utils.valNull(search == null ? null : search.Replace("'", "''")) 
					+ ",Next," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
        /// <summary>
        /// These auto-properties are the values every method above reads, including the getters'
        /// keys and the text builders. Message is not part of any text form or statement.
        /// </summary>
        public int BankFK { get; set; }
        public int? BankTransactionFK { get; set; }
        public int? BankTransactionObjectFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CustomerBankAccountFK { get; set; }
        public string CustomerRef { get; set; }
        public DateTime? DateReceived { get; set; }
        public int EntryID { get; set; }
        public decimal ExpectedAmount { get; set; }
        /// <summary>
        /// ExpectedDate is nullable here, so ToStringUrlParameters writes an empty value for it
        /// when it is unset.
        /// </summary>
        public DateTime? ExpectedDate { get; set; }
        public bool IsDeleted { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// NfcCardFK is nullable, but the code compares it with 1. A null value makes both
        /// NfcCardFK &lt; 1 and NfcCardFK &gt;= 1 false, so the text builder takes its non-empty
        /// branch while the getter returns null.
        /// </summary>
        public int? NfcCardFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
	}
}
