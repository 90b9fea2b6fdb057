using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{

    #region Model
    public partial class CustomerFullName_Search
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _FullName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Gender_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _Birthdate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _FullName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Gender_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _Birthdate_2;

        #if REPEAT // built in CustomerFullName_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "";
        #endif


        #region Generated SP Wrapper
        public string Search()
        {

            return "EXEC " + SysDataSP + "CustomerFullName.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

                     (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                     (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                     (FullName_1 == null ? "" : ", @FullName_1 = N" + Utils.valNull(FullName_1)) +
                     (Gender_1 == null ? "" : ", @Gender_1 = " + Utils.valNull(Gender_1)) +
                     (Birthdate_1 == null ? "" : ", @Birthdate_1 = " + Utils.valNull(Utils.ToDateString(Birthdate_1))) +
                     (Birthdate_2 == null ? "" : ", @Birthdate_2 = " + Utils.valNull(Utils.ToDateString(Birthdate_2))) ;
        }


        #endregion
    }
    #endregion

}
