using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web;


namespace ErpWeb.Services.Models
{
    public partial class CacCompany_Search
    {
        #if REPEAT // built in CacCompany_Search.cs
        public string SysDataSP { private get; set; } = "spCacCompanyCRUD_ALL";
        public string Search()
        {
            return SysDataSP + " @sysMode='SEARCH',@xEntryID=null" +
             " ,@sysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
             " ,@sysUserSessionsID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
            (EntryID_1 != null ? ",@xEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2 != null ? ",@xEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (CompanyName_1 != null ? ",@xCompanyName_1=" + Utils.valNull(CompanyName_1, false) : "") +
            (RcNo_1 != null ? ",@xRcNo_1=" + Utils.valNull(RcNo_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (RcNo_2 != null ? ",@xRcNo_2=" + Utils.valNull(RcNo_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (RegistrationDate_1 != null ? ",@xRegistrationDate_1=" + Utils.valNull(Utils.ToDateString(RegistrationDate_1)) : "") +
            (RegistrationDate_2 != null ? ",@xRegistrationDate_2=" + Utils.valNull(Utils.ToDateString(RegistrationDate_2)) : "") +
                (AddressLocation_1 != null ? ",@xAddressLocation_1=" + Utils.valNull(AddressLocation_1, false) : "") +
                (AddressCity_1 != null ? ",@xAddressCity_1=" + Utils.valNull(AddressCity_1, false) : "") +
                (AddressState_1 != null ? ",@xAddressState_1=" + Utils.valNull(AddressState_1, false) : "") +
            (AddressLocationFK_1 != null ? ",@xAddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true) : "") +
            (AddressLocationFK_2 != null ? ",@xAddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true) : "") +
            (IsPublicQuoted_1 != null ? ",@xIsPublicQuoted_1=" + Utils.valNull(IsPublicQuoted_1.ToString(), true) : "") +
            (DelistedDate_1 != null ? ",@xDelistedDate_1=" + Utils.valNull(Utils.ToDateString(DelistedDate_1)) : "") +
            (DelistedDate_2 != null ? ",@xDelistedDate_2=" + Utils.valNull(Utils.ToDateString(DelistedDate_2)) : "") +
            (CorporateFK_1 != null ? ",@xCorporateFK_1=" + Utils.valNull(CorporateFK_1.ToString(), true) : "") +
            (CorporateFK_2 != null ? ",@xCorporateFK_2=" + Utils.valNull(CorporateFK_2.ToString(), true) : "") +
            (IncorporationTypeFK_1 != null ? ",@xIncorporationTypeFK_1=" + Utils.valNull(IncorporationTypeFK_1.ToString(), true) : "") +
            (IncorporationTypeFK_2 != null ? ",@xIncorporationTypeFK_2=" + Utils.valNull(IncorporationTypeFK_2.ToString(), true) : "");
        }
        #endif
    }
}
