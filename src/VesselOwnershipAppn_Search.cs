using System.Web;
using System.ComponentModel.DataAnnotations;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class VesselOwnershipAppn_Search
    {
        public VesselOwnershipAppn_Search() { }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VesselRegisterFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselRegisterFK_1 { get; set; }

        [Display(Name = "ApplicantFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApplicantFK_1 { get; set; }

        [Display(Name = "DateSubmitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateSubmitted_1 { get; set; }

        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VesselRegisterFK")]
        [GenericCompare(CompareToPropertyName = "VesselRegisterFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselRegisterFK_2 { get; set; }

        [Display(Name = "ApplicantFK")]
        [GenericCompare(CompareToPropertyName = "ApplicantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApplicantFK_2 { get; set; }

        [Display(Name = "DateSubmitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateSubmitted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateSubmitted_2 { get; set; }

        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateCompleted_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_2 { get; set; }

        #if REPEAT // built in VesselOwnershipAppn_Search.Model.cs
        private string _SysDataSP = "VesselOwnershipAppn_Search";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @EntryUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true))
                + (VesselRegisterFK_1 == null ? "" : ", @VesselRegisterFK_1 = " + Utils.valNull(VesselRegisterFK_1.ToString(),true))
                + (VesselRegisterFK_2 == null ? "" : ", @VesselRegisterFK_2 = " + Utils.valNull(VesselRegisterFK_2.ToString(),true))
                + (ApplicantFK_1 == null ? "" : ", @ApplicantFK_1 = " + Utils.valNull(ApplicantFK_1.ToString(),true))
                + (ApplicantFK_2 == null ? "" : ", @ApplicantFK_2 = " + Utils.valNull(ApplicantFK_2.ToString(),true))
                + (DateSubmitted_1 == null ? "" : ", @DateSubmitted_1 = " + Utils.valNull(Utils.ToDateString(DateSubmitted_1)))
                + (DateSubmitted_2 == null ? "" : ", @DateSubmitted_2 = " + Utils.valNull(Utils.ToDateString(DateSubmitted_2)))
                + (DateCompleted_1 == null ? "" : ", @DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
                + (DateCompleted_2 == null ? "" : ", @DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
                + (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(),true))
                + (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(),true))
            ;
        }

    }
}
