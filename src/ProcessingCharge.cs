/*
 * Holds one processing-charge record mapped to table tbProcessingCharge and builds the SQL command
 * text used to page and step through such records. The static builders all produce an EXEC of the
 * procedure named in SysDataSP and pass the current session's user entry ID and session ID read
 * through Utils, so they need a live session when called. Record values sit in private backing
 * fields behind plain properties. Three navigation properties load related account and transaction
 * rows through DTO on first access and cache them. ToStringUrlParameters builds one bracketed
 * key=value form that ToString, ToStringJson and ToStringUrl each reshape by string replacement.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
///
/// Create a POCO entity.
///
				    [Table("tbProcessingCharge", Schema = "dbo")]

		    public class ProcessingCharge
    {
		/// <summary>
		/// Leaves every field at its default, so both account keys are zero, BankTransactionFK is
		/// null, and all three navigation properties return null without touching the database.
		/// </summary>
		public ProcessingCharge()
		{
					}
		
		/// <summary>
		/// Static, so assigning it redirects every command built by the five static methods, for
		/// all callers at once.
		/// </summary>
		public static string SysDataSP { get; set; } = "SysData_BM"; 
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchMode=1, @SearchStatement = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchMode=1, @SearchStatement = " + Utils.valNull(search) + ", @NavMode = 1, @CurrentID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchMode=1, @SearchStatement = " + Utils.valNull(search) + ", @NavMode = 4, @CurrentID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchMode=1, @SearchStatement = " + Utils.valNull(search) + ", @NavMode = 2, @CurrentID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchMode=1, @SearchStatement = " + Utils.valNull(search) + ", @NavMode = 3, @CurrentID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		    public string _ModelName                                        { get { return "ProcessingCharge"; } }
    /// <summary>
    /// ToStringUrlParameters writes the same "vProcessingCharge" literal on its own rather than
    /// reading this property.
    /// </summary>
    public string _TableName                                        { get { return "vProcessingCharge"; } }
    public string _SelectSQL                                        { get { return "ProcessingChargeListSelect"; } }

    /// <summary>
    /// Backing fields are hidden from the debugger's variable views, so only the public properties
    /// show when an instance is inspected.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32 _EntryID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32 _DebitAccountFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime _TransactionDate;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _TransactionReference;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Decimal _TotalDebitAmount;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Decimal _ProcessingChargeAmount;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32 _ProcessingChargeAccountFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes;
    /// <summary>
    /// The four audit fields are nullable, and ToStringUrlParameters leaves each one out while it
    /// is null.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _CreatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _CreatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _UpdatedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _UpdatedOn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDeleted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int64 _SysRowVersion;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysRef;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Int32? _BankTransactionFK;

    /// <summary>
    /// These caches are filled on first access and never cleared. Changing a key afterwards keeps
    /// returning the row first loaded.
    /// </summary>
    private CustomerBankAccount _CustomerBankAccountDebitAccountFK;
    private CustomerBankAccount _CustomerBankAccountProcessingChargeAccountFK;
    private BankTransaction _BankTransactionBankTransactionFK;

    /// <summary>
    /// Calls ToStringUrlParameters without parents, so no related rows are loaded. It then strips
    /// the prefix, the brackets and every '&amp;', which leaves the pairs run together. For
    /// example, EntryID 5 and DebitAccountFK 7 start the result with
    /// "EntryID=5DebitAccountFK=7TransactionDate=".
    /// </summary>
    public override string ToString()
    {
        return this.ToStringUrlParameters().Replace("]", "").Replace("vProcessingCharge[", "").Replace("&", "");
    }


    /// <summary>
    /// Defaults to withParents true, so related rows are loaded and their own strings are nested in
    /// place of the raw keys. Every '[' becomes '{' and every ']' is removed. '=' becomes ':'
    /// everywhere, including inside text values such as Notes, and '&amp;' stays as the separator.
    /// With EntryID 5 and no parents the output starts "{EntryID:5&amp;".
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
        return this.ToStringUrlParameters(withParents).Replace("]", "").Replace("vProcessingCharge", "").Replace("%20", " ").Replace("[", "{").Replace("=", ":");
    }    
    

    /// <summary>
    /// Integer keys and both amounts are written only when they are at least 1, so an amount of
    /// 0.50 is left out. Nullable fields are written only when non-null. TransactionDate, IsDeleted
    /// and SysRowVersion are always written. Values use their default current-culture ToString and
    /// are not URL-encoded.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
        // The three text fields add '&' even when empty. EntryID 5 with everything else at its
        // default gives
        // "vProcessingCharge[EntryID=5&TransactionDate=…&&&IsDeleted=False&SysRowVersion=0&&]".
        return "vProcessingCharge" +
        "[" +
        (((this.EntryID >= 1)) ? ("EntryID=" + this.EntryID + "&") : "") +
		(((this.DebitAccountFK >= 1))? (withParents? "CustomerBankAccountDebitAccountFK="+ this.CustomerBankAccountDebitAccountFK.ToStringUrlParameters(withParents) + '&' : "DebitAccountFK=" + this.DebitAccountFK + '&') : "") +
        "TransactionDate=" + this.TransactionDate + "&" +
        (String.IsNullOrEmpty(this.TransactionReference)? "" : "TransactionReference=" + this.TransactionReference) + "&" +
        (((this.TotalDebitAmount >= 1))? ("TotalDebitAmount=" + this.TotalDebitAmount + "&") : "") +
        (((this.ProcessingChargeAmount >= 1))? ("ProcessingChargeAmount=" + this.ProcessingChargeAmount + "&") : "") +
		(((this.ProcessingChargeAccountFK >= 1))? (withParents? "CustomerBankAccountProcessingChargeAccountFK="+ this.CustomerBankAccountProcessingChargeAccountFK.ToStringUrlParameters(withParents) + '&' : "ProcessingChargeAccountFK=" + this.ProcessingChargeAccountFK + '&') : "") +
        (String.IsNullOrEmpty(this.Notes)? "" : "Notes=" + this.Notes) + "&" +
        (((this.CreatedBy != null))? ("CreatedBy=" + this.CreatedBy + "&") : "") +
        (((this.CreatedOn != null))? ("CreatedOn=" + this.CreatedOn + "&") : "") +
        (((this.UpdatedBy != null))? ("UpdatedBy=" + this.UpdatedBy + "&") : "") +
        (((this.UpdatedOn != null))? ("UpdatedOn=" + this.UpdatedOn + "&") : "") +
        "IsDeleted=" + this.IsDeleted + "&" +
        "SysRowVersion=" + this.SysRowVersion + "&" +
        (String.IsNullOrEmpty(this.SysRef)? "" : "SysRef=" + this.SysRef) + "&" +
		(((this.BankTransactionFK != null))? (withParents? "BankTransactionBankTransactionFK="+ this.BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) + '&' : "BankTransactionFK=" + this.BankTransactionFK + '&') : "") +
        "]";
    }

    /// <summary>
    /// Removes the brackets and ampersands but keeps the prefix, unlike ToString. EntryID 5 gives
    /// "vProcessingChargeEntryID=5TransactionDate=…".
    /// </summary>
    public string ToStringUrl()
    {
        return this.ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("&", "");
    }


	    /// <summary>
	    /// Returns null while DebitAccountFK is below 1. Otherwise it passes a SELECT on
	    /// tbCustomerBankAccount by EntryID to DTO.CustomerBankAccount_X and keeps the first
	    /// result. If no row comes back, the cache stays null and the next access queries again.
	    /// </summary>
	    [InverseProperty("ProcessingChargeDebitAccountFKs")]
	               	[ForeignKey("DebitAccountFK")]
	public virtual CustomerBankAccount CustomerBankAccountDebitAccountFK
	{
		get
		{
			if(this.DebitAccountFK >= 1)
			{
				return _CustomerBankAccountDebitAccountFK ?? (_CustomerBankAccountDebitAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.DebitAccountFK).FirstOrDefault());
			}
			return null;
		} 
	}
	    /// <summary>
	    /// Each account property keeps its own cache, so even when both keys are equal the table is
	    /// queried once per property.
	    /// </summary>
	    [ForeignKey("ProcessingChargeAccountFK")]
	    [InverseProperty("ProcessingChargeProcessingChargeAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountProcessingChargeAccountFK
	{
		get
		{
			if(this.ProcessingChargeAccountFK >= 1)
			{
				return _CustomerBankAccountProcessingChargeAccountFK ?? (_CustomerBankAccountProcessingChargeAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.ProcessingChargeAccountFK).FirstOrDefault());
			}
			return null;
		} 
	}
	    /// <summary>
	    /// The key here is nullable, and the test is only for non-null rather than at least 1. A
	    /// BankTransactionFK of 0 therefore still issues a query.
	    /// </summary>
	    [InverseProperty("ProcessingChargeBankTransactionFKs")]
	               	[ForeignKey("BankTransactionFK")]
	public virtual BankTransaction BankTransactionBankTransactionFK
	{
		get
		{
			if(this.BankTransactionFK != null)
			{
				return _BankTransactionBankTransactionFK ?? (_BankTransactionBankTransactionFK = DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE EntryID=" + this.BankTransactionFK).FirstOrDefault());
			}
			return null;
		} 
	}

    										/// <summary>
    										/// The setters only store the value. Changing a key
    										/// does not reset the related row already cached by its
    										/// navigation property.
    										/// </summary>
    										public Int32 EntryID                                    { [DebuggerStepThrough] get { return this._EntryID; } set { this._EntryID = value; } }
							public Int32 DebitAccountFK                                    { [DebuggerStepThrough] get { return this._DebitAccountFK; } set { this._DebitAccountFK = value; } }
							public DateTime TransactionDate                                    { [DebuggerStepThrough] get { return this._TransactionDate; } set { this._TransactionDate = value; } }
							public string TransactionReference                                    { [DebuggerStepThrough] get { return this._TransactionReference; } set { this._TransactionReference = value; } }
							public Decimal TotalDebitAmount                                    { [DebuggerStepThrough] get { return this._TotalDebitAmount; } set { this._TotalDebitAmount = value; } }
							public Decimal ProcessingChargeAmount                                    { [DebuggerStepThrough] get { return this._ProcessingChargeAmount; } set { this._ProcessingChargeAmount = value; } }
							public Int32 ProcessingChargeAccountFK                                    { [DebuggerStepThrough] get { return this._ProcessingChargeAccountFK; } set { this._ProcessingChargeAccountFK = value; } }
							public string Notes                                    { [DebuggerStepThrough] get { return this._Notes; } set { this._Notes = value; } }
							public Int32? CreatedBy                                    { [DebuggerStepThrough] get { return this._CreatedBy; } set { this._CreatedBy = value; } }
							public DateTime? CreatedOn                                    { [DebuggerStepThrough] get { return this._CreatedOn; } set { this._CreatedOn = value; } }
							public Int32? UpdatedBy                                    { [DebuggerStepThrough] get { return this._UpdatedBy; } set { this._UpdatedBy = value; } }
							public DateTime? UpdatedOn                                    { [DebuggerStepThrough] get { return this._UpdatedOn; } set { this._UpdatedOn = value; } }
							public bool IsDeleted                                    { [DebuggerStepThrough] get { return this._IsDeleted; } set { this._IsDeleted = value; } }
							public Int64 SysRowVersion                                    { [DebuggerStepThrough] get { return this._SysRowVersion; } set { this._SysRowVersion = value; } }
							public string SysRef                                    { [DebuggerStepThrough] get { return this._SysRef; } set { this._SysRef = value; } }
							public Int32? BankTransactionFK                                    { [DebuggerStepThrough] get { return this._BankTransactionFK; } set { this._BankTransactionFK = value; } }
		// Columns BusinessLogic.ContractAwardee-PhaseType.cs reads on ProcessingCharge.
		public int Iid { get; set; }
		/// <summary>
		/// Unlike the properties above, these are auto-properties with no backing field, and none
		/// of the string forms includes them.
		/// </summary>
		public bool IsPopup { get; set; }
		public string MailerBaseUrl { get; set; }
		public string RequestUrl { get; set; }
		public string TestAppReplAt { get; set; }
		public string TestAppUrl { get; set; }
	}
}
