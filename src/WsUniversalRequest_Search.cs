using ErpWeb.Services.MyCode;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUniversalRequest_Search
    {

        #if REPEAT // built in WsUniversalRequest_Search.Criteria.cs
        private string _SysDataSP = "spWsUniversalRequest";
        #endif
        public WsUniversalRequest_Search()
        {
        }
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            
            set
            {
                _SysDataSP = value;
            }
        }


        #if REPEAT // built in WsUniversalRequest_Search.Criteria.cs
        public string Search()
        {
            string query = "EXEC " + SysDataSP + " @UserID = " + GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + 
                            (EntryID_1 == null ? "" : ", @EntryID_1 = " + valNull(EntryID_1.ToString(), true)) +
                            (EntryID_2 == null ? "" : ", @EntryID_2 = " + valNull(EntryID_2.ToString(), true)) +
                            (WsUniversalAPIFK_1 == null ? "" : ", @WsUniversalAPIFK_1 = " + valNull(WsUniversalAPIFK_1.ToString(), true)) +
                            (WsUniversalAPIFK_2 == null ? "" : ", @WsUniversalAPIFK_2 = " + valNull(WsUniversalAPIFK_2.ToString(), true)) +
                            (UserName_1 == null ? "" : ", @UserName_1 = N" + valNull(UserName_1)) +
                            (EncryptedPassword_1 == null ? "" : ", @EncryptedPassword_1 = N" + valNull(EncryptedPassword_1)) +
                            (GrantType_1 == null ? "" : ", @GrantType_1 = N" + valNull(GrantType_1)) +
                            (TokenType_1 == null ? "" : ", @TokenType_1 = N" + valNull(TokenType_1)) +
                            (ExpiresIn_1 == null ? "" : ", @ExpiresIn_1 = N" + valNull(ExpiresIn_1)) +
                            (Issued_1 == null ? "" : ", @Issued_1 = N" + valNull(ToDateString(Issued_1))) +
                            (Issued_2 == null ? "" : ", @Issued_2 = N" + valNull(ToDateString(Issued_2))) +
                            (Expires_1 == null ? "" : ", @Expires_1 = N" + valNull(ToDateString(Expires_1))) +
                            (Expires_2 == null ? "" : ", @Expires_2 = N" + valNull(ToDateString(Expires_2))) +
                            (Error_1 == null ? "" : ", @Error_1 = N" + valNull(Error_1)) +
                            (ErrorDescription_1 == null ? "" : ", @ErrorDescription_1 = N" + valNull(ErrorDescription_1)) +
                            (MerchantCode_1 == null ? "" : ", @MerchantCode_1 = N" + valNull(MerchantCode_1));
            return query;
        }
        #endif
    }

}
