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
    public partial class BankAccountMandate_Search
    {

        private string _SysDataSP = global::A.OTWB.B(276296);

        // SearchID BankAccountMandate
        public BankAccountMandate_Search()
        {
        }

        #region "Properties"

        // EntryID Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
        // CustomerBankAccountFK Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CustomerBankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CustomerBankAccountFK_2;
        // MaxAmount Range
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _MaxAmount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _MaxAmount_2;
        // IsPerTransaction CheckBox that is S=True, N=False and Null not used
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsPerTransaction_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsPerTransaction_2;
        // IsPerDay CheckBox that is S=True, N=False and Null not used
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsPerDay_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsPerDay_2;
        // IsPerWeek CheckBox that is S=True, N=False and Null not used
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsPerWeek_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsPerWeek_2;
        // IsPerMonth CheckBox that is S=True, N=False and Null not used
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsPerMonth_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsPerMonth_2;
        // IsPerYear CheckBox that is S=True, N=False and Null not used
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsPerYear_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool? _IsPerYear_2;
        #endregion

        /// <summary>
        /// The Method tied to the table on a data server 
        /// </summary>
        #if REPEAT // built in BankAccountMandate_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #region "SQL to call SP on the database server"
        /// <summary>
        /// Call the Web API Search method
        /// </summary>
        #if REPEAT // built in BankAccountMandate_Search.Criteria.cs
        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) + (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) + (CustomerBankAccountFK_1 == null ? "" : global::A.OTWB.B(22706) + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(),true)) + (CustomerBankAccountFK_2 == null ? "" : global::A.OTWB.B(22765) + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(),true)) + (MaxAmount_1 == null ? "" : global::A.OTWB.B(276345) + ErpWeb.Services.MyCode.Utils.valNull(MaxAmount_1.ToString(),true)) + (MaxAmount_2 == null ? "" : global::A.OTWB.B(276380) + ErpWeb.Services.MyCode.Utils.valNull(MaxAmount_2.ToString(),true)) + (IsPerTransaction_1 == null ? "" : global::A.OTWB.B(276415) + ErpWeb.Services.MyCode.Utils.valNull(IsPerTransaction_1.ToString(),true)) + (IsPerDay_1 == null ? "" : global::A.OTWB.B(276464) + ErpWeb.Services.MyCode.Utils.valNull(IsPerDay_1.ToString(),true)) + (IsPerWeek_1 == null ? "" : global::A.OTWB.B(276497) + ErpWeb.Services.MyCode.Utils.valNull(IsPerWeek_1.ToString(),true)) + (IsPerMonth_1 == null ? "" : global::A.OTWB.B(276532) + ErpWeb.Services.MyCode.Utils.valNull(IsPerMonth_1.ToString(),true)) + (IsPerYear_1 == null ? "" : global::A.OTWB.B(276569) + ErpWeb.Services.MyCode.Utils.valNull(IsPerYear_1.ToString(),true)) ;
        }
        #endif
	
        #endregion
    }
}
