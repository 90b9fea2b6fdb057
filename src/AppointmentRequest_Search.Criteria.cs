/*
 * Holds the filter values of an appointment-request search form and turns them into one T-SQL EXEC
 * statement for a stored procedure. Most filters come as a _1/_2 pair, and the validation
 * attributes check digits, text length and that each ranged _2 is not below its _1 before Search
 * reads them. Search takes the procedure name from SysDataSP and brackets it through
 * QuoteProcedureName. It then adds the user and session values from the session and appends a
 * named parameter for each set filter. The method only returns the text and does not run it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AppointmentRequest_Search
    {

        /// <summary>
        /// MVC's default model binder creates the model through a public parameterless constructor,
        /// and declaring it keeps one present whatever other constructors the class gains.
        /// </summary>
        public AppointmentRequest_Search() { }

        /// <summary>
        /// The _1 properties hold the lower bound or single value of each filter.
        /// RegularExpressionAttribute tests the value's string form, so a negative number such as
        /// -3 fails because '-' is not a digit.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RequestedBy")]
        public int? RequestedBy_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RequestForName")]
        public int? RequestForName_1 { get; set; }
        [Display(Name = "RequestForRank")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RequestForRank_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AppointmentTypeFK")]
        public int? AppointmentTypeFK_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as day, abbreviated month name and four-digit year.
        /// ApplyFormatInEditMode applies the same format to input boxes, not only to read-only
        /// display.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ExpectedStart")]
        public DateTime? ExpectedStart_1 { get; set; }
        [Display(Name = "ExpectedEnd")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpectedEnd_1 { get; set; }
        /// <summary>
        /// A nullable bool lets the form leave this filter unset, which Search treats as no filter
        /// rather than as false.
        /// </summary>
        [Display(Name = "IsFlexible")]
        public bool? IsFlexible_1 { get; set; }
        /// <summary>
        /// MaxLength rejects more than 500 characters during model validation; Search itself does
        /// not check the length.
        /// </summary>
        [MaxLength(500)]
        [Display(Name = "Purpose")]
        public string Purpose_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ActualStart")]
        public DateTime? ActualStart_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ActualEnd")]
        public DateTime? ActualEnd_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCancelled")]
        public DateTime? DateCancelled_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "CancellationNotes")]
        public string CancellationNotes_1 { get; set; }
        /// <summary>
        /// The _2 properties hold the upper bound of each range. GenericCompare checks each one
        /// against the named _1 property, so a range such as EntryID_1 = 10 with EntryID_2 = 4 is
        /// rejected with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "RequestedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RequestedBy")]
        public int? RequestedBy_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RequestForName")]
        [GenericCompare(CompareToPropertyName = "RequestForName_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RequestForName_2 { get; set; }
        [Display(Name = "RequestForRank")]
        [GenericCompare(CompareToPropertyName = "RequestForRank_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RequestForRank_2 { get; set; }
        [Display(Name = "AppointmentTypeFK")]
        [GenericCompare(CompareToPropertyName = "AppointmentTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AppointmentTypeFK_2 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "ExpectedStart")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpectedStart_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ExpectedStart_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ExpectedEnd")]
        [GenericCompare(CompareToPropertyName = "ExpectedEnd_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ExpectedEnd_2 { get; set; }
        [Display(Name = "IsFlexible")]
        public bool? IsFlexible_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "Purpose")]
        public string Purpose_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ActualStart_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [Display(Name = "ActualStart")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActualStart_2 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "ActualEnd")]
        [GenericCompare(CompareToPropertyName = "ActualEnd_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActualEnd_2 { get; set; }
        [Display(Name = "DateCancelled")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateCancelled_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCancelled_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "CancellationNotes")]
        public string CancellationNotes_2 { get; set; }

        /// <summary>
        /// Backing field for SysDataSP, which starts with the name of the procedure the search
        /// runs.
        /// </summary>
        string _SysDataSP = "AppointmentRequest_Search";
        /// <summary>
        /// The getter is private, so the name can only be read inside the class, as Search does.
        /// The class-level Bind(Exclude) keeps MVC from filling it from posted form fields, so only
        /// code that sets it directly can change it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Brackets each dot-separated part of a procedure name before it is inserted into the EXEC
        /// text. For example, dbo.AppointmentRequest_Search and [dbo].[AppointmentRequest_Search]
        /// both come out as [dbo].[AppointmentRequest_Search].
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            // SqlCommandBuilder is used only for its identifier quoting, which wraps names in
            // square brackets by default and doubles any closing bracket inside a name. The using
            // block disposes it when the name is built.
            using (var builder = new SqlCommandBuilder())
            {
                // A null name is treated as an empty string, so Split still returns one part and
                // the loop runs at least once.
                string[] parts = (name ?? string.Empty).Split('.');
                // Each part is trimmed, stripped of any existing brackets and then bracketed
                // again. Unquoting first keeps an already bracketed part from being wrapped twice,
                // and ' dbo . X ' becomes [dbo].[X].
                for (int i = 0; i < parts.Length; i++)
                    parts[i] = builder.QuoteIdentifier(builder.UnquoteIdentifier(parts[i].Trim()));
                // Parts are joined back with dots in their original order.
                return string.Join(".", parts);
            }
        }
        /// <summary>
        /// Returns the EXEC text for this search. Each call reads the current session and property
        /// values, so the text reflects the model as it is at that moment.
        /// </summary>
        public string Search()
        {
            // The user and session values come first, each falling back to "0" when the session
            // lacks them. The user id is written bare and the session id goes through
            // SingleQuotesExceptNull. A filter is appended as a named parameter only when it is
            // set, so unset filters leave the procedure's own parameter defaults in force.
            // Nullable values are tested with HasValue and strings only against null, so an empty
            // Purpose_1 is still sent. Numbers and bools pass through ToString, where a bool gives
            // True or False, and dates pass through ToDateString before valNull formats them.
            return "exec " + QuoteProcedureName(this.SysDataSP) +
                    " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))

                    + (!this.EntryID_1.HasValue ? "" : ",@EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
                    + (!this.EntryID_2.HasValue ? "" : ",@EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
                    + (!this.RequestedBy_1.HasValue ? "" : ",@RequestedBy_1 = " + Utils.valNull(this.RequestedBy_1.ToString(), true))
                    + (!this.RequestedBy_2.HasValue ? "" : ",@RequestedBy_2 = " + Utils.valNull(this.RequestedBy_2.ToString(), true))
                    + (!this.RequestForName_1.HasValue ? "" : ",@RequestForName_1 = " + Utils.valNull(this.RequestForName_1.ToString(), true))
                    + (!this.RequestForName_2.HasValue ? "" : ",@RequestForName_2 = " + Utils.valNull(this.RequestForName_2.ToString(), true))
                    + (!this.RequestForRank_1.HasValue ? "" : ",@RequestForRank_1 = " + Utils.valNull(this.RequestForRank_1.ToString(), true))
                    + (!this.RequestForRank_2.HasValue ? "" : ",@RequestForRank_2 = " + Utils.valNull(this.RequestForRank_2.ToString(), true))
                    + (!this.AppointmentTypeFK_1.HasValue ? "" : ",@AppointmentTypeFK_1 = " + Utils.valNull(this.AppointmentTypeFK_1.ToString(), true))
                    + (!this.AppointmentTypeFK_2.HasValue ? "" : ",@AppointmentTypeFK_2 = " + Utils.valNull(this.AppointmentTypeFK_2.ToString(), true))
                    + (!this.ExpectedStart_1.HasValue ? "" : ",@ExpectedStart_1 = " + Utils.valNull(Utils.ToDateString(this.ExpectedStart_1)))
                    + (!this.ExpectedStart_2.HasValue ? "" : ",@ExpectedStart_2 = " + Utils.valNull(Utils.ToDateString(this.ExpectedStart_2)))
                    + (!this.ExpectedEnd_1.HasValue ? "" : ",@ExpectedEnd_1 = " + Utils.valNull(Utils.ToDateString(this.ExpectedEnd_1)))
                    + (!this.ExpectedEnd_2.HasValue ? "" : ",@ExpectedEnd_2 = " + Utils.valNull(Utils.ToDateString(this.ExpectedEnd_2)))
                    + (!this.IsFlexible_1.HasValue ? "" : ",@IsFlexible_1 = " + Utils.valNull(this.IsFlexible_1.ToString(), true))
                    + (this.Purpose_1 == null ? "" : ",@Purpose_1 = " + Utils.valNull(this.Purpose_1, false))
                    + (!this.ActualStart_1.HasValue ? "" : ",@ActualStart_1 = " + Utils.valNull(Utils.ToDateString(this.ActualStart_1)))
                    + (!this.ActualStart_2.HasValue ? "" : ",@ActualStart_2 = " + Utils.valNull(Utils.ToDateString(this.ActualStart_2)))
                    + (!this.ActualEnd_1.HasValue ? "" : ",@ActualEnd_1 = " + Utils.valNull(Utils.ToDateString(this.ActualEnd_1)))
                    + (!this.ActualEnd_2.HasValue ? "" : ",@ActualEnd_2 = " + Utils.valNull(Utils.ToDateString(this.ActualEnd_2)))
                    + (!this.DateCancelled_1.HasValue ? "" : ",@DateCancelled_1 = " + Utils.valNull(Utils.ToDateString(this.DateCancelled_1)))
                    + (!this.DateCancelled_2.HasValue ? "" : ",@DateCancelled_2 = " + Utils.valNull(Utils.ToDateString(this.DateCancelled_2)))
                    + (this.CancellationNotes_1 == null ? "" : ",@CancellationNotes_1 = " + Utils.valNull(this.CancellationNotes_1, false))

                    ;
        }
    }
}
