/*
 * Holds the search criteria for ComplianceReported records and turns them into the text of one
 * stored-procedure call. Most fields come in _1/_2 pairs: each _2 property carries a
 * GenericCompare attribute that points at its _1 partner with GreaterThanOrEqual, so the pair acts
 * as a start and an end bound. MVC model binding fills the criteria from the request, while the
 * Bind attribute keeps SysDataSP out of binding. Search then combines the bound values with the
 * current session values into a single exec statement. Criteria left null are skipped.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search Filter Model Template
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ComplianceReported_Search
    {
        /// <summary>
        /// A null backing value means nothing was entered, and Search skips a criterion whose
        /// property is null.
        /// </summary>
        private int? _EntryID_1 = null;
        /// <summary>
        /// Both members of a pair use the same Display name, so the start and end inputs show the
        /// same label.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return (_EntryID_1); }
            set { _EntryID_1 = value; }
        }
        private int? _ComplianceReportingFK_1 = null;

        [Display(Name = "ComplianceReportingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ComplianceReportingFK_1
        {
            get { return (_ComplianceReportingFK_1); }
            set { _ComplianceReportingFK_1 = value; }
        }
        private int? _ReportSubmittedBy_1 = null;

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReportSubmittedBy")]
        public int? ReportSubmittedBy_1
        {
            get { return (_ReportSubmittedBy_1); }
            set { _ReportSubmittedBy_1 = value; }
        }
        private int? _ReportConfirmedBy_1 = null;

        [Display(Name = "ReportConfirmedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReportConfirmedBy_1
        {
            get { return (_ReportConfirmedBy_1); }
            set { _ReportConfirmedBy_1 = value; }
        }
        private DateTime? _DateSubmitted_1 = null;

        /// <summary>
        /// DataType.Date together with DisplayFormat and ApplyFormatInEditMode makes edit fields as
        /// well as read-only views show the value as day, abbreviated month and four-digit year.
        /// </summary>
        [Display(Name = "DateSubmitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateSubmitted_1
        {
            get { return (_DateSubmitted_1); }
            set { _DateSubmitted_1 = value; }
        }
        private string _Notes_1 = null;

        /// <summary>
        /// MaxLength(250) makes validation fail when the entered text is longer than 250
        /// characters.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1
        {
            get { return (_Notes_1); }
            set { _Notes_1 = value; }
        }
        private int? _EntryID_2 = null;
        /// <summary>
        /// GenericCompare names EntryID_1 as the value to compare against, using
        /// GreaterThanOrEqual. By its operator and message, an end of 5 after a start of 10 is
        /// reported as an error, while 5 to 5 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return (_EntryID_2); }
            set { _EntryID_2 = value; }
        }
        private int? _ComplianceReportingFK_2 = null;

        [Display(Name = "ComplianceReportingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ComplianceReportingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ComplianceReportingFK_2
        {
            get { return (_ComplianceReportingFK_2); }
            set { _ComplianceReportingFK_2 = value; }
        }
        private int? _ReportSubmittedBy_2 = null;

        [GenericCompare(CompareToPropertyName = "ReportSubmittedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ReportSubmittedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReportSubmittedBy_2
        {
            get { return (_ReportSubmittedBy_2); }
            set { _ReportSubmittedBy_2 = value; }
        }
        private int? _ReportConfirmedBy_2 = null;

        [GenericCompare(CompareToPropertyName = "ReportConfirmedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReportConfirmedBy")]
        public int? ReportConfirmedBy_2
        {
            get { return (_ReportConfirmedBy_2); }
            set { _ReportConfirmedBy_2 = value; }
        }
        private DateTime? _DateSubmitted_2 = null;

        /// <summary>
        /// The same start/end rule applies to dates: DateSubmitted_2 is compared against
        /// DateSubmitted_1 with GreaterThanOrEqual.
        /// </summary>
        [Display(Name = "DateSubmitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateSubmitted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateSubmitted_2
        {
            get { return (_DateSubmitted_2); }
            set { _DateSubmitted_2 = value; }
        }
        private string _Notes_2 = null;

        /// <summary>
        /// Uses the same 250-character limit as Notes_1.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get { return (_Notes_2); }
            set { _Notes_2 = value; }
        }

        /// <summary>
        /// Which SQL Server Data Stored Procedure to use - e.g. [mydb].[mynamespace.spCall]. It should be already set
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so within this class only Search reads the procedure name.
            // Outside code can replace the name but cannot read it back. The default is built by
            // prefixing the result of Constants.ErpDbName().
            private get;
            set;
        } = Constants.ErpDbName() + ".[telleza].[spCall]";


        /// <summary>
        /// Returns a SQL string based of the search values.
        /// </summary>
        /// <returns>
        /// SQL query string.
        /// </returns>
        public string Search()
        {

            // The call starts with the fixed entity name 'ComplianceReported', followed by the
            // user entry ID and the session ID taken from the session, each wrapped in single
            // quotes. Each criterion in the chain whose property is non-null then adds its quoted
            // parameter name and the value returned by valNull. Numbers pass true as valNull's
            // second argument, Notes_1 passes false, and dates are first converted by
            // ToDateString. For example, if only EntryID_1 = 5 is set, the result is exec, then
            // SysDataSP, then 'ComplianceReported','<user>','<session>','EntryID_1', followed by
            // the output of valNull("5", true).
            string sSql = "exec " + SysDataSP
                + " 'ComplianceReported',"
                + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ((EntryID_1 == null) ? "" : ",'EntryID_1'," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + ((EntryID_2 == null) ? "" : ",'EntryID_2'," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + ((ComplianceReportingFK_1 == null) ? "" : ",'ComplianceReportingFK_1'," + ErpWeb.Services.MyCode.Utils.valNull(ComplianceReportingFK_1.ToString(), true))
                + ((ComplianceReportingFK_2 == null) ? "" : ",'ComplianceReportingFK_2'," + ErpWeb.Services.MyCode.Utils.valNull(ComplianceReportingFK_2.ToString(), true))
                + ((ReportSubmittedBy_1 == null) ? "" : ",'ReportSubmittedBy_1'," + ErpWeb.Services.MyCode.Utils.valNull(ReportSubmittedBy_1.ToString(), true))
                + ((ReportSubmittedBy_2 == null) ? "" : ",'ReportSubmittedBy_2'," + ErpWeb.Services.MyCode.Utils.valNull(ReportSubmittedBy_2.ToString(), true))
                + ((ReportConfirmedBy_1 == null) ? "" : ",'ReportConfirmedBy_1'," + ErpWeb.Services.MyCode.Utils.valNull(ReportConfirmedBy_1.ToString(), true))
                + ((ReportConfirmedBy_2 == null) ? "" : ",'ReportConfirmedBy_2'," + ErpWeb.Services.MyCode.Utils.valNull(ReportConfirmedBy_2.ToString(), true))
                + ((DateSubmitted_1 == null) ? "" : ",'DateSubmitted_1'," + ErpWeb.Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(DateSubmitted_1)))
                + ((DateSubmitted_2 == null) ? "" : ",'DateSubmitted_2'," + ErpWeb.Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(DateSubmitted_2)))
                + ((Notes_1 == null) ? "" : ",'Notes_1'," + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
                + "";

            // Nothing is executed here; only the built text is returned.
            return sSql;
        }

    }
}
