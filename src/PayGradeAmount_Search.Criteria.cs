/*
 * Holds the criteria of a pay grade amount search form and turns them into one stored procedure
 * call. Each searchable column has a pair of nullable properties: the _1 value is the start of a
 * range and the _2 value is the end. A GenericCompare attribute on each _2 property requires it to
 * be greater than or equal to its _1 partner. Search takes the procedure name from SysDataSP and
 * the user and session from Utils.GetSessionValue. It then appends, as named parameters, only the
 * criteria that have values.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayGradeAmount_Search
    {


        /// <summary>
        /// Leaves every criterion null, so a fresh instance makes Search pass only the user and
        /// session arguments.
        /// </summary>
        public PayGradeAmount_Search()
        {

        }

        /// <summary>
        /// The ^\d+$ pattern accepts digits only, so a negative id such as -4 fails validation even
        /// though int? can hold it.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayGradeFK")]
        public int? PayGradeFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayItemFK")]
        public int? PayItemFK_1 { get; set; }
        /// <summary>
        /// Shown with two decimals in both display and edit mode, so a value of 12.5 appears as
        /// 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }

        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate_1 { get; set; }


        /// <summary>
        /// The compare attribute is set against EntryID_1 with GreaterThanOrEqual, so a start of 20
        /// with an end of 10 fails validation before Search runs.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayGradeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PayGradeFK")]
        public int? PayGradeFK_2 { get; set; }
        [Display(Name = "PayItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayItemFK_2 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_2 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? EndDate_2 { get; set; }



        #region CommonProperty
        /// <summary>
        /// Default procedure name read by Search; code may replace it through the public setter.
        /// </summary>
        string SysDataSP_Holder = "sprptPayGradeAmount";
        /// <summary>
        /// Bind(Exclude) on the class keeps model binding from filling this from a posted form. The
        /// private getter means callers can set the name but only Search reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return SysDataSP_Holder; }
            set { SysDataSP_Holder = value; }
        }

        #endregion
        /// <summary>
        /// Every argument is passed by name, so an unset criterion simply leaves that parameter
        /// out. The order of the appended parts also does not have to follow the procedure's
        /// declaration order.
        /// </summary>
        public string Search()
        {
            // Amounts are formatted with InvariantCulture so the decimal point is always a dot;
            // under a culture that writes 1234.5 as 1234,5 the comma would be read as an argument
            // separator. The literal "null" is the fallback given to GetSessionValue for a missing
            // user or session.
            return @"exec " + this.SysDataSP
                + " @UserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionFK = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + (EntryID_1 == null ? "" : (", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)))
                + (EntryID_2 == null ? "" : (", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)))
                + (PayGradeFK_1 == null ? "" : (", @PayGradeFK_1 = " + MyCode.Utils.valNull(PayGradeFK_1.ToString(), true)))
                + (PayGradeFK_2 == null ? "" : (", @PayGradeFK_2 = " + MyCode.Utils.valNull(PayGradeFK_2.ToString(), true)))
                + (PayItemFK_1 == null ? "" : (", @PayItemFK_1 = " + MyCode.Utils.valNull(PayItemFK_1.ToString(), true)))
                + (PayItemFK_2 == null ? "" : (", @PayItemFK_2 = " + MyCode.Utils.valNull(PayItemFK_2.ToString(), true)))
                + (Amount_1 == null ? "" : (", @Amount_1 = " + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                + (Amount_2 == null ? "" : (", @Amount_2 = " + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                + (StartDate_1 == null ? "" : (", @StartDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1))))
                + (StartDate_2 == null ? "" : (", @StartDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2))))
                + (EndDate_1 == null ? "" : (", @EndDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_1))))
                + (EndDate_2 == null ? "" : (", @EndDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_2))))
                ;
        }
    }
}
