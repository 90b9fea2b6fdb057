using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	public partial class WsBrarerexApi_Search 
	{
		public WsBrarerexApi_Search()
		{
		}

		[Display(  Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {get; set;}

		[MaxLength(250)]
		[Display(  Name = "FunctionName")]
		public string FunctionName_1 {get; set;}

		[MaxLength(250)]
		[Display(  Name = "HttpEndPoint")]
		public string HttpEndPoint_1 {get; set;}

		[MaxLength(500)]
		[Display(  Name = "HttpMethod")]
		public string HttpMethod_1 {get; set;}

		[MaxLength(50)]
		[Display(  Name = "XmlRoot")]
		public string XmlRoot_1 {get; set;}

		[MaxLength(50)]
		[Display(  Name = "XmlRootUser")]
		public string XmlRootUser_1 {get; set;}

		[MaxLength(50)]
		[Display(  Name = "XmlRootTrans")]
		public string XmlRootTrans_1 {get; set;}

		[MaxLength(250)]
		[Display(  Name = "Notes")]
		public string Notes_1 {get; set;}

		[MaxLength(250)]
		[Display(  Name = "HttpResponseEndPoint")]
		public string HttpResponseEndPoint_1 {get; set;}

		[Display(  Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 {get; set;}

		[MaxLength(250)]
		[Display(  Name = "FunctionName")]
		public string FunctionName_2 {get; set;}

		[MaxLength(250)]
		[Display(  Name = "HttpEndPoint")]
		public string HttpEndPoint_2 {get; set;}

		[MaxLength(500)]
		[Display(  Name = "HttpMethod")]
		public string HttpMethod_2 {get; set;}

		[MaxLength(50)]
		[Display(  Name = "XmlRoot")]
		public string XmlRoot_2 {get; set;}

		[MaxLength(50)]
		[Display(  Name = "XmlRootUser")]
		public string XmlRootUser_2 {get; set;}

		[MaxLength(50)]
		[Display(  Name = "XmlRootTrans")]
		public string XmlRootTrans_2 {get; set;}

		[MaxLength(250)]
		[Display(  Name = "Notes")]
		public string Notes_2 {get; set;}

		[MaxLength(250)]
		[Display(  Name = "HttpResponseEndPoint")]
		public string HttpResponseEndPoint_2 {get; set;}

		string sysDataSP = "spWsBrarerexApi_Search";
		#if REPEAT // built in WsBrarerexApi.cs
		public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
		#endif

		public string Search()
		{
			return @"exec " + SysDataSP + @"
@pUserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",
@pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
+ (EntryID_1.HasValue ? ",@pEntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
+ (!EntryID_2.HasValue ? "" : ",@pEntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
+ (FunctionName_1 == null ? "" : ",@pFunctionName_1 = " + MyCode.Utils.valNull(FunctionName_1))
+ (HttpEndPoint_1 == null ? "" : ",@pHttpEndPoint_1 = " + MyCode.Utils.valNull(HttpEndPoint_1))
+ (HttpMethod_1 == null ? "" : ",@pHttpMethod_1 = " + MyCode.Utils.valNull(HttpMethod_1))
+ (XmlRoot_1 == null ? "" : ",@pXmlRoot_1 = " + MyCode.Utils.valNull(XmlRoot_1))
+ (XmlRootUser_1 == null ? "" : ",@pXmlRootUser_1 = " + MyCode.Utils.valNull(XmlRootUser_1))
+ (XmlRootTrans_1 == null ? "" : ",@pXmlRootTrans_1 = " + MyCode.Utils.valNull(XmlRootTrans_1))
+ (Notes_1 == null ? "" : ",@pNotes_1 = " + MyCode.Utils.valNull(Notes_1))
+ (HttpResponseEndPoint_1 == null ? "" : ",@pHttpResponseEndPoint_1 = " + MyCode.Utils.valNull(HttpResponseEndPoint_1));
		}
	}
}
