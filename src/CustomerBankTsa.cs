/*
 * Maps one row of dbo.tbCustomerBankTsa, which ties a customer, a bank and a customer bank account
 * to a client name, with audit, soft-delete and row-version columns. The three parent records are
 * loaded only when first read, by passing SELECT text to DTO, and are then cached on the instance.
 * ToStringUrlParameters builds key/value text that uses &quot; as its quote mark and skips keys
 * below 1 and empty optional values. ToString, ToStringJson and ToStringUrl only rewrite that
 * text; for EntryID 5 alone, ToStringUrl gives EntryID:5,IsDeleted:False,SysRowVersion:0,
 * including the trailing comma. The static members build exec strings for a shared stored
 * procedure.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CustomerBankTsa (Customer Bank (Itsa)) model.
    /// </summary>
    [Table("tbCustomerBankTsa", Schema = "dbo")]
    public class CustomerBankTsa
    {
        #region Model
        /// <summary>
        /// Primary key; ToStringUrlParameters leaves it out while it is below 1, so an unsaved row
        /// holding 0 is serialised without an EntryID.
        /// </summary>
        [Key]
        [Column(Order = 0), Required(ErrorMessage = "{0} is required!")]
        public int EntryID { get; set; }

        /// <summary>
        /// Raw key behind CustomerCustomerFK. It is marked obsolete, so direct use draws a warning
        /// that points to the navigation property, but the lazy getter and the serialiser still
        /// read it. Any value below 1 means there is no parent.
        /// </summary>
        [Obsolete("Use (" + nameof(CustomerCustomerFK) + "." + nameof(Customer.EntryID) + ")")]
        [Column(Order = 1), Required(ErrorMessage = "{0} is required!")]
        public int CustomerFK { get; set; }

        /// <summary>
        /// Raw key behind BankBankFK; it carries the same obsolete warning, and a value below 1
        /// also means no parent.
        /// </summary>
        [Obsolete("Use (" + nameof(BankBankFK) + "." + nameof(Bank.EntryID) + ")")]
        [Column(Order = 2), Required(ErrorMessage = "{0} is required!")]
        public int BankFK { get; set; }

        /// <summary>
        /// Raw key behind CustomerBankAccountCustomerBankAccountFK; a value below 1 makes that
        /// getter return null without running a query.
        /// </summary>
        [Obsolete("Use (" + nameof(CustomerBankAccountCustomerBankAccountFK) + "." + nameof(CustomerBankAccount.EntryID) + ")")]
        [Column(Order = 3), Required(ErrorMessage = "{0} is required!")]
        public int CustomerBankAccountFK { get; set; }

        /// <summary>
        /// Limited to 100 characters, with a message such as "* Clientname max 100!".
        /// ConvertEmptyStringToNull = false keeps an empty string empty, and the serialiser drops
        /// the key whether the value is null or empty.
        /// </summary>
        [Column(Order = 4), StringLength(100, ErrorMessage = "* {0} max {1}!"), DisplayFormat(ConvertEmptyStringToNull = false)]
        public string Clientname { get; set; }
        #endregion

        #region Optional Model

        /// <summary>
        /// Each audit field is nullable, and the serialiser writes it only when it has a value.
        /// </summary>
        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Serialised through DateTime's own ToString, so the text follows the current culture
        /// rather than a fixed format.
        /// </summary>
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Soft-delete flag; it is always serialised, as True or False, because a bool has no empty
        /// case.
        /// </summary>
        [Column(Order = 900)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Also always serialised, so every ToStringUrlParameters result contains at least
        /// IsDeleted and SysRowVersion.
        /// </summary>
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Up to 500 characters; Column Order 98 places it ahead of IsDeleted at 900 in the mapped
        /// column order.
        /// </summary>
        [Column(Order = 98), StringLength(500,ErrorMessage = "* {0} max {1}!"), DisplayFormat(ConvertEmptyStringToNull = false)]
        public string SysRef { get; set; }


        #endregion

        #region Parent Entities
        #region CustomerCustomerFK
        /// <summary>
        /// InverseProperty names the collection on Customer that points back to this row, and
        /// ForeignKey binds the navigation to CustomerFK.
        /// </summary>
        [InverseProperty("CustomerBankTsaCustomerFKs")]
        [ForeignKey(nameof(CustomerFK))]
        public virtual Customer CustomerCustomerFK
        {
            // Loads on first read, and only when CustomerFK is at least 1. For example, CustomerFK
            // 12 runs SELECT * FROM tbCustomer WHERE EntryID = 12 and keeps the first row. If no
            // row is found the cache stays null, so the query runs again on the next read. Once
            // the cache is filled it is kept, even if CustomerFK later changes to another positive
            // value.
            get { return this.CustomerFK >= 1 ? _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK).FirstOrDefault()) : null; }
        }
        /// <summary>
        /// Per-instance cache for CustomerCustomerFK; null means either not loaded yet or no row
        /// was found.
        /// </summary>
        private Customer _CustomerCustomerFK;
        #endregion

        #region BankBankFK
        [InverseProperty("CustomerBankTsaBankFKs")]
        [ForeignKey(nameof(BankFK))]
        public virtual Bank BankBankFK
        {
            // Same lazy load and caching rules as CustomerCustomerFK, run against tbBank using
            // BankFK.
            get { return this.BankFK >= 1 ? _BankBankFK ?? (_BankBankFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID = " + this.BankFK).FirstOrDefault()) : null; }
        }
        private Bank _BankBankFK;
        #endregion

        #region CustomerBankAccountCustomerBankAccountFK
        [InverseProperty("CustomerBankTsaCustomerBankAccountFKs")]
        [ForeignKey(nameof(CustomerBankAccountFK))]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            // Same lazy load against tbCustomerBankAccount; the key is appended to the query as
            // its integer text.
            get { return this.CustomerBankAccountFK >= 1 ? _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.CustomerBankAccountFK).FirstOrDefault()) : null; }
        }
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        #endregion
        #endregion

        #region Children Entities
        #endregion

        #region Attributes and Constructors
        /// <summary>
        /// Creates an empty CustomerBankTsa.
        /// </summary>
        public CustomerBankTsa() : base()
        {
        }

        /// <summary>
        /// Fixed model name; the table name below matches the Table attribute on the class.
        /// </summary>
        public string _ModelName { get { return "CustomerBankTsa"; } }
        public string _TableName { get { return "tbCustomerBankTsa"; } }
        /// <summary>
        /// Column list under alias x with no WHERE or ORDER BY, so it returns every row of the
        /// table, including rows with IsDeleted set.
        /// </summary>
        public string _SelectSQL { get { return @"

		select

			/* CustomerBankTsa - Customer Bank (Itsa) */
			x.EntryID, 
			x.CustomerFK, 
			x.BankFK, 
			x.CustomerBankAccountFK, 
			x.Clientname, 

			CreatedBy, /* 99 */
			CreatedOn, /* 99 */
			UpdatedBy, /* 99 */
			UpdatedOn, /* 99 */
			x.IsDeleted, /* 99 */
			x.SysRowVersion, /* 99 */
			x.SysRef /* 99 */

		from [dbo].[tbCustomerBankTsa] as x

	"; } }

		/// <summary>
		/// Get JSON of current CustomerBankTsa object. Then return as a single string.
		/// </summary>
		/// <returns></returns>
		public override string ToString() { return this.ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&quot;", "\\\""); }

		/// <summary>
		/// Get JSON of current CustomerBankTsa object, Then Json keys wrapped with "". Then return as string.
		/// </summary>
		/// <returns></returns>
		public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("\"", "&quot;").Replace("|$", "{'").Replace("$|", "'}"); }

		/// <summary>
		/// Get URL parameters of current CustomerBankTsa object, Then Json keys wrapped with "". Then return as string.
		/// </summary>
		/// <returns></returns>
		public string ToStringUrlParameters(bool withParents = false) { return "{" + (EntryID < 1 ? "" : "&quot;EntryID&quot;:" + EntryID.ToString() + ",") + (CustomerFK < 1 ? "" : // CustomerFK / CustomerCustomerFK!
			withParents ? "&quot;CustomerCustomerFK&quot;:" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "," : "&quot;CustomerFK&quot;:" + CustomerFK.ToString() + ",") + (BankFK < 1 ? "" : // BankFK / BankBankFK!
			withParents ? "&quot;BankBankFK&quot;:" + BankBankFK.ToStringUrlParameters(withParents) + "," : "&quot;BankFK&quot;:" + BankFK.ToString() + ",") + (CustomerBankAccountFK < 1 ? "" : // CustomerBankAccountFK / CustomerBankAccountCustomerBankAccountFK!
			withParents ? "&quot;CustomerBankAccountCustomerBankAccountFK&quot;:" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "," : "&quot;CustomerBankAccountFK&quot;:" + CustomerBankAccountFK.ToString() + ",") + (string.IsNullOrEmpty(Clientname) ? "" : "&quot;Clientname&quot;:&quot;" + Clientname + "&quot;,") + (!CreatedBy.HasValue ? "" : "&quot;CreatedBy&quot;:" + CreatedBy.ToString() + ",") + (!CreatedOn.HasValue ? "" : "&quot;CreatedOn&quot;:" + CreatedOn.ToString() + ",") + (!UpdatedBy.HasValue ? "" : "&quot;UpdatedBy&quot;:" + UpdatedBy.ToString() + ",") + (!UpdatedOn.HasValue ? "" : "&quot;UpdatedOn&quot;:" + UpdatedOn.ToString() + ",") + "&quot;IsDeleted&quot;:" + IsDeleted.ToString() + "," + "&quot;SysRowVersion&quot;:" + SysRowVersion.ToString() + "," + (string.IsNullOrEmpty(SysRef) ? "" : "&quot;SysRef&quot;:&quot;" + SysRef + "&quot;,") + "}"; }

		/// <summary>
		/// Get URL parameters of current CustomerBankTsa object, Then Json keys wrapped with "". Then return as string.
		/// </summary>
		/// <returns></returns>
		public string ToStringUrl() { return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&quot;", ""); }
		#endregion
		#region Static Methods
		/// <summary>
		/// Procedure name used by every static exec builder. Because it is static, setting it
		/// changes the target for all later calls in the process. The private getter lets outside
		/// code set the name but not read it back.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		private static string _SysDataSP = "dbo.stp_AR_ALL";
		/// <summary>
		/// Builds exec &lt;proc&gt; '&lt;user id&gt;', '&lt;session id&gt;', &lt;search&gt;,
		/// &lt;page&gt;, &lt;size&gt; from the current session. With the defaults the text ends in
		/// , 1, 25. The numbers are formatted with the invariant culture so the digits do not
		/// depend on the current culture.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		/// <summary>
		/// Row-navigation builder: passes the session ids, the search text, the literal
		/// 'CustomerBankTsa' and the given id, so id 42 ends the text with , 'CustomerBankTsa', 42.
		/// </summary>
		public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'CustomerBankTsa', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'CustomerBankTsa', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'CustomerBankTsa', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'CustomerBankTsa', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endregion
    }
}
