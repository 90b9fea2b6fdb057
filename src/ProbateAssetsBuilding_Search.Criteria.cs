using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search class for view
    /// </summary>
    public partial class ProbateAssetsBuilding_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ProbateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateFK_1 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }

        [Display(Name = "CurrentValuation")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CurrentValuation_1 { get; set; }

        [Display(Name = "ValuationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValuationDate_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        [Display(Name = "ProbateAttachmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateAttachmentFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ProbateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProbateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProbateFK_2 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2 { get; set; }

        [Display(Name = "CurrentValuation")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CurrentValuation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? CurrentValuation_2 { get; set; }

        [Display(Name = "ValuationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValuationDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ValuationDate_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        [Display(Name = "ProbateAttachmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProbateAttachmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProbateAttachmentFK_2 { get; set; }

        private string sysDataSP = Sys.DataSP;
        #if REPEAT // built in ProbateAssetsBuilding_Search.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in ProbateAssetsBuilding_Search.cs
        public string Search()
        {
            return $"exec {SysDataSP} @SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},@UserAgentSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}" + 
                (EntryID_1 == null ? "" : $",@EntryID_1={ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), isNumber: true)}") +
                (EntryID_2 == null ? "" : $",@EntryID_2={ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), isNumber: true)}") +
                (ProbateFK_1 == null ? "" : $",@ProbateFK_1={ErpWeb.Services.MyCode.Utils.valNull(ProbateFK_1.ToString(), isNumber: true)}") +
                (ProbateFK_2 == null ? "" : $",@ProbateFK_2={ErpWeb.Services.MyCode.Utils.valNull(ProbateFK_2.ToString(), isNumber: true)}") +
                (AddressLocationFK_1 == null ? "" : $",@AddressLocationFK_1={ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(), isNumber: true)}") +
                (AddressLocationFK_2 == null ? "" : $",@AddressLocationFK_2={ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(), isNumber: true)}") +
                (CurrentValuation_1 == null ? "" : $",@CurrentValuation_1={ErpWeb.Services.MyCode.Utils.valNull(CurrentValuation_1.ToString(), isNumber: true)}") +
                (CurrentValuation_2 == null ? "" : $",@CurrentValuation_2={ErpWeb.Services.MyCode.Utils.valNull(CurrentValuation_2.ToString(), isNumber: true)}") +
                (ValuationDate_1 == null ? "" : $",@ValuationDate_1={ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValuationDate_1))}") +
                (ValuationDate_2 == null ? "" : $",@ValuationDate_2={ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValuationDate_2))}") +
                (Notes_1 == null ? "" : $",@Notes_1={ErpWeb.Services.MyCode.Utils.valNull(Notes_1, isNumber: false)}") +
                (ProbateAttachmentFK_1 == null ? "" : $",@ProbateAttachmentFK_1={ErpWeb.Services.MyCode.Utils.valNull(ProbateAttachmentFK_1.ToString(), isNumber: true)}") +
                (ProbateAttachmentFK_2 == null ? "" : $",@ProbateAttachmentFK_2={ErpWeb.Services.MyCode.Utils.valNull(ProbateAttachmentFK_2.ToString(), isNumber: true)}");
        }
        #endif
    }
}
