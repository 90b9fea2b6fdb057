using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
	public partial class WsUbaApi_Search
	{
    public WsUbaApi_Search() { }
    private string _sysDataSP = "EXECUTE [spWsUbaApis_Search] ";
		#if REPEAT // built in WsUbaApi_Search.cs
		public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
		#endif
		public string Search()
		{
      return SysDataSP +
        "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
        ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
        (this.EntryID_1 != null   ? ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "") +
        (this.EntryID_2 != null   ? ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "") +
        (this.FunctionName_1 != null ? ",@FunctionName_1=" + Utils.valNull(this.FunctionName_1, false) : "") +
        (this.HttpEndPoint_1 != null ? ",@HttpEndPoint_1=" + Utils.valNull(this.HttpEndPoint_1, false) : "") +
        (this.HttpMethod_1 != null ? ",@HttpMethod_1=" + Utils.valNull(this.HttpMethod_1, false) : "") +
        (this.XmlRoot_1 != null ? ",@XmlRoot_1=" + Utils.valNull(this.XmlRoot_1, false) : "") +
        (this.XmlRootHdr_1 != null ? ",@XmlRootHdr_1=" + Utils.valNull(this.XmlRootHdr_1, false) : "") +
        (this.XmlRootIn_1 != null ? ",@XmlRootIn_1=" + Utils.valNull(this.XmlRootIn_1, false) : "") +
        (this.XmlRootOut_1 != null ? ",@XmlRootOut_1=" + Utils.valNull(this.XmlRootOut_1, false) : "") +
        (this.Notes_1 != null ? ",@Notes_1=" + Utils.valNull(this.Notes_1, false) : "") +
        (this.HttpResponseEndPoint_1 != null ? ",@HttpResponseEndPoint_1=" + Utils.valNull(this.HttpResponseEndPoint_1, false) : "");
		}

[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
public int? EntryID_1 { get; set; }
[Display(Name = "FunctionName"), MaxLength(250)]
public string FunctionName_1 { get; set; }
[MaxLength(250), Display(Name = "HttpEndPoint")]
public string HttpEndPoint_1 { get; set; }
[Display(Name = "HttpMethod"), MaxLength(500)]
public string HttpMethod_1 { get; set; }
[Display(Name = "XmlRoot"), MaxLength(50)]
public string XmlRoot_1 { get; set; }
[Display(Name = "XmlRootHdr"), MaxLength(50)]
public string XmlRootHdr_1 { get; set; }
[Display(Name = "XmlRootIn"), MaxLength(50)]
public string XmlRootIn_1 { get; set; }
[MaxLength(50), Display(Name = "XmlRootOut")]
public string XmlRootOut_1 { get; set; }
[Display(Name = "Notes"), MaxLength(250)]
public string Notes_1 { get; set; }
[Display(Name = "HttpResponseEndPoint"), MaxLength(250)]
public string HttpResponseEndPoint_1 { get; set; }
[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? EntryID_2 { get; set; }
[Display(Name = "FunctionName"), MaxLength(250)]
public string FunctionName_2 { get; set; }
[MaxLength(250), Display(Name = "HttpEndPoint")]
public string HttpEndPoint_2 { get; set; }
[Display(Name = "HttpMethod"), MaxLength(500)]
public string HttpMethod_2 { get; set; }
[MaxLength(50), Display(Name = "XmlRoot")]
public string XmlRoot_2 { get; set; }
[MaxLength(50), Display(Name = "XmlRootHdr")]
public string XmlRootHdr_2 { get; set; }
[Display(Name = "XmlRootIn"), MaxLength(50)]
public string XmlRootIn_2 { get; set; }
[Display(Name = "XmlRootOut"), MaxLength(50)]
public string XmlRootOut_2 { get; set; }
[MaxLength(250), Display(Name = "Notes")]
public string Notes_2 { get; set; }
[MaxLength(250), Display(Name = "HttpResponseEndPoint")]
public string HttpResponseEndPoint_2 { get; set; }
	}
}
