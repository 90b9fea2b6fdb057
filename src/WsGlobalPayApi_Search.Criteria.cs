using System;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Support;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    // Use WS for web service in name

    // This class searches WsGlobalPayApi records

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsGlobalPayApi_Search

    {
        public WsGlobalPayApi_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_1 { get; set; } = null;

        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_1 { get; set; } = null;

        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_1 { get; set; } = null;

        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_1 { get; set; } = null;

        [Display(Name = "XmlRootUser")]
        [MaxLength(50)]
        public string XmlRootUser_1 { get; set; } = null;

        [Display(Name = "XmlRootTrans")]
        [MaxLength(50)]
        public string XmlRootTrans_1 { get; set; } = null;

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; } = null;

        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_1 { get; set; } = null;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_2 { get; set; } = null;

        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_2 { get; set; } = null;

        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_2 { get; set; } = null;

        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_2 { get; set; } = null;

        [Display(Name = "XmlRootUser")]
        [MaxLength(50)]
        public string XmlRootUser_2 { get; set; } = null;

        [Display(Name = "XmlRootTrans")]
        [MaxLength(50)]
        public string XmlRootTrans_2 { get; set; } = null;

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; } = null;

        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2 { get; set; } = null;


        private string _SysDataSP = BTSLockedDataModel.EncDec.LOne(Convert.ToInt64("1040365"));

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in WsGlobalPayApi_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                       + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                       + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                       + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                       + (FunctionName_1 == null ? "" : ", @FunctionName_1=" + Utils.valNull(FunctionName_1, false))
                       + (HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1=" + Utils.valNull(HttpEndPoint_1, false))
                       + (HttpMethod_1 == null ? "" : ", @HttpMethod_1=" + Utils.valNull(HttpMethod_1, false))
                       + (XmlRoot_1 == null ? "" : ", @XmlRoot_1=" + Utils.valNull(XmlRoot_1, false))
                       + (XmlRootUser_1 == null ? "" : ", @XmlRootUser_1=" + Utils.valNull(XmlRootUser_1, false))
                       + (XmlRootTrans_1 == null ? "" : ", @XmlRootTrans_1=" + Utils.valNull(XmlRootTrans_1, false))
                       + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false))
                       + (HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1=" + Utils.valNull(HttpResponseEndPoint_1, false))
                ;
        }
        #endif
    }
}
