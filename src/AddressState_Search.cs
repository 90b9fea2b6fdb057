namespace ErpWeb.Services.Models
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Diagnostics;
	using Newtonsoft.Json;
	using ErpWeb.Services.MyCode;
	
    public partial class AddressState_Search
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int?
		_EntryID_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int>
		_EntryID_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string
		_AddressCountryFK_Text;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int>
		_AddressCountryFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int>
		_AddressCountryFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string
		_StateName_1;

        string _SysDataSP = "[ups].[usp_System_tbAddressState_Search]";
        public AddressState_Search() {}
        #if REPEAT // built in AddressState_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        
        #if REPEAT // built in AddressState_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP +
                " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
				(!EntryID_1.HasValue?"":", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue?"":", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!AddressCountryFK_1.HasValue?"":", @AddressCountryFK_1=" + Utils.valNull(AddressCountryFK_1.ToString(), true)) + (!AddressCountryFK_2.HasValue?"":", @AddressCountryFK_2=" + Utils.valNull(AddressCountryFK_2.ToString(), true)) + (StateName_1==null ? "" : ", @StateName_1=" + Utils.valNull(StateName_1, false));
        }
        #endif
    }
}
