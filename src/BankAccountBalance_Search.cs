using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This class is used to search the ApiModel in a form
    /// </summary>
    public partial class BankAccountBalance_Search
    { 

        // SearchID BankAccountBalance
        public BankAccountBalance_Search()
        {
            SysDataSP = global::A.OTWB.B(275251);
        }
        #region "Properties"
        /// <summary>
        /// The Method tied to the table on a data server 
        /// </summary>
        #if REPEAT // built in BankAccountBalance_Search.Criteria.cs
        public string SysDataSP { private get;  set; }
        #endif

        // EntryID Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
        // CustomerBankAccountFK Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CustomerBankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CustomerBankAccountFK_2;
        // TransDate Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _TransDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _TransDate_2;
        // DrTotalBankBalance Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _DrTotalBankBalance_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _DrTotalBankBalance_2;
        // CrTotalBankBalance Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _CrTotalBankBalance_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _CrTotalBankBalance_2;
        // DrAvailBankBalance Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _DrAvailBankBalance_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _DrAvailBankBalance_2;
        // CrAvailBankBalance Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _CrAvailBankBalance_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _CrAvailBankBalance_2;
        // DrSystemBalance Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _DrSystemBalance_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _DrSystemBalance_2;
        // CrSystemBalance Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _CrSystemBalance_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _CrSystemBalance_2;

        // Notes Search Text
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes_2;
        #endregion
        #region "SQL to call SP on the database server"

        /// <summary>
        /// Call the Web API Search method
        /// </summary>
        #if REPEAT // built in BankAccountBalance_Search.Criteria.cs
        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) + (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) + (CustomerBankAccountFK_1 == null ? "" : global::A.OTWB.B(22706) + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(),true)) + (CustomerBankAccountFK_2 == null ? "" : global::A.OTWB.B(22765) + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(),true)) + (TransDate_1 == null ? "" : global::A.OTWB.B(184220) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1))) + (TransDate_2 == null ? "" : global::A.OTWB.B(184255) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2))) + (DrTotalBankBalance_1 == null ? "" : global::A.OTWB.B(275300) + ErpWeb.Services.MyCode.Utils.valNull(DrTotalBankBalance_1.ToString(),true)) + (DrTotalBankBalance_2 == null ? "" : global::A.OTWB.B(275353) + ErpWeb.Services.MyCode.Utils.valNull(DrTotalBankBalance_2.ToString(),true)) + (CrTotalBankBalance_1 == null ? "" : global::A.OTWB.B(275406) + ErpWeb.Services.MyCode.Utils.valNull(CrTotalBankBalance_1.ToString(),true)) + (CrTotalBankBalance_2 == null ? "" : global::A.OTWB.B(275459) + ErpWeb.Services.MyCode.Utils.valNull(CrTotalBankBalance_2.ToString(),true)) + (DrAvailBankBalance_1 == null ? "" : global::A.OTWB.B(275512) + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBankBalance_1.ToString(),true)) + (DrAvailBankBalance_2 == null ? "" : global::A.OTWB.B(275565) + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBankBalance_2.ToString(),true)) + (Notes_1 == null ? "" : global::A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + (CrAvailBankBalance_1 == null ? "" : global::A.OTWB.B(275618) + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBankBalance_1.ToString(),true)) + (CrAvailBankBalance_2 == null ? "" : global::A.OTWB.B(275671) + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBankBalance_2.ToString(),true)) + (DrSystemBalance_1 == null ? "" : global::A.OTWB.B(275724) + ErpWeb.Services.MyCode.Utils.valNull(DrSystemBalance_1.ToString(),true)) + (DrSystemBalance_2 == null ? "" : global::A.OTWB.B(275771) + ErpWeb.Services.MyCode.Utils.valNull(DrSystemBalance_2.ToString(),true)) + (CrSystemBalance_1 == null ? "" : global::A.OTWB.B(275818) + ErpWeb.Services.MyCode.Utils.valNull(CrSystemBalance_1.ToString(),true)) + (CrSystemBalance_2 == null ? "" : global::A.OTWB.B(275865) + ErpWeb.Services.MyCode.Utils.valNull(CrSystemBalance_2.ToString(),true)) ;
        }
        #endif
        #endregion
    }



}
