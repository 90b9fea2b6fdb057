using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbPayHistoryStaging", Schema = "dbo")]
    public partial class PayHistoryStaging
    {
        #region Generated properties 

        #region EntryID
        /// <summary>
        /// Written as 0 when below 1, so a new, unsaved row still renders an EntryID segment.
        /// </summary>
        public int EntryID { get; set; }
        #endregion EntryID
        #region PayItemFK
        public int PayItemFK { get; set; }
        #endregion PayItemFK
        #region Amount
        public decimal Amount { get; set; }
        #endregion Amount
        #region EmployeeFK
        public int EmployeeFK { get; set; }
        #endregion EmployeeFK
        #region PayGradeFK
        public int PayGradeFK { get; set; }
        #endregion PayGradeFK
        #region pYear
        /// <summary>
        /// Plain int here, while the search filter uses short and byte for year and month.
        /// </summary>
        public int pYear { get; set; }
        #endregion pYear
        #region pMonth
        public int pMonth { get; set; }
        #endregion pMonth
        #region DeductionBeneficiaryAccountFK
        public int? DeductionBeneficiaryAccountFK { get; set; }
        #endregion DeductionBeneficiaryAccountFK
        #region PayGradeAmountFK
        public int? PayGradeAmountFK { get; set; }
        #endregion PayGradeAmountFK
        #region PayItemDeductionBeneficiaryFK
        public int? PayItemDeductionBeneficiaryFK { get; set; }
        #endregion PayItemDeductionBeneficiaryFK
        #region PayItemScheduleFK
        public int? PayItemScheduleFK { get; set; }
        #endregion PayItemScheduleFK
        #region PayGradeEmployeeFK
        public int? PayGradeEmployeeFK { get; set; }
        #endregion PayGradeEmployeeFK
        #region EmployeeStagingFK
        /// <summary>
        /// Non-nullable, yet the rendering skips it when below 1, like the other required keys.
        /// </summary>
        public int EmployeeStagingFK { get; set; }
        #endregion EmployeeStagingFK
        #region CreatedBy
        public int? CreatedBy { get; set; }
        #endregion CreatedBy
        #region CreatedOn
        public DateTime? CreatedOn { get; set; }
        #endregion CreatedOn
        #region UpdatedBy
        public int? UpdatedBy { get; set; }
        #endregion UpdatedBy
        #region UpdatedOn
        public DateTime? UpdatedOn { get; set; }
        #endregion UpdatedOn
        #region IsDeleted
        public bool IsDeleted { get; set; }
        #endregion IsDeleted
        #region SysRowVersion
        public long SysRowVersion { get; set; }
        #endregion SysRowVersion
        #region SysRef
        /// <summary>
        /// Rendered as "null" when empty, so an empty string and a null value cannot be told apart
        /// in the URL text.
        /// </summary>
        public string SysRef { get; set; }
        #endregion SysRef


        #endregion Generated properties 

        #region generated Navigation properties


        /// <summary>
        /// Backing fields for the parent records that the withParents rendering reads through the
        /// matching properties. Each field name joins the parent type with the key it resolves.
        /// </summary>
        PayItem _PayItemPayItemFK;
        Employee _EmployeeEmployeeFK;
        PayGrade _PayGradePayGradeFK;
        CustomerBankAccount _CustomerBankAccountDeductionBeneficiaryAccountFK;
        PayGradeAmount _PayGradeAmountPayGradeAmountFK;
        PayItemDeductionBeneficiary _PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK;
        PayItemSchedule _PayItemSchedulePayItemScheduleFK;
        PayGradeEmployee _PayGradeEmployeePayGradeEmployeeFK;
        EmployeeStaging _EmployeeStagingEmployeeStagingFK;


        #endregion generated Navigation properties 

        #region generated toString UrlParameters

        /// <summary>
        /// Renders the row as slash-separated name=value segments, each ending in "/". With
        /// withParents set, each present foreign key is replaced by the parent's type name and that
        /// parent's own rendering, recursing with the same flag. Without it, the raw key is
        /// written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Segments follow the property order. Non-nullable keys below 1 and null nullable keys
            // are left out entirely. EntryID, Amount, pYear and pMonth are always written, with
            // "=0" when below 1. For example, Amount 0.5 gives "Amount=0/", while Amount 1500.25
            // gives "Amount=1500.25/" in the current culture's format. Audit fields write "null"
            // when unset. CreatedOn and UpdatedOn use the current culture's date format, so the
            // text differs between cultures. SysRef writes "null" for both null and empty values.
            string UrlParameters =
                "EntryID" + (EntryID >= 1 ? "=" + EntryID.ToString() + "/" : "=0/") +
                (PayItemFK < 1 ? "" : (withParents ? "PayItem/" + PayItemPayItemFK.ToStringUrlParameters(withParents) + "/" : "PayItemFK=" + PayItemFK.ToString() + "/")) +
                (Amount < 1 ? "Amount=0/" : "Amount=" + Amount.ToString() + "/") +
                (EmployeeFK < 1 ? "" : (withParents ? "Employee/" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "/" : "EmployeeFK=" + EmployeeFK.ToString() + "/")) +
                (PayGradeFK < 1 ? "" : (withParents ? "PayGrade/" + PayGradePayGradeFK.ToStringUrlParameters(withParents) + "/" : "PayGradeFK=" + PayGradeFK.ToString() + "/")) +
                (pYear < 1 ? "pYear=0/" : "pYear=" + pYear.ToString() + "/") +
                (pMonth < 1 ? "pMonth=0/" : "pMonth=" + pMonth.ToString() + "/") +
                (DeductionBeneficiaryAccountFK == null ? "" : (withParents ? "CustomerBankAccount/" + CustomerBankAccountDeductionBeneficiaryAccountFK.ToStringUrlParameters(withParents) + "/" : "DeductionBeneficiaryAccountFK=" + DeductionBeneficiaryAccountFK.ToString() + "/")) +
                (PayGradeAmountFK == null ? "" : (withParents ? "PayGradeAmount/" + PayGradeAmountPayGradeAmountFK.ToStringUrlParameters(withParents) + "/" : "PayGradeAmountFK=" + PayGradeAmountFK.ToString() + "/")) +
                (PayItemDeductionBeneficiaryFK == null ? "" : (withParents ? "PayItemDeductionBeneficiary/" + PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + "/" : "PayItemDeductionBeneficiaryFK=" + PayItemDeductionBeneficiaryFK.ToString() + "/")) +
                (PayItemScheduleFK == null ? "" : (withParents ? "PayItemSchedule/" + PayItemSchedulePayItemScheduleFK.ToStringUrlParameters(withParents) + "/" : "PayItemScheduleFK=" + PayItemScheduleFK.ToString() + "/")) +
                (PayGradeEmployeeFK == null ? "" : (withParents ? "PayGradeEmployee/" + PayGradeEmployeePayGradeEmployeeFK.ToStringUrlParameters(withParents) + "/" : "PayGradeEmployeeFK=" + PayGradeEmployeeFK.ToString() + "/")) +
                (EmployeeStagingFK < 1 ? "" : (withParents ? "EmployeeStaging/" + EmployeeStagingEmployeeStagingFK.ToStringUrlParameters(withParents) + "/" : "EmployeeStagingFK=" + EmployeeStagingFK.ToString() + "/")) +
                (CreatedBy == null ? "CreatedBy=null/" : "CreatedBy=" + CreatedBy.ToString() + "/") +
                (CreatedOn == null ? "CreatedOn=null/" : "CreatedOn=" + CreatedOn.ToString() + "/") +
                (UpdatedBy == null ? "UpdatedBy=null/" : "UpdatedBy=" + UpdatedBy.ToString() + "/") +
                (UpdatedOn == null ? "UpdatedOn=null/" : "UpdatedOn=" + UpdatedOn.ToString() + "/") +
                "IsDeleted=" + IsDeleted.ToString() + "/" +
                "SysRowVersion=" + SysRowVersion.ToString() + "/" +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=null/" : "SysRef=" + SysRef + "/") +
"";

            // A non-empty rendering always ends with "/" because every segment carries its own
            // trailing slash.
            return UrlParameters;
        }

        #endregion generated toString UrlParameters


    }
}
