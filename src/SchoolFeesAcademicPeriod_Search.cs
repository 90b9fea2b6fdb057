using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Web.SessionState;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    //------
    //Search
    //------
    public partial class SchoolFeesAcademicPeriod_Search
    {
        public SchoolFeesAcademicPeriod_Search()
        {
        }

        //-------
        //Entries
        //-------
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }

        /// <summary>
        /// The _1 properties are the range starts. Each one is optional and is compared only
        /// against its own _2 partner.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolYearFK")]
        public Nullable<int> SchoolYearFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AcademicPeriodFK")]
        public Nullable<int> AcademicPeriodFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillItemFK")]
        public Nullable<int> BillItemFK_1 { get; set; }

        /// <summary>
        /// Amount bounds are shown and edited with exactly two decimals, and they are entered with
        /// this same format.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> Amount_1 { get; set; }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateStopped_1 { get; set; }

        //---
        //To
        //---
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        /// <summary>
        /// Like every _2 property, this is the end of a range; GenericCompare rejects it when it is
        /// below the matching _1 start, so equal bounds are allowed.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolYearFK")]
        [GenericCompare(CompareToPropertyName = "SchoolYearFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> SchoolYearFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AcademicPeriodFK")]
        [GenericCompare(CompareToPropertyName = "AcademicPeriodFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> AcademicPeriodFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillItemFK")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> BillItemFK_2 { get; set; }

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> Amount_2 { get; set; }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> DateStarted_2 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> DateStopped_2 { get; set; }

        //------
        //Search
        //------
        #if REPEAT // built in SchoolFeesAcademicPeriod.cs
        public string SysDataSP { private get; set; } = "ErpGlobal.dbo.SchoolFeesAcademicPeriods_Search";
        #endif
        /// <summary>
        /// Returns the text of a stored-procedure call, and nothing is executed here. SysDataSP can
        /// be reassigned from outside, but only this method reads it, so a new value changes which
        /// procedure name leads the text.
        /// </summary>
        public string Search()
        {
            // Order matters: the user entry ID and the session ID always come first, with "0"
            // given as the default for each. Each range then follows, start before end, in the
            // fixed field order below. A null bound is sent as null in its place, so every value
            // stays on its own parameter. Numbers pass through valNull with
            // true, while dates go through ToDateString and valNull without it.
            return SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", " + Utils.valNull(EntryID_1?.ToString(), true)
                + ", " + Utils.valNull(EntryID_2?.ToString(), true)
                + ", " + Utils.valNull(SchoolYearFK_1?.ToString(), true)
                + ", " + Utils.valNull(SchoolYearFK_2?.ToString(), true)
                + ", " + Utils.valNull(AcademicPeriodFK_1?.ToString(), true)
                + ", " + Utils.valNull(AcademicPeriodFK_2?.ToString(), true)
                + ", " + Utils.valNull(BillItemFK_1?.ToString(), true)
                + ", " + Utils.valNull(BillItemFK_2?.ToString(), true)
                + ", " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", " + Utils.valNull(Utils.ToDateString(DateStarted_1))
                + ", " + Utils.valNull(Utils.ToDateString(DateStarted_2))
                + ", " + Utils.valNull(Utils.ToDateString(DateStopped_1))
                + ", " + Utils.valNull(Utils.ToDateString(DateStopped_2))
                ;
        }
    }//class
}//ns
