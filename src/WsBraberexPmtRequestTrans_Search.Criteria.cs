/*
 * Holds search criteria for payment-request transaction records and turns them into a T-SQL "exec"
 * statement for the procedure named in SysDataSP. Each column has a _1 and a _2 property. The _2
 * versions of the numeric, amount and date columns carry a GenericCompare check so that they act
 * as the upper end of a range starting at _1. Search reads the session user and session ID, fixes
 * the action to Filter, and appends a named parameter for each non-null criterion it handles.
 * Numbers, amounts and dates are first converted to text before going through Utils.valNull.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsBraberexPmtRequestTrans_Search
    {
        //Start: Scalar properties
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }



        /// <summary>
        /// Like every digits-only rule here, this rejects negative values but accepts null, which
        /// leaves the filter unset.
        /// </summary>
        [Display(Name = "WsBraberexPmtRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsBraberexPmtRequestFK_1 { get; set; }



        [Display(Name = "uniqueId")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? uniqueId_1 { get; set; }



        /// <summary>
        /// MaxLength fails validation once the bound text is longer than 10 characters. A null
        /// value passes.
        /// </summary>
        [MaxLength(10)]
        [Display(Name = "BankCode")]
        public string BankCode_1 { get; set; }



        [Display(Name = "AccountID")]
        [MaxLength(50)]
        public string AccountID_1 { get; set; }



        [Display(Name = "BeneficiaryName")]
        [MaxLength(150)]
        public string BeneficiaryName_1 { get; set; }



        [Display(Name = "Narration")]
        [MaxLength(50)]
        public string Narration_1 { get; set; }



        /// <summary>
        /// The display format keeps two decimal places when the amount is shown or edited, so 12.5
        /// appears as "12.50".
        /// </summary>
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }



        [Display(Name = "BeneficiaryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BeneficiaryFK_1 { get; set; }



        [MaxLength(10)]
        [Display(Name = "status")]
        public string status_1 { get; set; }



        [Display(Name = "message")]
        [MaxLength(150)]
        public string message_1 { get; set; }



        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1 { get; set; }



        [Display(Name = "EmployeeNetPayFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeNetPayFK_1 { get; set; }



        /// <summary>
        /// Shown and edited as day, abbreviated month and four-digit year, for example 05-Mar-2021,
        /// in the current culture's month names.
        /// </summary>
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "BraberexPostedDate")]
        public DateTime? BraberexPostedDate_1 { get; set; }




        /// <summary>
        /// The upper end of the EntryID range. Validation reports an error when this value is below
        /// EntryID_1, for example start 20 and end 15.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "WsBraberexPmtRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsBraberexPmtRequestFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsBraberexPmtRequestFK_2 { get; set; }


        [Display(Name = "uniqueId")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "uniqueId_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? uniqueId_2 { get; set; }


        [Display(Name = "BankCode")]
        [MaxLength(10)]
        public string BankCode_2 { get; set; }


        [Display(Name = "AccountID")]
        [MaxLength(50)]
        public string AccountID_2 { get; set; }


        [Display(Name = "BeneficiaryName")]
        [MaxLength(150)]
        public string BeneficiaryName_2 { get; set; }


        [Display(Name = "Narration")]
        [MaxLength(50)]
        public string Narration_2 { get; set; }


        /// <summary>
        /// This range check on Amount is a decimal comparison against Amount_1. It sits next to the
        /// same currency and two-decimal display rules as the lower end, so both ends render alike.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }


        [Display(Name = "BeneficiaryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BeneficiaryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BeneficiaryFK_2 { get; set; }


        [Display(Name = "status")]
        [MaxLength(10)]
        public string status_2 { get; set; }


        [Display(Name = "message")]
        [MaxLength(150)]
        public string message_2 { get; set; }


        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentFK_2 { get; set; }


        [Display(Name = "EmployeeNetPayFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeNetPayFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeNetPayFK_2 { get; set; }


        /// <summary>
        /// Upper end of the posted-date range, checked against BraberexPostedDate_1 in the same way
        /// as the numeric pairs.
        /// </summary>
        [Display(Name = "BraberexPostedDate")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BraberexPostedDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? BraberexPostedDate_2 { get; set; }


        //End: Scalar properties

        private string _sysDataSP = "WsBraberexPmtRequestTrans";
        /// <summary>
        /// Excluded from binding by the class attribute, so the procedure name comes from the field
        /// default or from code, never from a request.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            // Amounts are formatted with CultureInfo.InvariantCulture, so 1234.5 becomes "1234.5"
            // even on a server whose culture writes "1234,5". A comma there would split the value
            // into two tokens in the argument list. Dates go through Utils.ToDateString before
            // valNull, and integers use ToString before valNull with true.
            string result = ""
                + "exec " + SysDataSP + " @Action=N'Filter', @SessionUserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                    + (WsBraberexPmtRequestFK_1 == null ? "" : ",@WsBraberexPmtRequestFK_1=" + Utils.valNull(WsBraberexPmtRequestFK_1.ToString(), true))
                    + (WsBraberexPmtRequestFK_2 == null ? "" : ",@WsBraberexPmtRequestFK_2=" + Utils.valNull(WsBraberexPmtRequestFK_2.ToString(), true))
                    + (uniqueId_1 == null ? "" : ",@uniqueId_1=" + Utils.valNull(uniqueId_1.ToString(), true))
                    + (uniqueId_2 == null ? "" : ",@uniqueId_2=" + Utils.valNull(uniqueId_2.ToString(), true))
                    + (BankCode_1 == null ? "" : ",@BankCode_1=" + Utils.valNull(BankCode_1, false))
                    + (AccountID_1 == null ? "" : ",@AccountID_1=" + Utils.valNull(AccountID_1, false))
                    + (BeneficiaryName_1 == null ? "" : ",@BeneficiaryName_1=" + Utils.valNull(BeneficiaryName_1, false))
                    + (Narration_1 == null ? "" : ",@Narration_1=" + Utils.valNull(Narration_1, false))
                    + (Amount_1 == null ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (Amount_2 == null ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (BeneficiaryFK_1 == null ? "" : ",@BeneficiaryFK_1=" + Utils.valNull(BeneficiaryFK_1.ToString(), true))
                    + (BeneficiaryFK_2 == null ? "" : ",@BeneficiaryFK_2=" + Utils.valNull(BeneficiaryFK_2.ToString(), true))
                    + (status_1 == null ? "" : ",@status_1=" + Utils.valNull(status_1, false))
                    + (message_1 == null ? "" : ",@message_1=" + Utils.valNull(message_1, false))
                    + (IcePaymentFK_1 == null ? "" : ",@IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true))
                    + (IcePaymentFK_2 == null ? "" : ",@IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true))
                    + (EmployeeNetPayFK_1 == null ? "" : ",@EmployeeNetPayFK_1=" + Utils.valNull(EmployeeNetPayFK_1.ToString(), true))
                    + (EmployeeNetPayFK_2 == null ? "" : ",@EmployeeNetPayFK_2=" + Utils.valNull(EmployeeNetPayFK_2.ToString(), true))
                    + (BraberexPostedDate_1 == null ? "" : ",@BraberexPostedDate_1=" + Utils.valNull(Utils.ToDateString(BraberexPostedDate_1)))
                    + (BraberexPostedDate_2 == null ? "" : ",@BraberexPostedDate_2=" + Utils.valNull(Utils.ToDateString(BraberexPostedDate_2)))
                ;
            // The text is returned, not executed. The caller decides how to run it and how to read
            // the rows it produces.
            return result;
        }
    }
}
