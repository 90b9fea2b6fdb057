/*
 * Models one tax deposit row and turns it into strings: key=value parameter strings for saves and
 * views, and EXEC calls to a stored procedure in several modes. The payee parent record is loaded
 * on first read and cached per instance, while child deductions are fetched on each call. The
 * procedure name sits in one static field, so setting it affects the SQL built for every instance
 * afterwards. The property values read by these builders are declared at the end of the class.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model for the TaxTransDeposit table.
    /// </summary>
    [Table("tbTaxTransDeposit", Schema = "dbo")]
    public partial class TaxTransDeposit
	{
        public TaxTransDeposit() { }

        #region Model

        public string _ModelName => "TaxTransDeposit";
        public string _TableName => "tbTaxTransDeposit";
        public string _SelectSQL => "SELECT EntryID, TaxTransPayeeNubanFK, DepositType, BankUniqueTransRef, AmountReceived, DateReceived, PayerNuban, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbTaxTransDeposit";

        public override string ToString()
        {
            // Takes the parameter string, drops the route prefix and then removes every ampersand,
            // so pairs run together, e.g. EntryID 5 gives "EntryID=5DateReceived=...".
            return ToStringUrlParameters().Replace("TaxTransDeposit/Save/?", "").Replace("<br>", ",").Replace("&", "");
        }

        //Return comma separated object variables, to be used for PUT & POST parameters.
        //Include in models in POST operations. When Posting, use lists and not sets (Single objects).
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so a payee key of 1 or more is replaced by the
            // parent's own parameter string; single quotes are backslash-escaped and ampersands
            // are kept.
            return ToStringUrlParameters(withParents)
                .Replace("TaxTransDeposit/Save/?", "")
                .Replace("<br>", ",")
                .Replace("&nbsp;", "")
                .Replace(@"'", @"\'")
                .Replace("/r/n", @"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Pairs are skipped when EntryID or the payee key is below 1, AmountReceived is 0, or
            // a string is null or empty. DateReceived, IsDeleted and SysRowVersion are always
            // written, and DateReceived uses the current culture's format. Every pair ends in "&"
            // except IsDeleted, whose separator comes from "&SysRowVersion".
            return "TaxTransDeposit/Save/?"
                 + (EntryID <1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (TaxTransPayeeNubanFK < 1 ? "" : withParents ? "TaxTransPayeeNubanFK=" + TaxTransPayeeNubanTaxTransPayeeNubanFK.ToStringUrlParameters(withParents) + "&" : "TaxTransPayeeNubanFK=" + TaxTransPayeeNubanFK.ToString() + "&")
                + (string.IsNullOrEmpty(BankUniqueTransRef) ? "" : "BankUniqueTransRef=" + BankUniqueTransRef + "&")
                + (AmountReceived == 0 ? "" : "AmountReceived=" + AmountReceived.ToString() + "&")
                + "DateReceived=" + DateReceived.ToString()+"&"
                + (string.IsNullOrEmpty(PayerNuban) ? "" : "PayerNuban=" + PayerNuban + "&")
                +( CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "";
        }

        //Return url string, to be used for HTTP request in razor views.
        public string ToStringUrl()
        {
            // Same as ToString but leaves any "<br>" in place.
            return ToStringUrlParameters().Replace("TaxTransDeposit/Save/?", "").Replace("&", "");
        }

		public virtual async Task<ICollection<TaxTransDeductions>> TaxTransDeductionsTaxTransDepositFKs(string sqlFilter = "") {
            // Child rows are matched on the TaxTransDepositFK column equal to this EntryID, with
            // sqlFilter passed through; nothing is cached, so each call loads again.
            return await DataHelper.ObjectListAsync<TaxTransDeductions>(null,
                "TaxTransDepositFK", EntryID,
                sqlFilter);
		}

		[ForeignKey("TaxTransPayeeNubanFK")]        
        [InverseProperty("TaxTransDepositTaxTransPayeeNubanFKs")]
		public virtual TaxTransPayeeNuban TaxTransPayeeNubanTaxTransPayeeNubanFK {
             get {
                // A key below 1 means no parent, so null is returned without a query.
                if (TaxTransPayeeNubanFK < 1)
                    return null;
                else
                   return _TaxTransPayeeNubanTaxTransPayeeNubanFK ?? (_TaxTransPayeeNubanTaxTransPayeeNubanFK = DTO.TaxTransPayeeNuban_X("SELECT * FROM tbTaxTransPayeeNuban WHERE EntryID = " + TaxTransPayeeNubanFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Filled on the first successful read; a query that finds no row leaves it null, so the
        /// next read queries again. It is not cleared when TaxTransPayeeNubanFK changes.
        /// </summary>
        private TaxTransPayeeNuban _TaxTransPayeeNubanTaxTransPayeeNubanFK;

		#endregion

		#region data access
		/// <summary>
		/// Gets or sets the Stored Procedure used by Select, Insert, Update and Delete operations.
		/// </summary>
        static string _SysDataSP = "ufs_tbTaxTransDeposit";
        public static string SysDataSP
        {
            // Only this class reads the name, while any caller may set it for all instances.
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

		//SP_SelectAll
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Session user and session ID come from the current session; page values use the
            // invariant culture, e.g. pageNo 2 and pageSize 25 give "@PageNo= 2, @PageSize=25".
            return "EXEC " + SysDataSP + " @Mode='ALL', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo= " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		//SP_SelectFirst
		public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext build the same text and differ only in
            // the @Mode literal.
            return "EXEC " + SysDataSP + " @Mode='RowFirst', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		//SP_SelectLast
		public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='RowLast', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		//SP_SelectPrevious
		public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='RowPrevious', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		//SP_SelectNext
		public static string RowNext(int id, string search = "")
        {
            // id is written with the invariant culture, so it never carries group separators.
            return "EXEC " + SysDataSP + " @Mode='RowNext', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public int? CreatedBy { get; set; }
	    public DateTime? CreatedOn { get; set; }
	    /// <summary>
	    /// Values below 1 are treated as unsaved and left out of the parameter string.
	    /// </summary>
	    public int EntryID { get; set; }
	    public bool IsDeleted { get; set; }
	    public string SysRef { get; set; }
	    /// <summary>
	    /// Always written to the parameter string, even when 0.
	    /// </summary>
	    public long SysRowVersion { get; set; }
	    public int? UpdatedBy { get; set; }
	    public DateTime? UpdatedOn { get; set; }
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public decimal AmountReceived { get; set; }
	    public string BankUniqueTransRef { get; set; }
	    /// <summary>
	    /// Not nullable, so an unset value is DateTime.MinValue and is still written.
	    /// </summary>
	    public DateTime DateReceived { get; set; }
	    public string PayerNuban { get; set; }
	    /// <summary>
	    /// Drives the lazy payee lookup; a value below 1 yields no parent and no FK pair.
	    /// </summary>
	    public int TaxTransPayeeNubanFK { get; set; }
	}
}
