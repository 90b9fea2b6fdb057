using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Search parameters for TopUpGloTransDetails
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TopUpGloTransDetails_Search
    {
        private string _SysDataSP { get; set; } = "net_spSysData";

        public string SysDataSP
        {
            private get => _SysDataSP;
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in TopUpGloTransDetails_Search.Criteria.cs
        public int? EntryID_1 { get; set; } = null;
        public int? EntryID_2 { get; set; } = null;
        public int? TopUpGloTransFK_1 { get; set; } = null;
        public int? TopUpGloTransFK_2 { get; set; } = null;
        public int? TopupGloProductFK_1 { get; set; } = null;
        public int? TopupGloProductFK_2 { get; set; } = null;
        public int? TopupGloPrincipalFK_1 { get; set; } = null;
        public int? TopupGloPrincipalFK_2 { get; set; } = null;
        public string Response_1 { get; set; } = null;
        public string Response_2 { get; set; } = null;
        public int? TopUpGloClientFK_1 { get; set; } = null;
        public int? TopUpGloClientFK_2 { get; set; } = null;
        public decimal? Amount_1 { get; set; } = null;
        public decimal? Amount_2 { get; set; } = null;
        public string ErsReference_1 { get; set; } = null;
        public string ErsReference_2 { get; set; } = null;
        public string ResultCode_1 { get; set; } = null;
        public string ResultCode_2 { get; set; } = null;
        #endif
        public string ResultMessage_1 { get; set; } = null;
        public string ResultMessage_2 { get; set; } = null;
        #if REPEAT // built in TopUpGloTransDetails_Search.Criteria.cs
        public decimal? SenderAccountBalance_1 { get; set; } = null;
        public decimal? SenderAccountBalance_2 { get; set; } = null;
        public string status_1 { get; set; } = null;
        public string status_2 { get; set; } = null;
        public string Msisdn_1 { get; set; } = null;
        public string Msisdn_2 { get; set; } = null;
        public string ProductDetailsSerialKey_1 { get; set; } = null;
        public string ProductDetailsSerialKey_2 { get; set; } = null;
        public DateTime? ProductDetailsExpiryDate_1 { get; set; } = null;
        public DateTime? ProductDetailsExpiryDate_2 { get; set; } = null;
        #endif

        public string Search()
        {
            return "exec " + SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "undefined")
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (TopUpGloTransFK_1 == null ? "" : ", @TopUpGloTransFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TopUpGloTransFK_1.ToString(), true))
                + (TopUpGloTransFK_2 == null ? "" : ", @TopUpGloTransFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TopUpGloTransFK_2.ToString(), true))
                + (TopupGloProductFK_1 == null ? "" : ", @TopupGloProductFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TopupGloProductFK_1.ToString(), true))
                + (TopupGloProductFK_2 == null ? "" : ", @TopupGloProductFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TopupGloProductFK_2.ToString(), true))
                + (TopupGloPrincipalFK_1 == null ? "" : ", @TopupGloPrincipalFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TopupGloPrincipalFK_1.ToString(), true))
                + (TopupGloPrincipalFK_2 == null ? "" : ", @TopupGloPrincipalFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TopupGloPrincipalFK_2.ToString(), true))
                + (Response_1 == null ? "" : ", @Response_1=" + ErpWeb.Services.MyCode.Utils.valNull(Response_1, false))
                + (TopUpGloClientFK_1 == null ? "" : ", @TopUpGloClientFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TopUpGloClientFK_1.ToString(), true))
                + (TopUpGloClientFK_2 == null ? "" : ", @TopUpGloClientFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TopUpGloClientFK_2.ToString(), true))
                + (Amount_1 == null ? "" : ", @Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ", @Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ErsReference_1 == null ? "" : ", @ErsReference_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErsReference_1, false))
                + (ResultCode_1 == null ? "" : ", @ResultCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(ResultCode_1, false))
                + (SenderAccountBalance_1 == null ? "" : ", @SenderAccountBalance_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderAccountBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (SenderAccountBalance_2 == null ? "" : ", @SenderAccountBalance_2=" + ErpWeb.Services.MyCode.Utils.valNull(SenderAccountBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (status_1 == null ? "" : ", @status_1=" + ErpWeb.Services.MyCode.Utils.valNull(status_1, false))
                + (Msisdn_1 == null ? "" : ", @Msisdn_1=" + ErpWeb.Services.MyCode.Utils.valNull(Msisdn_1, false))
                + (ProductDetailsSerialKey_1 == null ? "" : ", @ProductDetailsSerialKey_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProductDetailsSerialKey_1, false))
                + (ProductDetailsExpiryDate_1 == null ? "" : ", @ProductDetailsExpiryDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ProductDetailsExpiryDate_1)))
                + (ProductDetailsExpiryDate_2 == null ? "" : ", @ProductDetailsExpiryDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ProductDetailsExpiryDate_2)))
                + "";
        }
    }
}
