using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtBankEnquiryIn_Search
    {
        #if REPEAT // built in DBModels.WsRmtBankEnquiryIn_Search.cs
        string _SysDataSP = "<SysDataSP:WsRmtBankEnquiryIn>";
        #endif

        public WsRmtBankEnquiryIn_Search() {
        }

        public string SysDataSP {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in DBModels.WsRmtBankEnquiryIn_Search.cs
        public string Search() {
            return @"exec " + SysDataSP + " 'SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                                        ",'SysSessionId=" + Utils.GetSessionValue(Sessions.SessionID)
                                      + (!EntryID_1.HasValue ? "" : @"','EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                                      + (!EntryID_2.HasValue ? "" : @"','EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                                      + (!WsRmtBankEnquiryHdrFK_1.HasValue ? "" : @"','WsRmtBankEnquiryHdrFK_1=" + Utils.valNull(WsRmtBankEnquiryHdrFK_1.ToString(), true))
                                      + (!WsRmtBankEnquiryHdrFK_2.HasValue ? "" : @"','WsRmtBankEnquiryHdrFK_2=" + Utils.valNull(WsRmtBankEnquiryHdrFK_2.ToString(), true))
                                      + (!DatePosted_1.HasValue ? "" : @"','DatePosted_1=" + Utils.valNull(Utils.ToDateString(DatePosted_1)))
                                      + (!DatePosted_2.HasValue ? "" : @"','DatePosted_2=" + Utils.valNull(Utils.ToDateString(DatePosted_2)))
                                      + (TransactionId_1 == null ? "" : @"','TransactionId_1=" + Utils.valNull(TransactionId_1, false))
                       ;
        }
        #endif
    }
}
