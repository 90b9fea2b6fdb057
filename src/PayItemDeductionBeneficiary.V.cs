/*
 * Maps one row of tbPayItemDeductionBeneficiary and offers three kinds of helpers around it.
 * ToStringUrlParameters builds one "&key=value" string from the columns, and ToString,
 * ToStringJson and ToStringUrl reshape it. The navigation properties load each referenced row the
 * first time they are read, by passing a SELECT on EntryID to a DTO reader, and keep it in a
 * private field. The child-collection methods and the static command builders also assemble SQL
 * text, the builders taking the procedure name from the static SysDataSP. SysDataSP must be
 * assigned before the builders are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbPayItemDeductionBeneficiary", Schema = "dbo")]
    public partial class PayItemDeductionBeneficiary
    {
        /// <summary>
        /// Every column starts at its default, so the required foreign keys start at 0, which the
        /// navigation getters and ToStringUrlParameters treat as no reference.
        /// </summary>
        public PayItemDeductionBeneficiary() { }


        /// <summary>
        /// Static, so one procedure name is shared by every instance in the process and is written
        /// only through the SysDataSP setter.
        /// </summary>
        private static string SysDataSqlRepoData = "";
        public string _ModelName { get { return "PayItemDeductionBeneficiary"; } }
        public string _TableName { get { return "tbPayItemDeductionBeneficiary"; } }
        /// <summary>
        /// The alias tb matches the alias used by the child queries, so filter text written for one
        /// fits the other.
        /// </summary>
        public string _SelectSQL { get { return @"select * from tbPayItemDeductionBeneficiary as tb"; } }



        /// <summary>
        /// Drops "?" and "=" and turns "&amp;" into spaces, so keys and values run together:
        /// EntryID 5 and PayItemFK 3 give "UserEntryID5 PayItemFK3 ...".
        /// </summary>
        public override string ToString() { return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", " ").Replace("=", ""); }
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so referenced rows are loaded and nested. Single
            // quotes get a backslash and each ASCII hyphen becomes a look-alike hyphen character.
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", " ").Replace("=", "=").Replace("'", @"\'")
                .Replace("-", "‑");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Only a positive EntryID gives the leading "?UserEntryID=". Otherwise the text starts
            // with "&". Required keys below 1 and null nullable keys are left out, other null
            // values are written as "=null", and the result always ends with "&". With withParents
            // each present key is replaced by the parent's own full string, which needs the parent
            // row to exist because the loaded object is used directly. Dates use the current
            // culture.
            return ""
            + (EntryID < 1 ? "" : "?UserEntryID=" + EntryID.ToString() + "")
            + (PayItemFK < 1 ? "" : withParents ? "&PayItem=" + this.PayItemPayItemFK.ToStringUrlParameters(withParents) + "" : "&PayItemFK=" + PayItemFK.ToString() + "")
            + (EmployeeFK < 1 ? "" : withParents ? "&Employee=" + this.EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "" : "&EmployeeFK=" + EmployeeFK.ToString() + "")
            + (DeductionBeneficiaryFK < 1 ? "" : withParents ? "&CustomerDeductionBeneficiary=" + this.CustomerDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + "" : "&DeductionBeneficiaryFK=" + DeductionBeneficiaryFK.ToString() + "")
            + "&DateStarted=" + DateStarted.ToString() + ""
            + (!DateStopped.HasValue ? "&DateStopped=null" : "&DateStopped=" + DateStopped.ToString() + "")
            + (!CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "")
            + (!CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "")
            + (!UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
            + (!UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
            + "&IsDeleted=" + IsDeleted.ToString() + ""
            + "&SysRowVersion=" + SysRowVersion.ToString() + ""
            + (string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "")
            + (string.IsNullOrEmpty(DeductionID) ? "&DeductionID=null" : "&DeductionID=" + DeductionID + "")
            + (!DeductionBeneficiaryAccountFK.HasValue ? "" : withParents ? "&CustomerBankAccountDeductionBeneficiaryAccount=" + this.CustomerBankAccountDeductionBeneficiaryAccountFK.ToStringUrlParameters(withParents) + "" : "&DeductionBeneficiaryAccountFK=" + DeductionBeneficiaryAccountFK.ToString() + "")
            + (!FixedAmount.HasValue ? "&FixedAmount=null" : "&FixedAmount=" + FixedAmount.ToString() + "")
            + (!ParentPercent.HasValue ? "&ParentPercent=null" : "&ParentPercent=" + ParentPercent.ToString() + "")
            + (!ParentPayItemFK.HasValue ? "" : withParents ? "&PayItemParentPayItem=" + this.PayItemParentPayItemFK.ToStringUrlParameters(withParents) + "" : "&ParentPayItemFK=" + ParentPayItemFK.ToString() + "")
            + (string.IsNullOrEmpty(Notes) ? "&Notes=null" : "&Notes=" + Notes + "")
            + (!PayGradeFK.HasValue ? "" : withParents ? "&PayGradePayGrade=" + this.PayGradePayGradeFK.ToStringUrlParameters(withParents) + "" : "&PayGradeFK=" + PayGradeFK.ToString() + "")
            + (!StaffLoanRequestFK.HasValue ? "" : withParents ? "&StaffLoanRequestStaffLoanRequest=" + this.StaffLoanRequestStaffLoanRequestFK.ToStringUrlParameters(withParents) + "" : "&StaffLoanRequestFK=" + StaffLoanRequestFK.ToString() + "")
            + "&";
        }
        /// <summary>
        /// Removes "?" and every "&amp;", so pairs are joined with no separator:
        /// "UserEntryID=5PayItemFK=3...".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("&", ""); }


        /// <summary>
        /// Reads the pay-history rows pointing at this EntryID. sqlFilter is appended after a
        /// space, so it must continue the WHERE clause or add ordering through alias tb: "AND
        /// tb.IsDeleted = 0" gives "... = 5 AND tb.IsDeleted = 0". Results are not cached, so each
        /// call queries again.
        /// </summary>
        public virtual async Task<ICollection<PayHistory>> PayHistoryPayItemDeductionBeneficiaryFKs(string sqlFilter = "")
        {
            return DTO.PayHistory_X("SELECT * FROM tbPayHistory tb WHERE tb.PayItemDeductionBeneficiaryFK = " + EntryID + " " + sqlFilter);
        }


        public virtual async Task<ICollection<PayHistoryPreviousYearsArrears>> PayHistoryPreviousYearsArrearsPayItemDeductionBeneficiaryFKs(string sqlFilter = "")
        {
            // Same pattern as PayHistoryPayItemDeductionBeneficiaryFKs, for the previous-years
            // arrears table.
            return DTO.PayHistoryPreviousYearsArrears_X("SELECT * FROM tbPayHistoryPreviousYearsArrears tb WHERE tb.PayItemDeductionBeneficiaryFK = " + EntryID + " " + sqlFilter);
        }

        /// <summary>
        /// Cache for PayItemPayItemFK. Once filled it is kept even if PayItemFK changes. When no
        /// row is found it stays null and the next read queries again.
        /// </summary>
        PayItem _DBPayItemPayItemFK;
        [InverseProperty("PayItemDeductionBeneficiaryPayItemFKs"), ForeignKey("PayItemFK")]
        public virtual PayItem PayItemPayItemFK
        {
            get
            {
                // A key below 1 means no reference, so no query runs.
                if (PayItemFK < 1) return null;
                return _DBPayItemPayItemFK ?? (_DBPayItemPayItemFK = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID = " + PayItemFK.ToString()).FirstOrDefault());
            }
        }

        Employee _DBEmployeeEmployeeFK;
        [ForeignKey("EmployeeFK"), InverseProperty("PayItemDeductionBeneficiaryEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                if (EmployeeFK < 1) return null;
                // Loads once through the same cache-or-query pattern as PayItemPayItemFK, keyed by
                // EmployeeFK.
                return _DBEmployeeEmployeeFK ?? (_DBEmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault());
            }
        }

        Customer _DBCustomerDeductionBeneficiaryFK;
        [InverseProperty("PayItemDeductionBeneficiaryDeductionBeneficiaryFKs"), ForeignKey("DeductionBeneficiaryFK")]
        public virtual Customer CustomerDeductionBeneficiaryFK
        {
            get
            {
                if (DeductionBeneficiaryFK < 1) return null;
                // Customer lookup for the beneficiary. It is cached the same way and skipped when
                // DeductionBeneficiaryFK is below 1.
                return _DBCustomerDeductionBeneficiaryFK ?? (_DBCustomerDeductionBeneficiaryFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + DeductionBeneficiaryFK.ToString()).FirstOrDefault());
            }
        }

        CustomerBankAccount _DBCustomerBankAccountDeductionBeneficiaryAccountFK;
        [ForeignKey("DeductionBeneficiaryAccountFK"), InverseProperty("PayItemDeductionBeneficiaryDeductionBeneficiaryAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountDeductionBeneficiaryAccountFK
        {
            get
            {
                // For nullable keys only null means absent, so a stored 0 still runs a query.
                if (!DeductionBeneficiaryAccountFK.HasValue) return null;
                return _DBCustomerBankAccountDeductionBeneficiaryAccountFK ?? (_DBCustomerBankAccountDeductionBeneficiaryAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + DeductionBeneficiaryAccountFK.ToString()).FirstOrDefault());
            }
        }

        PayItem _DBPayItemParentPayItemFK;
        [InverseProperty("PayItemDeductionBeneficiaryParentPayItemFKs"), ForeignKey("ParentPayItemFK")]
        public virtual PayItem PayItemParentPayItemFK
        {
            get
            {
                if (!ParentPayItemFK.HasValue) return null;
                // The parent pay item uses its own cache field, separate from PayItemPayItemFK,
                // even when both keys name the same row.
                return _DBPayItemParentPayItemFK ?? (_DBPayItemParentPayItemFK = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID = " + ParentPayItemFK.ToString()).FirstOrDefault());
            }
        }

        PayGrade _DBPayGradePayGradeFK;
        [ForeignKey("PayGradeFK"), InverseProperty("PayItemDeductionBeneficiaryPayGradeFKs")]
        public virtual PayGrade PayGradePayGradeFK
        {
            get
            {
                if (!PayGradeFK.HasValue) return null;
                return _DBPayGradePayGradeFK ?? (_DBPayGradePayGradeFK = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE EntryID = " + PayGradeFK.ToString()).FirstOrDefault());
            }
        }

        StaffLoanRequest _DBStaffLoanRequestStaffLoanRequestFK;
        [ForeignKey("StaffLoanRequestFK"), InverseProperty("PayItemDeductionBeneficiaryStaffLoanRequestFKs")]
        public virtual StaffLoanRequest StaffLoanRequestStaffLoanRequestFK
        {
            get
            {
                if (!StaffLoanRequestFK.HasValue) return null;
                return _DBStaffLoanRequestStaffLoanRequestFK ?? (_DBStaffLoanRequestStaffLoanRequestFK = DTO.StaffLoanRequest_X("SELECT * FROM tbStaffLoanRequest WHERE EntryID = " + StaffLoanRequestFK.ToString()).FirstOrDefault());
            }
        }


        /// <summary>
        /// Anyone can assign the procedure name, but only this class can read it. A new value
        /// affects every command built afterwards by any instance.
        /// </summary>
        public static string SysDataSP
        {
            private get { return SysDataSqlRepoData; }
            set { SysDataSqlRepoData = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session user id and session id come from the current session, and search passes
            // through Utils.valNull. Paging numbers use the invariant culture. With pageNo 2 and
            // pageSize 25 the command ends ", @PageNo=2, @PageSize=25".
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            // The row-navigation builders differ only in their last parameter name. id goes out as
            // the value of @First here, @Last, @Previous or @Next in the others.
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search) + ", @First=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search) + ", @Last=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search) + ", @Previous=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search) + ", @Next=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Primary key. It is emitted as UserEntryID and used as the key in both child queries.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Emitted as is by ToStringUrlParameters, never as "null".
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public int? DeductionBeneficiaryAccountFK { get; set; }
        /// <summary>
        /// Required key, where 0 means unset. The nullable keys below use null for that instead.
        /// </summary>
        public int DeductionBeneficiaryFK { get; set; }
        public string DeductionID { get; set; }
        public int EmployeeFK { get; set; }
        /// <summary>
        /// FixedAmount and ParentPercent are written as "null" when unset, never left out.
        /// </summary>
        public decimal? FixedAmount { get; set; }
        public int? ParentPayItemFK { get; set; }
        public decimal? ParentPercent { get; set; }
        public int? PayGradeFK { get; set; }
        public int PayItemFK { get; set; }
        public int? StaffLoanRequestFK { get; set; }
    }
}
