using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Medical_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1 { get; set; }

        [Display(Name = "DateRequested")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRequested_1 { get; set; }

        [Display(Name = "Ailment")]
        [MaxLength(1000)]        
        public string Ailment_1 { get; set; }
                [Display(Name = "HospitalFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HospitalFK_1 { get; set; }

        [Display(Name = "HODNotes")]
        [MaxLength(1000)]        
        public string HODNotes_1 { get; set; }

        [Display(Name = "HRNotes")]
        [MaxLength(1000)]        
        public string HRNotes_1 { get; set; }

        [Display(Name = "ExpectedVisitDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpectedVisitDate_1 { get; set; }

        [Display(Name = "ActualVisitDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActualVisitDate_1 { get; set; }

        [Display(Name = "PatientFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PatientFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeFK_2 { get; set; }

        [Display(Name = "DateRequested")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRequested_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRequested_2 { get; set; }

        [Display(Name = "Ailment")]
        [MaxLength(1000)]        
        public string Ailment_2 { get; set; }
                [Display(Name = "HospitalFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "HospitalFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? HospitalFK_2 { get; set; }

        [Display(Name = "HODNotes")]
        [MaxLength(1000)]        
        public string HODNotes_2 { get; set; }

        [Display(Name = "HRNotes")]
        [MaxLength(1000)]        
        public string HRNotes_2 { get; set; }

        [Display(Name = "ExpectedVisitDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpectedVisitDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ExpectedVisitDate_2 { get; set; }

        [Display(Name = "ActualVisitDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ActualVisitDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ActualVisitDate_2 { get; set; }

        [Display(Name = "PatientFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PatientFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PatientFK_2 { get; set; }

        string _sysDataSP = "Medical_Search_DS";
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        private static string QuoteProcedureName(string name)
        {
            string[] parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        #if REPEAT // built in Medical_Search.cs
        public string Search()
        {
            return
                "EXEC " + QuoteProcedureName(SysDataSP) + " " +
                "\r\n @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID1 = " + Utils.valNull(EntryID_2.ToString(), true)) +                (EmployeeFK_1 == null ? "" : ", @EmployeeFK = " + Utils.valNull(EmployeeFK_1.ToString(), true)) +
                (EmployeeFK_2 == null ? "" : ", @EmployeeFK1 = " + Utils.valNull(EmployeeFK_2.ToString(), true)) +
                (DateRequested_1 == null ? "" : ", @DateRequested = " + Utils.valNull(Utils.ToDateString(DateRequested_1))) +
                (DateRequested_2 == null ? "" : ", @DateRequested1 = " + Utils.valNull(Utils.ToDateString(DateRequested_2))) +
                (Ailment_1 == null ? "" : ", @Ailment = " + Utils.valNull(Ailment_1)) +
                (HospitalFK_1 == null ? "" : ", @HospitalFK = " + Utils.valNull(HospitalFK_1.ToString(), true)) +
                (HospitalFK_2 == null ? "" : ", @HospitalFK1 = " + Utils.valNull(HospitalFK_2.ToString(), true)) +                (HODNotes_1 == null ? "" : ", @HODNotes = " + Utils.valNull(HODNotes_1)) +
                (HRNotes_1 == null ? "" : ", @HRNotes = " + Utils.valNull(HRNotes_1)) +
                (ExpectedVisitDate_1 == null ? "" : ", @ExpectedVisitDate = " + Utils.valNull(Utils.ToDateString(ExpectedVisitDate_1))) +
                (ExpectedVisitDate_2 == null ? "" : ", @ExpectedVisitDate1 = " + Utils.valNull(Utils.ToDateString(ExpectedVisitDate_2))) +
                (ActualVisitDate_1 == null ? "" : ", @ActualVisitDate = " + Utils.valNull(Utils.ToDateString(ActualVisitDate_1))) +
                (ActualVisitDate_2 == null ? "" : ", @ActualVisitDate1 = " + Utils.valNull(Utils.ToDateString(ActualVisitDate_2))) +
                (PatientFK_1 == null ? "" : ", @PatientFK = " + Utils.valNull(PatientFK_1.ToString(), true)) +
                (PatientFK_2 == null ? "" : ", @PatientFK1 = " + Utils.valNull(PatientFK_2.ToString(), true));        }
        #endif

    }
}
