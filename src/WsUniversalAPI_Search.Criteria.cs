using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using System.Web.Util;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsUniversalAPI_Search
    {
        public WsUniversalAPI_Search()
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

        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootUser")]
        public string XmlRootUser_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootTrans")]
        public string XmlRootTrans_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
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

        [MaxLength(50)]
        [Display(Name = "XmlRootTrans")]
        public string XmlRootTrans_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2 { get; set; }

        #if REPEAT // built in WsUniversalAPI_Search.cs
        public string SysDataSP { private get; set; } = OTWB.B(1261226);
        #endif

        public string Search()
        {
            return OTWB.B(5722) +
            SysDataSP +
            OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +
            OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
            (EntryID_1 == null ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) +
            (FunctionName_1 == null ? "" : OTWB.B(993250) + Utils.valNull(FunctionName_1, false)) +
            (HttpEndPoint_1 == null ? "" : OTWB.B(993332) + Utils.valNull(HttpEndPoint_1, false)) +
            (HttpMethod_1 == null ? "" : OTWB.B(993373) + Utils.valNull(HttpMethod_1, false)) +
            (XmlRoot_1 == null ? "" : OTWB.B(1008262) + Utils.valNull(XmlRoot_1, false)) +
            (XmlRootUser_1 == null ? "" : OTWB.B(1016672) + Utils.valNull(XmlRootUser_1, false)) +
            (XmlRootTrans_1 == null ? "" : OTWB.B(1016711) + Utils.valNull(XmlRootTrans_1, false)) +
            (Notes_1 == null ? "" : OTWB.B(17503) + Utils.valNull(Notes_1, false)) +
            (HttpResponseEndPoint_1 == null ? "" : OTWB.B(993410) + Utils.valNull(HttpResponseEndPoint_1, false))
            ;
        }
    }
}
