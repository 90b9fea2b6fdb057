/*
 * Holds range-search criteria for course records and turns them into the text of a
 * stored-procedure call. Each searchable field comes as a start (_1) and end (_2) pair.
 * Data-annotation attributes check posted values, and GenericCompare requires each numeric end to
 * be at least its start. Search reads the user and session values through Utils, appends a named
 * parameter for each supplied criterion, and returns the command text without running it.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// MVC model binding skips SysDataSP, so a posted form value never sets the procedure name; it
  /// keeps its default unless code assigns it.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public class SchoolCourse_Search
  {
    public SchoolCourse_Search()
    {
    }

    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }

    [Display(Name = "SchoolFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? SchoolFK_1 { get; set; }

    /// <summary>
    /// MaxLength rejects input longer than 250 characters during model validation.
    /// </summary>
    [Display(Name = "CourseName")]
    [MaxLength(250)]
    public string CourseName_1 { get; set; }

    [Display(Name = "CourseGradePoint")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CourseGradePoint_1 { get; set; }

    [Display(Name = "RegistrationFee")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? RegistrationFee_1 { get; set; }

    [Display(Name = "SchoolDegreeFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? SchoolDegreeFK_1 { get; set; }

    [Display(Name = "ParentFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ParentFK_1 { get; set; }
    /// <summary>
    /// GenericCompare ties this end value to EntryID_1 with GreaterThanOrEqual. For example, start
    /// 10 with end 5 fails with the message shown, while 10 and 10 pass. When either side is null,
    /// whether the check runs depends on GenericCompare.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public int? EntryID_2 { get; set; }

    [Display(Name = "SchoolFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "SchoolFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public int? SchoolFK_2 { get; set; }

    [Display(Name = "CourseName")]
    [MaxLength(250)]
    public string CourseName_2 { get; set; }

    [Display(Name = "CourseGradePoint")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "CourseGradePoint_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public int? CourseGradePoint_2 { get; set; }

    [Display(Name = "RegistrationFee")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "RegistrationFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public int? RegistrationFee_2 { get; set; }

    [Display(Name = "SchoolDegreeFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "SchoolDegreeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public int? SchoolDegreeFK_2 { get; set; }

    [Display(Name = "ParentFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public int? ParentFK_2 { get; set; }

    /// <summary>
    /// The setter is public but the getter is private, so only this class reads the procedure name
    /// that Search places after exec.
    /// </summary>
    public string SysDataSP { private get; set; } = "SchoolCourse_Search_SP_Read";
    /// <summary>
    /// Builds and returns the command text only; the caller must execute it. Both session lookups
    /// pass "0" as the default value to GetSessionValue.
    /// </summary>
    public string Search()
    {
      // The session parameters always come first, so every optional parameter starts with a comma.
      // Numbers go through ToString and valNull with true, and the course name uses valNull with
      // false. For example, with only EntryID_1 = 5 and CourseName_1 set, the text ends with
      // ",@EntryID_1=" and ",@CourseName_1=", each followed by the valNull result. Parameters
      // appear in the order of this expression.
      string Query = "exec " + SysDataSP + " " +
                      "@CustomerUserEntryID = '" +Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', " +
                      "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
        + ( EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
        + (  EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
        + ( SchoolFK_1.HasValue ? ",@SchoolFK_1=" + Utils.valNull(SchoolFK_1.ToString(), true) : "")
        + ( SchoolFK_2.HasValue ? ",@SchoolFK_2=" + Utils.valNull(SchoolFK_2.ToString(), true) : "")
        + ( CourseName_1 != null ? ",@CourseName_1=" + Utils.valNull(CourseName_1, false) : "")
        + ( CourseGradePoint_1.HasValue ? ",@CourseGradePoint_1=" + Utils.valNull(CourseGradePoint_1.ToString(), true) : "")
        + ( CourseGradePoint_2.HasValue ? ",@CourseGradePoint_2=" + Utils.valNull(CourseGradePoint_2.ToString(), true) : "")
        + ( RegistrationFee_1.HasValue ? ",@RegistrationFee_1=" + Utils.valNull(RegistrationFee_1.ToString(), true) : "")
        + ( RegistrationFee_2.HasValue ? ",@RegistrationFee_2=" + Utils.valNull(RegistrationFee_2.ToString(), true) : "")
        + ( SchoolDegreeFK_1.HasValue ? ",@SchoolDegreeFK_1=" + Utils.valNull(SchoolDegreeFK_1.ToString(), true) : "")
        + ( SchoolDegreeFK_2.HasValue ? ",@SchoolDegreeFK_2=" + Utils.valNull(SchoolDegreeFK_2.ToString(), true) : "")
        + ( ParentFK_1.HasValue ? ",@ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true) : "")
        + ( ParentFK_2.HasValue ? ",@ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true) : "");
      return Query;
    }


  }
}
