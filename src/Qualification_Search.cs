using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Qualification_Search
    {
        private int? _EntryID;
        private int? _NoncorporateFK;
        private int? _QualificationTypeFK;
        private int? _FieldOfStudyFK;
        private int? _ClassAwardedFK;
        private int? _Institution;
        private Int16? _YearObtained;
        private DateTime? _StudyStartDate;
        private DateTime? _StudyEndDate;

        private int? _EntryID0;
        private int? _NoncorporateFK0;
        private int? _QualificationTypeFK0;
        private int? _FieldOfStudyFK0;
        private int? _ClassAwardedFK0;
        private int? _Institution0;
        private Int16? _YearObtained0;
        private DateTime? _StudyStartDate0;
        private DateTime? _StudyEndDate0;


        private string _SysDataSP = "";

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get => _EntryID; set => _EntryID = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoncorporateFK")]
        public int? NoncorporateFK_1 { get => _NoncorporateFK; set => _NoncorporateFK = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "QualificationTypeFK")]
        public int? QualificationTypeFK_1 { get => _QualificationTypeFK; set => _QualificationTypeFK = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FieldOfStudyFK")]
        public int? FieldOfStudyFK_1 { get => _FieldOfStudyFK; set => _FieldOfStudyFK = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ClassAwardedFK")]
        public int? ClassAwardedFK_1 { get => _ClassAwardedFK; set => _ClassAwardedFK = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Institution")]
        public int? Institution_1 { get => _Institution; set => _Institution = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "YearObtained")]
        public Int16? YearObtained_1 { get => _YearObtained; set => _YearObtained = value; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StudyStartDate")]
        [DataType(DataType.Date)]
        public DateTime? StudyStartDate_1 { get => _StudyStartDate; set => _StudyStartDate = value; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StudyEndDate")]
        [DataType(DataType.Date)]
        public DateTime? StudyEndDate_1 { get => _StudyEndDate; set => _StudyEndDate = value; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]        
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get => _EntryID0; set => _EntryID0 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(NoncorporateFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "NoncorporateFK")]
        public int? NoncorporateFK_2 { get => _NoncorporateFK0; set => _NoncorporateFK0 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(QualificationTypeFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "QualificationTypeFK")]
        public int? QualificationTypeFK_2 { get => _QualificationTypeFK0; set => _QualificationTypeFK0 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(FieldOfStudyFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FieldOfStudyFK")]
        public int? FieldOfStudyFK_2 { get => _FieldOfStudyFK0; set => _FieldOfStudyFK0 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ClassAwardedFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ClassAwardedFK")]
        public int? ClassAwardedFK_2 { get => _ClassAwardedFK0; set => _ClassAwardedFK0 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(Institution_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Institution")]
        public int? Institution_2 { get => _Institution0; set => _Institution0 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(YearObtained_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "YearObtained")]
        public Int16? YearObtained_2 { get => _YearObtained0; set => _YearObtained0 = value; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(StudyStartDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StudyStartDate")]
        [DataType(DataType.Date)]
        public DateTime? StudyStartDate_2 { get => _StudyStartDate0; set => _StudyStartDate0 = value; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(StudyEndDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StudyEndDate")]
        [DataType(DataType.Date)]
        public DateTime? StudyEndDate_2 { get => _StudyEndDate0; set => _StudyEndDate0 = value; }

        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            var parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                var part = parts[i].Trim();
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        #if REPEAT // built in Qualification.cs
        public string Search()
        {
            return "exec " + QuoteProcedureName(SysDataSP) 
            + " @UserEntryID=" + Utils.GetSessionValue(Configuration.Sessions.UserEntryID, "")
            +", @SessionID=" + Utils.GetSessionValue(Configuration.Sessions.SessionID, "")
            + (EntryID_1.HasValue ? @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (NoncorporateFK_1.HasValue ? @", @NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true) : "") + (NoncorporateFK_2.HasValue ? @", @NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true) : "") + (QualificationTypeFK_1.HasValue ? @", @QualificationTypeFK_1=" + Utils.valNull(QualificationTypeFK_1.ToString(), true) : "") + (QualificationTypeFK_2.HasValue ? @", @QualificationTypeFK_2=" + Utils.valNull(QualificationTypeFK_2.ToString(), true) : "") + (FieldOfStudyFK_1.HasValue ? @", @FieldOfStudyFK_1=" + Utils.valNull(FieldOfStudyFK_1.ToString(), true) : "") + (FieldOfStudyFK_2.HasValue ? @", @FieldOfStudyFK_2=" + Utils.valNull(FieldOfStudyFK_2.ToString(), true) : "") + (ClassAwardedFK_1.HasValue ? @", @ClassAwardedFK_1=" + Utils.valNull(ClassAwardedFK_1.ToString(), true) : "") + (ClassAwardedFK_2.HasValue ? @", @ClassAwardedFK_2=" + Utils.valNull(ClassAwardedFK_2.ToString(), true) : "") + (Institution_1.HasValue ? @", @Institution_1=" + Utils.valNull(Institution_1.ToString(), true) : "") + (Institution_2.HasValue ? @", @Institution_2=" + Utils.valNull(Institution_2.ToString(), true) : "") + (YearObtained_1.HasValue ? @", @YearObtained_1=" + Utils.valNull(YearObtained_1.ToString(), true) : "") + (YearObtained_2.HasValue ? @", @YearObtained_2=" + Utils.valNull(YearObtained_2.ToString(), true) : "") + (StudyStartDate_1.HasValue ? @", @StudyStartDate_1=" + Utils.valNull(Utils.ToDateString(StudyStartDate_1)) : "") + (StudyStartDate_2.HasValue ? @", @StudyStartDate_2=" + Utils.valNull(Utils.ToDateString(StudyStartDate_2)) : "") + (StudyEndDate_1.HasValue ? @", @StudyEndDate_1=" + Utils.valNull(Utils.ToDateString(StudyEndDate_1)) : "") + (StudyEndDate_2.HasValue ? @", @StudyEndDate_2=" + Utils.valNull(Utils.ToDateString(StudyEndDate_2)) : "");
            }
        #endif
    }
}
