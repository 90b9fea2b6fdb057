using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	public partial class WsHeritageApi_Search
	{
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		[MaxLength(250)]
[Display(Name = "FunctionName")]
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
		[MaxLength(250)]
[Display(Name = "Notes")]
		public string Notes_1 { get; set; }
		[MaxLength(250)]
[Display(Name = "HttpResponseEndPoint")]
		public string HttpResponseEndPoint_1 { get; set; }
		[GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		[MaxLength(250)]
[Display(Name = "FunctionName")]
		public string FunctionName_2 { get; set; }
		[MaxLength(250)]
[Display(Name = "HttpEndPoint")]
		public string HttpEndPoint_2 { get; set; }
		[MaxLength(500)]
[Display(Name = "HttpMethod")]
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
		[MaxLength(250)]
[Display(Name = "Notes")]
		public string Notes_2 { get; set; }
		[MaxLength(250)]
[Display(Name = "HttpResponseEndPoint")]
		public string HttpResponseEndPoint_2 { get; set; }
		#if REPEAT // built in WsHeritageApi.cs
		public string SysDataSP { private get; set; } = $"{Schemas.Sys}.{Procs.WsHeritageApi_Select}";
		#endif

		#if REPEAT // built in WsHeritageApi.cs
		public string Search()
		{
			string sql = $"EXEC {SysDataSP} " +
				$" @SessionUserID = '{Utils.GetSessionValue(Sessions.UserEntryID, "")}'" +
				$", @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}'" +
				(EntryID_1 != null ? ", @EntryID_1 = " + (Utils.valNull(EntryID_1.ToString(), true)) : "") +
				(EntryID_2 != null ? ", @EntryID_2 = " + (Utils.valNull(EntryID_2.ToString(), true)) : "") +
				(FunctionName_1 != null ? ", @FunctionName_1 = " + (Utils.valNull(FunctionName_1, false)) : "") +
				(HttpEndPoint_1 != null ? ", @HttpEndPoint_1 = " + (Utils.valNull(HttpEndPoint_1, false)) : "") +
				(HttpMethod_1 != null ? ", @HttpMethod_1 = " + (Utils.valNull(HttpMethod_1, false)) : "") +
				(XmlRoot_1 != null ? ", @XmlRoot_1 = " + (Utils.valNull(XmlRoot_1, false)) : "") +
				(XmlRootHdr_1 != null ? ", @XmlRootHdr_1 = " + (Utils.valNull(XmlRootHdr_1, false)) : "") +
				(XmlRootIn_1 != null ? ", @XmlRootIn_1 = " + (Utils.valNull(XmlRootIn_1, false)) : "") +
				(XmlRootOut_1 != null ? ", @XmlRootOut_1 = " + (Utils.valNull(XmlRootOut_1, false)) : "") +
				(Notes_1 != null ? ", @Notes_1 = " + (Utils.valNull(Notes_1, false)) : "") +
				(HttpResponseEndPoint_1 != null ? ", @HttpResponseEndPoint_1 = " + (Utils.valNull(HttpResponseEndPoint_1, false)) : "");
			return sql;
		}
		#endif
	}
}
