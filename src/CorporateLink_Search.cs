using System;
using System.Web;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CorporateLink_Search
    {
        #if REPEAT // built in CorporateLinkModel.Search.cs
        public int? EntryID_1 { get; set; }
        public int? CorporateFK_1 { get; set; }
        public int? LinkTypeFK_1 { get; set; }
        public string LinkAddress_1 { get; set; }
        public string Notes_1 { get; set; }
        public bool? IsActive_1 { get; set; }
        public bool? IsPrimary_1 { get; set; }
        public string ContactName_1 { get; set; }
        public string VerificationCode_1 { get; set; }
        public DateTime? DateVerificationCodeSent_1 { get; set; }
        public DateTime? DateCodeVerified_1 { get; set; }
        public int? CodeVerifiedBy_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CorporateFK_2 { get; set; }
        public int? LinkTypeFK_2 { get; set; }
        public string LinkAddress_2 { get; set; }
        public string Notes_2 { get; set; }
        public bool? IsActive_2 { get; set; }
        public bool? IsPrimary_2 { get; set; }
        public string ContactName_2 { get; set; }
        public string VerificationCode_2 { get; set; }
        public DateTime? DateVerificationCodeSent_2 { get; set; }
        public DateTime? DateCodeVerified_2 { get; set; }
        public int? CodeVerifiedBy_2 { get; set; }
        private string SysDataSP = "";
        #endif
        public CorporateLink_Search () {}
        #if REPEAT // built in CorporateLinkModel.Search.cs
        public string Search()
        {
            return $@"EXEC {SysDataSP} @paramaction=1, @EmailAddress={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}{(!EntryID_1.HasValue ?"":$", @EntryID_1={ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}")}{(!EntryID_2.HasValue ?"":$", @EntryID_2={ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}")}{(!CorporateFK_1.HasValue ?"":$", @CorporateFK_1={ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_1.ToString(), true)}")}{(!CorporateFK_2.HasValue ?"":$", @CorporateFK_2={ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_2.ToString(), true)}")}{(!LinkTypeFK_1.HasValue ?"":$", @LinkTypeFK_1={ErpWeb.Services.MyCode.Utils.valNull(LinkTypeFK_1.ToString(), true)}")}{(!LinkTypeFK_2.HasValue ?"":$", @LinkTypeFK_2={ErpWeb.Services.MyCode.Utils.valNull(LinkTypeFK_2.ToString(), true)}")}{(LinkAddress_1 == null ?"":$", @LinkAddress_1={ErpWeb.Services.MyCode.Utils.valNull(LinkAddress_1, false)}")}{(Notes_1 == null ?"":$", @Notes_1={ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)}")}{(!IsActive_1.HasValue ?"":$", @IsActive_1={ErpWeb.Services.MyCode.Utils.valNull(IsActive_1.ToString(), true)}")}{(!IsPrimary_1.HasValue ?"":$", @IsPrimary_1={ErpWeb.Services.MyCode.Utils.valNull(IsPrimary_1.ToString(), true)}")}{(ContactName_1 == null ?"":$", @ContactName_1={ErpWeb.Services.MyCode.Utils.valNull(ContactName_1, false)}")}{(VerificationCode_1 == null ?"":$", @VerificationCode_1={ErpWeb.Services.MyCode.Utils.valNull(VerificationCode_1, false)}")}{(!DateVerificationCodeSent_1.HasValue ?"":$", @DateVerificationCodeSent_1={ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateVerificationCodeSent_1))}")}{(!DateVerificationCodeSent_2.HasValue ?"":$", @DateVerificationCodeSent_2={ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateVerificationCodeSent_2))}")}{(!DateCodeVerified_1.HasValue ?"":$", @DateCodeVerified_1={ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCodeVerified_1))}")}{(!DateCodeVerified_2.HasValue ?"":$", @DateCodeVerified_2={ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCodeVerified_2))}")}{(!CodeVerifiedBy_1.HasValue ?"":$", @CodeVerifiedBy_1={ErpWeb.Services.MyCode.Utils.valNull(CodeVerifiedBy_1.ToString(), true)}")}{(!CodeVerifiedBy_2.HasValue ?"":$", @CodeVerifiedBy_2={ErpWeb.Services.MyCode.Utils.valNull(CodeVerifiedBy_2.ToString(), true)}")}";
        }
        #endif
    }
}
