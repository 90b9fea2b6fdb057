using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class WsElvedorUploadFileTokenTrans_Search
    {
        #if REPEAT // built in WsElvedorUploadFileTokenTrans_Search.Criteria.cs
        public WsElvedorUploadFileTokenTrans_Search() { }
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _WsElvedorUploadFileTokenFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _WsElvedorUploadFileTokenFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _Amount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _Amount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _Paymentdate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _Paymentdate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Reference_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Reference_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Remarks_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Remarks_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendorcode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendorcode_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendorname_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendorname_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendoracctnumber_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendoracctnumber_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendorbankcode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendorbankcode_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Hash_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Hash_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _VendorFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _VendorFK_2;


        string _SysDataSP = "spWsElvedorUploadFileTokenTrans_Get";
        #if REPEAT // built in WsElvedorUploadFileTokenTrans_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            return ""
                + "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true))
                + (WsElvedorUploadFileTokenFK_1 == null ? "" : ", " + Utils.valNull(WsElvedorUploadFileTokenFK_1.ToString(), true))
                + (WsElvedorUploadFileTokenFK_2 == null ? "" : ", " + Utils.valNull(WsElvedorUploadFileTokenFK_2.ToString(), true))
                + (Amount_1 == null ? "" : ", " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ", " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Paymentdate_1 == null ? "" : ", " + Utils.valNull(Paymentdate_1.ToDateString()))
                + (Paymentdate_2 == null ? "" : ", " + Utils.valNull(Paymentdate_2.ToDateString()))
                + (Reference_1 == null ? "" : ", " + Utils.valNull(Reference_1))
                + (Remarks_1 == null ? "" : ", " + Utils.valNull(Remarks_1))
                + (Vendorcode_1 == null ? "" : ", " + Utils.valNull(Vendorcode_1))
                + (Vendorname_1 == null ? "" : ", " + Utils.valNull(Vendorname_1))
                + (Vendoracctnumber_1 == null ? "" : ", " + Utils.valNull(Vendoracctnumber_1))
                + (Vendorbankcode_1 == null ? "" : ", " + Utils.valNull(Vendorbankcode_1))
                + (Hash_1 == null ? "" : ", " + Utils.valNull(Hash_1))
                + (VendorFK_1 == null ? "" : ", " + Utils.valNull(VendorFK_1.ToString(), true))
                + (VendorFK_2 == null ? "" : ", " + Utils.valNull(VendorFK_2.ToString(), true))
                + "";
            
        }
        #endif
    }
}
