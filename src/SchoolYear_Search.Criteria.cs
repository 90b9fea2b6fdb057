using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;


namespace ErpWeb.Services.Models
{
	public partial class SchoolYear_Search
	{

        /*
        NOTE: do not put this on search properties: ConvertEmptyStringToNull = false   it causes issues in regular expressions 
        */


		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public  int? EntryID_1 { get; set; }


		[Display(Name = "SchoolFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public  int? SchoolFK_1 { get; set; }


		[Display(Name = "SchoolYearName")]
        [MaxLength(50)]
        public  string SchoolYearName_1 { get; set; }


		[Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public  int? ParentFK_1 { get; set; }


		[Display(Name = "ExpectedEntryAge")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public  int? ExpectedEntryAge_1 { get; set; }


		[Display(Name = "ExpectedDurationMonths")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public  int? ExpectedDurationMonths_1 { get; set; }


		[Display(Name = "StudentCapacity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        public  int? StudentCapacity_1 { get; set; }


		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]  //  DataFormatString = "{0:0.00}" // ToString(0.00) or DataFormatString = "{0:n}" for number with thousand separator :  https://docs.microsoft.com/en-us/dotnet/csharp/how-to/format-numeric-results
        [Display(Name = "SemesterRegistrationFee")]
        [DataType(DataType.Currency)]
        public  decimal? SemesterRegistrationFee_1 { get; set; }


		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]  //  DataFormatString = "{0:0.00}" // ToString(0.00) or DataFormatString = "{0:n}" for number with thousand separator :  https://docs.microsoft.com/en-us/dotnet/csharp/how-to/format-numeric-results
        [Display(Name = "AnnualRegistrationFee")]
        [DataType(DataType.Currency)]
        public  decimal? AnnualRegistrationFee_1 { get; set; }


		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]  //  DataFormatString = "{0:0.00}" // ToString(0.00) or DataFormatString = "{0:n}" for number with thousand separator :  https://docs.microsoft.com/en-us/dotnet/csharp/how-to/format-numeric-results
        [Display(Name = "GraduationFee")]
        [DataType(DataType.Currency)]
        public  decimal? GraduationFee_1 { get; set; }


		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]  //  DataFormatString = "{0:0.00}" // ToString(0.00) or DataFormatString = "{0:n}" for number with thousand separator :  https://docs.microsoft.com/en-us/dotnet/csharp/how-to/format-numeric-results
        [Display(Name = "ApplicationFee")]
        [DataType(DataType.Currency)]
        public  decimal? ApplicationFee_1 { get; set; }



		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public  int? EntryID_2 { get; set; }


		[Display(Name = "SchoolFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [GenericCompare(CompareToPropertyName = "SchoolFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public  int? SchoolFK_2 { get; set; }


		[Display(Name = "SchoolYearName")]
        [MaxLength(50)]
        public  string SchoolYearName_2 { get; set; }


		[Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public  int? ParentFK_2 { get; set; }


		[Display(Name = "ExpectedEntryAge")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [GenericCompare(CompareToPropertyName = "ExpectedEntryAge_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public  int? ExpectedEntryAge_2 { get; set; }


		[Display(Name = "ExpectedDurationMonths")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [GenericCompare(CompareToPropertyName = "ExpectedDurationMonths_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public  int? ExpectedDurationMonths_2 { get; set; }


		[Display(Name = "StudentCapacity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]  
        [GenericCompare(CompareToPropertyName = "StudentCapacity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public  int? StudentCapacity_2 { get; set; }


		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]  //  DataFormatString = "{0:0.00}" // ToString(0.00) or DataFormatString = "{0:n}" for number with thousand separator :  https://docs.microsoft.com/en-us/dotnet/csharp/how-to/format-numeric-results
        [Display(Name = "SemesterRegistrationFee")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "SemesterRegistrationFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public  decimal? SemesterRegistrationFee_2 { get; set; }


		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]  //  DataFormatString = "{0:0.00}" // ToString(0.00) or DataFormatString = "{0:n}" for number with thousand separator :  https://docs.microsoft.com/en-us/dotnet/csharp/how-to/format-numeric-results
        [Display(Name = "AnnualRegistrationFee")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "AnnualRegistrationFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public  decimal? AnnualRegistrationFee_2 { get; set; }


		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]  //  DataFormatString = "{0:0.00}" // ToString(0.00) or DataFormatString = "{0:n}" for number with thousand separator :  https://docs.microsoft.com/en-us/dotnet/csharp/how-to/format-numeric-results
        [Display(Name = "GraduationFee")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "GraduationFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public  decimal? GraduationFee_2 { get; set; }


		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]  //  DataFormatString = "{0:0.00}" // ToString(0.00) or DataFormatString = "{0:n}" for number with thousand separator :  https://docs.microsoft.com/en-us/dotnet/csharp/how-to/format-numeric-results
        [Display(Name = "ApplicationFee")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ApplicationFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public  decimal? ApplicationFee_2 { get; set; }
        #if REPEAT // built in SchoolYear_Search.cs
        public string SysDataSP { private get; set; } = "Talnevio_SchoolYear";
        #endif

        public string Search()
        {
            var code = 
			   "Select * from " + SysDataSP + " " +
               "Where EntryUserFK =" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +   " And SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +  
                (EntryID_1 == null ? "" : " And EntryID >= " + Utils.valNull(EntryID_1.ToString(), true)) +  
                (EntryID_2 == null ? "" : " And EntryID <= " + Utils.valNull(EntryID_2.ToString(), true)) + 
                (SchoolFK_1 == null ? "" : " And SchoolFK >= " + Utils.valNull(SchoolFK_1.ToString(), true)) + 
                (SchoolFK_2 == null ? "" : " And SchoolFK <= " + Utils.valNull(SchoolFK_2.ToString(), true)) + 
                (SchoolYearName_1 == null ? "" : " And SchoolYearName = " + Utils.valNull(SchoolYearName_1, false)) + 
                (ParentFK_1 == null ? "" : " And ParentFK >= " + Utils.valNull(ParentFK_1.ToString(), true)) + 
                (ParentFK_2 == null ? "" : " And ParentFK <= " + Utils.valNull(ParentFK_2.ToString(), true)) + 
                (ExpectedEntryAge_1 == null ? "" : " And ExpectedEntryAge >= " + Utils.valNull(ExpectedEntryAge_1.ToString(), true)) + 
                (ExpectedEntryAge_2 == null ? "" : " And ExpectedEntryAge <= " + Utils.valNull(ExpectedEntryAge_2.ToString(), true)) + 
                (ExpectedDurationMonths_1 == null ? "" : " And ExpectedDurationMonths >= " + Utils.valNull(ExpectedDurationMonths_1.ToString(), true)) + 
                (ExpectedDurationMonths_2 == null ? "" : " And ExpectedDurationMonths <= " + Utils.valNull(ExpectedDurationMonths_2.ToString(), true)) + 
                (StudentCapacity_1 == null ? "" : " And StudentCapacity >= " + Utils.valNull(StudentCapacity_1.ToString(), true)) + 
                (StudentCapacity_2 == null ? "" : " And StudentCapacity <= " + Utils.valNull(StudentCapacity_2.ToString(), true)) + 
                (SemesterRegistrationFee_1 == null ? "" : " And SemesterRegistrationFee >= " + Utils.valNull(SemesterRegistrationFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                (SemesterRegistrationFee_2 == null ? "" : " And SemesterRegistrationFee <= " + Utils.valNull(SemesterRegistrationFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                (AnnualRegistrationFee_1 == null ? "" : " And AnnualRegistrationFee >= " + Utils.valNull(AnnualRegistrationFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                (AnnualRegistrationFee_2 == null ? "" : " And AnnualRegistrationFee <= " + Utils.valNull(AnnualRegistrationFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                (GraduationFee_1 == null ? "" : " And GraduationFee >= " + Utils.valNull(GraduationFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                (GraduationFee_2 == null ? "" : " And GraduationFee <= " + Utils.valNull(GraduationFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                (ApplicationFee_1 == null ? "" : " And ApplicationFee >= " + Utils.valNull(ApplicationFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                (ApplicationFee_2 == null ? "" : " And ApplicationFee <= " + Utils.valNull(ApplicationFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))             
        ;
             return code;
       }

   }
}
