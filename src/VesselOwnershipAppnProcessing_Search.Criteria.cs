using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class VesselOwnershipAppnProcessing_Search
    {
        public VesselOwnershipAppnProcessing_Search()
        {
        }

        private int? _EntryID_1;
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        private int? _VesselOwnershipAppnFK_1;
        [Display(Name = "VesselOwnershipAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselOwnershipAppnFK_1 { get => _VesselOwnershipAppnFK_1; set => _VesselOwnershipAppnFK_1 = value; }

        private int? _VesselOwnershipAppnProcessingActionFK_1;
        [Display(Name = "VesselOwnershipAppnProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselOwnershipAppnProcessingActionFK_1 { get => _VesselOwnershipAppnProcessingActionFK_1; set => _VesselOwnershipAppnProcessingActionFK_1 = value; }

        private int? _ActionBy_1;
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get => _ActionBy_1; set => _ActionBy_1 = value; }

        private DateTime? _DateStarted_1;
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get => _DateStarted_1; set => _DateStarted_1 = value; }

        private DateTime? _DateCompleted_1;
        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1 { get => _DateCompleted_1; set => _DateCompleted_1 = value; }

        private string _Notes_1;
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get => _Notes_1; set => _Notes_1 = value; }

        private int? _EntryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        private int? _VesselOwnershipAppnFK_2;
        [Display(Name = "VesselOwnershipAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VesselOwnershipAppnFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VesselOwnershipAppnFK_2 { get => _VesselOwnershipAppnFK_2; set => _VesselOwnershipAppnFK_2 = value; }

        private int? _VesselOwnershipAppnProcessingActionFK_2;
        [Display(Name = "VesselOwnershipAppnProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VesselOwnershipAppnProcessingActionFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VesselOwnershipAppnProcessingActionFK_2 { get => _VesselOwnershipAppnProcessingActionFK_2; set => _VesselOwnershipAppnProcessingActionFK_2 = value; }

        private int? _ActionBy_2;
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get => _ActionBy_2; set => _ActionBy_2 = value; }

        private DateTime? _DateStarted_2;
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get => _DateStarted_2; set => _DateStarted_2 = value; }

        private DateTime? _DateCompleted_2;
        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get => _DateCompleted_2; set => _DateCompleted_2 = value; }

        private string _Notes_2;
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get => _Notes_2; set => _Notes_2 = value; }

        private string _SysDataSP = "sysData";
        #if REPEAT // built in VesselOwnershipAppnProcessing_Search.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        public string Search()
        {
            string result =
            $@"EXEC [{SysDataSP}].[dropdown.VesselOwnershipAppnProcessing]"+
            $@" @EntryUserFK={Utils.GetSessionValue(Sessions.UserEntryID, "0")}"+
            $@",@SessionFK={Utils.GetSessionValue(Sessions.SessionID, "0")}"+
            $@"{(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) )}"+
            $@"{(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) )}"+
            $@"{(VesselOwnershipAppnFK_1 == null ? "" : ",@VesselOwnershipAppnFK_1=" + Utils.valNull(VesselOwnershipAppnFK_1.ToString(), true) )}"+
            $@"{(VesselOwnershipAppnFK_2 == null ? "" : ",@VesselOwnershipAppnFK_2=" + Utils.valNull(VesselOwnershipAppnFK_2.ToString(), true) )}"+
            $@"{(VesselOwnershipAppnProcessingActionFK_1 == null ? "" : ",@VesselOwnershipAppnProcessingActionFK_1=" + Utils.valNull(VesselOwnershipAppnProcessingActionFK_1.ToString(), true) )}"+
            $@"{(VesselOwnershipAppnProcessingActionFK_2 == null ? "" : ",@VesselOwnershipAppnProcessingActionFK_2=" + Utils.valNull(VesselOwnershipAppnProcessingActionFK_2.ToString(), true) )}"+
            $@"{(ActionBy_1 == null ? "" : ",@ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true) )}"+
            $@"{(ActionBy_2 == null ? "" : ",@ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true) )}"+
            $@"{(DateStarted_1 == null ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) )}"+
            $@"{(DateStarted_2 == null ? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) )}"+
            $@"{(DateCompleted_1 == null ? "" : ",@DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)) )}"+
            $@"{(DateCompleted_2 == null ? "" : ",@DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)) )}"+
            $@"{(Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false))}";

            return result;
        }
    }
}
