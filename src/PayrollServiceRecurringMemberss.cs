/*
 * Maps one row of the recurring payroll member table to an object and turns it into flat text
 * forms. The member holds pay item amounts, frequency flags and dates. ToStringUrlParameters
 * builds the key-value text, and the other ToString variants strip its separators. Five navigation
 * properties load parent rows on first access and keep them in private cache fields. The static
 * methods only build EXEC command strings for the stored procedure named by SysDataSP; they run
 * nothing themselves.
 */
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbPayrollServiceRecurringMembers", Schema = "dbo")]
    public partial class PayrollServiceRecurringMembers
    {
        public PayrollServiceRecurringMembers() { }

        public string _ModelName { get { return "PayrollServiceRecurringMembers"; } }
        public string _TableName { get { return "tbPayrollServiceRecurringMembers"; } }
        public string _SelectSQL { get { return "vPayrollServiceRecurringMembers"; } }

        /// <summary>
        /// Uses the flat form without parents, so foreign keys appear as raw ids.
        /// </summary>
        public override string ToString()
        {
            // "&amp;" is replaced before every "&" is removed. An encoded ampersand in Notes
            // therefore disappears too, and keys run together, e.g.
            // "?EntryID=5&IsDeduction=False&" becomes "?EntryID=5IsDeduction=False".
            return this.ToStringUrlParameters().Replace("&amp;", "&").Replace("&#39;", "'").Replace("&","");
        }

        /// <summary>
        /// Defaults to including parents, so each set foreign key is replaced by the parent's own
        /// parameter text, nested inline.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Also turns "%3A" back into ":", on top of the separator removal that ToString does.
            return this.ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&#39;", "'").Replace("&", "").Replace("%3A", ":");
        }

        /// <summary>
        /// An int key below 1 and an empty nullable field are left out, while the bool flags,
        /// PayrollStartDate, IsDeleted and SysRowVersion are always written. Every pair ends in
        /// "&amp;", so non-empty output always has a trailing separator.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Dates and decimals use current-culture ToString, so the same row can give different
            // text on machines with different regional settings.
            return
                "?"
                + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
                + (this.PayrollServiceRecurringFK < 1 ? "" : (withParents ? "PayrollServiceRecurringPayrollServiceRecurringFK=" + this.PayrollServiceRecurringPayrollServiceRecurringFK.ToStringUrlParameters(withParents) + "&" : "PayrollServiceRecurringFK=" + this.PayrollServiceRecurringFK.ToString() + "&"))
                + (this.EmployeeFK < 1 ? "" : (withParents ? "CustomerEmployeeFK=" + this.CustomerEmployeeFK.ToStringUrlParameters(withParents) + "&" : "EmployeeFK=" + this.EmployeeFK.ToString() + "&"))
                + (!this.PayItemFK.HasValue ? "" : (withParents ? "PayItemPayItemFK=" + this.PayItemPayItemFK.ToStringUrlParameters(withParents) + "&" : "PayItemFK=" + this.PayItemFK.ToString() + "&"))
                + "IsDeduction=" + this.IsDeduction.ToString() + "&"
                + (!this.ItemAmount.HasValue?"":"ItemAmount=" + this.ItemAmount.ToString() + "&")
                + (!this.ItemRate.HasValue?"":"ItemRate=" + this.ItemRate.ToString() + "&")
                + "PayrollStartDate=" + this.PayrollStartDate.ToString() + "&"
                + (!this.PayrollEndDate.HasValue?"":"PayrollEndDate=" + this.PayrollEndDate.ToString() + "&")
                + "IsDaily=" + this.IsDaily.ToString() + "&"
                + "IsWeekly=" + this.IsWeekly.ToString() + "&"
                + "IsMonthly=" + this.IsMonthly.ToString() + "&"
                + "IsQuarterly=" + this.IsQuarterly.ToString() + "&"
                + "IsAnnual=" + this.IsAnnual.ToString() + "&"
                + (!this.LastPaidDate.HasValue?"":"LastPaidDate=" + this.LastPaidDate.ToString() + "&")
                + (!this.DeductionBeneficiaryFK.HasValue?"":(withParents ? "CustomerDeductionBeneficiaryFK=" + this.CustomerDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + "&" : "DeductionBeneficiaryFK=" + this.DeductionBeneficiaryFK.ToString() + "&"))
                + (string.IsNullOrEmpty(this.Notes)?"":"Notes=" + this.Notes + "&")
                + (!this.CreatedBy.HasValue?"":"CreatedBy=" + this.CreatedBy.ToString() + "&")
                + (!this.CreatedOn.HasValue?"":"CreatedOn=" + this.CreatedOn.ToString() + "&")
                + (!this.UpdatedBy.HasValue?"":"UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                + (!this.UpdatedOn.HasValue?"":"UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                + "IsDeleted=" + this.IsDeleted.ToString() + "&"
                + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(this.SysRef)?"":"SysRef=" + this.SysRef + "&")
                + (!this.DeductionBeneficiaryAccountFK.HasValue?"":(withParents ? "CustomerBankAccountDeductionBeneficiaryAccountFK=" + this.CustomerBankAccountDeductionBeneficiaryAccountFK.ToStringUrlParameters(withParents) + "&" : "DeductionBeneficiaryAccountFK=" + this.DeductionBeneficiaryAccountFK.ToString() + "&"))
                + ""
            ;
        }

        /// <summary>
        /// Drops every "?" and "&amp;", including any inside Notes or SysRef, leaving the pairs
        /// joined with no separator.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        /// <summary>
        /// These attributes tie each navigation property to its key column and to the collection on
        /// the parent type for the data-annotation mapping.
        /// </summary>
        [ForeignKey("PayrollServiceRecurringFK")]
        [InverseProperty("PayrollServiceRecurringMembersPayrollServiceRecurringFKs")]
        public virtual PayrollServiceRecurring PayrollServiceRecurringPayrollServiceRecurringFK
        {
            get
            {
                // Loads only when the key is 1 or more. A found row is cached, but a missing row
                // gives null, which the ?? does not keep, so every later read queries again.
                return this.PayrollServiceRecurringFK >= 1 ? _PayrollServiceRecurringPayrollServiceRecurringFK ?? (_PayrollServiceRecurringPayrollServiceRecurringFK = ErpWeb.Services.Models.DTO.PayrollServiceRecurring_X("SELECT * FROM tbPayrollServiceRecurring WHERE EntryID = " + this.PayrollServiceRecurringFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("EmployeeFK")]
        [InverseProperty("PayrollServiceRecurringMembersEmployeeFKs")]
        public virtual Customer CustomerEmployeeFK
        {
            get
            {
                // Same lazy pattern keyed on EmployeeFK, reading from the customer table; an
                // EmployeeFK of 0 returns null without a query.
                return this.EmployeeFK >= 1 ? _CustomerEmployeeFK ?? (_CustomerEmployeeFK = ErpWeb.Services.Models.DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.EmployeeFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("PayItemFK")]
        [InverseProperty("PayrollServiceRecurringMembersPayItemFKs")]
        public virtual PayItem PayItemPayItemFK
        {
            get
            {
                // PayItemFK is nullable, so the guard is HasValue rather than the >= 1 test used
                // for int keys; a value of 0 would still be queried.
                return this.PayItemFK.HasValue ? _PayItemPayItemFK ?? (_PayItemPayItemFK = ErpWeb.Services.Models.DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID = " + this.PayItemFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("DeductionBeneficiaryFK")]
        [InverseProperty("PayrollServiceRecurringMembersDeductionBeneficiaryFKs")]
        public virtual Customer CustomerDeductionBeneficiaryFK
        {
            get
            {
                // The same customer table as CustomerEmployeeFK, but cached in a separate field,
                // so the two never share a loaded object.
                return this.DeductionBeneficiaryFK.HasValue ? _CustomerDeductionBeneficiaryFK ?? (_CustomerDeductionBeneficiaryFK = ErpWeb.Services.Models.DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.DeductionBeneficiaryFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("DeductionBeneficiaryAccountFK")]
        [InverseProperty("PayrollServiceRecurringMembersDeductionBeneficiaryAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountDeductionBeneficiaryAccountFK
        {
            get
            {
                // The cached account is not cleared here when DeductionBeneficiaryAccountFK
                // changes later, so it keeps returning the first row loaded.
                return this.DeductionBeneficiaryAccountFK.HasValue ? _CustomerBankAccountDeductionBeneficiaryAccountFK ?? (_CustomerBankAccountDeductionBeneficiaryAccountFK = ErpWeb.Services.Models.DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.DeductionBeneficiaryAccountFK.ToString()).FirstOrDefault()) : null;
            }
        }



        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process.
        /// </summary>
        private static string _SysDataSP = "spPayrollServiceRecurringMembers";
        /// <summary>
        /// Setting this redirects all five command builders below; the getter is private, so
        /// outside code can write the name but not read it.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $"EXEC " + SysDataSP + $" @UserFK = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionFK = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        /// <summary>
        /// Row navigation builders share the same prefix as ALL and differ only in the last named
        /// parameter, which passes the id the procedure moves from.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return $"EXEC " + SysDataSP + $" @UserFK = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionFK = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowFirstID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowLast(int id, string search = "") { return $"EXEC " + SysDataSP + $" @UserFK = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionFK = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowLastID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowPrevious(int id, string search = "") { return $"EXEC " + SysDataSP + $" @UserFK = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionFK = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowPreviousID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowNext(int id, string search = "") { return $"EXEC " + SysDataSP + $" @UserFK = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionFK = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @Search = {ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowNextID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }

        /// <summary>
        /// Per-instance caches backing the navigation properties; each starts null and is filled by
        /// the first successful lookup.
        /// </summary>
        private PayrollServiceRecurring _PayrollServiceRecurringPayrollServiceRecurringFK = null;
        private Customer _CustomerEmployeeFK = null;
        private PayItem _PayItemPayItemFK = null;
        private Customer _CustomerDeductionBeneficiaryFK = null;
        private CustomerBankAccount _CustomerBankAccountDeductionBeneficiaryAccountFK = null;
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? DeductionBeneficiaryAccountFK { get; set; }
        public int? DeductionBeneficiaryFK { get; set; }
        /// <summary>
        /// Non-nullable, so 0 stands for no employee; the URL text and CustomerEmployeeFK both
        /// treat any value below 1 as absent.
        /// </summary>
        public int EmployeeFK { get; set; }
        public int EntryID { get; set; }
        public bool IsAnnual { get; set; }
        public bool IsDaily { get; set; }
        public bool IsDeduction { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsMonthly { get; set; }
        public bool IsQuarterly { get; set; }
        public bool IsWeekly { get; set; }
        public decimal? ItemAmount { get; set; }
        public decimal? ItemRate { get; set; }
        public DateTime? LastPaidDate { get; set; }
        public string Notes { get; set; }
        public int? PayItemFK { get; set; }
        public DateTime? PayrollEndDate { get; set; }
        /// <summary>
        /// Same below-1 rule as EmployeeFK for deciding whether the parent is written or loaded.
        /// </summary>
        public int PayrollServiceRecurringFK { get; set; }
        /// <summary>
        /// Always written to the parameter text, even when it holds the default DateTime value.
        /// </summary>
        public DateTime PayrollStartDate { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written to the parameter text, including 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
