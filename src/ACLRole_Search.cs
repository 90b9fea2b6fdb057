using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ACLRole_Search
    {
        public ACLRole_Search()
        {
        }
        private string _SysDataSP = A.OTWB.B(236044);
        public string SysDataSP
        { 
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #if REPEAT // built in ACLRole_Partial.cs
        public string Search()
        {
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + ( EntryID_1.HasValue ? A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "" ) + ( !EntryID_2.HasValue ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) ) + ( RoleName_1 == null ? "" : A.OTWB.B(236071) + ErpWeb.Services.MyCode.Utils.valNull(RoleName_1, false) ) + ( !SecLevel_1.HasValue ? "" : A.OTWB.B(236104) + ErpWeb.Services.MyCode.Utils.valNull(SecLevel_1.ToString(), true) ) + ( !SecLevel_2.HasValue ? "" : A.OTWB.B(236137) + ErpWeb.Services.MyCode.Utils.valNull(SecLevel_2.ToString(), true) ) + ( !IsDenied_1.HasValue ? "" : A.OTWB.B(236170) + ErpWeb.Services.MyCode.Utils.valNull(IsDenied_1.ToString(), true) );
        }
        #endif
    }
}
