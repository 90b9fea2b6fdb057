using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

/// <summary>
/// Class Functions for [Asset].[VesselRegisterAppn_Search_List]
/// </summary>
namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class VesselRegisterAppn_Search
    {
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateSubmitted")]
        public DateTime? DateSubmitted_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateSubmitted")]
        [GenericCompare(CompareToPropertyName = "DateSubmitted_1",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateSubmitted_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCompleted")]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselFK")]
        public int? VesselFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApplicantFK")]
        public int? ApplicantFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselFK")]
        [GenericCompare(CompareToPropertyName = "VesselFK_1",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VesselFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApplicantFK")]
        [GenericCompare(CompareToPropertyName = "ApplicantFK_1",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ApplicantFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual,
        ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }

        private string _SysDataSP = "Asset.";
        #if REPEAT // built in VesselRegisterAppn.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        public string Search()
        {
            string pstrReturn;

            pstrReturn = "exec " + SysDataSP + "VesselRegisterAppn_Search_List";
            pstrReturn += "  @SessionUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Anonymous");
            pstrReturn += ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Anonymous");
            pstrReturn += (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true));
            pstrReturn += !EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true);

            pstrReturn += !VesselFK_1.HasValue ? "" : ", @VesselFK_1=" + MyCode.Utils.valNull(VesselFK_1.ToString(), true);
            pstrReturn += !VesselFK_2.HasValue ? "" : ", @VesselFK_2=" + MyCode.Utils.valNull(VesselFK_2.ToString(), true);

            pstrReturn += !ApplicantFK_1.HasValue ? "" : ", @ApplicantFK_1=" + MyCode.Utils.valNull(ApplicantFK_1.ToString(), true);
            pstrReturn += !ApplicantFK_2.HasValue ? "" : ", @ApplicantFK_2=" + MyCode.Utils.valNull(ApplicantFK_2.ToString(), true);


            pstrReturn += !DateSubmitted_1.HasValue ? "" : ", @DateSubmitted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSubmitted_1));
            pstrReturn += !DateSubmitted_2.HasValue ? "" : ", @DateSubmitted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSubmitted_2));


            pstrReturn += !DateCompleted_1.HasValue ? "" : ", @DateCompleted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_1));
            pstrReturn += !DateCompleted_2.HasValue ? "" : ", @DateCompleted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_2));


            pstrReturn += !BillDetailsFK_1.HasValue ? "" : ", @BillDetailsFK_1=" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true);
            pstrReturn += !BillDetailsFK_2.HasValue ? "" : ", @BillDetailsFK_2=" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true);

            return pstrReturn;
        }

    }
}
