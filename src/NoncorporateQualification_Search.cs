/*
 * Holds optional range filters for searching noncorporate qualification records and turns them
 * into one command string. Each field comes as a pair: the _1 property is the lower bound and the
 * _2 property is the upper bound, and either may be left null. Validation attributes check the
 * posted values before Search runs. Search starts the string with the procedure name held in
 * SysDataSP, adds user and session values read from the session, and then adds a named argument
 * only for each bound that is set.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Excluding SysDataSP from model binding means a posted form field with that name cannot
    /// change which procedure Search names; only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NoncorporateQualification_Search {
        /// <summary>
        /// The _1 properties hold lower bounds. The regex checks the value's text, so a null value
        /// passes, 12 passes, and -3 fails because of the minus sign.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }

        [Display(Name = "QualificationTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QualificationTypeFK_1 { get; set; }

        [Display(Name = "FieldOfStudyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FieldOfStudyFK_1 { get; set; }

        [Display(Name = "ClassAwardedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ClassAwardedFK_1 { get; set; }

        [Display(Name = "Institution")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Institution_1 { get; set; }

        /// <summary>
        /// YearObtained uses short rather than int, so both of its bounds have a narrower range
        /// than the other numeric bounds.
        /// </summary>
        [Display(Name = "YearObtained")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public short? YearObtained_1 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes the edit box show the same day-month-name-year format as
        /// display mode, so the text a user sees and posts back keeps that layout.
        /// </summary>
        [Display(Name = "StudyStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StudyStartDate_1 { get; set; }

        [Display(Name = "StudyEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StudyEndDate_1 { get; set; }

        /// <summary>
        /// The _2 properties hold upper bounds. Each is tied through GenericCompare to its _1
        /// partner by property name with GreaterThanOrEqual, so renaming a _1 property also means
        /// updating the CompareToPropertyName string here.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_2 { get; set; }

        [Display(Name = "QualificationTypeFK")]
        [GenericCompare(CompareToPropertyName = "QualificationTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QualificationTypeFK_2 { get; set; }

        [Display(Name = "FieldOfStudyFK")]
        [GenericCompare(CompareToPropertyName = "FieldOfStudyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FieldOfStudyFK_2 { get; set; }

        [Display(Name = "ClassAwardedFK")]
        [GenericCompare(CompareToPropertyName = "ClassAwardedFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ClassAwardedFK_2 { get; set; }

        [Display(Name = "Institution")]
        [GenericCompare(CompareToPropertyName = "Institution_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Institution_2 { get; set; }

        [Display(Name = "YearObtained")]
        [GenericCompare(CompareToPropertyName = "YearObtained_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public short? YearObtained_2 { get; set; }

        [Display(Name = "StudyStartDate")]
        [GenericCompare(CompareToPropertyName = "StudyStartDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StudyStartDate_2 { get; set; }

        [Display(Name = "StudyEndDate")]
        [GenericCompare(CompareToPropertyName = "StudyEndDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StudyEndDate_2 { get; set; }

        /// <summary>
        /// The field starts out with the paged select procedure name from SqlProvider, so Search
        /// uses that procedure unless code assigns another one.
        /// </summary>
        private string _SysDataSP = SqlProvider.NoncorporateQualification_SelectPaged;
        /// <summary>
        /// The getter is private and the setter is public, so outside code can replace the
        /// procedure name but only Search reads it.
        /// </summary>
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search() {
            // The session ID goes through SingleQuotesExceptNull but the user ID does not, so the
            // two values are written into the string differently.
            return SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                 + (EntryID_1 == null ? "" : ", @" + nameof(EntryID_1) + "=" + Utils.valNull(EntryID_1.ToString(), true))
                 + (EntryID_2 == null ? "" : ", @" + nameof(EntryID_2) + "=" + Utils.valNull(EntryID_2.ToString(), true))
                 + (NoncorporateFK_1 == null ? "" : ", @" + nameof(NoncorporateFK_1) + "=" + Utils.valNull(NoncorporateFK_1.ToString(), true))
                 + (NoncorporateFK_2 == null ? "" : ", @" + nameof(NoncorporateFK_2) + "=" + Utils.valNull(NoncorporateFK_2.ToString(), true))
                 + (QualificationTypeFK_1 == null ? "" : ", @" + nameof(QualificationTypeFK_1) + "=" + Utils.valNull(QualificationTypeFK_1.ToString(), true))
                 + (QualificationTypeFK_2 == null ? "" : ", @" + nameof(QualificationTypeFK_2) + "=" + Utils.valNull(QualificationTypeFK_2.ToString(), true))
                 + (FieldOfStudyFK_1 == null ? "" : ", @" + nameof(FieldOfStudyFK_1) + "=" + Utils.valNull(FieldOfStudyFK_1.ToString(), true))
                 + (FieldOfStudyFK_2 == null ? "" : ", @" + nameof(FieldOfStudyFK_2) + "=" + Utils.valNull(FieldOfStudyFK_2.ToString(), true))
                 + (ClassAwardedFK_1 == null ? "" : ", @" + nameof(ClassAwardedFK_1) + "=" + Utils.valNull(ClassAwardedFK_1.ToString(), true))
                 + (ClassAwardedFK_2 == null ? "" : ", @" + nameof(ClassAwardedFK_2) + "=" + Utils.valNull(ClassAwardedFK_2.ToString(), true))
                 + (Institution_1 == null ? "" : ", @" + nameof(Institution_1) + "=" + Utils.valNull(Institution_1.ToString(), true))
                 + (Institution_2 == null ? "" : ", @" + nameof(Institution_2) + "=" + Utils.valNull(Institution_2.ToString(), true))
                 + (YearObtained_1 == null ? "" : ", @" + nameof(YearObtained_1) + "=" + Utils.valNull(YearObtained_1.ToString(), true))
                 + (YearObtained_2 == null ? "" : ", @" + nameof(YearObtained_2) + "=" + Utils.valNull(YearObtained_2.ToString(), true))
                 + (StudyStartDate_1 == null ? "" : ", @" + nameof(StudyStartDate_1) + "=" + Utils.valNull(Utils.ToDateString(StudyStartDate_1)))
                 + (StudyStartDate_2 == null ? "" : ", @" + nameof(StudyStartDate_2) + "=" + Utils.valNull(Utils.ToDateString(StudyStartDate_2)))
                 + (StudyEndDate_1 == null ? "" : ", @" + nameof(StudyEndDate_1) + "=" + Utils.valNull(Utils.ToDateString(StudyEndDate_1)))
                 + (StudyEndDate_2 == null ? "" : ", @" + nameof(StudyEndDate_2) + "=" + Utils.valNull(Utils.ToDateString(StudyEndDate_2)))

                 ;
        }

    }
}
