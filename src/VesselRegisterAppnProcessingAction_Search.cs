using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using s = ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselRegisterAppnProcessingAction_Search
    {
        #if REPEAT // built in VesselRegisterAppnProcessingAction.cs
        string sysDataSP = "es_dbo_custVesselRegisterAppnProcessingAction_search";
        #endif

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_1 { get; set; }

        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_1 { get; set; }


        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        public int? DurationUnit_1 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 { get; set; }

        [Display(Name = "IsRequired")]
        public Boolean? IsRequired_1 { get; set; }



        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ParentFK")]
        public int? ParentFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_2 { get; set; }

        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ExpectedDuration")]
        public int? ExpectedDuration_2 { get; set; }

        [Display(Name = "DurationUnit")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_2 { get; set; }

        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_2 { get; set; }

        [Display(Name = "IsRequired")]
        public Boolean? IsRequired_2 { get; set; }

        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        public string Search()
        {
            return this.SysDataSP +
               " " +
               s.GetSessionValue(Sessions.UserEntryID, Constants.CommonVariables.Zero) +
               "," +
               s.GetSessionValue(Sessions.SessionID, Constants.CommonVariables.Zero) +
               (EntryID_1.HasValue ? ", @entryID1=" + s.valNull(EntryID_1.ToString(), true) : "") +
               (!EntryID_2.HasValue ? "" : ", @entryID2=" + s.valNull(EntryID_2.ToString(), true)) +
               (!ProcessingActionFK_1.HasValue ? "" : ", @processingActionFK1=" + s.valNull(ProcessingActionFK_1.ToString(), true)) +
               (!ProcessingActionFK_2.HasValue ? "" : ", @processingActionFK2=" + s.valNull(ProcessingActionFK_2.ToString(), true)) +
               (!ParentFK_1.HasValue ? "" : ", @parentFK1=" + s.valNull(ParentFK_1.ToString(), true)) +
               (!ParentFK_2.HasValue ? "" : ", @parentFK2=" + s.valNull(ParentFK_2.ToString(), true)) +
               (!ActionBy_1.HasValue ? "" : ", @actionBy1=" + s.valNull(ActionBy_1.ToString(), true)) +
               (!ActionBy_2.HasValue ? "" : ", @actionBy2=" + s.valNull(ActionBy_2.ToString(), true)) +
               (ActionRequired_1 == null ? "" : ", @actionRequired1=" + s.valNull(ActionRequired_1, false)) +
               (!ExpectedDuration_1.HasValue ? "" : ", @expectedDuration1=" + s.valNull(ExpectedDuration_1.ToString(), true)) +
               (!ExpectedDuration_2.HasValue ? "" : ", @expectedDuration2=" + s.valNull(ExpectedDuration_2.ToString(), true)) +
               (!DurationUnit_1.HasValue ? "" : ", @durationUnit1=" + s.valNull(DurationUnit_1.ToString(), true)) +
               (!DurationUnit_2.HasValue ? "" : ", @durationUnit2=" + s.valNull(DurationUnit_2.ToString(), true)) +
               (SortOrder_1 == null ? "" : ", @sortOrder1=" + s.valNull(SortOrder_1, false)) +
              (!IsRequired_1.HasValue ? "" : ", @isRequired1=" + s.valNull(IsRequired_1.ToString(), true))

               ;
        }

    }
}
