/*
 * Holds the filter values for an exam score grade search and turns them into the text of a stored
 * procedure call. Each numeric filter has a start property (suffix _1) and an end property (suffix
 * _2). Data annotations check the pairs during model validation, so that an end value is not below
 * its start. Search then reads the set properties and appends them as named arguments after the
 * procedure name held in SysDataSP. The class returns the call text; something else runs it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ExamScoreGrade_Search
    {
        #region <Properties>
        /// <summary>
        ///  Description: EntryID 
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        ///  Description: CourseFK 
        /// </summary>
        [Display(Name = "CourseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourseFK_1 { get; set; }

        /// <summary>
        ///  Description: ScoreFrom 
        /// </summary>
        [Display(Name = "ScoreFrom")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? ScoreFrom_1 { get; set; }

        /// <summary>
        ///  Description: ScoreTo 
        /// </summary>
        [Display(Name = "ScoreTo")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? ScoreTo_1 { get; set; }

        /// <summary>
        ///  Description: GradeName 
        /// </summary>
        [Display(Name = "GradeName")]
        [MaxLength(10)]
        public string GradeName_1 { get; set; }

        /// <summary>
        ///  Description: GradePoint 
        /// </summary>
        [Display(Name = "GradePoint")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? GradePoint_1 { get; set; }

        /// <summary>
        ///  Description: IsFailed 
        /// </summary>
        [Display(Name = "IsFailed")]
        public bool? IsFailed_1 { get; set; }

        /// <summary>
        ///  Description: IsResit 
        /// </summary>
        [Display(Name = "IsResit")]
        public bool? IsResit_1 { get; set; }

        /// <summary>
        ///  Description: EntryID 
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        ///  Description: CourseFK 
        /// </summary>
        [Display(Name = "CourseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourseFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CourseFK_2 { get; set; }

        /// <summary>
        ///  Description: ScoreFrom 
        /// </summary>
        [Display(Name = "ScoreFrom")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ScoreFrom_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Byte? ScoreFrom_2 { get; set; }

        /// <summary>
        ///  Description: ScoreTo 
        /// </summary>
        [Display(Name = "ScoreTo")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ScoreTo_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Byte? ScoreTo_2 { get; set; }

        /// <summary>
        ///  Description: GradeName 
        /// </summary>
        [Display(Name = "GradeName")]
        [MaxLength(10)]
        public string GradeName_2 { get; set; }

        /// <summary>
        ///  Description: GradePoint 
        /// </summary>
        [Display(Name = "GradePoint")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GradePoint_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Byte? GradePoint_2 { get; set; }
        /// <summary>
        ///  Description: IsFailed 
        /// </summary>
        [Display(Name = "IsFailed")]
        public bool? IsFailed_2 { get; set; }

        /// <summary>
        ///  Description: IsResit 
        /// </summary>
        [Display(Name = "IsResit")]
        public bool? IsResit_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads this value, as the start of the call text.
        /// Code that creates the object can still replace it through the public setter before
        /// calling Search.
        /// </summary>
        public string SysDataSP { private get; set; } = SysDataSPs._Erp__ExamScoreGrade;

        #endregion

        /// <summary>
        /// Builds the call string and returns it without running anything. The user and session
        /// arguments always come first, taken from the current session through Utils. Each filter
        /// is appended only when its property is not null. A search form left blank therefore
        /// yields just the procedure name with those two arguments.
        /// </summary>
        public string Search()
        {
            // Every optional piece starts with " ,@Name = ", which supplies the comma after the
            // previous argument. Named arguments let any subset appear without positional gaps.
            // For example, with only EntryID_1 = 5 and ScoreTo_2 = 80 set, the text after
            // @SessionId is " ,@EntryID = " plus valNull("5", true), then " ,@ScoreTo2 = " plus
            // valNull("80", true). End values go to the parameter name with a trailing 2, such as
            // @EntryID2. Boolean filters pass through bool.ToString, so true is sent as
            // valNull("True", true). GradeName is passed with false as the second valNull
            // argument, unlike the numeric and boolean values.
            string Query = SysDataSP
                + " @UserId = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : " ,@EntryID = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " ,@EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (CourseFK_1 == null ? "" : " ,@CourseFK = " + Utils.valNull(CourseFK_1.ToString(), true))
                + (CourseFK_2 == null ? "" : " ,@CourseFK2 = " + Utils.valNull(CourseFK_2.ToString(), true))
                + (ScoreFrom_1 == null ? "" : " ,@ScoreFrom = " + Utils.valNull(ScoreFrom_1.ToString(), true))
                + (ScoreFrom_2 == null ? "" : " ,@ScoreFrom2 = " + Utils.valNull(ScoreFrom_2.ToString(), true))
                + (ScoreTo_1 == null ? "" : " ,@ScoreTo = " + Utils.valNull(ScoreTo_1.ToString(), true))
                + (ScoreTo_2 == null ? "" : " ,@ScoreTo2 = " + Utils.valNull(ScoreTo_2.ToString(), true))
                + (GradeName_1 == null ? "" : " ,@GradeName = " + Utils.valNull(GradeName_1, false))
                + (GradePoint_1 == null ? "" : " ,@GradePoint = " + Utils.valNull(GradePoint_1.ToString(), true))
                + (GradePoint_2 == null ? "" : " ,@GradePoint2 = " + Utils.valNull(GradePoint_2.ToString(), true))
                + (IsFailed_1 == null ? "" : " ,@IsFailed = " + Utils.valNull(IsFailed_1.ToString(), true))
                + (IsResit_1 == null ? "" : " ,@IsResit = " + Utils.valNull(IsResit_1.ToString(), true))
                ;


            // The result is only a string. It must go to code that executes it against the
            // database before any rows are returned.
            return (Query);

        }
    }


}
