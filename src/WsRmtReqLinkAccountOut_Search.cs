using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class WsRmtReqLinkAccountOut_Search
    {
        public WsRmtReqLinkAccountOut_Search() {}
        // ************************************************************
        // Model Properties
        //

        #if REPEAT // built in WsRmtReqLinkAccountOut_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? WsRmtReqLinkAccountHdrFK_1 { get; set; }
        public string RmtTransRef_1 { get; set; }
        public string param1_1 { get; set; }
        public string param1_description_1 { get; set; }
        public string param2_1 { get; set; }
        public string param2_Description_1 { get; set; }
        public string responseId_1 { get; set; }
        public string responseCode_1 { get; set; }
        public string status_1 { get; set; }
        public string responseDescription_1 { get; set; }
        #endif

        #if REPEAT // built in WsRmtReqLinkAccountOut_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? WsRmtReqLinkAccountHdrFK_2 { get; set; }
        public string RmtTransRef_2 { get; set; }
        public string param1_2 { get; set; }
        public string param1_description_2 { get; set; }
        public string param2_2 { get; set; }
        public string param2_Description_2 { get; set; }
        public string responseId_2 { get; set; }
        public string responseCode_2 { get; set; }
        public string status_2 { get; set; }
        public string responseDescription_2 { get; set; }
        #endif

        private string _SysDataSP = Conf.SearchDataSp;
        #if REPEAT // built in WsRmtReqLinkAccountOut_Search.Criteria.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        #if REPEAT // built in WsRmtReqLinkAccountOut_Search.Criteria.cs
        public string Search()
        {
            return @"EXEC [" + SysDataSP + @"] @mode='read', @model='WsRmtReqLinkAccountOut', @userNo='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                             + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))
                             + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true))
                             + (!WsRmtReqLinkAccountHdrFK_1.HasValue ? "" : ", @WsRmtReqLinkAccountHdrFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsRmtReqLinkAccountHdrFK_1.ToString(),true))
                             + (!WsRmtReqLinkAccountHdrFK_2.HasValue ? "" : ", @WsRmtReqLinkAccountHdrFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsRmtReqLinkAccountHdrFK_2.ToString(),true))
                             + (RmtTransRef_1 == null ? "" : ", @RmtTransRef_1=" + ErpWeb.Services.MyCode.Utils.valNull(RmtTransRef_1, false))
                             + (param1_1 == null ? "" : ", @param1_1=" + ErpWeb.Services.MyCode.Utils.valNull(param1_1, false))
                             + (param1_description_1 == null ? "" : ", @param1_description_1=" + ErpWeb.Services.MyCode.Utils.valNull(param1_description_1, false))
                             + (param2_1 == null ? "" : ", @param2_1=" + ErpWeb.Services.MyCode.Utils.valNull(param2_1, false))
                             + (param2_Description_1 == null ? "" : ", @param2_Description_1=" + ErpWeb.Services.MyCode.Utils.valNull(param2_Description_1, false))
                             + (responseId_1 == null ? "" : ", @responseId_1=" + ErpWeb.Services.MyCode.Utils.valNull(responseId_1, false))
                             + (responseCode_1 == null ? "" : ", @responseCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(responseCode_1, false))
                             + (status_1 == null ? "" : ", @status_1=" + ErpWeb.Services.MyCode.Utils.valNull(status_1, false))
                             + (responseDescription_1 == null ? "" : ", @responseDescription_1=" + ErpWeb.Services.MyCode.Utils.valNull(responseDescription_1, false))
                             ;
        }
        #endif

    }
}
