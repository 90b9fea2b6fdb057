using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BoreHole_Search
    {
        public BoreHole_Search()
        { }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "BilledPropertyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledPropertyFK_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "BoreHoleId")]
        public string BoreHoleId_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateDrilled")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateDrilled_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DrilledByFK")]
        public int? DrilledByFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Depth")]
        public int? Depth_1 { get; set; }

        [Display(Name = "IsMetered")]
        public bool? IsMetered_1 { get; set; }

        [Display(Name = "IsTreated")]
        public bool? IsTreated_1 { get; set; }

        [Display(Name = "IsPotable")]
        public bool? IsPotable_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateAbandoned")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAbandoned_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DistanceToNearestSepticTank")]
        public int? DistanceToNearestSepticTank_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PumpCapacity")]
        public int? PumpCapacity_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "LastInspectionDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastInspectionDate_1 { get; set; }


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "BilledPropertyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledPropertyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BilledPropertyFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "BoreHoleId")]
        public string BoreHoleId_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateDrilled")]
        [GenericCompare(CompareToPropertyName = "DateDrilled_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateDrilled_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DrilledByFK")]
        [GenericCompare(CompareToPropertyName = "DrilledByFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DrilledByFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Depth")]
        [GenericCompare(CompareToPropertyName = "Depth_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Depth_2 { get; set; }

        [Display(Name = "IsMetered")]
        public bool? IsMetered_2 { get; set; }

        [Display(Name = "IsTreated")]
        public bool? IsTreated_2 { get; set; }

        [Display(Name = "IsPotable")]
        public bool? IsPotable_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateAbandoned")]
        [GenericCompare(CompareToPropertyName = "DateAbandoned_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAbandoned_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DistanceToNearestSepticTank")]
        [GenericCompare(CompareToPropertyName = "DistanceToNearestSepticTank_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DistanceToNearestSepticTank_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PumpCapacity")]
        [GenericCompare(CompareToPropertyName = "PumpCapacity_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PumpCapacity_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "LastInspectionDate")]
        [GenericCompare(CompareToPropertyName = "LastInspectionDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastInspectionDate_2 { get; set; }

        private string _sysDataSp = "asp_s_BoreHole";
        public string SysDataSP
        {
            private get { return _sysDataSp; }
            set { _sysDataSp = value; }
        }

        #if REPEAT // built in BoreHole.cs
        public string Search()
        {
            return SysDataSP
               + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
               + (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
               + (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
               + (!BilledPropertyFK_1.HasValue ? "" : ",@BilledPropertyFK_1 = " + Utils.valNull(BilledPropertyFK_1.ToString(), true))
               + (!BilledPropertyFK_2.HasValue ? "" : ",@BilledPropertyFK_2 = " + Utils.valNull(BilledPropertyFK_2.ToString(), true))
               + (BoreHoleId_1 == null ? "" : ",@BoreHoleId_1 = " + Utils.valNull(BoreHoleId_1.ToString(), false))
               + (!DateDrilled_1.HasValue ? "" : ",@DateDrilled_1 = " + Utils.valNull(Utils.ToDateString(DateDrilled_1)))
               + (!DateDrilled_2.HasValue ? "" : ",@DateDrilled_2 = " + Utils.valNull(Utils.ToDateString(DateDrilled_2)))
               + (!DrilledByFK_1.HasValue ? "" : ",@DrilledByFK_1 = " + Utils.valNull(DrilledByFK_1.ToString(), true))
               + (!DrilledByFK_2.HasValue ? "" : ",@DrilledByFK_2 = " + Utils.valNull(DrilledByFK_2.ToString(), true))
               + (!Depth_1.HasValue ? "" : ",@Depth_1 = " + Utils.valNull(Depth_1.ToString(), true))
               + (!Depth_2.HasValue ? "" : ",@Depth_2 = " + Utils.valNull(Depth_2.ToString(), true))
               + (!IsMetered_1.HasValue ? "" : ",@IsMetered_1 = " + Utils.valNull(IsMetered_1.ToString(), true))
               + (!IsTreated_1.HasValue ? "" : ",@IsTreated_1 = " + Utils.valNull(IsTreated_1.ToString(), true))
               + (!IsPotable_1.HasValue ? "" : ",@IsPotable_1 = " + Utils.valNull(IsPotable_1.ToString(), true))
               + (!DateAbandoned_1.HasValue ? "" : ",@DateAbandoned_1 = " + Utils.valNull(Utils.ToDateString(DateAbandoned_1)))
               + (!DateAbandoned_2.HasValue ? "" : ",@DateAbandoned_2 = " + Utils.valNull(Utils.ToDateString(DateAbandoned_2)))
               + (!DistanceToNearestSepticTank_1.HasValue ? "" : ",@DistanceToNearestSepticTank_1 = " + Utils.valNull(DistanceToNearestSepticTank_1.ToString(), true))
               + (!DistanceToNearestSepticTank_2.HasValue ? "" : ",@DistanceToNearestSepticTank_2 = " + Utils.valNull(DistanceToNearestSepticTank_2.ToString(), true))
               + (!PumpCapacity_1.HasValue ? "" : ",@PumpCapacity_1 = " + Utils.valNull(PumpCapacity_1.ToString(), true))
               + (!PumpCapacity_2.HasValue ? "" : ",@PumpCapacity_2 = " + Utils.valNull(PumpCapacity_2.ToString(), true))
               + (!LastInspectionDate_1.HasValue ? "" : ",@LastInspectionDate_1 = " + Utils.valNull(Utils.ToDateString(LastInspectionDate_1)))
               + (!LastInspectionDate_2.HasValue ? "" : ",@LastInspectionDate_2 = " + Utils.valNull(Utils.ToDateString(LastInspectionDate_2)))
               ;
        }
        #endif
    }
}
