using System;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
    /// There are no comments for ErpWeb.Services.Models.WsStanbicApi_Search, ErpWeb in the schema.
	/// </summary>
	public partial class WsStanbicApi_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Int32? _EntryID_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FunctionName_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpEndPoint_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpMethod_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRoot_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootHdr_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootIn_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootOut_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpResponseEndPoint_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Int32? _EntryID_2 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CreatedBy_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CreatedOn_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _UpdatedBy_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _UpdatedOn_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _IsDeleted_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRowVersion_1 = null;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SqlFilter = null;



        #if REPEAT // built in WsStanbicApi_Search.Criteria.cs
        private string _SysDataSP = "dbo.[sp_WsStanbicApi_Trn]";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        } // SysDataSP
        #endif

        #if REPEAT // built in WsStanbicApi_Search.Criteria.cs
        public string Search()
        {
            return @"
                    exec " + SysDataSP + " @DataAction = 'SEARCH', @UserName='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +
                   (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                   (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                   (FunctionName_1 == null ? "" : ", @FunctionName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FunctionName_1)) +
                   (HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1 = " + ErpWeb.Services.MyCode.Utils.valNull(HttpEndPoint_1)) +
                   (HttpMethod_1 == null ? "" : ", @HttpMethod_1 = " + ErpWeb.Services.MyCode.Utils.valNull(HttpMethod_1)) +
                   (XmlRoot_1 == null ? "" : ", @XmlRoot_1 = " + ErpWeb.Services.MyCode.Utils.valNull(XmlRoot_1)) +
                   (XmlRootHdr_1 == null ? "" : ", @XmlRootHdr_1 = " + ErpWeb.Services.MyCode.Utils.valNull(XmlRootHdr_1)) +
                   (XmlRootIn_1 == null ? "" : ", @XmlRootIn_1 = " + ErpWeb.Services.MyCode.Utils.valNull(XmlRootIn_1)) +
                   (XmlRootOut_1 == null ? "" : ", @XmlRootOut_1 = " + ErpWeb.Services.MyCode.Utils.valNull(XmlRootOut_1)) +
                   (Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1)) +
                   (HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1 = " + ErpWeb.Services.MyCode.Utils.valNull(HttpResponseEndPoint_1));
        }
        #endif

	} // Class

} // Namespace
