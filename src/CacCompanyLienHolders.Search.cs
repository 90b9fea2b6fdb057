using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CacCompanyLienHolders_Search
    {
        string _SysDataSP = "sfSrcCacCompanyLienHolders";

        #if REPEAT // built in CacCompanyLienHolders_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public CacCompanyLienHolders_Search()
        {
        }

        #region Search
        public string Search()
        {
            return "EXEC [" + SysDataSP + "] " +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

            (EntryID_1 == null ? "" :
           ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" :
           ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            

            (CacCompanyLienFK_1 == null ? "" :
           ",@CacCompanyLienFK_1=" + Utils.valNull(CacCompanyLienFK_1.ToString(), true)) +
            (CacCompanyLienFK_2 == null ? "" :
           ",@CacCompanyLienFK_2=" + Utils.valNull(CacCompanyLienFK_2.ToString(), true)) +
            

            (LienHolderFK_1 == null ? "" :
           ",@LienHolderFK_1=" + Utils.valNull(LienHolderFK_1.ToString(), true)) +
            (LienHolderFK_2 == null ? "" :
           ",@LienHolderFK_2=" + Utils.valNull(LienHolderFK_2.ToString(), true)) +
            

            (DateStarted_1 == null ? "" :
           ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
            (DateStarted_2 == null ? "" :
           ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
            

            (DateStopped_1 == null ? "" :
           ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
            (DateStopped_2 == null ? "" :
           ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
            

            (FilingDate_1 == null ? "" :
           ",@FilingDate_1=" + Utils.valNull(Utils.ToDateString(FilingDate_1))) +
            (FilingDate_2 == null ? "" :
           ",@FilingDate_2=" + Utils.valNull(Utils.ToDateString(FilingDate_2))) +
            

            (FiledBy_1 == null ? "" :
           ",@FiledBy_1=" + Utils.valNull(FiledBy_1.ToString(), true)) +
            (FiledBy_2 == null ? "" :
           ",@FiledBy_2=" + Utils.valNull(FiledBy_2.ToString(), true)) +
            

            (DateConfirmed_1 == null ? "" :
           ",@DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) +
            (DateConfirmed_2 == null ? "" :
           ",@DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) +
            

            (ConfirmedBy_1 == null ? "" :
           ",@ConfirmedBy_1=" + Utils.valNull(ConfirmedBy_1.ToString(), true)) +
            (ConfirmedBy_2 == null ? "" :
           ",@ConfirmedBy_2=" + Utils.valNull(ConfirmedBy_2.ToString(), true)) +
            

            (BillDetailsFK_1 == null ? "" :
           ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
            (BillDetailsFK_2 == null ? "" :
           ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) +
            

            (AmountSecured_1 == null ? "" :
           ",@AmountSecured_1=" + Utils.valNull(AmountSecured_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (AmountSecured_2 == null ? "" :
           ",@AmountSecured_2=" + Utils.valNull(AmountSecured_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endregion
    }
}
