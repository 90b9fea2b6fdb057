/*
 * Holds the filter values of an issue search form as pairs of nullable properties and turns them
 * into a stored procedure call string. In each pair, the _1 member is the start of a range and the
 * _2 member is the end. MVC model binding fills the criteria from the request, and the data
 * annotation attributes on each property drive labels, display formats and validation, including a
 * check that each numeric or date end value is not below its start. The procedure name is excluded
 * from binding and must be assigned in code before Search is called. Search then reads the session
 * user and session identifiers and appends one named parameter for each criterion that is not
 * null.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// <para>Class object StaffReportIssues.</para>
    /// <para>Do not change the code in this file.</para>
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffReportIssues_Search
    {
        #region Properties

        /// <summary>
        /// Start of the EntryID range. Each criterion is a plain backing field behind a
        /// pass-through property, so nothing is checked or converted on assignment. Limits come
        /// only from the attributes, which model validation evaluates, and a null value means the
        /// criterion is left out of the search.
        /// </summary>
        int? _EntryID_1;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            // The getter and setter do nothing beyond reading and writing the field. Search reads
            // the properties rather than the fields, so any normalisation a criterion needs would
            // have to happen here or in Search.
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        int? _ParentFK_1;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1
        {
            get { return _ParentFK_1; }
            set { _ParentFK_1 = value; }
        }

        int? _StaffActivityReportFK_1;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "StaffActivityReportFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StaffActivityReportFK_1
        {
            get { return _StaffActivityReportFK_1; }
            set { _StaffActivityReportFK_1 = value; }
        }

        int? _IssueTypeFK_1;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "IssueTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssueTypeFK_1
        {
            get { return _IssueTypeFK_1; }
            set { _IssueTypeFK_1 = value; }
        }

        /// <summary>
        /// Text criteria carry MaxLength instead of the digits-only pattern; with 500 here, a
        /// longer entry fails model validation. Text values reach Search through the one-argument
        /// valNull form, unlike numbers.
        /// </summary>
        string _IssueTopic_1;
        /// <summary>
        /// System.String
        /// </summary>
        [Display(Name = "IssueTopic")]
        [MaxLength(500)]
        public string IssueTopic_1
        {
            get { return _IssueTopic_1; }
            set { _IssueTopic_1 = value; }
        }

        int? _RaisedBy_1;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "RaisedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RaisedBy_1
        {
            get { return _RaisedBy_1; }
            set { _RaisedBy_1 = value; }
        }

        int? _CustomerAffectedFK_1;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "CustomerAffectedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerAffectedFK_1
        {
            get { return _CustomerAffectedFK_1; }
            set { _CustomerAffectedFK_1 = value; }
        }

        int? _ProjectAffectedFK_1;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "ProjectAffectedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProjectAffectedFK_1
        {
            get { return _ProjectAffectedFK_1; }
            set { _ProjectAffectedFK_1 = value; }
        }

        /// <summary>
        /// IssueSummary allows 150 characters, while IssueDetails below allows 2000 and IssueTopic
        /// 500. The limit is set per field, so a new text criterion needs its own MaxLength.
        /// </summary>
        string _IssueSummary_1;
        /// <summary>
        /// System.String
        /// </summary>
        [Display(Name = "IssueSummary")]
        [MaxLength(150)]
        public string IssueSummary_1
        {
            get { return _IssueSummary_1; }
            set { _IssueSummary_1 = value; }
        }

        string _IssueDetails_1;
        /// <summary>
        /// System.String
        /// </summary>
        [Display(Name = "IssueDetails")]
        [MaxLength(2000)]
        public string IssueDetails_1
        {
            get { return _IssueDetails_1; }
            set { _IssueDetails_1 = value; }
        }

        /// <summary>
        /// Nullable so the form can leave the resolved state unfiltered: null drops the parameter
        /// from Search, while false is still sent. For example, false becomes valNull("False",
        /// true), since bool.ToString yields "True" or "False".
        /// </summary>
        bool? _IsResolved_1;
        /// <summary>
        /// System.Boolean
        /// </summary>
        [Display(Name = "IsResolved")]
        public bool? IsResolved_1
        {
            get { return _IsResolved_1; }
            set { _IsResolved_1 = value; }
        }

        /// <summary>
        /// DisplayFormat renders this value as a two-digit day, an abbreviated month name and a
        /// four-digit year. ApplyFormatInEditMode uses the same pattern in the edit box, so the
        /// posted text comes back in that form for the binder to parse. Search converts the value
        /// with Utils.ToDateString before passing it to valNull.
        /// </summary>
        DateTime? _DateResolved_1;
        /// <summary>
        /// System.DateTime
        /// </summary>
        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved_1
        {
            get { return _DateResolved_1; }
            set { _DateResolved_1 = value; }
        }

        /// <summary>
        /// ReportedBy and RaisedBy are separate integer criteria with their own parameters in
        /// Search, so filtering on one leaves the other unrestricted.
        /// </summary>
        int? _ReportedBy_1;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "ReportedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReportedBy_1
        {
            get { return _ReportedBy_1; }
            set { _ReportedBy_1 = value; }
        }

        int? _BillComplaintsFK_1;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "BillComplaintsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillComplaintsFK_1
        {
            get { return _BillComplaintsFK_1; }
            set { _BillComplaintsFK_1 = value; }
        }

        int? _EnvironmentalNuisanceComplaintFK_1;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "EnvironmentalNuisanceComplaintFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EnvironmentalNuisanceComplaintFK_1
        {
            get { return _EnvironmentalNuisanceComplaintFK_1; }
            set { _EnvironmentalNuisanceComplaintFK_1 = value; }
        }

        int? _TaxAuditComplaintsFK_1;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "TaxAuditComplaintsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuditComplaintsFK_1
        {
            get { return _TaxAuditComplaintsFK_1; }
            set { _TaxAuditComplaintsFK_1 = value; }
        }

        /// <summary>
        /// End of the EntryID range. GenericCompare names EntryID_1 through nameof, so renaming the
        /// start property keeps the link at compile time. The message is reported when this value
        /// is below the start: a start of 10 with an end of 7 fails, while 10 and 10 passes.
        /// </summary>
        int? _EntryID_2;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        int? _ParentFK_2;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(ParentFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2
        {
            get { return _ParentFK_2; }
            set { _ParentFK_2 = value; }
        }

        int? _StaffActivityReportFK_2;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "StaffActivityReportFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(StaffActivityReportFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? StaffActivityReportFK_2
        {
            get { return _StaffActivityReportFK_2; }
            set { _StaffActivityReportFK_2 = value; }
        }

        int? _IssueTypeFK_2;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "IssueTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(IssueTypeFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IssueTypeFK_2
        {
            get { return _IssueTypeFK_2; }
            set { _IssueTypeFK_2 = value; }
        }

        /// <summary>
        /// The text end properties have no GenericCompare, so no ordering is enforced between
        /// IssueTopic_1 and this value.
        /// </summary>
        string _IssueTopic_2;
        /// <summary>
        /// System.String
        /// </summary>
        [Display(Name = "IssueTopic")]
        [MaxLength(500)]
        public string IssueTopic_2
        {
            get { return _IssueTopic_2; }
            set { _IssueTopic_2 = value; }
        }

        int? _RaisedBy_2;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "RaisedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(RaisedBy_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RaisedBy_2
        {
            get { return _RaisedBy_2; }
            set { _RaisedBy_2 = value; }
        }

        int? _CustomerAffectedFK_2;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "CustomerAffectedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(CustomerAffectedFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerAffectedFK_2
        {
            get { return _CustomerAffectedFK_2; }
            set { _CustomerAffectedFK_2 = value; }
        }

        int? _ProjectAffectedFK_2;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "ProjectAffectedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(ProjectAffectedFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ProjectAffectedFK_2
        {
            get { return _ProjectAffectedFK_2; }
            set { _ProjectAffectedFK_2 = value; }
        }

        string _IssueSummary_2;
        /// <summary>
        /// System.String
        /// </summary>
        [Display(Name = "IssueSummary")]
        [MaxLength(150)]
        public string IssueSummary_2
        {
            get { return _IssueSummary_2; }
            set { _IssueSummary_2 = value; }
        }

        string _IssueDetails_2;
        /// <summary>
        /// System.String
        /// </summary>
        [Display(Name = "IssueDetails")]
        [MaxLength(2000)]
        public string IssueDetails_2
        {
            get { return _IssueDetails_2; }
            set { _IssueDetails_2 = value; }
        }

        /// <summary>
        /// Like the text pairs, the boolean pair has no GenericCompare; only the numeric and date
        /// end values are checked against their starts.
        /// </summary>
        bool? _IsResolved_2;
        /// <summary>
        /// System.Boolean
        /// </summary>
        [Display(Name = "IsResolved")]
        public bool? IsResolved_2
        {
            get { return _IsResolved_2; }
            set { _IsResolved_2 = value; }
        }

        /// <summary>
        /// Compared to DateResolved_1 with GreaterThanOrEqual, so an end date earlier than the
        /// start date fails validation. Equal dates pass, which allows a range covering a single
        /// day.
        /// </summary>
        DateTime? _DateResolved_2;
        /// <summary>
        /// System.DateTime
        /// </summary>
        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(DateResolved_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2
        {
            get { return _DateResolved_2; }
            set { _DateResolved_2 = value; }
        }

        int? _ReportedBy_2;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "ReportedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(ReportedBy_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ReportedBy_2
        {
            get { return _ReportedBy_2; }
            set { _ReportedBy_2 = value; }
        }

        int? _BillComplaintsFK_2;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "BillComplaintsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(BillComplaintsFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillComplaintsFK_2
        {
            get { return _BillComplaintsFK_2; }
            set { _BillComplaintsFK_2 = value; }
        }

        int? _EnvironmentalNuisanceComplaintFK_2;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "EnvironmentalNuisanceComplaintFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EnvironmentalNuisanceComplaintFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EnvironmentalNuisanceComplaintFK_2
        {
            get { return _EnvironmentalNuisanceComplaintFK_2; }
            set { _EnvironmentalNuisanceComplaintFK_2 = value; }
        }

        /// <summary>
        /// This is the last range pair, and Search emits it last, after the BillComplaintsFK and
        /// EnvironmentalNuisanceComplaintFK pairs. Every numeric and date pair is written start
        /// first, then end.
        /// </summary>
        int? _TaxAuditComplaintsFK_2;
        /// <summary>
        /// System.Int32
        /// </summary>
        [Display(Name = "TaxAuditComplaintsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(TaxAuditComplaintsFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxAuditComplaintsFK_2
        {
            get { return _TaxAuditComplaintsFK_2; }
            set { _TaxAuditComplaintsFK_2 = value; }
        }

        /// <summary>
        /// Name of the stored procedure that Search places in its exec text. It starts as an empty
        /// string, so calling Search before assigning it produces an empty bracketed name.
        /// </summary>
        string _SysDataSP = "";
        /// <summary>
        /// The Bind attribute on the class excludes this property, so MVC model binding never fills
        /// it from request data even though the setter is public. Only code can choose which
        /// procedure is named.
        /// </summary>
        public string SysDataSP
        {
            // With a private getter, only members of this partial class can read the name back;
            // outside code can assign it but not inspect it.
            private get { return _SysDataSP; }
            // Assignment stores the value as given, including null. Search later maps null to an
            // empty name through the ?? operator.
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Replace doubles any "]" in the name, the T-SQL rule for a bracket inside a bracketed
            // identifier, so a]b becomes [a]]b] and stays one identifier; ?? keeps a null name
            // from throwing. The user id is concatenated as GetSessionValue returns it, while the
            // session id goes through SingleQuotesExceptNull first. Integer and boolean values use
            // valNull with true, and text and dates use the one-argument form. Each ternary tests
            // the property for null before calling ToString, so an unset criterion adds nothing
            // rather than an empty parameter.
            return
                "exec [" + (SysDataSP ?? "").Replace("]", "]]") + "]" +
                "@_UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ",@_SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (ParentFK_1 == null ? "" : ",@ParentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)) +
                (ParentFK_2 == null ? "" : ",@ParentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)) +
                (StaffActivityReportFK_1 == null ? "" : ",@StaffActivityReportFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(StaffActivityReportFK_1.ToString(), true)) +
                (StaffActivityReportFK_2 == null ? "" : ",@StaffActivityReportFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(StaffActivityReportFK_2.ToString(), true)) +
                (IssueTypeFK_1 == null ? "" : ",@IssueTypeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(IssueTypeFK_1.ToString(), true)) +
                (IssueTypeFK_2 == null ? "" : ",@IssueTypeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(IssueTypeFK_2.ToString(), true)) +
                (IssueTopic_1 == null ? "" : ",@IssueTopic_1=" + ErpWeb.Services.MyCode.Utils.valNull(IssueTopic_1)) +
                (RaisedBy_1 == null ? "" : ",@RaisedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(RaisedBy_1.ToString(), true)) +
                (RaisedBy_2 == null ? "" : ",@RaisedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(RaisedBy_2.ToString(), true)) +
                (CustomerAffectedFK_1 == null ? "" : ",@CustomerAffectedFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerAffectedFK_1.ToString(), true)) +
                (CustomerAffectedFK_2 == null ? "" : ",@CustomerAffectedFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerAffectedFK_2.ToString(), true)) +
                (ProjectAffectedFK_1 == null ? "" : ",@ProjectAffectedFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProjectAffectedFK_1.ToString(), true)) +
                (ProjectAffectedFK_2 == null ? "" : ",@ProjectAffectedFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProjectAffectedFK_2.ToString(), true)) +
                (IssueSummary_1 == null ? "" : ",@IssueSummary_1=" + ErpWeb.Services.MyCode.Utils.valNull(IssueSummary_1)) +
                (ResolutionDetails_1 == null ? "" : ",@ResolutionDetails_1=" + ErpWeb.Services.MyCode.Utils.valNull(ResolutionDetails_1)) +
                (IsResolved_1 == null ? "" : ",@IsResolved_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsResolved_1.ToString(), true)) +
                (DateResolved_1 == null ? "" : ",@DateResolved_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_1))) +
                (DateResolved_2 == null ? "" : ",@DateResolved_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_2))) +
                (ReportedBy_1 == null ? "" : ",@ReportedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(ReportedBy_1.ToString(), true)) +
                (ReportedBy_2 == null ? "" : ",@ReportedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(ReportedBy_2.ToString(), true)) +
                (BillComplaintsFK_1 == null ? "" : ",@BillComplaintsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillComplaintsFK_1.ToString(), true)) +
                (BillComplaintsFK_2 == null ? "" : ",@BillComplaintsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillComplaintsFK_2.ToString(), true)) +
                (EnvironmentalNuisanceComplaintFK_1 == null ? "" : ",@EnvironmentalNuisanceComplaintFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(EnvironmentalNuisanceComplaintFK_1.ToString(), true)) +
                (EnvironmentalNuisanceComplaintFK_2 == null ? "" : ",@EnvironmentalNuisanceComplaintFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(EnvironmentalNuisanceComplaintFK_2.ToString(), true)) +
                (TaxAuditComplaintsFK_1 == null ? "" : ",@TaxAuditComplaintsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TaxAuditComplaintsFK_1.ToString(), true)) +
                (TaxAuditComplaintsFK_2 == null ? "" : ",@TaxAuditComplaintsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TaxAuditComplaintsFK_2.ToString(), true)) +
                "";
        }
        #endregion Properties
    }
}
