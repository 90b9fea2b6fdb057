using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class PublicEventPermit_Search
    {

		public PublicEventPermit_Search() { }

        [Display(Name="EntryID")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> EntryID_1 { get; set; }
        [MaxLength(250)] [Display(Name="EventName")]public string EventName_1 { get; set; }
        [Display(Name="EventTypeFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> EventTypeFK_1 { get; set; }
        [Display(Name="AddressLocationFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> AddressLocationFK_1 { get; set; }
        [DataType(DataType.Date)][Display(Name = "EventStartDate")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]public Nullable<DateTime> EventStartDate_1 { get; set; }
        [DataType(DataType.Date)][Display(Name = "EventEndDate")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]public Nullable<DateTime> EventEndDate_1 { get; set; }
        [Display(Name="ExpectedChildren")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> ExpectedChildren_1 { get; set; }
        [Display(Name="ExpectedAdults")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> ExpectedAdults_1 { get; set; }
        [Display(Name="ExpectedDisabled")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> ExpectedDisabled_1 { get; set; }
        [Display(Name="IsOutdoorRally")]public Nullable<bool> IsOutdoorRally_1 { get; set; }
        [Display(Name="IsPublicProcession")]public Nullable<bool> IsPublicProcession_1 { get; set; }
        [Display(Name="HasLoudSpeakers")]public Nullable<bool> HasLoudSpeakers_1 { get; set; }
        [Display(Name="HasAlcoholProvided")]public Nullable<bool> HasAlcoholProvided_1 { get; set; }
        [Display(Name="NumberOfPoliceOfficersRequired")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> NumberOfPoliceOfficersRequired_1 { get; set; }
        [DataType(DataType.Date)][Display(Name = "ApplicationDate")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]public Nullable<DateTime> ApplicationDate_1 { get; set; }
        [DataType(DataType.Date)][Display(Name = "ApprovalDate")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]public Nullable<DateTime> ApprovalDate_1 { get; set; }
        [Display(Name="BillDetailsFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> BillDetailsFK_1 { get; set; }
        [Display(Name="Applicant")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> Applicant_1 { get; set; }
        [MaxLength(800)] [Display(Name="Notes")]public string Notes_1 { get; set; }

        [Display(Name="EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get; set; }
        [MaxLength(250)] [Display(Name="EventName")]public string EventName_2 { get; set; }
        [Display(Name="EventTypeFK")]
        [GenericCompare(CompareToPropertyName = "EventTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EventTypeFK_2 { get; set; }
        [Display(Name="AddressLocationFK")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AddressLocationFK_2 { get; set; }
        [DataType(DataType.Date)][Display(Name = "EventStartDate")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EventStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> EventStartDate_2 { get; set; }
        [DataType(DataType.Date)][Display(Name = "EventEndDate")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EventEndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> EventEndDate_2 { get; set; }
        [Display(Name="ExpectedChildren")]
        [GenericCompare(CompareToPropertyName = "ExpectedChildren_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ExpectedChildren_2 { get; set; }
        [Display(Name="ExpectedAdults")]
        [GenericCompare(CompareToPropertyName = "ExpectedAdults_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ExpectedAdults_2 { get; set; }
        [Display(Name="ExpectedDisabled")]
        [GenericCompare(CompareToPropertyName = "ExpectedDisabled_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ExpectedDisabled_2 { get; set; }
        [Display(Name="IsOutdoorRally")]public Nullable<bool> IsOutdoorRally_2 { get; set; }
        [Display(Name="IsPublicProcession")]public Nullable<bool> IsPublicProcession_2 { get; set; }
        [Display(Name="HasLoudSpeakers")]public Nullable<bool> HasLoudSpeakers_2 { get; set; }
        [Display(Name="HasAlcoholProvided")]public Nullable<bool> HasAlcoholProvided_2 { get; set; }
        [Display(Name="NumberOfPoliceOfficersRequired")]
        [GenericCompare(CompareToPropertyName = "NumberOfPoliceOfficersRequired_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> NumberOfPoliceOfficersRequired_2 { get; set; }
        [DataType(DataType.Date)][Display(Name = "ApplicationDate")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApplicationDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> ApplicationDate_2 { get; set; }
        [DataType(DataType.Date)][Display(Name = "ApprovalDate")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApprovalDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> ApprovalDate_2 { get; set; }
        [Display(Name="BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BillDetailsFK_2 { get; set; }
        [Display(Name="Applicant")]
        [GenericCompare(CompareToPropertyName = "Applicant_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Applicant_2 { get; set; }
        [MaxLength(800)] [Display(Name="Notes")]public string Notes_2 { get; set; }
        string _SysDataSP = "PublicEventPermitSearch";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		
        #if REPEAT // built in PublicEventPermit_Search.cs
        public string Search()
        {
            return " EXEC  " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				   (EntryID_1 == null ? "" : ",@EntryID_1 =" + Utils.valNull(EntryID_1.ToString(), true)) +
				   (EntryID_2 == null ? "" : ",@EntryID_2 =" + Utils.valNull(EntryID_2.ToString(), true)) + 
				   (EventName_1 == null ? "" : ",@EventName_1 =N" + Utils.valNull(EventName_1, false)) + 
				   (EventTypeFK_1 == null ? "" : ",@EventTypeFK_1 =" + Utils.valNull(EventTypeFK_1.ToString(), true)) + 
				   (EventTypeFK_2 == null ? "" : ",@EventTypeFK_2 =" + Utils.valNull(EventTypeFK_2.ToString(), true)) + 
				   (AddressLocationFK_1 == null ? "" : ",@AddressLocationFK_1 =" + Utils.valNull(AddressLocationFK_1.ToString(), true)) + 
				   (AddressLocationFK_2 == null ? "" : ",@AddressLocationFK_2 =" + Utils.valNull(AddressLocationFK_2.ToString(), true)) + 
				   (EventStartDate_1 == null ? "" : ",@EventStartDate_1 =" + Utils.valNull(Utils.ToDateString(EventStartDate_1))) +
				   (EventStartDate_2 == null ? "" : ",@EventStartDate_2 =" + Utils.valNull(Utils.ToDateString(EventStartDate_2))) +
				   (EventEndDate_1 == null ? "" : ",@EventEndDate_1 =" + Utils.valNull(Utils.ToDateString(EventEndDate_1))) +
				   (EventEndDate_2 == null ? "" : ",@EventEndDate_2 =" + Utils.valNull(Utils.ToDateString(EventEndDate_2))) +
				   (ExpectedChildren_1 == null ? "" : ",@ExpectedChildren_1 =" + Utils.valNull(ExpectedChildren_1.ToString(), true)) + 
				   (ExpectedChildren_2 == null ? "" : ",@ExpectedChildren_2 =" + Utils.valNull(ExpectedChildren_2.ToString(), true)) + 
				   (ExpectedAdults_1 == null ? "" : ",@ExpectedAdults_1 =" + Utils.valNull(ExpectedAdults_1.ToString(), true)) + 
				   (ExpectedAdults_2 == null ? "" : ",@ExpectedAdults_2 =" + Utils.valNull(ExpectedAdults_2.ToString(), true)) + 
				   (ExpectedDisabled_1 == null ? "" : ",@ExpectedDisabled_1 =" + Utils.valNull(ExpectedDisabled_1.ToString(), true)) + 
				   (ExpectedDisabled_2 == null ? "" : ",@ExpectedDisabled_2 =" + Utils.valNull(ExpectedDisabled_2.ToString(), true)) + 
				   (IsOutdoorRally_1 == null ? "" : ",@IsOutdoorRally_1 =" + Utils.valNull(IsOutdoorRally_1.ToString(), true)) + 
				   (IsPublicProcession_1 == null ? "" : ",@IsPublicProcession_1 =" + Utils.valNull(IsPublicProcession_1.ToString(), true)) + 
				   (HasLoudSpeakers_1 == null ? "" : ",@HasLoudSpeakers_1 =" + Utils.valNull(HasLoudSpeakers_1.ToString(), true)) + 
				   (HasAlcoholProvided_1 == null ? "" : ",@HasAlcoholProvided_1 =" + Utils.valNull(HasAlcoholProvided_1.ToString(), true)) + 
				   (NumberOfPoliceOfficersRequired_1 == null ? "" : ",@NumberOfPoliceOfficersRequired_1 =" + Utils.valNull(NumberOfPoliceOfficersRequired_1.ToString(), true)) + 
				   (NumberOfPoliceOfficersRequired_2 == null ? "" : ",@NumberOfPoliceOfficersRequired_2 =" + Utils.valNull(NumberOfPoliceOfficersRequired_2.ToString(), true)) + 
				   (ApplicationDate_1 == null ? "" : ",@ApplicationDate_1 =" + Utils.valNull(Utils.ToDateString(ApplicationDate_1))) +
				   (ApplicationDate_2 == null ? "" : ",@ApplicationDate_2 =" + Utils.valNull(Utils.ToDateString(ApplicationDate_2))) +
				   (ApprovalDate_1 == null ? "" : ",@ApprovalDate_1 =" + Utils.valNull(Utils.ToDateString(ApprovalDate_1))) +
				   (ApprovalDate_2 == null ? "" : ",@ApprovalDate_2 =" + Utils.valNull(Utils.ToDateString(ApprovalDate_2))) +
				   (BillDetailsFK_1 == null ? "" : ",@BillDetailsFK_1 =" + Utils.valNull(BillDetailsFK_1.ToString(), true)) + 
				   (BillDetailsFK_2 == null ? "" : ",@BillDetailsFK_2 =" + Utils.valNull(BillDetailsFK_2.ToString(), true)) + 
				   (Applicant_1 == null ? "" : ",@Applicant_1 =" + Utils.valNull(Applicant_1.ToString(), true)) + 
				   (Applicant_2 == null ? "" : ",@Applicant_2 =" + Utils.valNull(Applicant_2.ToString(), true)) + 
				   (Notes_1 == null ? "" : ",@Notes_1 =N" + Utils.valNull(Notes_1, false));
        }
        #endif
    }
}
