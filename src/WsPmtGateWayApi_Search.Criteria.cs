using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class WsPmtGateWayApi_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProviderNameFK")]
        public int? ProviderNameFK_1 { get; set; }
        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_1 { get; set; }
        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_1 { get; set; }
        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRootUser")]
        public string XmlRootUser_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRootTrans")]
        public string XmlRootTrans_1 { get; set; }
        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_1 { get; set; }
        [Display(Name = "XmlRootIn")]
        [MaxLength(50)]
        public string XmlRootIn_1 { get; set; }
        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "ProviderNameFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProviderNameFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProviderNameFK_2 { get; set; }
        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_2 { get; set; }
        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_2 { get; set; }
        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_2 { get; set; }
        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_2 { get; set; }
        [Display(Name = "XmlRootUser")]
        [MaxLength(50)]
        public string XmlRootUser_2 { get; set; }
        [Display(Name = "XmlRootTrans")]
        [MaxLength(50)]
        public string XmlRootTrans_2 { get; set; }
        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_2 { get; set; }
        [Display(Name = "XmlRootIn")]
        [MaxLength(50)]
        public string XmlRootIn_2 { get; set; }
        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }
        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2 { get; set; }
        #if REPEAT // built in WsPmtGateWayApi_Search.cs
        public string SysDataSP { private get; set; } = "wsPmtGateWayApi_Search";
        #endif

        #if REPEAT // built in WsPmtGateWayApi_Search.cs
        public string Search()
        {
            return $"exec {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}" +
            $"{(EntryID_1 == null ? "" : ", @EntryID_1 = " + EntryID_1.ToString().valNull(true))}" +
            $"{(EntryID_2 == null ? "" : ", @EntryID_2 = " + EntryID_2.ToString().valNull(true))}" +
            $"{(ProviderNameFK_1 == null ? "" : ", @ProviderNameFK_1 = " + ProviderNameFK_1.ToString().valNull(true))}" +
            $"{(ProviderNameFK_2 == null ? "" : ", @ProviderNameFK_2 = " + ProviderNameFK_2.ToString().valNull(true))}" +
                    $"{(FunctionName_1 == null ? "" : ", @FunctionName_1 = " + FunctionName_1.valNull())}" +
                    $"{(HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1 = " + HttpEndPoint_1.valNull())}" +
                    $"{(HttpMethod_1 == null ? "" : ", @HttpMethod_1 = " + HttpMethod_1.valNull())}" +
                    $"{(XmlRoot_1 == null ? "" : ", @XmlRoot_1 = " + XmlRoot_1.valNull())}" +
                    $"{(XmlRootUser_1 == null ? "" : ", @XmlRootUser_1 = " + XmlRootUser_1.valNull())}" +
                    $"{(XmlRootTrans_1 == null ? "" : ", @XmlRootTrans_1 = " + XmlRootTrans_1.valNull())}" +
                    $"{(XmlRootHdr_1 == null ? "" : ", @XmlRootHdr_1 = " + XmlRootHdr_1.valNull())}" +
                    $"{(XmlRootIn_1 == null ? "" : ", @XmlRootIn_1 = " + XmlRootIn_1.valNull())}" +
                    $"{(XmlRootOut_1 == null ? "" : ", @XmlRootOut_1 = " + XmlRootOut_1.valNull())}" +
                    $"{(Notes_1 == null ? "" : ", @Notes_1 = " + Notes_1.valNull())}" +
                    $"{(HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1 = " + HttpResponseEndPoint_1.valNull())}" +
             "";
        }
        #endif
    }
}
