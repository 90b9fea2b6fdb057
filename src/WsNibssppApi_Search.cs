using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class WsNibssppApi_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRootHdr")]
        public string XmlRootHdr_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRootIn")]
        public string XmlRootIn_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRootOut")]
        public string XmlRootOut_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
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
        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRootHdr")]
        public string XmlRootHdr_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRootIn")]
        public string XmlRootIn_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "XmlRootOut")]
        public string XmlRootOut_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_2 { get; set; }
        #if REPEAT // built in ErpWeb.Services.Models.WSNibssppApi_Search.cs
        public string SysDataSP { private get; set; } = "zsp_NibssppApi_Srch";
        #endif
        public string Search()
        {
            string Str = "exec " + SysDataSP + " " +
                "@ModifiedByUserEntryID = " + Utils.GetSessionValue(Models.Sessions.UserEntryID, "null") +
                ", @SessionID = " + Utils.GetSessionValue(Models.Sessions.SessionID, "null") +
                ((EntryID_1 != null) ? ", @EntryID1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                ((EntryID_2 != null) ? ", @EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                ((FunctionName_1 != null) ? ", @FunctionName1 = " + Utils.valNull(FunctionName_1, false) : "") +
                ((HttpEndPoint_1 != null) ? ", @HttpEndPoint1 = " + Utils.valNull(HttpEndPoint_1, false) : "") +
                ((HttpMethod_1 != null) ? ", @HttpMethod1 = " + Utils.valNull(HttpMethod_1, false) : "") +
                ((XmlRoot_1 != null) ? ", @XmlRoot1 = " + Utils.valNull(XmlRoot_1, false) : "") +
                ((XmlRootHdr_1 != null) ? ", @XmlRootHdr1 = " + Utils.valNull(XmlRootHdr_1, false) : "") +
                ((XmlRootIn_1 != null) ? ", @XmlRootIn1 = " + Utils.valNull(XmlRootIn_1, false) : "") +
                ((XmlRootOut_1 != null) ? ", @XmlRootOut1 = " + Utils.valNull(XmlRootOut_1, false) : "") +
                ((Notes_1 != null) ? ", @Notes1 = " + Utils.valNull(Notes_1, false) : "") +
                ((HttpResponseEndPoint_1 != null) ? ", @HttpResponseEndPoint1 = " + Utils.valNull(HttpResponseEndPoint_1, false) : "");
            return Str;
        }
    }
}
