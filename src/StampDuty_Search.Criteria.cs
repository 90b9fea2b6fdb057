using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StampDuty_Search
    {

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ContractFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ContractFK_1 { get; set; }

        [Display(Name = "PayableBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayableBy_1 { get; set; }

        [Display(Name = "AssessedStampDuty")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        public decimal? AssessedStampDuty_1 { get; set; }

        [Display(Name = "DueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? DueDate_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ContractFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ContractFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ContractFK_2 { get; set; }

        [Display(Name = "PayableBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayableBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayableBy_2 { get; set; }

        [Display(Name = "AssessedStampDuty")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName = "AssessedStampDuty_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AssessedStampDuty_2 { get; set; }

        [Display(Name = "DueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName = "DueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DueDate_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillDetailsFK_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }
        private string _SysDataSP = "getStampDutyList";
        public string SysDataSP
        {
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
        }


         #if REPEAT // built in StampDuty_Search.cs
         public string Search()
        {
         return " exec " + this.SysDataSP + " \"\",0,10," + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ((EntryID_1 != null) ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + ((EntryID_2 != null) ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + ((ContractFK_1 != null) ? ",@ContractFK_1=" + Utils.valNull(ContractFK_1.ToString(), true) : "") + ((ContractFK_2 != null) ? ",@ContractFK_2=" + Utils.valNull(ContractFK_2.ToString(), true) : "") + ((PayableBy_1 != null) ? ",@PayableBy_1=" + Utils.valNull(PayableBy_1.ToString(), true) : "") + ((PayableBy_2 != null) ? ",@PayableBy_2=" + Utils.valNull(PayableBy_2.ToString(), true) : "") + ((AssessedStampDuty_1 != null) ? ",@AssessedStampDuty_1=" + Utils.valNull(AssessedStampDuty_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + ((AssessedStampDuty_2 != null) ? ",@AssessedStampDuty_2=" + Utils.valNull(AssessedStampDuty_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + ((DueDate_1 != null) ? ",@DueDate_1=" + Utils.valNull(Utils.ToDateString(DueDate_1)) : "") + ((DueDate_2 != null) ? ",@DueDate_2=" + Utils.valNull(Utils.ToDateString(DueDate_2)) : "") + ((BillDetailsFK_1 != null) ? ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") + ((BillDetailsFK_2 != null) ? ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true) : "") + ((Notes_1 != null) ? ",@Notes_1=" + Utils.valNull(Notes_1, false) : "") ;
        }
         #endif


    }
}
