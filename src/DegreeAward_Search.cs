/*
 * Holds the optional start and end bounds of a degree award search from a form and turns them into
 * a stored-procedure call string. The model binder fills the eight nullable bounds and the
 * attributes validate them. Search then builds an EXEC statement with the current session's user
 * and session values plus only the bounds that were supplied, calling the procedure named by
 * SysDataSP.
 */
using ErpWeb.Services.MyCode;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Stops the model binder from setting SysDataSP from request data, so a posted field cannot
    /// change which procedure Search runs; only code can assign it.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class DegreeAward_Search
    {
        public DegreeAward_Search()
        {

        }

        #region Search Fields
            /// <summary>
            /// Each _1 property is the lower bound of a range; the digits-only pattern rejects a
            /// value such as -3, so bounds are zero or more.
            /// </summary>
            [Display(Name = "EntryID")]
            [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
            public int? EntryID_1 { get; set; }

            [Display(Name = "DegreeClassFK")]
            [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
            public int? DegreeClassFK_1 { get; set; }

            [Display(Name = "StudentFK")]
            [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
            public int? StudentFK_1 { get; set; }

            [Display(Name = "AcademicPeriodFK")]
            [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
            public int? AcademicPeriodFK_1 { get; set; }

            /// <summary>
            /// Each _2 property is the upper bound of the same range; GenericCompare is set to
            /// compare it with its _1 partner using GreaterThanOrEqual, so a range such as 10 to 4
            /// gets the end-value message.
            /// </summary>
            [Display(Name = "EntryID")]
            [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "EntryID_1" , ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
            public int? EntryID_2 { get; set; }

            [Display(Name = "DegreeClassFK")]
            [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "DegreeClassFK_1" , ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
            public int? DegreeClassFK_2 { get; set; }

            [Display(Name = "StudentFK")]
            [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "StudentFK_1" , ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
            public int? StudentFK_2 { get; set; }

            [Display(Name = "AcademicPeriodFK")]
            [RegularExpression(@"^\d+$" , ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "AcademicPeriodFK_1" , ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
            public int? AcademicPeriodFK_2 { get; set; }

            /// <summary>
            /// Defaults to the degree award search procedure; as an instance field, a change
            /// affects only this object.
            /// </summary>
            string sysDataSP = "DegreeAward_SRC";

            public string SysDataSP
            {
                // The private getter lets only this class read the name, while the public setter
                // lets calling code pick another procedure.
                private get
                {
                    return sysDataSP;
                }
                set
                {
                    this.sysDataSP = value;
                }
            }
        #endregion Search Fields

        public string Search()
        {
            // A null bound adds nothing, so the procedure receives only supplied parameters,
            // passed by name so their order does not matter. With EntryID_1 = 5 and all else null,
            // the string ends with the session parameters, then ", @EntryID_1=" and whatever
            // Utils.valNull returns for "5".
            return "EXEC " + this.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (this.EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
            (this.EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
            (this.DegreeClassFK_1 == null ? "" : ", @DegreeClassFK_1=" + Utils.valNull(this.DegreeClassFK_1.ToString(), true)) +
            (this.DegreeClassFK_2 == null ? "" : ", @DegreeClassFK_2=" + Utils.valNull(this.DegreeClassFK_2.ToString(), true)) +
            (this.StudentFK_1 == null ? "" : ", @StudentFK_1=" + Utils.valNull(this.StudentFK_1.ToString(), true)) +
            (this.StudentFK_2 == null ? "" : ", @StudentFK_2=" + Utils.valNull(this.StudentFK_2.ToString(), true)) +
            (this.AcademicPeriodFK_1 == null ? "" : ", @AcademicPeriodFK_1=" + Utils.valNull(this.AcademicPeriodFK_1.ToString(), true)) +
            (this.AcademicPeriodFK_2 == null ? "" : ", @AcademicPeriodFK_2=" + Utils.valNull(this.AcademicPeriodFK_2.ToString(), true));
        }
    } 
}
