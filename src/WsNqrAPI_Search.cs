using System.Web;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Linq.Expressions;


using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using ErpWeb.Services.Controllers;

using System.Web.SessionState;


namespace ErpWeb.Services.Models
{
  public partial class WsNqrAPI_Search
  {  
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int?  EntryID_1 { get; set; }
		[MaxLength(250)]
 		[Display(Name = "FunctionName")]
    public string  FunctionName_1 { get; set; }
		[MaxLength(250)]
 		[Display(Name = "HttpEndPoint")]
    public string  HttpEndPoint_1 { get; set; }
 		[Display(Name = "HttpMethod")]
		[MaxLength(500)]
    public string  HttpMethod_1 { get; set; }
		[MaxLength(50)]
 		[Display(Name = "XmlRoot")]
    public string  XmlRoot_1 { get; set; }
		[MaxLength(50)]
 		[Display(Name = "XmlRootUser")]
    public string  XmlRootUser_1 { get; set; }
 		[Display(Name = "XmlRootTrans")]
		[MaxLength(50)]
    public string  XmlRootTrans_1 { get; set; }
 		[Display(Name = "Notes")]
		[MaxLength(250)]
    public string  Notes_1 { get; set; }
 		[Display(Name = "HttpResponseEndPoint")]
		[MaxLength(250)]
    public string  HttpResponseEndPoint_1 { get; set; }
		[Display(Name = "RequestFields")]
    public string  RequestFields_1 { get; set; }
		[Display(Name = "RequestTransFields")]
    public string  RequestTransFields_1 { get; set; }
		[Display(Name = "ResponseFields")]
    public string  ResponseFields_1 { get; set; }
		[Display(Name = "ResponseTransFields")]
    public string  ResponseTransFields_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
 		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int?  EntryID_2 { get; set; }
		[MaxLength(250)]
 		[Display(Name = "FunctionName")]
    public string  FunctionName_2 { get; set; }
		[MaxLength(250)]
 		[Display(Name = "HttpEndPoint")]
    public string  HttpEndPoint_2 { get; set; }
 		[Display(Name = "HttpMethod")]
		[MaxLength(500)]
    public string  HttpMethod_2 { get; set; }
		[MaxLength(50)]
 		[Display(Name = "XmlRoot")]
    public string  XmlRoot_2 { get; set; }
 		[Display(Name = "XmlRootUser")]
		[MaxLength(50)]
    public string  XmlRootUser_2 { get; set; }
		[MaxLength(50)]
 		[Display(Name = "XmlRootTrans")]
    public string  XmlRootTrans_2 { get; set; }
		[MaxLength(250)]
 		[Display(Name = "Notes")]
    public string  Notes_2 { get; set; }
 		[Display(Name = "HttpResponseEndPoint")]
		[MaxLength(250)]
    public string  HttpResponseEndPoint_2 { get; set; }
		[Display(Name = "RequestFields")]
    public string  RequestFields_2 { get; set; }
		[Display(Name = "RequestTransFields")]
    public string  RequestTransFields_2 { get; set; }
		[Display(Name = "ResponseFields")]
    public string  ResponseFields_2 { get; set; }
		[Display(Name = "ResponseTransFields")]
    public string  ResponseTransFields_2 { get; set; }
  #if REPEAT // built in WsNqrAPI.cs
  public  string SysDataSP{ private get; set;} = AppClass.mAppClass.Util.GetDataSP("WsNqrAPI");
    public string Search(){
      return " exec " + SysDataSP + " N'Search', " +
      "@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"-1") +
      ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"-1")) +
    ((EntryID_1 == null)?"": ",@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
    ((EntryID_2 == null)?"": ",@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
    ((FunctionName_1 == null)?"": ",@FunctionName_1 = " + MyCode.Utils.valNull(FunctionName_1, false)) +
    ((HttpEndPoint_1 == null)?"": ",@HttpEndPoint_1 = " + MyCode.Utils.valNull(HttpEndPoint_1, false)) +
    ((HttpMethod_1 == null)?"": ",@HttpMethod_1 = " + MyCode.Utils.valNull(HttpMethod_1, false)) +
    ((XmlRoot_1 == null)?"": ",@XmlRoot_1 = " + MyCode.Utils.valNull(XmlRoot_1, false)) +
    ((XmlRootUser_1 == null)?"": ",@XmlRootUser_1 = " + MyCode.Utils.valNull(XmlRootUser_1, false)) +
    ((XmlRootTrans_1 == null)?"": ",@XmlRootTrans_1 = " + MyCode.Utils.valNull(XmlRootTrans_1, false)) +
    ((Notes_1 == null)?"": ",@Notes_1 = " + MyCode.Utils.valNull(Notes_1, false)) +
    ((HttpResponseEndPoint_1 == null)?"": ",@HttpResponseEndPoint_1 = " + MyCode.Utils.valNull(HttpResponseEndPoint_1, false));
    }
  #endif
}
}
