using System.Globalization;
namespace ErpWeb.Services.Models
{
  using System;
using System.Diagnostics;
using MyCode;


public partial class Visitor_Search
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> entryID_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string tagId_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string deviceID_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> nfcCardFK_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> userDeviceFK_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string googleStreetName_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<decimal> lat_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<decimal> lng_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<System.DateTime> entryTime_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<System.DateTime> exitTime_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string purpose_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string gatePassID_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string hostMobile_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string visitorMobile_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<bool> isApproved_1Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> entryID_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string tagId_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string deviceID_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> nfcCardFK_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<int> userDeviceFK_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string googleStreetName_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<decimal> lat_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<decimal> lng_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<System.DateTime> entryTime_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<System.DateTime> exitTime_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string purpose_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string gatePassID_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string hostMobile_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string visitorMobile_2Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Nullable<bool> isApproved_2Field;

    private string sysDataSPField = Visitor.SysDataSP;

        #if REPEAT // built in Visitor_Search.Criteria.cs
        public string Search()
    {
        return $"EXEC {SysDataSP}" 
            + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (TagId_1 == null ? "" : ",@TagId_1=" + Utils.valNull(TagId_1, false))
            + (DeviceID_1 == null ? "" : ",@DeviceID_1=" + Utils.valNull(DeviceID_1, false))
            + (NfcCardFK_1 == null ? "" : ",@NfcCardFK_1=" + Utils.valNull(NfcCardFK_1.ToString(), true))
            + (NfcCardFK_2 == null ? "" : ",@NfcCardFK_2=" + Utils.valNull(NfcCardFK_2.ToString(), true))
            + (UserDeviceFK_1 == null ? "" : ",@UserDeviceFK_1=" + Utils.valNull(UserDeviceFK_1.ToString(), true))
            + (UserDeviceFK_2 == null ? "" : ",@UserDeviceFK_2=" + Utils.valNull(UserDeviceFK_2.ToString(), true))
            + (GoogleStreetName_1 == null ? "" : ",@GoogleStreetName_1=" + Utils.valNull(GoogleStreetName_1, false))
            + (Lat_1 == null ? "" : ",@Lat_1=" + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (Lat_2 == null ? "" : ",@Lat_2=" + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (Lng_1 == null ? "" : ",@Lng_1=" + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (Lng_2 == null ? "" : ",@Lng_2=" + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (EntryTime_1 == null ? "" : ",@EntryTime_1=" + Utils.valNull(Utils.ToDateString(EntryTime_1)))
            + (EntryTime_2 == null ? "" : ",@EntryTime_2=" + Utils.valNull(Utils.ToDateString(EntryTime_2)))
            + (ExitTime_1 == null ? "" : ",@ExitTime_1=" + Utils.valNull(Utils.ToDateString(ExitTime_1)))
            + (ExitTime_2 == null ? "" : ",@ExitTime_2=" + Utils.valNull(Utils.ToDateString(ExitTime_2)))
            + (Purpose_1 == null ? "" : ",@Purpose_1=" + Utils.valNull(Purpose_1, false))
            + (GatePassID_1 == null ? "" : ",@GatePassID_1=" + Utils.valNull(GatePassID_1, false))
            + (HostMobile_1 == null ? "" : ",@HostMobile_1=" + Utils.valNull(HostMobile_1, false))
            + (VisitorMobile_1 == null ? "" : ",@VisitorMobile_1=" + Utils.valNull(VisitorMobile_1, false))
            + (IsApproved_1 == null ? "" : ",@IsApproved_1=" + Utils.valNull(IsApproved_1.ToString(), true))
            ;
    }
        #endif
}

}
