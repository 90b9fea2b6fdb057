/*
 * Defines the pay grade employee record with its form validation rules, plus a search class that
 * collects range criteria and builds a positional stored procedure call from them. The record
 * class only carries data and annotations. The search class pairs each column as _1 and _2, with a
 * GenericCompare attribute on each _2 property requiring it to be greater than or equal to its _1
 * partner. Search appends the session user and session id, then every criterion in a fixed order
 * whether it is set or not, so argument positions stay aligned with the procedure's parameters.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class PayGradeEmployee
    {
        [Display(Name = "EntryID")]
        public int EntryID { get; set; }

        /// <summary>
        /// The ^\d+$ pattern checks the number's text form, so 0 passes but a negative value such
        /// as -1 is rejected.
        /// </summary>
        [Display(Name = "EmployeeFK")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EmployeeFK { get; set; }

        [Display(Name = "PayGradeFK")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int PayGradeFK { get; set; }

        [Display(Name = "GradeLevel")]
        [MaxLength(50)]
        public string GradeLevel { get; set; }

        /// <summary>
        /// StartDate is not nullable while EndDate below is, so every record needs a start but may
        /// leave its end empty.
        /// </summary>
        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required()]
        [DataType(DataType.Date)]
        public DateTime StartDate { get; set; }

        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Nullable, so a record may leave this link unset; the digits-only pattern is only checked
        /// when a value is present.
        /// </summary>
        [Display(Name = "PayItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemFK { get; set; }

        [Display(Name = "EmployeePromotionsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeePromotionsFK { get; set; }

    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayGradeEmployee_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1{ get; set; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1{ get; set; }

        [Display(Name = "PayGradeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeFK_1{ get; set; }

        /// <summary>
        /// GradeLevel_1 is matched as text, so Search passes it to valNull without the numeric
        /// flag.
        /// </summary>
        [Display(Name = "GradeLevel")]
        [MaxLength(50)]
        public string GradeLevel_1{ get; set; }

        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1{ get; set; }

        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate_1{ get; set; }

        [Display(Name = "PayItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemFK_1{ get; set; }

        [Display(Name = "EmployeePromotionsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeePromotionsFK_1{ get; set; }

        /// <summary>
        /// Upper bound of the EntryID range; with the GreaterThanOrEqual compare against EntryID_1,
        /// a start of 20 with an end of 10 fails validation.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2{ get; set; }

        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_2{ get; set; }

        [GenericCompare(CompareToPropertyName = "PayGradeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PayGradeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGradeFK_2{ get; set; }

        [Display(Name = "GradeLevel")]
        [MaxLength(50)]
        public string GradeLevel_2{ get; set; }

        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_2{ get; set; }

        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate_2{ get; set; }

        [GenericCompare(CompareToPropertyName = "PayItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PayItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemFK_2{ get; set; }

        [GenericCompare(CompareToPropertyName = "EmployeePromotionsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EmployeePromotionsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeePromotionsFK_2{ get; set; }

        /// <summary>
        /// The default name ends with a space because Search appends the user id directly after it
        /// with no separator. Any replacement must keep a trailing space: "PayGradeEmployee_Search
        /// " followed by a user id of 7 gives "PayGradeEmployee_Search 7".
        /// </summary>
        public String SysDataSP { private get; set; } = "PayGradeEmployee_Search ";

        /// <summary>
        /// Arguments are positional, so the append order below is the procedure's parameter order.
        /// After user and session come the EntryID, EmployeeFK and PayGradeFK pairs, GradeLevel_1,
        /// the StartDate and EndDate pairs, and the PayItemFK and EmployeePromotionsFK pairs:
        /// fifteen values in all. Every value is appended even when null, so removing or reordering
        /// a line shifts every later argument.
        /// </summary>
        public string Search()
        {
            // The literal "null" is the fallback given to GetSessionValue for a missing user or
            // session; only the session id goes through SingleQuotesExceptNull.
            string sp = SysDataSP + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"));

            // Numeric criteria pass isNumeric: true to valNull, unlike GradeLevel_1 and the dates.
            // The ?. operator hands valNull a null string for an unset criterion rather than
            // calling ToString on nothing.
            sp += ", " + Utils.valNull(EntryID_1?.ToString(), isNumeric: true);
            sp += ", " + Utils.valNull(EntryID_2?.ToString(), isNumeric: true);
            sp += ", " + Utils.valNull(EmployeeFK_1?.ToString(), isNumeric: true);
            sp += ", " + Utils.valNull(EmployeeFK_2?.ToString(), isNumeric: true);
            sp += ", " + Utils.valNull(PayGradeFK_1?.ToString(), isNumeric: true);
            sp += ", " + Utils.valNull(PayGradeFK_2?.ToString(), isNumeric: true);
            sp += ", " + Utils.valNull(GradeLevel_1?.ToString());
            sp += ", " + Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1));
            sp += ", " + Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2));
            sp += ", " + Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1));
            sp += ", " + Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2));
            sp += ", " + Utils.valNull(PayItemFK_1?.ToString(), isNumeric: true);
            sp += ", " + Utils.valNull(PayItemFK_2?.ToString(), isNumeric: true);
            sp += ", " + Utils.valNull(EmployeePromotionsFK_1?.ToString(), isNumeric: true);
            sp += ", " + Utils.valNull(EmployeePromotionsFK_2?.ToString(), isNumeric: true);


            return sp;

        }
    }

}
