using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WsElvedorUploadFileXml_Search
    {
        public WsElvedorUploadFileXml_Search() { }

        private string _SysDataSP = "sysETCpWsElvedorUploadFileXml";
        #if REPEAT // built in WsElvedorUploadFileXml_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        public string Search()
            => "exec [" + SysDataSP + "] " +
            "'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" +
            ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
            (this.EntryID_1 == null ? "" : ",'WsElvedorUploadFileXml_EntryID_From':" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +
            (this.EntryID_2 == null ? "" : ",'WsElvedorUploadFileXml_EntryID_To':" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
            (this.WsElvedorApiFK_1 == null ? "" : ",'WsElvedorUploadFileXml_WsElvedorApiFK_From':" + MyCode.Utils.valNull(this.WsElvedorApiFK_1.ToString(), true)) +
            (this.WsElvedorApiFK_2 == null ? "" : ",'WsElvedorUploadFileXml_WsElvedorApiFK_To':" + MyCode.Utils.valNull(this.WsElvedorApiFK_2.ToString(), true)) +
            (this.CustomerId_1 == null ? "" : ",'WsElvedorUploadFileXml_CustomerId_Like':" + MyCode.Utils.valNull(this.CustomerId_1, false)) +
            (this.BatchId_1 == null ? "" : ",'WsElvedorUploadFileXml_BatchId_Like':" + MyCode.Utils.valNull(this.BatchId_1, false)) +
            (this.Username_1 == null ? "" : ",'WsElvedorUploadFileXml_Username_Like':" + MyCode.Utils.valNull(this.Username_1, false)) +
            (this.Password_1 == null ? "" : ",'WsElvedorUploadFileXml_Password_Like':" + MyCode.Utils.valNull(this.Password_1, false)) +
            (this.Hash_1 == null ? "" : ",'WsElvedorUploadFileXml_Hash_Like':" + MyCode.Utils.valNull(this.Hash_1, false)) +
            (this.SenderFK_1 == null ? "" : ",'WsElvedorUploadFileXml_SenderFK_From':" + MyCode.Utils.valNull(this.SenderFK_1.ToString(), true)) +
            (this.SenderFK_2 == null ? "" : ",'WsElvedorUploadFileXml_SenderFK_To':" + MyCode.Utils.valNull(this.SenderFK_2.ToString(), true)) +
            (this.Responsecode_1 == null ? "" : ",'WsElvedorUploadFileXml_Responsecode_Like':" + MyCode.Utils.valNull(this.Responsecode_1, false)) +
            (this.Responsedesc_1 == null ? "" : ",'WsElvedorUploadFileXml_Responsedesc_Like':" + MyCode.Utils.valNull(this.Responsedesc_1, false)) +
            (this.Token_1 == null ? "" : ",'WsElvedorUploadFileXml_Token_Like':" + MyCode.Utils.valNull(this.Token_1, false)) +
            (this.DateConfirmed_1 == null ? "" : ",'WsElvedorUploadFileXml_DateConfirmed_From':" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.DateConfirmed_1))) +
            (this.DateConfirmed_2 == null ? "" : ",'WsElvedorUploadFileXml_DateConfirmed_To':" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.DateConfirmed_2))) +
            (this.CustomerMandateFK_1 == null ? "" : ",'WsElvedorUploadFileXml_CustomerMandateFK_From':" + MyCode.Utils.valNull(this.CustomerMandateFK_1.ToString(), true)) +
            (this.CustomerMandateFK_2 == null ? "" : ",'WsElvedorUploadFileXml_CustomerMandateFK_To':" + MyCode.Utils.valNull(this.CustomerMandateFK_2.ToString(), true)) +
            (this.IppFundingAccountFK_1 == null ? "" : ",'WsElvedorUploadFileXml_IppFundingAccountFK_From':" + MyCode.Utils.valNull(this.IppFundingAccountFK_1.ToString(), true)) +
            (this.IppFundingAccountFK_2 == null ? "" : ",'WsElvedorUploadFileXml_IppFundingAccountFK_To':" + MyCode.Utils.valNull(this.IppFundingAccountFK_2.ToString(), true)) +
            (this.IceCheckFK_1 == null ? "" : ",'WsElvedorUploadFileXml_IceCheckFK_From':" + MyCode.Utils.valNull(this.IceCheckFK_1.ToString(), true)) +
            (this.IceCheckFK_2 == null ? "" : ",'WsElvedorUploadFileXml_IceCheckFK_To':" + MyCode.Utils.valNull(this.IceCheckFK_2.ToString(), true)) +
            (this.IcePaymentFK_1 == null ? "" : ",'WsElvedorUploadFileXml_IcePaymentFK_From':" + MyCode.Utils.valNull(this.IcePaymentFK_1.ToString(), true)) +
            (this.IcePaymentFK_2 == null ? "" : ",'WsElvedorUploadFileXml_IcePaymentFK_To':" + MyCode.Utils.valNull(this.IcePaymentFK_2.ToString(), true));

    }
}
