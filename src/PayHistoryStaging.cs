using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in PayHistoryStaging.Mapped.cs
    [Table("tbPayHistoryStaging", Schema = "dbo")]
    #endif
    public partial class PayHistoryStaging
    {
        #region Generated properties 

        #region EntryID
        /// <summary>
        /// Written as 0 when below 1, so a new, unsaved row still renders an EntryID segment.
        /// </summary>
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int EntryID { get; set; }
        #endif
        #endregion EntryID
        #region PayItemFK
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int PayItemFK { get; set; }
        #endif
        #endregion PayItemFK
        #region Amount
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public decimal Amount { get; set; }
        #endif
        #endregion Amount
        #region EmployeeFK
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int EmployeeFK { get; set; }
        #endif
        #endregion EmployeeFK
        #region PayGradeFK
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int PayGradeFK { get; set; }
        #endif
        #endregion PayGradeFK
        #region pYear
        /// <summary>
        /// Plain int here, while the search filter uses short and byte for year and month.
        /// </summary>
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int pYear { get; set; }
        #endif
        #endregion pYear
        #region pMonth
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int pMonth { get; set; }
        #endif
        #endregion pMonth
        #region DeductionBeneficiaryAccountFK
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int? DeductionBeneficiaryAccountFK { get; set; }
        #endif
        #endregion DeductionBeneficiaryAccountFK
        #region PayGradeAmountFK
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int? PayGradeAmountFK { get; set; }
        #endif
        #endregion PayGradeAmountFK
        #region PayItemDeductionBeneficiaryFK
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int? PayItemDeductionBeneficiaryFK { get; set; }
        #endif
        #endregion PayItemDeductionBeneficiaryFK
        #region PayItemScheduleFK
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int? PayItemScheduleFK { get; set; }
        #endif
        #endregion PayItemScheduleFK
        #region PayGradeEmployeeFK
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int? PayGradeEmployeeFK { get; set; }
        #endif
        #endregion PayGradeEmployeeFK
        #region EmployeeStagingFK
        /// <summary>
        /// Non-nullable, yet the rendering skips it when below 1, like the other required keys.
        /// </summary>
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int EmployeeStagingFK { get; set; }
        #endif
        #endregion EmployeeStagingFK
        #region CreatedBy
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int? CreatedBy { get; set; }
        #endif
        #endregion CreatedBy
        #region CreatedOn
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public DateTime? CreatedOn { get; set; }
        #endif
        #endregion CreatedOn
        #region UpdatedBy
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public int? UpdatedBy { get; set; }
        #endif
        #endregion UpdatedBy
        #region UpdatedOn
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public DateTime? UpdatedOn { get; set; }
        #endif
        #endregion UpdatedOn
        #region IsDeleted
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public bool IsDeleted { get; set; }
        #endif
        #endregion IsDeleted
        #region SysRowVersion
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public long SysRowVersion { get; set; }
        #endif
        #endregion SysRowVersion
        #region SysRef
        /// <summary>
        /// Rendered as "null" when empty, so an empty string and a null value cannot be told apart
        /// in the URL text.
        /// </summary>
        #if REPEAT // built in PayHistoryStaging.Mapped.cs
        public string SysRef { get; set; }
        #endif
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
                (Amount == 0 ? "Amount=0/" : "Amount=" + Amount.ToString() + "/") +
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
