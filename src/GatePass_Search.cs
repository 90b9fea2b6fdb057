using System;

using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class GatePass_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "GatePassID")]
        [MaxLength(50)]
        public string GatePassID_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "VisitorMobile")]
        public string VisitorMobile_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SerialNo")]
        public int? SerialNo_1 { get; set; }

        [DataType(DataType.Date), Display(Name = "ExpectedDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpectedDate_1 { get; set; }

        [Display(Name = "IsRevoked")]
        public bool? IsRevoked_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "GatePassID")]
        [MaxLength(50)]
        public string GatePassID_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "VisitorMobile")]
        public string VisitorMobile_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "SerialNo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SerialNo")]
        public int? SerialNo_2 { get; set; }

        [DataType(DataType.Date), Display(Name = "ExpectedDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpectedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ExpectedDate_2 { get; set; }

        [Display(Name = "IsRevoked")]
        public bool? IsRevoked_2 { get; set; }


        #if REPEAT // built in GatePass.cs
        public string SysDataSP { private get; set; } = "ErpGate.pGatePass_Search";
        #endif
        public string Search()
        {
            return SysDataSP + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "true") + "','" + Utils.GetSessionValue(Sessions.SessionID, "true") + "'" 
                + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (GatePassID_1 != null ? ",@GatePassID_1=" + Utils.valNull(GatePassID_1, false) : "")
                + (VisitorMobile_1 != null ? ",@VisitorMobile_1=" + Utils.valNull(VisitorMobile_1, false) : "")
                + (SerialNo_1.HasValue ? ",@SerialNo_1=" + Utils.valNull(SerialNo_1.ToString(), true) : "")
                + (SerialNo_2.HasValue ? ",@SerialNo_2=" + Utils.valNull(SerialNo_2.ToString(), true) : "")
                + (ExpectedDate_1.HasValue ? ",@ExpectedDate_1=" + Utils.valNull(Utils.ToDateString(ExpectedDate_1)) : "")
                + (ExpectedDate_2.HasValue ? ",@ExpectedDate_2=" + Utils.valNull(Utils.ToDateString(ExpectedDate_2)) : "")
                + (IsRevoked_1.HasValue ? ",@IsRevoked_1=" + Utils.valNull(IsRevoked_1.ToString(), true) : "")
                ;
        }
    }      
}
