/*
 * Holds the search criteria for pay history staging records and turns them into the text of a
 * T-SQL EXEC command. Each searchable column has a pair of nullable properties: the _1 property is
 * the range start and the _2 property is the range end, each backed by a private field that is
 * hidden from the debugger. MVC model binding fills these pairs from a request. The Bind attribute
 * keeps SysDataSP out of binding, so the procedure name stays at its default or at whatever server
 * code sets. Search then reads two session values and every filled property and returns the
 * command text; it does not run the command.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayHistoryStaging_Search
    {
    #region  

        /// <summary>
        /// PRIM
        /// </summary> 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? EntryID;

        [Display(Name = "EntryID")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            // The getters and setters only read and write the backing field. No check runs here,
            // so a value set from code is checked by the attributes only where model validation
            // runs.
            get
            {
                return EntryID;
            }
            set
            {
                EntryID = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayItemFK;

        /// <summary>
        /// Start of the PayItemFK range. It has the same digit-only rule as EntryID_1, and null
        /// means no lower bound is sent.
        /// </summary>
        [Display(Name = "PayItemFK")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemFK_1
        {
            get
            {
                return PayItemFK;
            }
            set
            {
                PayItemFK = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? Amount;

        /// <summary>
        /// Start of the Amount range. Unlike the integer fields it has no digit pattern, so
        /// fractions such as 12.5 are accepted. DisplayFormat shows that value as 12.50 in views
        /// and in edit boxes, with the current culture's decimal separator.
        /// </summary>
        [Display(Name = "Amount")]        
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Amount_1
        {
            get
            {
                return Amount;
            }
            set
            {
                Amount = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? EmployeeFK;

        [Display(Name = "EmployeeFK")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1
        {
            get
            {
                return EmployeeFK;
            }
            set
            {
                EmployeeFK = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayGradeFK;

        [Display(Name = "PayGradeFK")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeFK_1
        {
            get
            {
                return PayGradeFK;
            }
            set
            {
                PayGradeFK = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? pYear;

        /// <summary>
        /// Start of the pYear range, digit-only. Its value reaches the command through
        /// criteriaMiddle in Search.
        /// </summary>
        [Display(Name = "pYear")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? pYear_1
        {
            get
            {
                return pYear;
            }
            set
            {
                pYear = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? pMonth;

        /// <summary>
        /// Start of the pMonth range. The pattern checks for digits only, so any non-negative whole
        /// number passes here.
        /// </summary>
        [Display(Name = "pMonth")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? pMonth_1
        {
            get
            {
                return pMonth;
            }
            set
            {
                pMonth = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? DeductionBeneficiaryAccountFK;

        [Display(Name = "DeductionBeneficiaryAccountFK")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryAccountFK_1
        {
            get
            {
                return DeductionBeneficiaryAccountFK;
            }
            set
            {
                DeductionBeneficiaryAccountFK = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayGradeAmountFK;

        /// <summary>
        /// Start of the PayGradeAmountFK range, with the same digit-only rule.
        /// </summary>
        [Display(Name = "PayGradeAmountFK")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeAmountFK_1
        {
            get
            {
                return PayGradeAmountFK;
            }
            set
            {
                PayGradeAmountFK = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayItemDeductionBeneficiaryFK;

        /// <summary>
        /// Start of the PayItemDeductionBeneficiaryFK range. Null leaves this bound out.
        /// </summary>
        [Display(Name = "PayItemDeductionBeneficiaryFK")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemDeductionBeneficiaryFK_1
        {
            get
            {
                return PayItemDeductionBeneficiaryFK;
            }
            set
            {
                PayItemDeductionBeneficiaryFK = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayItemScheduleFK;

        /// <summary>
        /// Start of the PayItemScheduleFK range. It is the last pair handled in criteriaMiddle.
        /// </summary>
        [Display(Name = "PayItemScheduleFK")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemScheduleFK_1
        {
            get
            {
                return PayItemScheduleFK;
            }
            set
            {
                PayItemScheduleFK = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayGradeEmployeeFK;

        /// <summary>
        /// Start of the PayGradeEmployeeFK range. It is the first pair handled in criteriaTail.
        /// </summary>
        [Display(Name = "PayGradeEmployeeFK")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeEmployeeFK_1
        {
            get
            {
                return PayGradeEmployeeFK;
            }
            set
            {
                PayGradeEmployeeFK = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? EmployeeStagingFK;

        /// <summary>
        /// Start of the EmployeeStagingFK range. It belongs to the last pair that Search appends.
        /// </summary>
        [Display(Name = "EmployeeStagingFK")]        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeStagingFK_1
        {
            get
            {
                return EmployeeStagingFK;
            }
            set
            {
                EmployeeStagingFK = value;
            }
        }
    #endregion

    #region  

        /// <summary>
        /// RANGE
        /// </summary> 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? EntryID0;

        /// <summary>
        /// End of the EntryID range, stored in EntryID0. GenericCompare is set to compare it with
        /// EntryID_1 using GreaterThanOrEqual. So a start of 10 with an end of 7 is meant to fail
        /// with the end-before-start message, while 7 and 7 passes. Either bound may be given
        /// without the other.
        /// </summary>
        [Display(Name = "EntryID")]        
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get
            {
                return EntryID0;
            }
            set
            {
                EntryID0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayItemFK0;

        /// <summary>
        /// End of the PayItemFK range. It is checked against PayItemFK_1 in the same way as
        /// EntryID_2.
        /// </summary>
        [Display(Name = "PayItemFK")]        
        [GenericCompare(CompareToPropertyName = "PayItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemFK_2
        {
            get
            {
                return PayItemFK0;
            }
            set
            {
                PayItemFK0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? Amount0;

        /// <summary>
        /// End of the Amount range. It is compared with Amount_1 and formatted like it, so a start
        /// of 100.00 with an end of 99.99 is set to fail the compare.
        /// </summary>
        [Display(Name = "Amount")]        
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Amount_2
        {
            get
            {
                return Amount0;
            }
            set
            {
                Amount0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? EmployeeFK0;

        /// <summary>
        /// End of the EmployeeFK range, compared with EmployeeFK_1.
        /// </summary>
        [Display(Name = "EmployeeFK")]        
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_2
        {
            get
            {
                return EmployeeFK0;
            }
            set
            {
                EmployeeFK0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayGradeFK0;

        /// <summary>
        /// End of the PayGradeFK range, compared with PayGradeFK_1.
        /// </summary>
        [Display(Name = "PayGradeFK")]        
        [GenericCompare(CompareToPropertyName = "PayGradeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeFK_2
        {
            get
            {
                return PayGradeFK0;
            }
            set
            {
                PayGradeFK0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? pYear0;

        /// <summary>
        /// End of the pYear range. A start of 2020 with an end of 2019 is set to fail the compare.
        /// </summary>
        [Display(Name = "pYear")]        
        [GenericCompare(CompareToPropertyName = "pYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? pYear_2
        {
            get
            {
                return pYear0;
            }
            set
            {
                pYear0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? pMonth0;

        /// <summary>
        /// End of the pMonth range, compared with pMonth_1 under the same rule.
        /// </summary>
        [Display(Name = "pMonth")]        
        [GenericCompare(CompareToPropertyName = "pMonth_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? pMonth_2
        {
            get
            {
                return pMonth0;
            }
            set
            {
                pMonth0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? DeductionBeneficiaryAccountFK0;

        /// <summary>
        /// End of the DeductionBeneficiaryAccountFK range, compared with its _1 property.
        /// </summary>
        [Display(Name = "DeductionBeneficiaryAccountFK")]        
        [GenericCompare(CompareToPropertyName = "DeductionBeneficiaryAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryAccountFK_2
        {
            get
            {
                return DeductionBeneficiaryAccountFK0;
            }
            set
            {
                DeductionBeneficiaryAccountFK0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayGradeAmountFK0;

        /// <summary>
        /// End of the PayGradeAmountFK range, compared with PayGradeAmountFK_1.
        /// </summary>
        [Display(Name = "PayGradeAmountFK")]        
        [GenericCompare(CompareToPropertyName = "PayGradeAmountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeAmountFK_2
        {
            get
            {
                return PayGradeAmountFK0;
            }
            set
            {
                PayGradeAmountFK0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayItemDeductionBeneficiaryFK0;

        /// <summary>
        /// End of the PayItemDeductionBeneficiaryFK range, compared with its start property.
        /// </summary>
        [Display(Name = "PayItemDeductionBeneficiaryFK")]        
        [GenericCompare(CompareToPropertyName = "PayItemDeductionBeneficiaryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemDeductionBeneficiaryFK_2
        {
            get
            {
                return PayItemDeductionBeneficiaryFK0;
            }
            set
            {
                PayItemDeductionBeneficiaryFK0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayItemScheduleFK0;

        /// <summary>
        /// End of the PayItemScheduleFK range, compared with PayItemScheduleFK_1.
        /// </summary>
        [Display(Name = "PayItemScheduleFK")]        
        [GenericCompare(CompareToPropertyName = "PayItemScheduleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemScheduleFK_2
        {
            get
            {
                return PayItemScheduleFK0;
            }
            set
            {
                PayItemScheduleFK0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? PayGradeEmployeeFK0;

        /// <summary>
        /// End of the PayGradeEmployeeFK range, compared with PayGradeEmployeeFK_1.
        /// </summary>
        [Display(Name = "PayGradeEmployeeFK")]        
        [GenericCompare(CompareToPropertyName = "PayGradeEmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeEmployeeFK_2
        {
            get
            {
                return PayGradeEmployeeFK0;
            }
            set
            {
                PayGradeEmployeeFK0 = value;
            }
        }
        


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? EmployeeStagingFK0;

        /// <summary>
        /// End of the EmployeeStagingFK range. It is the final parameter that Search can append.
        /// </summary>
        [Display(Name = "EmployeeStagingFK")]        
        [GenericCompare(CompareToPropertyName = "EmployeeStagingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeStagingFK_2
        {
            get
            {
                return EmployeeStagingFK0;
            }
            set
            {
                EmployeeStagingFK0 = value;
            }
        }
        #endregion 

        #region

        /// <summary>
        /// Построение критеряи выборки из БД
        /// </summary>

        private string sysDataSPValue = "PayHistoryStaging_Search";

        /// <summary>
        /// Name of the stored procedure that the Search text executes, defaulting to
        /// PayHistoryStaging_Search. The getter is private, so outside code can set the name but
        /// only this class reads it. The Bind exclusion means a posted form field with this name
        /// does not change it.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return sysDataSPValue;
            }
            // Any string is accepted, including null. QuoteProcedureName turns null into an empty
            // bracket pair [].
            set
            {
                sysDataSPValue = value;
            }
        }

        /// <summary>
        /// Turns a procedure name into a bracket-quoted T-SQL identifier. Each ] inside the name is
        /// doubled, so a]b becomes [a]]b], and null becomes [].
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Builds and returns the EXEC command text for the search procedure without running it.
        /// Session values are read at call time, so it needs a request whose session can supply
        /// UserEntryID and SessionID. Amount values are written with the invariant culture, so
        /// 1234.5 always uses a dot whatever the server culture. Their ?. and ?? "" are reached
        /// only after HasValue is true.
        /// </summary>
        public string Search()
        {
            // The head fixes @SortOrderType at 1 and puts the user entry ID and the session ID
            // inside single quotes as @SearchKey and @SessionID. Each bound is appended as ",
            // @Name = " plus valNull of its text, but only when HasValue is true. If only
            // EntryID_1 = 5 is set, the one extra piece is ", @EntryID_1 = " followed by
            // valNull("5", true). Every parameter is passed by name, so T-SQL does not depend on
            // their order.
            string criteriaHead = "EXEC dbo." + QuoteProcedureName(this.SysDataSP) + " @SortOrderType = 1, @SearchKey = \'"
                            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Session was break") + "\', @SessionID = \'"
                            + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Session was break") + "\'"
                            + ("" + (!this.EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)))
                            + ("" + (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)))
                            + ("" + (!this.PayItemFK_1.HasValue ? "" : ", @PayItemFK_1 = " + MyCode.Utils.valNull(this.PayItemFK_1.ToString(), true)))
                            + ("" + (!this.PayItemFK_2.HasValue ? "" : ", @PayItemFK_2 = " + MyCode.Utils.valNull(this.PayItemFK_2.ToString(), true)))
                            + ("" + (!this.Amount_1.HasValue ? "" : ", @Amount_1 = " + MyCode.Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                            + ("" + (!this.Amount_2.HasValue ? "" : ", @Amount_2 = " + MyCode.Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                            + ("" + (!this.EmployeeFK_1.HasValue ? "" : ", @EmployeeFK_1 = " + MyCode.Utils.valNull(this.EmployeeFK_1.ToString(), true)))
                            + ("" + (!this.EmployeeFK_2.HasValue ? "" : ", @EmployeeFK_2 = " + MyCode.Utils.valNull(this.EmployeeFK_2.ToString(), true)))
                            + ("" + (!this.PayGradeFK_1.HasValue ? "" : ", @PayGradeFK_1 = " + MyCode.Utils.valNull(this.PayGradeFK_1.ToString(), true)))
                            + ("" + (!this.PayGradeFK_2.HasValue ? "" : ", @PayGradeFK_2 = " + MyCode.Utils.valNull(this.PayGradeFK_2.ToString(), true)));
            // The middle part continues the same pattern from pYear through PayItemScheduleFK.
            // Parameter names are string literals, so renaming a property leaves its parameter
            // name unchanged unless the literal is edited too.
            string criteriaMiddle = ("" + (!this.pYear_1.HasValue ? "" : ", @pYear_1 = " + MyCode.Utils.valNull(this.pYear_1.ToString(), true)))
                            + ("" + (!this.pYear_2.HasValue ? "" : ", @pYear_2 = " + MyCode.Utils.valNull(this.pYear_2.ToString(), true)))
                            + ("" + (!this.pMonth_1.HasValue ? "" : ", @pMonth_1 = " + MyCode.Utils.valNull(this.pMonth_1.ToString(), true)))
                            + ("" + (!this.pMonth_2.HasValue ? "" : ", @pMonth_2 = " + MyCode.Utils.valNull(this.pMonth_2.ToString(), true)))
                            + ("" + (!this.DeductionBeneficiaryAccountFK_1.HasValue ? "" : ", @DeductionBeneficiaryAccountFK_1 = " + MyCode.Utils.valNull(this.DeductionBeneficiaryAccountFK_1.ToString(), true)))
                            + ("" + (!this.DeductionBeneficiaryAccountFK_2.HasValue ? "" : ", @DeductionBeneficiaryAccountFK_2 = " + MyCode.Utils.valNull(this.DeductionBeneficiaryAccountFK_2.ToString(), true)))
                            + ("" + (!this.PayGradeAmountFK_1.HasValue ? "" : ", @PayGradeAmountFK_1 = " + MyCode.Utils.valNull(this.PayGradeAmountFK_1.ToString(), true)))
                            + ("" + (!this.PayGradeAmountFK_2.HasValue ? "" : ", @PayGradeAmountFK_2 = " + MyCode.Utils.valNull(this.PayGradeAmountFK_2.ToString(), true)))
                            + ("" + (!this.PayItemDeductionBeneficiaryFK_1.HasValue ? "" : ", @PayItemDeductionBeneficiaryFK_1 = " + MyCode.Utils.valNull(this.PayItemDeductionBeneficiaryFK_1.ToString(), true)))
                            + ("" + (!this.PayItemDeductionBeneficiaryFK_2.HasValue ? "" : ", @PayItemDeductionBeneficiaryFK_2 = " + MyCode.Utils.valNull(this.PayItemDeductionBeneficiaryFK_2.ToString(), true)))
                            + ("" + (!this.PayItemScheduleFK_1.HasValue ? "" : ", @PayItemScheduleFK_1 = " + MyCode.Utils.valNull(this.PayItemScheduleFK_1.ToString(), true)))
                            + ("" + (!this.PayItemScheduleFK_2.HasValue ? "" : ", @PayItemScheduleFK_2 = " + MyCode.Utils.valNull(this.PayItemScheduleFK_2.ToString(), true)));
            // The tail adds the PayGradeEmployeeFK and EmployeeStagingFK bounds last, each pair in
            // start-then-end order like the earlier ones.
            string criteriaTail = ("" + (!this.PayGradeEmployeeFK_1.HasValue ? "" : ", @PayGradeEmployeeFK_1 = " + MyCode.Utils.valNull(this.PayGradeEmployeeFK_1.ToString(), true)))
                            + ("" + (!this.PayGradeEmployeeFK_2.HasValue ? "" : ", @PayGradeEmployeeFK_2 = " + MyCode.Utils.valNull(this.PayGradeEmployeeFK_2.ToString(), true)))
                            + ("" + (!this.EmployeeStagingFK_1.HasValue ? "" : ", @EmployeeStagingFK_1 = " + MyCode.Utils.valNull(this.EmployeeStagingFK_1.ToString(), true)))
                            + ("" + (!this.EmployeeStagingFK_2.HasValue ? "" : ", @EmployeeStagingFK_2 = " + MyCode.Utils.valNull(this.EmployeeStagingFK_2.ToString(), true)));

            // The three parts are joined in order. With no bounds set, the result is only the head
            // with its three fixed parameters.
            return criteriaHead + criteriaMiddle + criteriaTail;
            #endregion
        }
    }
}
