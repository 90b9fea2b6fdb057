/*
 * Holds optional start/end range filters for probate notice searches and turns the ones that are
 * set into the text of a T-SQL EXEC statement. Attributes validate the filters: numeric fields
 * must be digits only, and each end value must be greater than or equal to its start value. Search
 * brackets the procedure name and passes the session user and session ID as quoted strings. It
 * then appends only the filters that have values, so any unset filter is left out of the call. The
 * MVC Bind attribute keeps model binding from filling SysDataSP from request data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateNotice_Search
    {
        #region Fields...
        /// <summary>
        /// Each filter comes in a pair: the _1 field is the start of the range and the _2 field is
        /// the end.
        /// </summary>
        private int? _entryID_1;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _entryID_1; }
            set { _entryID_1 = value; }
        }

        /// <summary>
        /// The GenericCompare attribute on EntryID_2 checks that it is greater than or equal to
        /// EntryID_1, and the same check applies to every other _2 property.
        /// </summary>
        private int? _entryID_2;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2
        {
            get { return _entryID_2; }
            set { _entryID_2 = value; }
        }

        private int? _probateFK_1;

        [Display(Name = "ProbateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateFK_1
        {
            get { return _probateFK_1; }
            set { _probateFK_1 = value; }
        }

        private int? _probateFK_2;

        [Display(Name = "ProbateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProbateFK_1")]
        public int? ProbateFK_2
        {
            get { return _probateFK_2; }
            set { _probateFK_2 = value; }
        }

        /// <summary>
        /// The date pair is shown as dd-MMM-yyyy in both display and edit mode.
        /// </summary>
        private DateTime? _datePublished_1;

        [Display(Name = "DatePublished")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DatePublished_1
        {
            get { return _datePublished_1; }
            set { _datePublished_1 = value; }
        }

        private DateTime? _datePublished_2;

        [Display(Name = "DatePublished")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DatePublished_1")]
        [DataType(DataType.Date)]
        public DateTime? DatePublished_2
        {
            get { return _datePublished_2; }
            set { _datePublished_2 = value; }
        }

        private int? _newsPaperFK_1;

        [Display(Name = "NewsPaperFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NewsPaperFK_1
        {
            get { return _newsPaperFK_1; }
            set { _newsPaperFK_1 = value; }
        }

        private int? _newsPaperFK_2;

        [Display(Name = "NewsPaperFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "NewsPaperFK_1")]
        public int? NewsPaperFK_2
        {
            get { return _newsPaperFK_2; }
            set { _newsPaperFK_2 = value; }
        }

        private int? _probateAttachmentFK_1;

        [Display(Name = "ProbateAttachmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateAttachmentFK_1
        {
            get { return _probateAttachmentFK_1; }
            set { _probateAttachmentFK_1 = value; }
        }

        private int? _probateAttachmentFK_2;

        [Display(Name = "ProbateAttachmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProbateAttachmentFK_1")]
        public int? ProbateAttachmentFK_2
        {
            get { return _probateAttachmentFK_2; }
            set { _probateAttachmentFK_2 = value; }
        }

        /// <summary>
        /// Default procedure name; the setter is public but the getter is private, so only Search
        /// reads it.
        /// </summary>
        private string _sysDataSP = "SP_ERP_RUN_SEL_ProbateNotice";
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endregion
        #region Methods...
        public string Search()
        {
            // Single quotes in the session values are doubled so they stay inside their string
            // literals. Each optional fragment starts with its own comma and newline, so the list
            // never ends with a stray comma, whichever filters are set.
            return @"EXEC " + QuoteProcedureName(SysDataSP) + @"
@UserEntryIDAuthenticated='" + Convert.ToString(Utils.GetSessionValue(Sessions.UserEntryID)).Replace("'", "''") + @"',
@SessionID='" + Convert.ToString(Utils.GetSessionValue(Sessions.SessionID)).Replace("'", "''") + "'" +
                   (EntryID_1.HasValue ? @",
@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                   (EntryID_2 != null ? @",
@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                   (ProbateFK_1 != null ? @",
@ProbateFK_1=" + Utils.valNull(ProbateFK_1.ToString(), true) : "") +
                   (ProbateFK_2 != null ? @",
@ProbateFK_2=" + Utils.valNull(ProbateFK_2.ToString(), true) : "") +
                   (DatePublished_1 != null ? @",
@DatePublished_1=" + Utils.valNull(Utils.ToDateString(DatePublished_1)) : "") +
                   (DatePublished_2 != null ? @",
@DatePublished_2=" + Utils.valNull(Utils.ToDateString(DatePublished_2)) : "") +
                   (NewsPaperFK_1 != null ? @",
@NewsPaperFK_1=" + Utils.valNull(NewsPaperFK_1.ToString(), true) : "") +
                   (NewsPaperFK_2 != null ? @",
@NewsPaperFK_2=" + Utils.valNull(NewsPaperFK_2.ToString(), true) : "") +
                   (ProbateAttachmentFK_1 != null ? @",
@ProbateAttachmentFK_1=" + Utils.valNull(ProbateAttachmentFK_1.ToString(), true) : "") +
                   (ProbateAttachmentFK_2 != null ? @",
@ProbateAttachmentFK_2=" + Utils.valNull(ProbateAttachmentFK_2.ToString(), true) : "");
        }

        /// <summary>
        /// Splits a possibly dotted name and wraps each part in square brackets. Within each part,
        /// any ] is doubled.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            // A null name is treated as empty and becomes "[]".
            string[] parts = (name ?? string.Empty).Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                // Trimming means a name such as " dbo . proc " still yields "[dbo].[proc]".
                string part = parts[i].Trim();
                // If a part is already bracketed, one outer pair is removed and ]] is turned back
                // into ], so quoting does not happen twice. The length check keeps a lone "[" from
                // being stripped.
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                // For example, "[my]]proc]" is unwrapped to my]proc and then re-quoted as
                // [my]]proc], and "SP_ERP_RUN_SEL_ProbateNotice" becomes
                // [SP_ERP_RUN_SEL_ProbateNotice].
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            // The quoted parts are joined again with dots, so "dbo.x" becomes "[dbo].[x]".
            return string.Join(".", parts);
        }
        #endregion
    }
}
