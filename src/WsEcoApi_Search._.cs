using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

#pragma warning disable 1591
namespace ErpWeb.Services.Models
{
	public partial class WsEcoApi_Search
	{
		#region Constructors
		public WsEcoApi_Search()
		{
		}
		#endregion
		
		#region Variable Declarations
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FunctionName_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpEndPoint_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpMethod_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRoot_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootHdr_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootIn_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootOut_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpResponseEndPoint_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FunctionName_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpEndPoint_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpMethod_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRoot_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootHdr_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootIn_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootOut_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpResponseEndPoint_2; 
		#endregion
		#region ModelClassMembers
        /// <summary>
        /// You can perform search on any public variable in the model <see cref="ErpWeb.Services.Models.WsEcoApi_Search"/> . 
        /// You chose <see cref="SysDataSP"/> Stored Procedure. 
        /// That means your search will be passed as a sql filter to this Stored Procure. 
        /// </summary>
        #if REPEAT // built in WsEcoApi_Search.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " "
						+ Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
						+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
						+ (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + (FunctionName_1 != null ? ", @FunctionName_1 = " + Utils.valNull(FunctionName_1, false) : "") + (HttpEndPoint_1 != null ? ", @HttpEndPoint_1 = " + Utils.valNull(HttpEndPoint_1, false) : "") + (HttpMethod_1 != null ? ", @HttpMethod_1 = " + Utils.valNull(HttpMethod_1, false) : "") + (XmlRoot_1 != null ? ", @XmlRoot_1 = " + Utils.valNull(XmlRoot_1, false) : "") + (XmlRootHdr_1 != null ? ", @XmlRootHdr_1 = " + Utils.valNull(XmlRootHdr_1, false) : "") + (XmlRootIn_1 != null ? ", @XmlRootIn_1 = " + Utils.valNull(XmlRootIn_1, false) : "") + (XmlRootOut_1 != null ? ", @XmlRootOut_1 = " + Utils.valNull(XmlRootOut_1, false) : "") + (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1, false) : "") + (HttpResponseEndPoint_1 != null ? ", @HttpResponseEndPoint_1 = " + Utils.valNull(HttpResponseEndPoint_1, false) : "");
        }
        public string SysDataSP { private get; set; } = "dbo.spWsEcoApi_Select";
        #endif
		#endregion
		
	}
#pragma warning restore 1591
}
