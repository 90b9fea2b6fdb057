/*
 * Turns optional numeric search criteria, bound from a form, into a SQL exec string for a search
 * stored procedure. Each field comes as a _1 start and _2 end pair, and validation requires digits
 * and an end no lower than its start. Search writes the quoted procedure name first, then the user
 * entry ID and session ID from the session, then a named parameter for each criterion that has a
 * value. The Bind attribute keeps model binding from setting SysDataSP, so only code can change
 * the procedure.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourseAssignmentResult_Search
    {
        #region Properties

        public CourseAssignmentResult_Search()
        {

        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CourseAssignmentSubmittedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourseAssignmentSubmittedFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StudentFK")]
        public int? StudentFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MarksAwarded")]
        public int? MarksAwarded_1 { get; set; }

        /// <summary>
        /// Each _2 property is the upper bound of a range whose lower bound is the matching _1
        /// property, and GenericCompare checks it against that property with GreaterThanOrEqual.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CourseAssignmentSubmittedFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CourseAssignmentSubmittedFK")]
        public int? CourseAssignmentSubmittedFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "StudentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StudentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StudentFK_2 { get; set; }

        [Display(Name = "MarksAwarded")]
        [GenericCompare(CompareToPropertyName = "MarksAwarded_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MarksAwarded_2 { get; set; }

        /// <summary>
        /// Default procedure name; the public setter lets code switch procedures, while the private
        /// getter means only Search reads it.
        /// </summary>
        private string _SysDataSP = "spErp_CourseAssignmentResult_SYS_Select";

        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #endregion

        public string Search()
        {
            //These are required fields and must be placed first in the stored procedure
            //They are hidden and provide session info to the stored procedure
            return "exec " + QuoteProcedureName(SysDataSP)
                        + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'"
                        + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'"
                        
                    +(!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
(!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
(!CourseAssignmentSubmittedFK_1.HasValue ? "" : ", @CourseAssignmentSubmittedFK_1=" + Utils.valNull(this.CourseAssignmentSubmittedFK_1.ToString(), true)) +
(!CourseAssignmentSubmittedFK_2.HasValue ? "" : ", @CourseAssignmentSubmittedFK_2=" + Utils.valNull(this.CourseAssignmentSubmittedFK_2.ToString(), true)) +
(!StudentFK_1.HasValue ? "" : ", @StudentFK_1=" + Utils.valNull(this.StudentFK_1.ToString(), true)) +
(!StudentFK_2.HasValue ? "" : ", @StudentFK_2=" + Utils.valNull(this.StudentFK_2.ToString(), true)) +
(!MarksAwarded_1.HasValue ? "" : ", @MarksAwarded_1=" + Utils.valNull(this.MarksAwarded_1.ToString(), true)) +
(!MarksAwarded_2.HasValue ? "" : ", @MarksAwarded_2=" + Utils.valNull(this.MarksAwarded_2.ToString(), true));
        }

        /// <summary>
        /// Quotes each dot-separated part of the name so it can be placed in the exec text. Null or
        /// empty input is returned unchanged.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            SqlCommandBuilder builder = new SqlCommandBuilder();
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                // A part already in brackets is unwrapped and its doubled "]]" is undone first, so
                // QuoteIdentifier does not quote it twice. For example, "dbo.[a]]b]" becomes
                // "[dbo].[a]]b]". The length check keeps a lone "[" from being treated as
                // bracketed.
                if (part.Length >= 2 && part[0] == '[' && part[part.Length - 1] == ']')
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = builder.QuoteIdentifier(part);
            }
            return string.Join(".", parts);
        }
    }
}
