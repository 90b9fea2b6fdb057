/*
 * Holds the criteria of a search form as pairs of nullable values, where each _1 value is a start
 * bound and each _2 value an end bound, and turns them into the text of a SQL EXEC statement for a
 * stored procedure. Model binding fills the public properties from the request, but the Bind
 * attribute excludes SysDataSP, so only code can change which procedure is named. Search reads the
 * user entry ID and session ID from the session, then adds one named parameter for each criterion
 * it handles that is not null, so unset fields are left out of the call.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ApplicationTemplate_Search
    {
        /// <summary>
        /// Start bounds of each criterion; null means the field was left empty and Search skips it.
        /// </summary>
        private int? _EntryID_1;
        private int? _ApplicationTypeFK_1;
        private int? _ApplicationItemFK_1;
        private string _SortOrder_1;
        private bool? _IsRequired_1;
        /// <summary>
        /// End bounds, each paired with the _1 field of the same name by the compare attributes on
        /// their properties.
        /// </summary>
        private int? _EntryID_2;
        private int? _ApplicationTypeFK_2;
        private int? _ApplicationItemFK_2;
        private string _SortOrder_2;
        private bool? _IsRequired_2;

        /// <summary>
        /// Procedure name that Search writes straight after EXEC, joined in as plain text.
        /// </summary>
        private string _SysDataSP = "[dbo].[spSearchApplicationTemplate]";

        #region Properties

        /// <summary>
        /// The pattern accepts only digit strings, so a negative number such as -3 fails validation
        /// even though int? could hold it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "ApplicationTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApplicationTypeFK_1
        {
            get { return _ApplicationTypeFK_1; }
            set { _ApplicationTypeFK_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "ApplicationItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApplicationItemFK_1
        {
            get { return _ApplicationItemFK_1; }
            set { _ApplicationItemFK_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string SortOrder_1
        {
            get { return _SortOrder_1; }
            set { _SortOrder_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]
        public bool? IsRequired_1
        {
            get { return _IsRequired_1; }
            set { _IsRequired_1 = value; }
        }

        /// <summary>
        /// The compare attribute names EntryID_1 and GreaterThanOrEqual, so a start of 10 with an
        /// end of 5 is meant to carry the error message shown; the same rule is repeated on the
        /// other two numeric end bounds.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "ApplicationTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApplicationTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ApplicationTypeFK_2
        {
            get { return _ApplicationTypeFK_2; }
            set { _ApplicationTypeFK_2 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "ApplicationItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApplicationItemFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ApplicationItemFK_2
        {
            get { return _ApplicationItemFK_2; }
            set { _ApplicationItemFK_2 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string SortOrder_2
        {
            get { return _SortOrder_2; }
            set { _SortOrder_2 = value; }
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]
        public bool? IsRequired_2
        {
            get { return _IsRequired_2; }
            set { _IsRequired_2 = value; }
        }

        public string SysDataSP
        {
            // The getter is private, so outside code can set the procedure name but only this
            // class reads it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        #region Search Function

        /// <summary>
        /// Returns the statement as a string and does not run it.
        /// </summary>
        public string Search()
        {
            // The two session values are read with "1" as the second argument, and only the
            // session ID goes through SingleQuotesExceptNull. Each optional piece begins with a
            // comma, which works because @SessionID is always written before them. For example,
            // EntryID_1 = 5 with every other criterion null gives the two session parameters
            // followed by ", @EntryID_1 = " and the valNull result for "5". Numeric and bool
            // values pass true to valNull, while SortOrder_1 passes false.
            return @"
EXEC " + SysDataSP + @" 
  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"
, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
+ (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
+ (ApplicationTypeFK_1 == null ? "" : ", @ApplicationTypeFK_1 = " + Utils.valNull(ApplicationTypeFK_1.ToString(), true))
+ (ApplicationTypeFK_2 == null ? "" : ", @ApplicationTypeFK_2 = " + Utils.valNull(ApplicationTypeFK_2.ToString(), true))
+ (ApplicationItemFK_1 == null ? "" : ", @ApplicationItemFK_1 = " + Utils.valNull(ApplicationItemFK_1.ToString(), true))
+ (ApplicationItemFK_2 == null ? "" : ", @ApplicationItemFK_2 = " + Utils.valNull(ApplicationItemFK_2.ToString(), true))
+ (SortOrder_1 == null ? "" : ", @SortOrder_1 = " + Utils.valNull(SortOrder_1, false))
+ (IsRequired_1 == null ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true))
;
        }

        #endregion
    }
}
