using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PropertyOwnershipChangeProcessing_Search
    {



        private int? _EntryID_1;


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get => _EntryID_1;
            set => _EntryID_1 = value;
        }



        private int? _PropertyOwnershipChangeFK_1;


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PropertyOwnershipChangeFK")]
        public int? PropertyOwnershipChangeFK_1
        {
            get => _PropertyOwnershipChangeFK_1;
            set => _PropertyOwnershipChangeFK_1 = value;
        }



        private int? _PropertyOwnershipChangeProcessingActionFK_1;


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PropertyOwnershipChangeProcessingActionFK")]
        public int? PropertyOwnershipChangeProcessingActionFK_1
        {
            get => _PropertyOwnershipChangeProcessingActionFK_1;
            set => _PropertyOwnershipChangeProcessingActionFK_1 = value;
        }



        private int? _ActionBy_1;


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_1
        {
            get => _ActionBy_1;
            set => _ActionBy_1 = value;
        }



        private DateTime? _DateStarted_1;


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1
        {
            get => _DateStarted_1;
            set => _DateStarted_1 = value;
        }



        private DateTime? _DateCompleted_1;


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_1
        {
            get => _DateCompleted_1;
            set => _DateCompleted_1 = value;
        }



        private string _Notes_1;


        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1
        {
            get => _Notes_1;
            set => _Notes_1 = value;
        }



        private int? _EntryID_2;


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get => _EntryID_2;
            set => _EntryID_2 = value;
        }



        private int? _PropertyOwnershipChangeFK_2;


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(PropertyOwnershipChangeFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PropertyOwnershipChangeFK")]
        public int? PropertyOwnershipChangeFK_2
        {
            get => _PropertyOwnershipChangeFK_2;
            set => _PropertyOwnershipChangeFK_2 = value;
        }



        private int? _PropertyOwnershipChangeProcessingActionFK_2;


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(PropertyOwnershipChangeProcessingActionFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PropertyOwnershipChangeProcessingActionFK")]
        public int? PropertyOwnershipChangeProcessingActionFK_2
        {
            get => _PropertyOwnershipChangeProcessingActionFK_2;
            set => _PropertyOwnershipChangeProcessingActionFK_2 = value;
        }



        private int? _ActionBy_2;


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ActionBy_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_2
        {
            get => _ActionBy_2;
            set => _ActionBy_2 = value;
        }



        private DateTime? _DateStarted_2;


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(DateStarted_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_2
        {
            get => _DateStarted_2;
            set => _DateStarted_2 = value;
        }



        private DateTime? _DateCompleted_2;


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(DateCompleted_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_2
        {
            get => _DateCompleted_2;
            set => _DateCompleted_2 = value;
        }



        private string _Notes_2;


        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get => _Notes_2;
            set => _Notes_2 = value;
        }

        private string _sysDataSP = "PROPERTY_OWNERSHIP_CHANGE_PROCESSING_SEARCH";

        public string SysDataSP
        {
            private get => _sysDataSP;
            set => _sysDataSP = value;
        }

        #if REPEAT // built in PropertyOwnershipChangeProcessing_Search.cs
        public string Search()
        {
            return $"{SysDataSP} 'UserEntryID'={Utils.GetSessionValue(Sessions.UserEntryID, "")},'SessionID'={Utils.GetSessionValue(Sessions.SessionID, "")}{(EntryID_1 is object ? $",'EntryID_1'={Utils.valNull(EntryID_1.ToString(), true)}" : "")}{(EntryID_2 is object ? $",'EntryID_2'={Utils.valNull(EntryID_2.ToString(), true)}" : "")}{(PropertyOwnershipChangeFK_1 is object ? $",'PropertyOwnershipChangeFK_1'={Utils.valNull(PropertyOwnershipChangeFK_1.ToString(), true)}" : "")}{(PropertyOwnershipChangeFK_2 is object ? $",'PropertyOwnershipChangeFK_2'={Utils.valNull(PropertyOwnershipChangeFK_2.ToString(), true)}" : "")}{(PropertyOwnershipChangeProcessingActionFK_1 is object ? $",'PropertyOwnershipChangeProcessingActionFK_1'={Utils.valNull(PropertyOwnershipChangeProcessingActionFK_1.ToString(), true)}" : "")}{(PropertyOwnershipChangeProcessingActionFK_2 is object ? $",'PropertyOwnershipChangeProcessingActionFK_2'={Utils.valNull(PropertyOwnershipChangeProcessingActionFK_2.ToString(), true)}" : "")}{(ActionBy_1 is object ? $",'ActionBy_1'={Utils.valNull(ActionBy_1.ToString(), true)}" : "")}{(ActionBy_2 is object ? $",'ActionBy_2'={Utils.valNull(ActionBy_2.ToString(), true)}" : "")}{(DateStarted_1 is object ? $",'DateStarted_1'={Utils.valNull(Utils.ToDateString(DateStarted_1))}" : "")}{(DateStarted_2 is object ? $",'DateStarted_2'={Utils.valNull(Utils.ToDateString(DateStarted_2))}" : "")}{(DateCompleted_1 is object ? $",'DateCompleted_1'={Utils.valNull(Utils.ToDateString(DateCompleted_1))}" : "")}{(DateCompleted_2 is object ? $",'DateCompleted_2'={Utils.valNull(Utils.ToDateString(DateCompleted_2))}" : "")}{(Notes_1 is object ? $",'Notes_1'={Utils.valNull(Notes_1, false)}" : "")}";
        }
        #endif
    }
}
