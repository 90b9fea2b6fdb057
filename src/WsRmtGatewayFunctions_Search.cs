namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using static MyCode.Utils;

    public partial class WsRmtGatewayFunctions_Search
    {

        #if REPEAT // built in WsRmtGatewayFunctions_Search.Criteria.cs
        public string SysDataSP { private get; set; } = ErpWeb.Services.Models.WsRmtGatewayFunctions.SysDataSP;
        #endif

        #if REPEAT // built in WsRmtGatewayFunctions_Search.Criteria.cs
        public string Search()
        {
            return "EXEC [" + SysDataSP + "].syssps_CustomSearch " +
                                        "@pUserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", " +
                                        "@pSessionID='" + GetSessionValue(Sessions.SessionID) + "'" +
                                        (this.EntryID_1.HasValue ? ", @pEntryID_1=" + valNull(this.EntryID_1.ToString(), true) : "") +
                                        (this.EntryID_2.HasValue ? ", @pEntryID_2=" + valNull(this.EntryID_2.ToString(), true) : "") +
                                        (this.FunctionName_1 != null ? ", @pFunctionName_1=" + valNull(this.FunctionName_1, false) : "") +
                                        (this.FunctionCode_1 != null ? ", @pFunctionCode_1=" + valNull(this.FunctionCode_1, false) : "") +
                                        (this.HttpEndPoint_1 != null ? ", @pHttpEndPoint_1=" + valNull(this.HttpEndPoint_1, false) : "") +
                                        (this.HttpMethod_1 != null ? ", @pHttpMethod_1=" + valNull(this.HttpMethod_1, false) : "") +
                                        (this.Notes_1 != null ? ", @pNotes_1=N" + valNull(this.Notes_1, false) : "") +
                                        (this.HttpResponseEndPoint_1 != null ? ", @pHttpResponseEndPoint_1=" + valNull(this.HttpResponseEndPoint_1, false) : "") +
                                        "";
        }
        #endif
    }
}
