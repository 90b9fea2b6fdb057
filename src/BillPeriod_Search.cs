/*
 * Holds the filters of a bill period search form and turns them into a stored procedure call
 * string. The filters come in pairs, where the _1 field is the lower bound and the _2 field is the
 * upper bound. MVC model binding fills them, and the Bind attribute keeps SysDataSP out of
 * binding. Search then writes the session user and session first, and adds a filter parameter only
 * when that filter has a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillPeriod_Search
    {
        public BillPeriod_Search()
        {
        }
         

        /// <summary>
        /// The regular expression allows digits only, so a negative or signed number fails
        /// validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get ; set ; }

        [Display(Name = "BillPeriodName")]
        [MaxLength(150)]

        public string BillPeriodName_1 { get ; set ; }

        [Display(Name = "Startdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? Startdate_1 { get ; set ; }

        [Display(Name = "Enddate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? Enddate_1 { get ; set ; }

    
        /// <summary>
        /// GenericCompare requires this upper bound to be at least EntryID_1, so a range of 5 to 3
        /// is rejected with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get ; set ; }

        [Display(Name = "BillPeriodName")]
        [MaxLength(150)]
        public string BillPeriodName_2 { get ; set ; }

        [Display(Name = "Startdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Startdate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        public DateTime? Startdate_2 { get ; set ; }

        [Display(Name = "Enddate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Enddate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? Enddate_2 { get ; set ; }

        /// <summary>
        /// Stored procedure name that Search places after EXEC. Only this class can read it,
        /// because the getter is private, but a caller may replace it.
        /// </summary>
        string sysDataSP = "dbo.SecBillPeriod_sel";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value;}
        }
        public string Search()
        {
            // Null filters add nothing, so the parameter list stays short. For example, with only
            // EntryID_1 = 7 set, the string ends with ", @EntryID1 = " followed by valNull's
            // output for "7".
            return "EXEC " + SysDataSP + " @UserFK = "  + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + 
                ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, @"0") +
                (EntryID_1 == null ? "" : ", @EntryID1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                (BillPeriodName_1 == null ? "" : ", @BillPeriodName1 = " + Utils.valNull(BillPeriodName_1, false)) +
                (Startdate_1 == null ? "" : ", @Startdate1 = " + Utils.valNull(Utils.ToDateString(Startdate_1))) +
                (Startdate_2 == null ? "" : ", @Startdate2 = " + Utils.valNull(Utils.ToDateString(Startdate_2))) +
                (Enddate_1 == null ? "" : ", @Enddate1 = " + Utils.valNull(Utils.ToDateString(Enddate_1))) +
                (Enddate_2 == null ? "" : ", @Enddate2 = " + Utils.valNull(Utils.ToDateString(Enddate_2)));
        }
    }

}
