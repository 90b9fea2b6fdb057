using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    //tbPayHistoryStaging
    [Table("tbPayHistoryStaging", Schema = "dbo")]

    public partial class PayHistoryStaging
    {

        #region Public fields
        //Id,==================================================Id
        [Display(Name = "Id"), Key, DatabaseGenerated(DatabaseGeneratedOption.Identity),
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        //PayItemPayItemFK,==============================Pay Item
        [Display(Name = "Pay Item"), ForeignKey("PayItemPayItemFK"), Required,
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int PayItemFK { get; set; }

        //Amount,====================================Amount
        [Display(Name = "Amount"), Required, DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal Amount { get; set; }

        //EmployeeEmployeeFK,============================Employee
        [Display(Name = "Employee"), Required,
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EmployeeFK { get; set; }

        //PayGradePayGradeFK,============================Pay Grade
        [Display(Name = "Pay Grade"), Required,
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int PayGradeFK { get; set; }

        //pYear,====================================p Year
        [Display(Name = "p Year"), Required,
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int pYear { get; set; }

        //pMonth,================================p Month
        [Display(Name = "p Month"), Required,
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int pMonth { get; set; }

        //DeductionBeneficiaryAccountFK,========Deduction Beneficiary Account
        [Display(Name = "Deduction Beneficiary Account"),
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryAccountFK { get; set; }

        //PayGradeAmountPayGradeAmountFK,=============Pay Grade Amount
        [Display(Name = "Pay Grade Amount"),
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeAmountFK { get; set; }

        //PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK,=PayItemDeductionBeneficiary
        [Display(Name = "Pay Item Deduction Beneficiary"),
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemDeductionBeneficiaryFK { get; set; }

        //PayItemSchedulePayItemScheduleFK,============Pay Item Schedule
        [Display(Name = "Pay Item Schedule"),
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemScheduleFK { get; set; }

        //PayGradeEmployeePayGradeEmployeeFK,========Pay Grade Employee
        [Display(Name = "Pay Grade Employee"),
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeEmployeeFK { get; set; }

        //EmployeeStagingEmployeeStagingFK,============Employee Staging
        [Display(Name = "Employee Staging"), Required,
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EmployeeStagingFK { get; set; }

        //CreatedBy,====================================Created By
        [Display(Name = "Created By"),
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        //CreatedOn,====================================Created On
        [Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        //UpdatedBy,====================================Updated By
        [Display(Name = "Updated By"),
        RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        //UpdatedOn,====================================Updated On
        [Display(Name = "Updated On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        //IsDeleted,====================================Deleted?
        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        //SysRowVersion,========================Sys Row Version
        [Display(Name = "Sys Row Version"), System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }

        //SysRef,========================Sys Ref
        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }


        #endregion Public fields

        public string _ModelName
        {
            get
            {
                // Comes from the enum member's name, so renaming that member changes this value.
                return MyCode.Utils.Enm.PayHistoryStaging.ToString();
            }
        }
        public string _TableName
        {
            get
            {
                return "tbPayHistoryStaging";
            }
        }
        public string _SelectSQL
        {
            get
            {
                // Ends at "@EntryID=", so the caller must append the numeric id before the text
                // can be run.
                return "exec " + SysDataSP + ".dbo.sp_Table @TableN ='tbPayHistoryStaging', @EntryID=";
            }
        }


        /// <summary>
        /// Turns "&amp;amp;" into "&amp;" and "?amp;" into "?" and removes the marker. The last
        /// pair still ends in "&amp;", as in "?EntryID=5&amp;...&amp;SysRowVersion=0&amp;".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("?amp;", "?").Replace("illum_odit", "");
        }
        /// <summary>
        /// withParents defaults to true here but to false in ToStringUrlParameters, so this form
        /// loads and inlines the linked records by default. The replacements run on the whole
        /// string, nested parent text included. The EntryID= and Search= keys are renamed on top of
        /// the "&amp;" and "?" conversion.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?amp;", "?").Replace("ApplicationId=1", "appid=APP_ID_PLACEHOLDER").Replace("EntryID=", "sort=").Replace("Search=", "search=");
        }
        /// <summary>
        /// Builds "?amp;" then one "name=value&amp;amp;" pair per field, then the trailing marker
        /// "illum_odit", which the other renderers strip. Int keys below 1, null nullables and an
        /// Amount below 1 are left out, so an Amount of 0.50 is dropped. IsDeleted and
        /// SysRowVersion are always written. Example: EntryID 5, PayItemFK 3, Amount 12.50m, others
        /// empty, IsDeleted false, SysRowVersion 0 gives
        /// "?amp;EntryID=5&amp;amp;PayItemFK=3&amp;amp;Amount=12.50&amp;amp;IsDeleted=False&amp;amp;SysRowVersion=0&amp;amp;illum_odit".
        /// With withParents, each present key inlines the linked record's own rendering, so each
        /// one reads its loader and may run a query.
        /// </summary>
        #if REPEAT // built in PayHistoryStaging.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?amp;" +
            (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&amp;") +
            (PayItemFK < 1 ? "" : withParents ? "PayItemPayItemFK=" + PayItemPayItemFK.ToStringUrlParameters(withParents) + "&amp;" : "PayItemFK=" + PayItemFK.ToString() + "&amp;") +
            (Amount == 0 ? "" : "Amount=" + Amount.ToString() + "&amp;") +
            (EmployeeFK < 1 ? "" : withParents ? "EmployeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&amp;" : "EmployeeFK=" + EmployeeFK.ToString() + "&amp;") +
            (PayGradeFK < 1 ? "" : withParents ? "PayGradePayGradeFK=" + PayGradePayGradeFK.ToStringUrlParameters(withParents) + "&amp;" : "PayGradeFK=" + PayGradeFK.ToString() + "&amp;") +
            (pYear < 1 ? "" : "pYear=" + pYear.ToString() + "&amp;") +
            (pMonth < 1 ? "" : "pMonth=" + pMonth.ToString() + "&amp;") +
            (DeductionBeneficiaryAccountFK == null ? "" : withParents ? "DeductionBeneficiaryAccountFK=" + CustomerBankAccountDeductionBeneficiaryAccountFK.ToStringUrlParameters(withParents) + "&amp;" : "DeductionBeneficiaryAccountFK=" + DeductionBeneficiaryAccountFK.ToString() + "&amp;") +
            (PayGradeAmountFK == null ? "" : withParents ? "PayGradeAmountFK=" + PayGradeAmountPayGradeAmountFK.ToStringUrlParameters(withParents) + "&amp;" : "PayGradeAmountFK=" + PayGradeAmountFK.ToString() + "&amp;") +
            (PayItemDeductionBeneficiaryFK == null ? "" : withParents ? "PayItemDeductionBeneficiaryFK=" + PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + "&amp;" : "PayItemDeductionBeneficiaryFK=" + PayItemDeductionBeneficiaryFK.ToString() + "&amp;") +
            (PayItemScheduleFK == null ? "" : withParents ? "PayItemScheduleFK=" + PayItemSchedulePayItemScheduleFK.ToStringUrlParameters(withParents) + "&amp;" : "PayItemScheduleFK=" + PayItemScheduleFK.ToString() + "&amp;") +
            (PayGradeEmployeeFK == null ? "" : withParents ? "PayGradeEmployeeFK=" + PayGradeEmployeePayGradeEmployeeFK.ToStringUrlParameters(withParents) + "&amp;" : "PayGradeEmployeeFK=" + PayGradeEmployeeFK.ToString() + "&amp;") +
            (EmployeeStagingFK < 1 ? "" : withParents ? "EmployeeStagingEmployeeStagingFK=" + EmployeeStagingEmployeeStagingFK.ToStringUrlParameters(withParents) + "&amp;" : "EmployeeStagingFK=" + EmployeeStagingFK.ToString() + "&amp;") +
            (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&amp;") +
            (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&amp;") +
            (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&amp;") +
            (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&amp;") +
            "IsDeleted=" + IsDeleted.ToString() + "&amp;" +
            "SysRowVersion=" + SysRowVersion.ToString() + "&amp;" +
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&amp;") + "illum_odit";
        }
        #endif
        /// <summary>
        /// All three separators are removed, so pairs run together, for example
        /// "EntryID=5PayItemFK=3Amount=12.50IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?amp;", "").Replace("illum_odit", "").Replace("&amp;", "");
        }


        //PayItems
        [ForeignKey("PayItemFK"), InverseProperty("PayHistoryStagingPayItemFKs")]
        public virtual PayItem PayItemPayItemFK
        {
            get
            {
                // The key is below 1, so no query runs and null is returned. Otherwise the first
                // read fetches the row and keeps it in payItem. Later reads return that cached
                // object even if PayItemFK has changed since. The lookup takes element [0], so it
                // assumes the id matches at least one row.
                if (this.PayItemFK < 1) { return null; }
                else { return payItem == null ? payItem = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID=" + PayItemFK.ToString()).FirstOrDefault() : payItem; }
            }
        }
        //Employees
        [ForeignKey("EmployeeFK"), InverseProperty("PayHistoryStagingEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                // Same rule as PayItemPayItemFK: an EmployeeFK below 1 gives null, and the first
                // found row is cached in employee.
                if (this.EmployeeFK < 1) { return null; }
                else { return employee == null ? employee = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault() : employee; }
            }
        }
        //PayGrades
        [ForeignKey("PayGradeFK"), InverseProperty("PayHistoryStagingPayGradeFKs")]
        public virtual PayGrade PayGradePayGradeFK
        {
            get
            {
                // A PayGradeFK below 1 gives null. Otherwise the first row found is cached in
                // payGrade and is not refreshed if the key changes.
                if (this.PayGradeFK < 1) { return null; }
                else { return payGrade == null ? payGrade = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE EntryID=" + PayGradeFK.ToString()).FirstOrDefault() : payGrade; }
            }
        }
        //CustomerBankAccounts
        [ForeignKey("DeductionBeneficiaryAccountFK"), InverseProperty("PayHistoryStagingDeductionBeneficiaryAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountDeductionBeneficiaryAccountFK
        {
            get
            {
                // Only null is tested here, unlike the int keys, so a value of 0 or less still
                // runs a lookup and relies on [0].
                if (this.DeductionBeneficiaryAccountFK == null) { return null; }
                else { return customerBankAccount == null ? customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + DeductionBeneficiaryAccountFK.ToString()).FirstOrDefault() : customerBankAccount; }
            }
        }
        //PayGradeAmounts
        [ForeignKey("PayGradeAmountFK"), InverseProperty("PayHistoryStagingPayGradeAmountFKs")]
        public virtual PayGradeAmount PayGradeAmountPayGradeAmountFK
        {
            get
            {
                if (this.PayGradeAmountFK == null) { return null; }
                else { return payGradeAmount == null ? payGradeAmount = DTO.PayGradeAmount_X("SELECT * FROM tbPayGradeAmount WHERE EntryID=" + PayGradeAmountFK.ToString()).FirstOrDefault() : payGradeAmount; }
            }
        }
        //PayItemDeductionBeneficiaries
        [ForeignKey("PayItemDeductionBeneficiaryFK"), InverseProperty("PayHistoryStagingPayItemDeductionBeneficiaryFKs")]
        public virtual PayItemDeductionBeneficiary PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK
        {
            get
            {
                if (this.PayItemDeductionBeneficiaryFK == null) { return null; }
                else { return payItemDeductionBeneficiary == null ? payItemDeductionBeneficiary = DTO.PayItemDeductionBeneficiary_X("SELECT * FROM tbPayItemDeductionBeneficiary WHERE EntryID=" + PayItemDeductionBeneficiaryFK.ToString()).FirstOrDefault() : payItemDeductionBeneficiary; }
            }
        }
        //PayItemSchedules
        [ForeignKey("PayItemScheduleFK"), InverseProperty("PayHistoryStagingPayItemScheduleFKs")]
        public virtual PayItemSchedule PayItemSchedulePayItemScheduleFK
        {
            get
            {
                if (this.PayItemScheduleFK == null) { return null; }
                else { return payItemSchedule == null ? payItemSchedule = DTO.PayItemSchedule_X("SELECT * FROM tbPayItemSchedule WHERE EntryID=" + PayItemScheduleFK.ToString()).FirstOrDefault() : payItemSchedule; }
            }
        }
        //PayGradeEmployees
        [ForeignKey("PayGradeEmployeeFK"), InverseProperty("PayHistoryStagingPayGradeEmployeeFKs")]
        public virtual PayGradeEmployee PayGradeEmployeePayGradeEmployeeFK
        {
            get
            {
                if (this.PayGradeEmployeeFK == null) { return null; }
                else { return payGradeEmployee == null ? payGradeEmployee = DTO.PayGradeEmployee_X("SELECT * FROM tbPayGradeEmployee WHERE EntryID=" + PayGradeEmployeeFK.ToString()).FirstOrDefault() : payGradeEmployee; }
            }
        }
        //EmployeeStagings
        [ForeignKey("EmployeeStagingFK"), InverseProperty("PayHistoryStagingEmployeeStagingFKs")]
        public virtual EmployeeStaging EmployeeStagingEmployeeStagingFK
        {
            get
            {
                // An EmployeeStagingFK below 1 gives null. The loaded row is cached in
                // employeeStaging for later reads.
                if (this.EmployeeStagingFK < 1) { return null; }
                else { return employeeStaging == null ? employeeStaging = DTO.EmployeeStaging_X("SELECT * FROM tbEmployeeStaging WHERE EntryID=" + EmployeeStagingFK.ToString()).FirstOrDefault() : employeeStaging; }
            }
        }


        #region SP
        /// <summary>
        /// Static, so one value is shared by every instance and every request. Setting SysDataSP
        /// changes the prefix of every command built by this class afterwards.
        /// </summary>
        static string sysDataSp = MyCode.Utils.DataCure;
        /// <summary>
        /// Only this class can read it back; other code can only replace it.
        /// </summary>
        public static string SysDataSP { private get { return sysDataSp; } set { sysDataSp = value; } }

        /// <summary>
        /// Doubles each single quote so the text stays inside the '...' literal it is placed in.
        /// For example, O'Neil becomes O''Neil. A null result from the conversion becomes an empty
        /// string.
        /// </summary>
        private static string QuoteText(string value)
        {
            string text = Convert.ToString(value);
            return text == null ? "" : text.Replace("'", "''");
        }


        /// <summary>
        /// The session user and session ids fall back to "0" when not set. Page numbers use
        /// invariant culture so no group separators end up in the command. Defaults are page 1 of
        /// 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + ".dbo.sp_Table @TableN='tbPayHistoryStaging', @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search='" + QuoteText(search) + "', @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + ".dbo.sp_Table @TableN='tbPayHistoryStaging', @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search='" + QuoteText(search) + "', @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + ".dbo.sp_Table @TableN='tbPayHistoryStaging', @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search='" + QuoteText(search) + "', @EntryID=-1, @LId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + ".dbo.sp_Table @TableN='tbPayHistoryStaging', @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search='" + QuoteText(search) + "', @EntryID=-2, @LId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + ".dbo.sp_Table @TableN='tbPayHistoryStaging', @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search='" + QuoteText(search) + "', @EntryID=-3, @LId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endregion SP


        #region Private fields
        /// <summary>
        /// Cache fields for the lazy loaders above. Each stays null until its loader first finds a
        /// row, and nothing here clears it.
        /// </summary>
        private PayItem payItem;
        private Employee employee;
        private PayGrade payGrade;
        private CustomerBankAccount customerBankAccount;
        private PayGradeAmount payGradeAmount;
        private PayItemDeductionBeneficiary payItemDeductionBeneficiary;
        private PayItemSchedule payItemSchedule;
        private PayGradeEmployee payGradeEmployee;
        private EmployeeStaging employeeStaging;
        #endregion Private fields
        // Columns BusinessLogic.PayGrade-PayHistoryStaging.cs reads on PayHistoryStaging.
        public string Notes { get; set; }
        public DateTime PayGradeEmployeeEndDate { get; set; }
        public DateTime PayGradeEmployeeStartDate { get; set; }
        public DateTime? PayItemScheduleEndDate { get; set; }
        public DateTime? PayItemScheduleStartDate { get; set; }
        public string SupportFK { get; set; }
    }
}
