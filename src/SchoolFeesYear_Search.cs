using System.Globalization;
namespace ErpWeb.Services.Models
{
    
    public partial class SchoolFeesYear_Search
    {
        //---------------------------------------------------------------//
        // Search
        //---------------------------------------------------------------//
        public string Search()
        {
            return ""
            #region -=- RECURSIVE COLUMN SEARCH -=- 
            + "EXECUTE " + SysDataSP
            + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))

            + (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (!SchoolYearFK_1.HasValue ? "" : ",@SchoolYearFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SchoolYearFK_1.ToString(), true))
            + (!SchoolYearFK_2.HasValue ? "" : ",@SchoolYearFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SchoolYearFK_2.ToString(), true))
            + (!BillItemFK_1.HasValue ? "" : ",@BillItemFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_1.ToString(), true))
            + (!BillItemFK_2.HasValue ? "" : ",@BillItemFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_2.ToString(), true))
            + (!Amount_1.HasValue ? "" : ",@Amount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (!Amount_2.HasValue ? "" : ",@Amount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (!DateStarted_1.HasValue ? "" : ",@DateStarted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)))
            + (!DateStarted_2.HasValue ? "" : ",@DateStarted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)))
            + (!DateStopped_1.HasValue ? "" : ",@DateStopped_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)))
            + (!DateStopped_2.HasValue ? "" : ",@DateStopped_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)))
            + (!OncePerYear_1.HasValue ? "" : ",@OncePerYear_1 = " + ErpWeb.Services.MyCode.Utils.valNull(OncePerYear_1.ToString(), true))
            + (!OncePerAcademicPeriod_1.HasValue ? "" : ",@OncePerAcademicPeriod_1 = " + ErpWeb.Services.MyCode.Utils.valNull(OncePerAcademicPeriod_1.ToString(), true))
            #endregion
            ;
        }
        //---------------------------------------------------------------//
        private string sysDataSP = "SYS_DataTSQL_ERP";
        #if REPEAT // built in SchoolFeesYear_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endif
    }
}
