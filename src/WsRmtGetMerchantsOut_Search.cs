using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtGetMerchantsOut_Search
    {
        public WsRmtGetMerchantsOut_Search() { }

        #region Fields
        #if REPEAT // built in WsRmtGetMerchantsOut_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif
        public string MERCHANT_ID_1 { get; set; }
        public string MERCHANT_STATUS_1 { get; set; }
        public string MERCHANT_NAME_1 { get; set; }
        public string MERCHANT_CAT_1 { get; set; }
        #if REPEAT // built in WsRmtGetMerchantsOut_Search.Criteria.cs
        public DateTime? dateAdded_1 { get; set; }
        #endif
        public string RESPONSE_ID_1 { get; set; }
        public string RESPONSE_CODE_1 { get; set; }
        public string STATUS_1 { get; set; }
        public string RESPONSE_DESCRIPTION_1 { get; set; }
        #if REPEAT // built in WsRmtGetMerchantsOut_Search.Criteria.cs
        public int? WsRmtGetMerchantsHdrFK_1 { get; set; }
        public int? WsRmtGetMerchantsHdrFK_2 { get; set; }
        public string merchantId_1 { get; set; }
        public string merchantStatus_1 { get; set; }
        public string merchantName_1 { get; set; }
        public string merchantCat_1 { get; set; }
        public DateTime? dateAdded_2 { get; set; }
        public string responseId_1 { get; set; }
        public string responseCode_1 { get; set; }
        public string status_1 { get; set; }
        public string responseDescription_1 { get; set; }
        #endif

        #endregion

        #region Properties
        private string _SysDataSP = "spWsRmtGetMerchantsOut_X"; //Stored procedure to execute
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }



        #endregion

        #region Methods
        public string Search()
        {
            return ""
                        + "EXEC " + QuoteProcedureName(this.SysDataSP) + " "
                        + "@pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
                        + "@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ""
                        + ((this.EntryID_1 != null) ? ", @pEntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) : "")
			+ ((this.EntryID_2 != null) ? ", @pEntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true) : "")
			+ ((this.WsRmtGetMerchantsHdrFK_1 != null) ? ", @pWsRmtGetMerchantsHdrFK_1 = " + Utils.valNull(this.WsRmtGetMerchantsHdrFK_1.ToString(), true) : "")
			+ ((this.WsRmtGetMerchantsHdrFK_2 != null) ? ", @pWsRmtGetMerchantsHdrFK_2 = " + Utils.valNull(this.WsRmtGetMerchantsHdrFK_2.ToString(), true) : "")
			+ ((this.merchantId_1 != null) ? ", @MERCHANT_ID_1 = " + Utils.valNull(this.merchantId_1, false) : "")
			+ ((this.merchantStatus_1 != null) ? ", @MERCHANT_STATUS_1 = " + Utils.valNull(this.merchantStatus_1, false) : "")
			+ ((this.merchantName_1 != null) ? ", @MERCHANT_NAME_1 = " + Utils.valNull(this.merchantName_1, false) : "")
			+ ((this.merchantCat_1 != null) ? ", @MERCHANT_CAT_1 = " + Utils.valNull(this.merchantCat_1, false) : "")
			+ ((this.dateAdded_1 != null) ? ", @DATE_ADDED_1 = " + Utils.valNull(Utils.ToDateString(this.dateAdded_1)) : "")
			+ ((this.dateAdded_2 != null) ? ", @DATE_ADDED_2 = " + Utils.valNull(Utils.ToDateString(this.dateAdded_2)) : "")
			+ ((this.responseId_1 != null) ? ", @RESPONSE_ID_1 = " + Utils.valNull(this.responseId_1, false) : "")
			+ ((this.responseCode_1 != null) ? ", @RESPONSE_CODE_1 = " + Utils.valNull(this.responseCode_1, false) : "")
			+ ((this.status_1 != null) ? ", @STATUS_1 = " + Utils.valNull(this.status_1, false) : "")
			+ ((this.responseDescription_1 != null) ? ", @RESPONSE_DESCRIPTION_1 = " + Utils.valNull(this.responseDescription_1, false) : "")

                ;
        }

        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (part.Length > 1 && part[0] == '[' && part[part.Length - 1] == ']')
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
        #endregion
    }
}
