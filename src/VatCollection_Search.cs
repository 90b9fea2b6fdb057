using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VatCollection_Search
    {
        private string _SysDataSP = "dbo.Sys_Data";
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

        #if REPEAT // built in VatCollection_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP +
                     " @A0199       = 'tb46'," +
                     "@A0188       = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                     ",@A9000       = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                     (EntryID_1.HasValue ? ",@A1177       = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                     (EntryID_2.HasValue ? ",@A1178       = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                     (CollectedBy_1.HasValue ? ",@A1179       = " + Utils.valNull(CollectedBy_1.ToString(), true) : "") +
                     (CollectedBy_2.HasValue ? ",@A1180       = " + Utils.valNull(CollectedBy_2.ToString(), true) : "") +
                     (CollectedFrom_1.HasValue ? ",@A1181       = " + Utils.valNull(CollectedFrom_1.ToString(), true) : "") +
                     (CollectedFrom_2.HasValue ? ",@A1182       = " + Utils.valNull(CollectedFrom_2.ToString(), true) : "") +
                     (DateCollected_1.HasValue ? ",@A1183       = " + Utils.valNull(Utils.ToDateString(DateCollected_1)): "") +
                     (DateCollected_2.HasValue ? ",@A1184       = " + Utils.valNull(Utils.ToDateString(DateCollected_2)): "") +
                     (TransCount_1.HasValue ? ",@A1185       = " + Utils.valNull(TransCount_1.ToString(), true) : "") +
                     (TransCount_2.HasValue ? ",@A1186       = " + Utils.valNull(TransCount_2.ToString(), true) : "") +
                     (CurrencyFK_1.HasValue ? ",@A1172       = " + Utils.valNull(CurrencyFK_1.ToString(), true) : "") +
                     (CurrencyFK_2.HasValue ? ",@A1173       = " + Utils.valNull(CurrencyFK_2.ToString(), true) : "") +
                     (VatAmount_1.HasValue ? ",@A1187       = " + Utils.valNull(VatAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                     (VatAmount_2.HasValue ? ",@A1188       = " + Utils.valNull(VatAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                     (PrincipalAmount_1.HasValue ? ",@A1189       = " + Utils.valNull(PrincipalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                     (PrincipalAmount_2.HasValue ? ",@A1190       = " + Utils.valNull(PrincipalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                     (TransactionAmount_1.HasValue ? ",@A1191       = " + Utils.valNull(TransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                     (TransactionAmount_2.HasValue ? ",@A1192       = " + Utils.valNull(TransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                     (TransactionSourceFK_1.HasValue ? ",@A1193       = " + Utils.valNull(TransactionSourceFK_1.ToString(), true) : "") +
                     (TransactionSourceFK_2.HasValue ? ",@A1194       = " + Utils.valNull(TransactionSourceFK_2.ToString(), true) : "") +
                     (VatRemittanceFK_1.HasValue ? ",@A1195       = " + Utils.valNull(VatRemittanceFK_1.ToString(), true) : "") +
                     (VatRemittanceFK_2.HasValue ? ",@A1196       = " + Utils.valNull(VatRemittanceFK_2.ToString(), true) : "") +
                     (Notes_1 != null ? ",@A9011       = " + Utils.valNull(Notes_1) : "");
        }
        #endif
    }
}
