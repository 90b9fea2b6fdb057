using System.ComponentModel.DataAnnotations;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsTsaRcMdaList_Search
    {
        #if REPEAT // built in WsTsaRcMdaList.cs
        public string SysDataSP { private get; set; } = OTWB.B(1266224);
        #endif

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "MdaName")]
        [MaxLength(500)]
        public string MdaName_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "MdaCode")]
        public string MdaCode_1 { get; set; }

        [Display(Name = "ZoneId")]
        [MaxLength(50)]
        public string ZoneId_1 { get; set; }

        [Display(Name = "Status")]
        public bool? Status_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_1 { get; set; }

        [Display(Name = "ResponseDesp")]
        [MaxLength(250)]
        public string ResponseDesp_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CorporateFK")]
        public int? CorporateFK_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1",
                        ErrorMessage = "End value must be greater than or equal to start value",
                        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "MdaName")]
        [MaxLength(500)]
        public string MdaName_2 { get; set; }

        [Display(Name = "MdaCode")]
        [MaxLength(50)]
        public string MdaCode_2 { get; set; }

        [Display(Name = "ZoneId")]
        [MaxLength(50)]
        public string ZoneId_2 { get; set; }

        [Display(Name = "Status")]
        public bool? Status_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "ResponseDesp")]
        public string ResponseDesp_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CorporateFK")]
        [GenericCompare(CompareToPropertyName = "CorporateFK_1",
                        ErrorMessage = "End value must be greater than or equal to start value",
                        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CorporateFK_2 { get; set; }

        public string Search()
        {
            string sRet = OTWB.B(5722)
                        + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                        + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                        + ((EntryID_1 == null) ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))
                        + ((EntryID_2 == null) ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
                        + ((MdaName_1 == null) ? "" : OTWB.B(1266265) + Utils.valNull(MdaName_1, false))
                        + ((MdaCode_1 == null) ? "" : OTWB.B(1247909) + Utils.valNull(MdaCode_1, false))
                        + ((ZoneId_1 == null) ? "" : OTWB.B(1266296) + Utils.valNull(ZoneId_1, false))
                        + ((Status_1 == null) ? "" : OTWB.B(1009119) + Utils.valNull(Status_1.ToString(), true))
                        + ((ResponseCode_1 == null) ? "" : OTWB.B(939936) + Utils.valNull(ResponseCode_1, false))
                        + ((ResponseDesp_1 == null) ? "" : OTWB.B(1248362) + Utils.valNull(ResponseDesp_1, false))
                        + ((CorporateFK_1 == null) ? "" : OTWB.B(340485) + Utils.valNull(CorporateFK_1.ToString(), true))
                        + ((CorporateFK_2 == null) ? "" : OTWB.B(340524) + Utils.valNull(CorporateFK_2.ToString(), true));
            return sRet;
        }
    }
}
