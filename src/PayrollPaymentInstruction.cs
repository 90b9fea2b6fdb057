/*
 * Represents one row of dbo.tbPayrollPaymentInstruction, which links an employee, an optional pay
 * item, an optional employer bank and a payee bank account with payment dates and fee and amount
 * settings. ToStringUrlParameters writes the set columns. When withParents is true, it nests each
 * parent's own parameter string, which reads the lazily loaded parent properties. Each parent
 * property loads its row through a DTO reader on first access and keeps it in a private field.
 * Static methods build Exec text for the shared SysDataSP procedure with session, search and
 * paging or navigation arguments.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.Models; 
using ErpWeb.Services.MyCode;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Record of Payroll Payment Instruction
    /// </summary>
    [Table("tbPayrollPaymentInstruction", Schema = "dbo")]
    public partial class PayrollPaymentInstruction
    {
        public PayrollPaymentInstruction()
        {
        }
        #region Properties

        /// <summary>
        /// Model name
        /// </summary>
        public string _ModelName { get { return "PayrollPaymentInstruction"; } }

        /// <summary>
        /// Sql table name
        /// </summary>
        public string _TableName { get { return "tbPayrollPaymentInstruction"; } }

        /// <summary>
        /// Sql server select string
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbPayrollPaymentInstruction]"; } }
        /// <summary>
        /// Passes withParents false, so no parent record is loaded. The &amp; separators are
        /// removed as in the other record classes.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("Models.", "").Replace("PayrollPaymentInstruction?", "?").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true, so the first call can run one select for each set foreign
        /// key. Double quotes become single quotes and carriage returns are dropped.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("Models.", "").Replace("PayrollPaymentInstruction?", "?").Replace("Underlying System.Type is: ", "").Replace("\"", "'").Replace("\r", "");
        }
        /// <summary>
        /// Each foreign key is written one of two ways. With withParents false, EmployeeFK 7 gives
        /// EmployeeFK=7&amp;. With true, it gives EmployeeEmployeeFK.EntryID= followed by the
        /// employee's own parameter string, which starts with its own ?. EmployeeFK and
        /// PayeeBankAccountFK count as absent below 1, and the nullable keys count as absent when
        /// null. PaymentStartDate, IsDeleted and SysRowVersion are always written. Every pair after
        /// SysRowVersion ends in &amp;, so the result always ends with &amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" + (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") + 
                (EmployeeFK < 1 ? "" : withParents ? "EmployeeEmployeeFK.EntryID=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "EmployeeFK=" + EmployeeFK + "&") + 
                (!PayItemFK.HasValue ? "" : withParents ? "PayItemPayItemFK.EntryID=" + PayItemPayItemFK.ToStringUrlParameters(withParents) + "&" : "PayItemFK=" + PayItemFK + "&") + 
                (!EmployerBankFK.HasValue ? "" : withParents ? "BankEmployerBankFK.EntryID=" + BankEmployerBankFK.ToStringUrlParameters(withParents) + "&" : "EmployerBankFK=" + EmployerBankFK + "&") + 
                (PayeeBankAccountFK < 1 ? "" : withParents ? "CustomerBankAccountPayeeBankAccountFK.EntryID=" + CustomerBankAccountPayeeBankAccountFK.ToStringUrlParameters(withParents) + "&" : "PayeeBankAccountFK=" + PayeeBankAccountFK + "&") + 
                "PaymentStartDate=" + PaymentStartDate + 
                "&" + (!PaymentEndDate.HasValue ? "" : "PaymentEndDate=" + PaymentEndDate + "&") + 
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") + 
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") + 
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") + 
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") + 
                "IsDeleted=" + IsDeleted + 
                "&SysRowVersion=" + SysRowVersion + 
                "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + 
                (!ProcessingFeePercent.HasValue ? "" : "ProcessingFeePercent=" + ProcessingFeePercent + "&") + 
                (!ProcessingFeeMinAmount.HasValue ? "" : "ProcessingFeeMinAmount=" + ProcessingFeeMinAmount + "&") + 
                (!ProcessingFeeFixedAmount.HasValue ? "" : "ProcessingFeeFixedAmount=" + ProcessingFeeFixedAmount + "&") + 
                (!ProcessingFeeMaxAmount.HasValue ? "" : "ProcessingFeeMaxAmount=" + ProcessingFeeMaxAmount + "&") + 
                (!PayeeAmountPercent.HasValue ? "" : "PayeeAmountPercent=" + PayeeAmountPercent + "&") + 
                (!PayeeAmountFixed.HasValue ? "" : "PayeeAmountFixed=" + PayeeAmountFixed + "&") + 
                "";
        }

        /// <summary>
        /// Strips the ? and all &amp; separators, so the result is the ToString text without its
        /// leading ?.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("PayrollPaymentInstruction?", "").Replace("&", "");
        }

        #endregion

        /// <summary>
        /// While EmployeeFK is below 1, this returns null without a query. Otherwise the first
        /// access runs DTO.Employee_X with the key's digits in the SQL text and caches the first
        /// row. If no row is found, the cache stays null and the next access queries again. The
        /// attributes map the property to EmployeeFK and to the employee's
        /// PayrollPaymentInstructionEmployeeFKs collection.
        /// </summary>
        [ForeignKey("EmployeeFK")]
        [InverseProperty("PayrollPaymentInstructionEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                return EmployeeFK >= 1 ? employeeEmployeeFK ?? (employeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault()) : null;
            }
        }
        /// <summary>
        /// Cache for EmployeeEmployeeFK; null means the employee is not loaded yet or was not
        /// found.
        /// </summary>
        private Employee employeeEmployeeFK;

        /// <summary>
        /// Follows the same load-once pattern, keyed on the nullable PayItemFK, so null skips the
        /// query. PayItemFK 12 selects from tbPayItem WHERE EntryID=12.
        /// </summary>
        [ForeignKey("PayItemFK")]
        [InverseProperty("PayrollPaymentInstructionPayItemFKs")]
        public virtual PayItem PayItemPayItemFK
        {
            get
            {
                return PayItemFK.HasValue ? payItemPayItemFK ?? (payItemPayItemFK = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID=" + PayItemFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private PayItem payItemPayItemFK;

        /// <summary>
        /// Loads the employer bank for the nullable EmployerBankFK and caches it in
        /// bankEmployerBankFK.
        /// </summary>
        [ForeignKey("EmployerBankFK")]
        [InverseProperty("PayrollPaymentInstructionEmployerBankFKs")]
        public virtual Bank BankEmployerBankFK
        {
            get
            {
                return EmployerBankFK.HasValue ? bankEmployerBankFK ?? (bankEmployerBankFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID=" + EmployerBankFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private Bank bankEmployerBankFK;

        /// <summary>
        /// As with EmployeeFK, PayeeBankAccountFK is non-nullable, so any value below 1, including
        /// the default 0, means no payee account is loaded.
        /// </summary>
        [ForeignKey("PayeeBankAccountFK")]
        [InverseProperty("PayrollPaymentInstructionPayeeBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountPayeeBankAccountFK
        {
            get
            {
                return PayeeBankAccountFK >= 1 ? customerBankAccountPayeeBankAccountFK ?? (customerBankAccountPayeeBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + PayeeBankAccountFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private CustomerBankAccount customerBankAccountPayeeBankAccountFK;

        #region Data Access

        /// <summary>
        /// Sets Stored Procedure Name for Select
        /// </summary>
        public static string SysDataSP { private get; set; } = "_dsTables";

        /// <summary>
        /// Get string to retreive all records by pageNo and pageSize
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Uses the same command layout as the other record classes: user and session values,
            // Utils.valNull of the search term, then page number and page size. One assignment to
            // the static SysDataSP switches the procedure for all payment instructions.
            return "Exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "/" + Utils.valNull(search) + "/" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "/" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get string to retreive first record by id
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Sends the -first marker with the id formatted in the invariant culture.
            return "Exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "/" + Utils.valNull(search) + "/-first/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get string to retreive last record by id
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Sends the -last marker with the id.
            return "Exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "/" + Utils.valNull(search) + "/-last/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get string to retreive previous record by id
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Sends the -previous marker with the id.
            return "Exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "/" + Utils.valNull(search) + "/-previous/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get string to retreive next record by id
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Sends the -next marker with the id.
            return "Exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "/" + Utils.valNull(search) + "/-next/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Non-nullable key; 0 counts as no employee in both the string form and
        /// EmployeeEmployeeFK.
        /// </summary>
        public int EmployeeFK { get; set; }
        public int? EmployerBankFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int? PayItemFK { get; set; }
        public decimal? PayeeAmountFixed { get; set; }
        public decimal? PayeeAmountPercent { get; set; }
        public int PayeeBankAccountFK { get; set; }
        public DateTime? PaymentEndDate { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, whereas PaymentEndDate appears only when set.
        /// Both use the current culture's date format.
        /// </summary>
        public DateTime PaymentStartDate { get; set; }
        /// <summary>
        /// The fee and payee amount columns are each written only when they hold a value, using the
        /// current culture's decimal format.
        /// </summary>
        public decimal? ProcessingFeeFixedAmount { get; set; }
        public decimal? ProcessingFeeMaxAmount { get; set; }
        public decimal? ProcessingFeeMinAmount { get; set; }
        public decimal? ProcessingFeePercent { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Written on every call to ToStringUrlParameters, even when zero, followed by an &amp;.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
