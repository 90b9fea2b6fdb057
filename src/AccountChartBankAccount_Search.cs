/*
 * Holds the optional start and end values of a search form over account-chart bank-account entries
 * and turns them into one text command that executes a stored procedure. MVC model binding fills
 * the _1 and _2 properties from the request. The attributes validate each value and pair each end
 * value with its start value. Search() then writes every non-null value as a named procedure
 * parameter after two session-based parameters. SysDataSP names the procedure, and model binding
 * never sets it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC binding means a posted form field of that name is ignored, so
    /// the procedure name keeps the field's initial value unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AccountChartBankAccount_Search
    {
        // -------------------------------------------------------
        // Entries for Search 
        // -------------------------------------------------------

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Start values are nullable so that a blank form field stays null, and Search() then
        /// leaves the matching parameter out of the command entirely.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AccountChartFK")]
        public int? AccountChartFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankFK")]
        public int? BankFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }

        /// <summary>
        /// The display format shows a two-digit day, a three-letter month and a four-digit year,
        /// and ApplyFormatInEditMode makes edit inputs render with that same pattern as well.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        // -------------------------------------------------------
        // End Points for Search 
        // -------------------------------------------------------
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Each end value carries a GenericCompare attribute that names its matching _1 property
        /// and the GreaterThanOrEqual operator. For example, a start of 10 and an end of 4 is
        /// configured to produce the message that the end value must be greater than or equal to
        /// the start value.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AccountChartFK")]
        [GenericCompare(CompareToPropertyName = "AccountChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AccountChartFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankFK")]
        [GenericCompare(CompareToPropertyName = "BankFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankFK_2 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerBankAccountFK_2 { get; set; }

        /// <summary>
        /// Date end points are paired with their start dates in the same way and use the same error
        /// message for a range whose end comes before its start.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2 { get; set; }

        // -----------------------------------------------------------
        // SearchProcedure Stored Proc Code
        // -----------------------------------------------------------

        private string _sysDataSP = "dbo.spAR_SearchAccountChartBankAccount";
        
        /// <summary>
        /// The procedure name can be set publicly but read only inside this class, so outside code
        /// can change which procedure Search() runs without reading the current name.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return this._sysDataSP;
            }
            set
            {
                this._sysDataSP = value;
            }
        }
       
        // -----------------------------------------------------------
        // Search with the current values in the property fields
        // -----------------------------------------------------------
        public string Search()
        {
            // Builds the command by appending ", @Name = value" only for non-null properties, so
            // the fixed @SysUserFK and @SessionID parameters always come first. Numbers pass
            // through Utils.valNull with true as the second argument, and dates pass first through
            // Utils.ToDateString. With only EntryID_1 = 5 set, the result is the exec of the
            // procedure, the two quoted session values, then ", @EntryID_1 = " followed by what
            // valNull returns for "5". Both session values are read with "0" as the second
            // argument.
            return "exec " + this.SysDataSP +
                    " @SysUserFK = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" +
                    ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                     (this.EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +
                     (this.EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
                     (this.AccountChartFK_1 == null ? "" : ", @AccountChartFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.AccountChartFK_1.ToString(), true)) +
                     (this.AccountChartFK_2 == null ? "" : ", @AccountChartFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.AccountChartFK_2.ToString(), true)) +
                     (this.BankFK_1 == null ? "" : ", @BankFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.BankFK_1.ToString(), true)) +
                     (this.BankFK_2 == null ? "" : ", @BankFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.BankFK_2.ToString(), true)) +
                     (this.CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true)) +
                     (this.CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true)) +
                     (this.DateStarted_1 == null ? "" : ", @DateStarted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_1))) +
                     (this.DateStarted_2 == null ? "" : ", @DateStarted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_2))) +
                     (this.DateStopped_1 == null ? "" : ", @DateStopped_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStopped_1))) +
                     (this.DateStopped_2 == null ? "" : ", @DateStopped_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStopped_2)));
        }
    }
}
