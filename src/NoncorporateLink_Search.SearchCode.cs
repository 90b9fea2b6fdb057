using System.ComponentModel.DataAnnotations;

using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using static System.Net.WebRequestMethods;

namespace ErpWeb.Services.Models
{
    public partial class NoncorporateLink_Search
    {
        #if REPEAT // built in NoncorporateLink.cs
        public string Search()
        {
            return SysDataSP + @"vs_NoncorporateLinks '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"'" +

                        //Search Parameters
                (EntryID_1 == null ? "" : @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (NoncorporateFK_1 == null ? "" : @", @NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                (NoncorporateFK_2 == null ? "" : @", @NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
                (LinkTypeFK_1 == null ? "" : @", @LinkTypeFK_1=" + Utils.valNull(LinkTypeFK_1.ToString(), true)) +
                (LinkTypeFK_2 == null ? "" : @", @LinkTypeFK_2=" + Utils.valNull(LinkTypeFK_2.ToString(), true)) +
                (LinkAddress_1 == null ? "" : @", @LinkAddress_1=" + Utils.valNull(LinkAddress_1 + "", false)) +
                (Notes_1 == null ? "" : @", @Notes_1=" + Utils.valNull(Notes_1 + "", false)) +
                (IsActive_1 == null ? "" : @", @IsActive_1=" + Utils.valNull(IsActive_1.ToString(), true)) +
                (IsPrimary_1 == null ? "" : @", @IsPrimary_1=" + Utils.valNull(IsPrimary_1.ToString(), true)) +
                (VerificationCode_1 == null ? "" : @", @VerificationCode_1=" + Utils.valNull(VerificationCode_1 + "", false)) +
                (DateVerificationCodeSent_1 == null ? "" : @", @DateVerificationCodeSent_1=" + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_1))) +
                (DateVerificationCodeSent_2 == null ? "" : @", @DateVerificationCodeSent_2=" + Utils.valNull(Utils.ToDateString(DateVerificationCodeSent_2))) +
                (DateCodeVerified_1 == null ? "" : @", @DateCodeVerified_1=" + Utils.valNull(Utils.ToDateString(DateCodeVerified_1))) +
                (DateCodeVerified_2 == null ? "" : @", @DateCodeVerified_2=" + Utils.valNull(Utils.ToDateString(DateCodeVerified_2))) +
                (CodeVerifiedBy_1 == null ? "" : @", @CodeVerifiedBy_1=" + Utils.valNull(CodeVerifiedBy_1.ToString(), true)) +
                (CodeVerifiedBy_2 == null ? "" : @", @CodeVerifiedBy_2=" + Utils.valNull(CodeVerifiedBy_2.ToString(), true));
        }
        #endif
    }
}
