/*
 * Maps one tbPayHistory row to an object and adds helpers around it. The scalar properties hold
 * the row's columns, including many foreign keys. Read-only navigation properties turn each key
 * into its parent object: on first access they pass a SELECT to DTO and cache the result in a
 * private field. ToStringUrlParameters flattens the row into key=value text and can nest each
 * parent's own text, and the other ToString methods post-process that text. Child lookup methods
 * query other tables by this row's EntryID, and static pagination helpers build a command text
 * from the session's user and session values, a search text and paging numbers.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Names tbPayHistory in the dbo schema for mappers that read the
    /// System.ComponentModel.DataAnnotations.Schema attributes, which also carry the ForeignKey and
    /// InverseProperty pairs on the navigation properties below.
    /// </summary>
    [Table("tbPayHistory", Schema = "dbo")]
    public class PayHistory
    {
        /// <summary>
        /// Row key: the child lookups filter on it, and ToStringUrlParameters leaves it out when it
        /// is below 1, so a row with EntryID 0 shows no EntryID at all.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// PayItemFK, EmployeeFK, PayGradeFK and PayRollProcessFK are non-nullable, so they count
        /// as unset when below 1. Their navigation getters then return null without querying, and
        /// the parameter string omits them.
        /// </summary>
        public int PayItemFK { get; set; }
        /// <summary>
        /// Omitted from the parameter string only when exactly 0, so a negative amount such as
        /// -150.00 is still written.
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// Nullable keys count as unset only when null, so a stored 0 is still looked up and still
        /// written out.
        /// </summary>
        public int? CurrencyFK { get; set; }
        public int EmployeeFK { get; set; }
        public int PayGradeFK { get; set; }
        public int PayRollProcessFK { get; set; }
        public DateTime? BankTransferDate { get; set; }
        public int? CustomerBankAccountFK { get; set; }
        public int? PostingChartFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// IsDeleted and SysRowVersion are written to the parameter string on every call, even when
        /// they are false and 0.
        /// </summary>
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? DeductionBeneficiaryFK { get; set; }
        public string TransRef { get; set; }
        public int? BankTransactionFK { get; set; }
        public int? BankTransactionObjectFK { get; set; }
        public int? DeductionBeneficiaryAccountFK { get; set; }
        public int? PayGradeAmountFK { get; set; }
        public int? PayItemDeductionBeneficiaryFK { get; set; }
        public int? PayItemScheduleFK { get; set; }
        public int? PayGradeEmployeeFK { get; set; }

        /// <summary>
        /// Per-instance caches for the navigation getters. Each is filled on the first lookup that
        /// finds a row and is never cleared, so changing a key afterwards still returns the parent
        /// loaded earlier.
        /// </summary>
        private PayItem pPayItemPayItemFK;
        private Currency pCurrencyCurrencyFK;
        private Employee pEmployeeEmployeeFK;
        private PayGrade pPayGradePayGradeFK;
        private PayRollProcess pPayRollProcessPayRollProcessFK;
        private CustomerBankAccount pCustomerBankAccountCustomerBankAccountFK;
        private PostingChart pPostingChartPostingChartFK;
        private Customer pCustomerDeductionBeneficiaryFK;
        private BankTransaction pBankTransactionBankTransactionFK;
        private BankTransactionObject pBankTransactionObjectBankTransactionObjectFK;
        private CustomerBankAccount pCustomerBankAccountDeductionBeneficiaryAccountFK;
        private PayGradeAmount pPayGradeAmountPayGradeAmountFK;
        private PayItemDeductionBeneficiary pPayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK;
        private PayItemSchedule pPayItemSchedulePayItemScheduleFK;
        private PayGradeEmployee pPayGradeEmployeePayGradeEmployeeFK;

        /// <summary>
        /// Read only through SysDataSP, whose text is appended directly after the fixed prefix in
        /// every pagination command below.
        /// </summary>
        private static string sysDataSP = "SYSDATA_SP";
        public static string SysDataSP
        {
            get { return sysDataSP; }
        }

		/// <summary>
		/// _ModelName, _TableName and _SelectSQL return fixed texts and read no instance state.
		/// </summary>
		public string _ModelName
		{
			get { return "PayHistoryModel"; }
		}
		public string _TableName
		{
			get { return "tbPayHistory"; }
		}
		public string _SelectSQL
		{
			get { return "SELECT_SQL"; }
		}
		/// <summary>
		/// Strips double quotes, turns ": {" into "{" and drops every ampersand from the flat
		/// parameter string. With EntryID 5, PayItemFK 3, SysRowVersion 7 and everything else
		/// unset,
		/// "&amp;EntryID=5&amp;PayItemFK=3&amp;IsDeleted=False&amp;SysRowVersion=7&amp;=&amp;"
		/// becomes "EntryID=5PayItemFK=3IsDeleted=FalseSysRowVersion=7=".
		/// </summary>
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("\"", string.Empty).Replace(": {", "{").Replace("&", "");
		}
		/// <summary>
		/// Defaults withParents to true, so every set key is replaced by its parent's own parameter
		/// text, and the flag passes on to each parent's ToStringUrlParameters. Because quotes are
		/// stripped first, the later replacements only change quotes that are still left after that
		/// step.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("\"", string.Empty).Replace(": {", "{").Replace(": \"", ": \\\"").Replace("\",", "\\\",").Replace("\"}", "\\\"}");
		}
		/// <summary>
		/// Builds "&amp;" followed by one "Name=value&amp;" pair for each set field, in column
		/// order, and ends with "=&amp;". If withParents is true and a key is set but its lookup
		/// finds no row, the navigation getter returns null and the nested ToStringUrlParameters
		/// call throws.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each key picks one of two forms. With withParents it writes the navigation
			// property's name and the parent's nested text, for example "PayItemPayItemFK=<parent
			// text>&". Otherwise it writes the raw key, for example "PayItemFK=3&". String fields
			// are skipped when null or empty, and dates use the current culture's default
			// formatting.
			string mystr = "&" + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&") +
(this.PayItemFK < 1 ? "" : withParents ? "PayItemPayItemFK=" + this.PayItemPayItemFK.ToStringUrlParameters(withParents) + "&" : "PayItemFK=" + this.PayItemFK + "&") +
(this.Amount == 0 ? "" : "Amount=" + this.Amount + "&") +
(this.CurrencyFK == null ? "" : withParents ? "CurrencyCurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + this.CurrencyFK + "&") +
(this.EmployeeFK < 1 ? "" : withParents ? "EmployeeEmployeeFK=" + this.EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "EmployeeFK=" + this.EmployeeFK + "&") +
(this.PayGradeFK < 1 ? "" : withParents ? "PayGradePayGradeFK=" + this.PayGradePayGradeFK.ToStringUrlParameters(withParents) + "&" : "PayGradeFK=" + this.PayGradeFK + "&") +
(this.PayRollProcessFK < 1 ? "" : withParents ? "PayRollProcessPayRollProcessFK=" + this.PayRollProcessPayRollProcessFK.ToStringUrlParameters(withParents) + "&" : "PayRollProcessFK=" + this.PayRollProcessFK + "&") +
(this.BankTransferDate == null ? "" : "BankTransferDate=" + this.BankTransferDate + "&") +
(this.CustomerBankAccountFK == null ? "" : withParents ? "CustomerBankAccountCustomerBankAccountFK=" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerBankAccountFK=" + this.CustomerBankAccountFK + "&") +
(this.PostingChartFK == null ? "" : withParents ? "PostingChartPostingChartFK=" + this.PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + this.PostingChartFK + "&") +
(this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy + "&") +
(this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn + "&") +
(this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy + "&") +
(this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn + "&") +
"IsDeleted=" + this.IsDeleted + "&" +
"SysRowVersion=" + this.SysRowVersion + "&" +
(string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
(this.DeductionBeneficiaryFK == null ? "" : withParents ? "CustomerDeductionBeneficiaryFK=" + this.CustomerDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + "&" : "DeductionBeneficiaryFK=" + this.DeductionBeneficiaryFK + "&") +
(string.IsNullOrEmpty(this.TransRef) ? "" : "TransRef=" + this.TransRef + "&") +
(this.BankTransactionFK == null ? "" : withParents ? "BankTransactionBankTransactionFK=" + this.BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) + "&" : "BankTransactionFK=" + this.BankTransactionFK + "&") +
(this.BankTransactionObjectFK == null ? "" : withParents ? "BankTransactionObjectBankTransactionObjectFK=" + this.BankTransactionObjectBankTransactionObjectFK.ToStringUrlParameters(withParents) + "&" : "BankTransactionObjectFK=" + this.BankTransactionObjectFK + "&") +
(this.DeductionBeneficiaryAccountFK == null ? "" : withParents ? "CustomerBankAccountDeductionBeneficiaryAccountFK=" + this.CustomerBankAccountDeductionBeneficiaryAccountFK.ToStringUrlParameters(withParents) + "&" : "DeductionBeneficiaryAccountFK=" + this.DeductionBeneficiaryAccountFK + "&") +
(this.PayGradeAmountFK == null ? "" : withParents ? "PayGradeAmountPayGradeAmountFK=" + this.PayGradeAmountPayGradeAmountFK.ToStringUrlParameters(withParents) + "&" : "PayGradeAmountFK=" + this.PayGradeAmountFK + "&") +
(this.PayItemDeductionBeneficiaryFK == null ? "" : withParents ? "PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK=" + this.PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + "&" : "PayItemDeductionBeneficiaryFK=" + this.PayItemDeductionBeneficiaryFK + "&") +
(this.PayItemScheduleFK == null ? "" : withParents ? "PayItemSchedulePayItemScheduleFK=" + this.PayItemSchedulePayItemScheduleFK.ToStringUrlParameters(withParents) + "&" : "PayItemScheduleFK=" + this.PayItemScheduleFK + "&") +
(this.PayGradeEmployeeFK == null ? "" : withParents ? "PayGradeEmployeePayGradeEmployeeFK=" + this.PayGradeEmployeePayGradeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "PayGradeEmployeeFK=" + this.PayGradeEmployeeFK + "&") +
"=&";
			return mystr;
		}
		/// <summary>
		/// Removes ampersands first and then double quotes. For the example under ToString the
		/// result is "EntryID=5PayItemFK=3IsDeleted=FalseSysRowVersion=7=".
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("&", "").Replace("=&", "=-99&").Replace("\"", "");
		}
        /// <summary>
        /// Builds the query from this row's EntryID and appends sqlFilter verbatim after a space.
        /// With EntryID 42 and sqlFilter "ORDER BY EntryID", the text ends "WHERE PayHistoryFK=42
        /// ORDER BY EntryID". Results are not cached, so each call queries again. The body has no
        /// await, so it runs synchronously and returns an already completed task.
        /// </summary>
        public virtual async Task<ICollection<PayHistoryUnremitted>> PayHistoryUnremittedPayHistoryFKs(string sqlFilter = "")
        {
            return DTO.PayHistoryUnremitted_X("SELECT * FROM tbPayHistoryUnremitted WHERE PayHistoryFK=" + this.EntryID + " " + sqlFilter);
        }
        /// <summary>
        /// Same pattern for tbStaffLoanRepayment: the filter is appended after
        /// PayHistoryFK=EntryID, and the results are not cached.
        /// </summary>
        public virtual async Task<ICollection<StaffLoanRepayment>> StaffLoanRepaymentPayHistoryFKs(string sqlFilter = "")
        {
            return DTO.StaffLoanRepayment_X("SELECT * FROM tbStaffLoanRepayment WHERE PayHistoryFK=" + this.EntryID + " " + sqlFilter);
        }
        public virtual async Task<ICollection<StaffLoanRepmt>> StaffLoanRepmtPayHistoryFKs(string sqlFilter = "")
        {
            return DTO.StaffLoanRepmt_X("SELECT * FROM tbStaffLoanRepmt WHERE PayHistoryFK=" + this.EntryID + " " + sqlFilter);
        }
        /// <summary>
        /// Same pattern for tbWsSynenexUploadPmtSchIn, keyed on PayHistoryFK.
        /// </summary>
        public virtual async Task<ICollection<WsSynenexUploadPmtSchIn>> WsSynenexUploadPmtSchInPayHistoryFKs(string sqlFilter = "")
        {
            return DTO.WsSynenexUploadPmtSchIn_X("SELECT * FROM tbWsSynenexUploadPmtSchIn WHERE PayHistoryFK=" + this.EntryID + " " + sqlFilter);
        }
		/// <summary>
		/// ForeignKey ties this object to PayItemFK, and InverseProperty names the collection on
		/// PayItem that holds the other side of the link. The property has no setter, so the parent
		/// is only ever loaded, never assigned.
		/// </summary>
		[ForeignKey("PayItemFK")]
        [InverseProperty("PayHistoryPayItemFKs")]
        public virtual PayItem PayItemPayItemFK
		{
            get
            {
                // The guard runs before the cache check, so a key below 1 gives null even if a
                // parent was cached earlier. Otherwise the first read runs the SELECT and keeps
                // FirstOrDefault. If no row matches, the cache stays null and every later read
                // queries again.
                return this.PayItemFK < 1 ? null : pPayItemPayItemFK ?? (pPayItemPayItemFK = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID = " + this.PayItemFK).FirstOrDefault());
            }
		}
		[ForeignKey("CurrencyFK")]
        [InverseProperty("PayHistoryCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
		{
            get
            {
                // Unlike the int keys, this nullable key is only guarded against null, so
                // CurrencyFK 0 still sends "WHERE EntryID = 0".
                return this.CurrencyFK == null ? null : pCurrencyCurrencyFK ?? (pCurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK).FirstOrDefault());
            }
		}
		[ForeignKey("EmployeeFK")]
        [InverseProperty("PayHistoryEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
		{
            get
            {
                return this.EmployeeFK < 1 ? null : pEmployeeEmployeeFK ?? (pEmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.EmployeeFK).FirstOrDefault());
            }
		}
		[ForeignKey("PayGradeFK")]
        [InverseProperty("PayHistoryPayGradeFKs")]
        public virtual PayGrade PayGradePayGradeFK
		{
            get
            {
                return this.PayGradeFK < 1 ? null : pPayGradePayGradeFK ?? (pPayGradePayGradeFK = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE EntryID = " + this.PayGradeFK).FirstOrDefault());
            }
		}
		[ForeignKey("PayRollProcessFK")]
        [InverseProperty("PayHistoryPayRollProcessFKs")]
        public virtual PayRollProcess PayRollProcessPayRollProcessFK
		{
            get
            {
                return this.PayRollProcessFK < 1 ? null : pPayRollProcessPayRollProcessFK ?? (pPayRollProcessPayRollProcessFK = DTO.PayRollProcess_X("SELECT * FROM tbPayRollProcess WHERE EntryID = " + this.PayRollProcessFK).FirstOrDefault());
            }
		}
		[ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("PayHistoryCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
            get
            {
                return this.CustomerBankAccountFK == null ? null : pCustomerBankAccountCustomerBankAccountFK ?? (pCustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.CustomerBankAccountFK).FirstOrDefault());
            }
		}
		[ForeignKey("PostingChartFK")]
        [InverseProperty("PayHistoryPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
		{
            get
            {
                return this.PostingChartFK == null ? null : pPostingChartPostingChartFK ?? (pPostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.PostingChartFK).FirstOrDefault());
            }
		}
		/// <summary>
		/// Loads a Customer from tbCustomer through DeductionBeneficiaryFK, and its property name
		/// follows the type-plus-key pattern used in the parameter string.
		/// </summary>
		[ForeignKey("DeductionBeneficiaryFK")]
        [InverseProperty("PayHistoryDeductionBeneficiaryFKs")]
        public virtual Customer CustomerDeductionBeneficiaryFK
		{
            get
            {
                return this.DeductionBeneficiaryFK == null ? null : pCustomerDeductionBeneficiaryFK ?? (pCustomerDeductionBeneficiaryFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.DeductionBeneficiaryFK).FirstOrDefault());
            }
		}
		[ForeignKey("BankTransactionFK")]
        [InverseProperty("PayHistoryBankTransactionFKs")]
        public virtual BankTransaction BankTransactionBankTransactionFK
		{
            get
            {
                return this.BankTransactionFK == null ? null : pBankTransactionBankTransactionFK ?? (pBankTransactionBankTransactionFK = DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE EntryID = " + this.BankTransactionFK).FirstOrDefault());
            }
		}
		[ForeignKey("BankTransactionObjectFK")]
        [InverseProperty("PayHistoryBankTransactionObjectFKs")]
        public virtual BankTransactionObject BankTransactionObjectBankTransactionObjectFK
		{
            get
            {
                return this.BankTransactionObjectFK == null ? null : pBankTransactionObjectBankTransactionObjectFK ?? (pBankTransactionObjectBankTransactionObjectFK = DTO.BankTransactionObject_X("SELECT * FROM tbBankTransactionObject WHERE EntryID = " + this.BankTransactionObjectFK).FirstOrDefault());
            }
		}
		/// <summary>
		/// A second CustomerBankAccount link with its own key and its own cache, so it can hold a
		/// different account from CustomerBankAccountCustomerBankAccountFK.
		/// </summary>
		[ForeignKey("DeductionBeneficiaryAccountFK")]
        [InverseProperty("PayHistoryDeductionBeneficiaryAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountDeductionBeneficiaryAccountFK
		{
            get
            {
                return this.DeductionBeneficiaryAccountFK == null ? null : pCustomerBankAccountDeductionBeneficiaryAccountFK ?? (pCustomerBankAccountDeductionBeneficiaryAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.DeductionBeneficiaryAccountFK).FirstOrDefault());
            }
		}
		[ForeignKey("PayGradeAmountFK")]
        [InverseProperty("PayHistoryPayGradeAmountFKs")]
        public virtual PayGradeAmount PayGradeAmountPayGradeAmountFK
		{
            get
            {
                return this.PayGradeAmountFK == null ? null : pPayGradeAmountPayGradeAmountFK ?? (pPayGradeAmountPayGradeAmountFK = DTO.PayGradeAmount_X("SELECT * FROM tbPayGradeAmount WHERE EntryID = " + this.PayGradeAmountFK).FirstOrDefault());
            }
		}
		[ForeignKey("PayItemDeductionBeneficiaryFK")]
        [InverseProperty("PayHistoryPayItemDeductionBeneficiaryFKs")]
        public virtual PayItemDeductionBeneficiary PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK
		{
            get
            {
                return this.PayItemDeductionBeneficiaryFK == null ? null : pPayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK ?? (pPayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK = DTO.PayItemDeductionBeneficiary_X("SELECT * FROM tbPayItemDeductionBeneficiary WHERE EntryID = " + this.PayItemDeductionBeneficiaryFK).FirstOrDefault());
            }
		}
		[ForeignKey("PayItemScheduleFK")]
        [InverseProperty("PayHistoryPayItemScheduleFKs")]
        public virtual PayItemSchedule PayItemSchedulePayItemScheduleFK
		{
            get
            {
                return this.PayItemScheduleFK == null ? null : pPayItemSchedulePayItemScheduleFK ?? (pPayItemSchedulePayItemScheduleFK = DTO.PayItemSchedule_X("SELECT * FROM tbPayItemSchedule WHERE EntryID = " + this.PayItemScheduleFK).FirstOrDefault());
            }
		}
		[ForeignKey("PayGradeEmployeeFK")]
        [InverseProperty("PayHistoryPayGradeEmployeeFKs")]
        public virtual PayGradeEmployee PayGradeEmployeePayGradeEmployeeFK
		{
            get
            {
                return this.PayGradeEmployeeFK == null ? null : pPayGradeEmployeePayGradeEmployeeFK ?? (pPayGradeEmployeePayGradeEmployeeFK = DTO.PayGradeEmployee_X("SELECT * FROM tbPayGradeEmployee WHERE EntryID = " + this.PayGradeEmployeeFK).FirstOrDefault());
            }
		}

        #region PAGINATION
        /// <summary>
        /// Joins the fixed prefix, SysDataSP, and the session's user and session values, with
        /// "SESSION_DEFAULT" used when a session value is absent. Then come Model, the search text
        /// and the paging numbers. Numbers use the invariant culture, so pageNo 2 and pageSize 25
        /// always give "PageNo=2, PageSize=25". SearchText gets no quotes here; its text is
        /// whatever Utils.valNull returns.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SQL_PREFIX" + SysDataSP + "UserEntryID='" 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "SESSION_DEFAULT")
                + "', SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "SESSION_DEFAULT") 
                + "', Model='PayHistory', SearchText=" 
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ", PageNo=" 
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same header as ALL, but it sends the current row id in place of the paging numbers, for
        /// example "ID=17" for id 17.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SQL_PREFIX" + SysDataSP + "UserEntryID='" 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "SESSION_DEFAULT")
                + "', SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "SESSION_DEFAULT")
                + "', Model='PayHistory', SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// For the same id and search text this returns exactly the same command text as RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "SQL_PREFIX" + SysDataSP + "UserEntryID='" 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "SESSION_DEFAULT")
                + "', SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "SESSION_DEFAULT")
                + "', Model='PayHistory', SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Also identical in output to RowFirst. The split across lines does not change the text.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "SQL_PREFIX" + SysDataSP + "UserEntryID='" 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "SESSION_DEFAULT")
                + "', SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "SESSION_DEFAULT")
                + "', Model='PayHistory', SearchText="
                + ErpWeb.Services.MyCode.Utils.valNull(search) + ", ID=" 
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the same command text again with the session values, the search text and "ID="
        /// plus the invariant-culture id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "SQL_PREFIX" + SysDataSP + "UserEntryID='" 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "SESSION_DEFAULT")
                + "', SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "SESSION_DEFAULT")
                + "', Model='PayHistory', SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
