/*
 * Holds a range filter over billed vehicle item schedule rows and turns it into the text of a
 * stored-procedure call. Each column has a start property (suffix _1) and an end property (suffix
 * _2); data annotations check them during model binding, and each end value is compared against
 * its start with a greater-than-or-equal rule. Search starts an "exec" string with the procedure
 * name from SysDataSP and the user and session values read from session state. It then appends one
 * named argument for each filter property that holds a value. The constructor sets the procedure
 * name that Search depends on.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Security;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding keeps posted form or query values from choosing which
    /// procedure Search names.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BilledVehicleItemSchedule_Search
    {
        public BilledVehicleItemSchedule_Search()
        {
            // Search places this name straight after "exec ", so assigning SysDataSP later changes
            // which procedure the built call runs.
            this.sysdataSP = "md_BilledVehicleItemSchedule_Select";
        }

        #region fields
        /// <summary>
        /// Each field backs one property; the 1 fields are range starts and the 2 fields are range
        /// ends.
        /// </summary>
        private System.Int32? myEntryID1;
        private System.Int32? myBilledVehicleFK1;
        private System.Int32? myBilledVehicleItemFK1;
        private decimal? myAmount1;
        private System.Int16? myBillYear1;
        private System.Int32? myBillMonth1;
        private System.Int32? myPostingChartFK1;
        private System.String myNotes1;
        private System.Int32? myEntryID2;
        private System.Int32? myBilledVehicleFK2;
        private System.Int32? myBilledVehicleItemFK2;
        private decimal? myAmount2;
        private System.Int16? myBillYear2;
        private System.Int32? myBillMonth2;
        private System.Int32? myPostingChartFK2;
        private System.String myNotes2;
        #endregion
        #region properties
        /// <summary>
        /// The digits-only pattern is checked against the value's text, so a negative such as -5
        /// fails with the "only numbers" message.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public System.Int32? EntryID_1 { get { return myEntryID1; } set { myEntryID1 = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledVehicleFK")]
        public System.Int32? BilledVehicleFK_1 { get { return myBilledVehicleFK1; } set { myBilledVehicleFK1 = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledVehicleItemFK")]
        public System.Int32? BilledVehicleItemFK_1 { get { return myBilledVehicleItemFK1; } set { myBilledVehicleItemFK1 = value; } }
        /// <summary>
        /// Amount has no digits-only pattern, so fractions pass; the display format shows 12.5 as
        /// 12.50 in both display and edit mode.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get { return myAmount1; } set { myAmount1 = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillYear")]
        public System.Int16? BillYear_1 { get { return myBillYear1; } set { myBillYear1 = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillMonth")]
        public System.Int32? BillMonth_1 { get { return myBillMonth1; } set { myBillMonth1 = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartFK")]
        public System.Int32? PostingChartFK_1 { get { return myPostingChartFK1; } set { myPostingChartFK1 = value; } }
        /// <summary>
        /// Notes is limited to 250 characters, and only this start value ever reaches the query
        /// Search builds.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public System.String Notes_1 { get { return myNotes1; } set { myNotes1 = value; } }


        /// <summary>
        /// The comparison is set to GreaterThanOrEqual against EntryID_1, so a start of 10 with an
        /// end of 4 produces the end-versus-start error message.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public System.Int32? EntryID_2 { get { return myEntryID2; } set { myEntryID2 = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BilledVehicleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BilledVehicleFK")]
        public System.Int32? BilledVehicleFK_2 { get { return myBilledVehicleFK2; } set { myBilledVehicleFK2 = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BilledVehicleItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BilledVehicleItemFK")]
        public System.Int32? BilledVehicleItemFK_2 { get { return myBilledVehicleItemFK2; } set { myBilledVehicleItemFK2 = value; } }
        /// <summary>
        /// Amount_2 gets the same greater-than-or-equal check against Amount_1 as the integer ends,
        /// but without the digits-only pattern.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get { return myAmount2; } set { myAmount2 = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BillYear_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BillYear")]
        public System.Int16? BillYear_2 { get { return myBillYear2; } set { myBillYear2 = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BillMonth_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BillMonth")]
        public System.Int32? BillMonth_2 { get { return myBillMonth2; } set { myBillMonth2 = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PostingChartFK")]
        public System.Int32? PostingChartFK_2 { get { return myPostingChartFK2; } set { myPostingChartFK2 = value; } }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public System.String Notes_2 { get { return myNotes2; } set { myNotes2 = value; } }
        private string sysdataSP;
        /// <summary>
        /// The getter is private, so only this class reads the name, while any caller with an
        /// instance can set it.
        /// </summary>
        public string SysDataSP { private get { return sysdataSP; } set { sysdataSP = value; } }

        #endregion

        public string Search()
        {
            string query;
            // The session ID is wrapped in single quotes and the user entry ID is not, so the two
            // session values are written into the text differently.
            query = "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'";
            // Every argument is named and starts with a comma, so the order of these appends does
            // not decide which parameter receives which value.
            query += EntryID_1.HasValue ? ",@EntryID1=" + Utils.valNull(EntryID_1.ToString(), true) : "";
            query += EntryID_2.HasValue ? ",@EntryID2=" + Utils.valNull(EntryID_2.ToString(), true) : "";
            query += BilledVehicleFK_1.HasValue ? ",@BilledVehicleFK1=" + Utils.valNull(BilledVehicleFK_1.ToString(), true) : "";
            query += BilledVehicleFK_2.HasValue ? ",@BilledVehicleFK2=" + Utils.valNull(BilledVehicleFK_2.ToString(), true) : "";
            query += BilledVehicleItemFK_1.HasValue ? ",@BilledVehicleItemFK1=" + Utils.valNull(BilledVehicleItemFK_1.ToString(), true) : "";
            query += BilledVehicleItemFK_2.HasValue ? ",@BilledVehicleItemFK2=" + Utils.valNull(BilledVehicleItemFK_2.ToString(), true) : "";
            // InvariantCulture keeps the decimal separator a period. Under a culture such as
            // de-DE, 1234.5 would otherwise become "1234,5", and that comma would read as an
            // argument separator.
            query += Amount_1.HasValue ? ",@Amount1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            query += Amount_2.HasValue ? ",@Amount2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            query += BillYear_1.HasValue ? ",@BillYear1=" + Utils.valNull(BillYear_1.ToString(), true) : "";
            query += BillYear_2.HasValue ? ",@BillYear2=" + Utils.valNull(BillYear_2.ToString(), true) : "";
            query += BillMonth_1.HasValue ? ",@BillMonth1=" + Utils.valNull(BillMonth_1.ToString(), true) : "";
            query += BillMonth_2.HasValue ? ",@BillMonth2=" + Utils.valNull(BillMonth_2.ToString(), true) : "";
            query += PostingChartFK_1.HasValue ? ",@PostingChartFK1=" + Utils.valNull(PostingChartFK_1.ToString(), true) : "";
            query += PostingChartFK_2.HasValue ? ",@PostingChartFK2=" + Utils.valNull(PostingChartFK_2.ToString(), true) : "";
            // The text filter is tested against null rather than HasValue, so an empty string
            // still adds @Notes1. The false flag passed to Utils.valNull differs from the true
            // used for the numeric values.
            query += Notes_1 != null ? ",@Notes1=" + Utils.valNull(Notes_1, false) : "";
            // The caller receives only the finished string and is responsible for executing it.
            return query;
        }
    }
}
