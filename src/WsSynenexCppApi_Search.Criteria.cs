using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexCppApi_Search
    {
        public WsSynenexCppApi_Search()
        {
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [Display(Name = "EntryID")] 
        public int? EntryID_1 { get; set; }
        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_1 { get; set; }
        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_1 { get; set; }
        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_1 { get; set; }
        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_1 { get; set; }
        [Display(Name = "XmlRootUser")]
        [MaxLength(50)]
        public string XmlRootUser_1 { get; set; }
        [Display(Name = "XmlRootTrans")]
        [MaxLength(50)]
        public string XmlRootTrans_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
        [Display(Name = "EntryID")] 
        public int? EntryID_2 { get; set; }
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
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }
        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2 { get; set; }
        

        string sysDataSP = "pcgSynenexCppApi_Search";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { this.sysDataSP = value; }
        }



        #if REPEAT // built in WsSynenexCppApi_Search.cs
        public string Search()
        {
            return "Exec " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ""
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ""
                    +  (EntryID_1 == null ? "" : ", EntryID = " + Utils.valNull(EntryID_1.ToString(), true)) 
                    +  (EntryID_2 == null ? "" : ", EntryID = " + Utils.valNull(EntryID_2.ToString(), true)) 
                    +  (FunctionName_1 == null ? "" : ", FunctionName = " + Utils.valNull(FunctionName_1, false)) 
                    +  (HttpEndPoint_1 == null ? "" : ", HttpEndPoint = " + Utils.valNull(HttpEndPoint_1, false)) 
                    +  (HttpMethod_1 == null ? "" : ", HttpMethod = " + Utils.valNull(HttpMethod_1, false)) 
                    +  (XmlRoot_1 == null ? "" : ", XmlRoot = " + Utils.valNull(XmlRoot_1, false)) 
                    +  (XmlRootUser_1 == null ? "" : ", XmlRootUser = " + Utils.valNull(XmlRootUser_1, false)) 
                    +  (XmlRootTrans_1 == null ? "" : ", XmlRootTrans = " + Utils.valNull(XmlRootTrans_1, false)) 
                    +  (Notes_1 == null ? "" : ", Notes = " + Utils.valNull(Notes_1, false)) 
                    +  (HttpResponseEndPoint_1 == null ? "" : ", HttpResponseEndPoint = " + Utils.valNull(HttpResponseEndPoint_1, false)) 
                    ;
        }
        #endif
    }
}
