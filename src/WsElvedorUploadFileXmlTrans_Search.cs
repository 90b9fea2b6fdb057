using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class WsElvedorUploadFileXmlTrans_Search
    {
        /// <summary>
        /// Value of SQL Function/Stored Procedure Name that Returns Result-Set.
        /// </summary>
        #if REPEAT // built in WsElvedorUploadFileXmlTrans_Search.Criteria.cs
        public string SysDataSP { set; private get; } = "dbo.sp4_WsElvedorUploadFileXmlTrans_X";
        #endif

        /// <summary>
        /// Builds the exec statement for SysDataSP with the session values and every filter that is set.
        /// </summary>
        public string Search()
        {
            return "exec " + SysDataSP
                + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)
                + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (WsElvedorUploadFileXmlFK_1 == null ? "" : ", @WsElvedorUploadFileXmlFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorUploadFileXmlFK_1.ToString(), true))
                + (WsElvedorUploadFileXmlFK_2 == null ? "" : ", @WsElvedorUploadFileXmlFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorUploadFileXmlFK_2.ToString(), true))
                + (Amount_1 == null ? "" : ", @Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ", @Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PaymentDate_1 == null ? "" : ", @PaymentDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentDate_1)))
                + (PaymentDate_2 == null ? "" : ", @PaymentDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PaymentDate_2)))
                + (Reference_1 == null ? "" : ", @Reference_1=" + ErpWeb.Services.MyCode.Utils.valNull(Reference_1, false))
                + (Remarks_1 == null ? "" : ", @Remarks_1=" + ErpWeb.Services.MyCode.Utils.valNull(Remarks_1, false))
                + (VendorCode_1 == null ? "" : ", @VendorCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(VendorCode_1, false))
                + (VendorName_1 == null ? "" : ", @VendorName_1=" + ErpWeb.Services.MyCode.Utils.valNull(VendorName_1, false))
                + (VendorAcctNumber_1 == null ? "" : ", @VendorAcctNumber_1=" + ErpWeb.Services.MyCode.Utils.valNull(VendorAcctNumber_1, false))
                + (VendorBankCode_1 == null ? "" : ", @VendorBankCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(VendorBankCode_1, false))
                + (Hash_1 == null ? "" : ", @Hash_1=" + ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false))
                + (VendorFK_1 == null ? "" : ", @VendorFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VendorFK_1.ToString(), true))
                + (VendorFK_2 == null ? "" : ", @VendorFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VendorFK_2.ToString(), true))
                + (Responsecode_1 == null ? "" : ", @Responsecode_1=" + ErpWeb.Services.MyCode.Utils.valNull(Responsecode_1, false))
                + (Responsedesc_1 == null ? "" : ", @Responsedesc_1=" + ErpWeb.Services.MyCode.Utils.valNull(Responsedesc_1, false))
            ;
        }
    }
}
