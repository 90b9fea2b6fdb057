using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsElvedorUploadFileJsonTrans_Search
    {
        private string _sysDataSP = "dbo.sp_WsElvedorUploadFileJsonTranssELVEDOR_Select";
        #if REPEAT // built in WsElvedorUploadFileJsonTrans_Search.Criteria.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        public string Search()
        {
            return "EXEC " + SysDataSP + " @LoggedInUserFK="
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @LoggedInSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))

                + (WsElvedorUploadFileJsonFK_1 == null ? "" : ", @WsElvedorUploadFileJsonFK_1=" + Utils.valNull(WsElvedorUploadFileJsonFK_1.ToString(), true))
                + (WsElvedorUploadFileJsonFK_2 == null ? "" : ", @WsElvedorUploadFileJsonFK_2=" + Utils.valNull(WsElvedorUploadFileJsonFK_2.ToString(), true))

                + (Amount_1 == null ? "" : ", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))

                + (PaymentDate_1 == null ? "" : ", @PaymentDate_1=" + Utils.valNull(Utils.ToDateString(PaymentDate_1)))
                + (PaymentDate_2 == null ? "" : ", @PaymentDate_2=" + Utils.valNull(Utils.ToDateString(PaymentDate_2)))

                + (Reference_1 == null ? "" : ", @Reference_1=" + Utils.valNull(Reference_1, false))

                + (Remarks_1 == null ? "" : ", @Remarks_1=" + Utils.valNull(Remarks_1, false))

                + (VendorCode_1 == null ? "" : ", @VendorCode_1=" + Utils.valNull(VendorCode_1, false))

                + (VendorName_1 == null ? "" : ", @VendorName_1=" + Utils.valNull(VendorName_1, false))

                + (VendorAcctNumber_1 == null ? "" : ", @VendorAcctNumber_1=" + Utils.valNull(VendorAcctNumber_1, false))

                + (VendorBankCode_1 == null ? "" : ", @VendorBankCode_1=" + Utils.valNull(VendorBankCode_1, false))

                + (Hash_1 == null ? "" : ", @Hash_1=" + Utils.valNull(Hash_1, false))

                + (VendorFK_1 == null ? "" : ", @VendorFK_1=" + Utils.valNull(VendorFK_1.ToString(), true))
                + (VendorFK_2 == null ? "" : ", @VendorFK_2=" + Utils.valNull(VendorFK_2.ToString(), true))

                + (Responsecode_1 == null ? "" : ", @Responsecode_1=" + Utils.valNull(Responsecode_1, false))

                + (Responsedesc_1 == null ? "" : ", @Responsedesc_1=" + Utils.valNull(Responsedesc_1, false));
        }

    }
}
