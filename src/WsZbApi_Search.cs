using System.ComponentModel.DataAnnotations;
using DataAnnotations = System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsZbApi_Search
    {


		#region "Persistent Properties"

				[DataAnnotations.Display(Name = "EntryID")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				public int? EntryID_1 { get; set; }
				[MaxLength(250)]
				[DataAnnotations.Display(Name = "FunctionName")]
				public string FunctionName_1 { get; set; }
				[MaxLength(250)]
				[DataAnnotations.Display(Name = "HttpEndPoint")]
				public string HttpEndPoint_1 { get; set; }
				[MaxLength(500)]
				[DataAnnotations.Display(Name = "HttpMethod")]
				public string HttpMethod_1 { get; set; }
				[MaxLength(50)]
				[DataAnnotations.Display(Name = "XmlRoot")]
				public string XmlRoot_1 { get; set; }
				[MaxLength(50)]
				[DataAnnotations.Display(Name = "XmlRootUser")]
				public string XmlRootUser_1 { get; set; }
				[MaxLength(50)]
				[DataAnnotations.Display(Name = "XmlRootTrans")]
				public string XmlRootTrans_1 { get; set; }
				[MaxLength(250)]
				[DataAnnotations.Display(Name = "Notes")]
				public string Notes_1 { get; set; }
				[MaxLength(250)]
				[DataAnnotations.Display(Name = "HttpResponseEndPoint")]
				public string HttpResponseEndPoint_1 { get; set; }


		#endregion

		#region "Persistent Properties"

				//This is only to specify the range value ()_2
				[DataAnnotations.Display(Name = "EntryID")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
				public int? EntryID_2 { get; set; }

				//This is only to specify the range value ()_2
				[DataAnnotations.Display(Name = "FunctionName")]
				[MaxLength(250)]
				public string FunctionName_2 { get; set; }

				//This is only to specify the range value ()_2
				[DataAnnotations.Display(Name = "HttpEndPoint")]
				[MaxLength(250)]
				public string HttpEndPoint_2 { get; set; }

				//This is only to specify the range value ()_2
				[DataAnnotations.Display(Name = "HttpMethod")]
				[MaxLength(500)]
				public string HttpMethod_2 { get; set; }

				//This is only to specify the range value ()_2
				[DataAnnotations.Display(Name = "XmlRoot")]
				[MaxLength(50)]
				public string XmlRoot_2 { get; set; }

				//This is only to specify the range value ()_2
				[DataAnnotations.Display(Name = "XmlRootUser")]
				[MaxLength(50)]
				public string XmlRootUser_2 { get; set; }

				//This is only to specify the range value ()_2
				[DataAnnotations.Display(Name = "XmlRootTrans")]
				[MaxLength(50)]
				public string XmlRootTrans_2 { get; set; }

				//This is only to specify the range value ()_2
				[DataAnnotations.Display(Name = "Notes")]
				[MaxLength(250)]
				public string Notes_2 { get; set; }

				//This is only to specify the range value ()_2
				[DataAnnotations.Display(Name = "HttpResponseEndPoint")]
				[MaxLength(250)]
				public string HttpResponseEndPoint_2 { get; set; }


		#endregion
		#if REPEAT // built in WsZbApi.cs
		private string _SysDataSP = "SP_Custom_ZbAPI_GENERAL";
		#endif

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

	      #if REPEAT // built in WsZbApi.cs
	      public string Search()
        {
            return ("exec " + SysDataSP + " 'SEARCH',@UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : ",@EntryID1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ",@EntryID2=" + Utils.valNull(EntryID_2.ToString(), true)) + (FunctionName_1 == null ? "" : ",@FunctionName1=" + Utils.valNull(FunctionName_1)) + (HttpEndPoint_1 == null ? "" : ",@HttpEndPoint1=" + Utils.valNull(HttpEndPoint_1)) + (HttpMethod_1 == null ? "" : ",@HttpMethod1=" + Utils.valNull(HttpMethod_1)) + (XmlRoot_1 == null ? "" : ",@XmlRoot1=" + Utils.valNull(XmlRoot_1)) + (XmlRootUser_1 == null ? "" : ",@XmlRootUser1=" + Utils.valNull(XmlRootUser_1)) + (XmlRootTrans_1 == null ? "" : ",@XmlRootTrans1=" + Utils.valNull(XmlRootTrans_1)) + (Notes_1 == null ? "" : ",@Notes1=" + Utils.valNull(Notes_1)) + (HttpResponseEndPoint_1 == null ? "" : ",@HttpResponseEndPoint1=" + Utils.valNull(HttpResponseEndPoint_1)));

        }
	      #endif

    }
}
