using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using System.Web.Routing;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Web.UI;

namespace ErpWeb.Services.Models
{     
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressStreet_Search
	{
	
	        
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressTownFK_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StreetAreaName_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GoogleStreetName_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ZipCode_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AdjoiningStreet1_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AdjoiningStreet2_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PreviousStreetNameFK_1 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _AdjoiningCount_1 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressStreetAdjoinFK_1 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressTownFK_2 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StreetAreaName_2 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GoogleStreetName_2 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ZipCode_2 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AdjoiningStreet1_2 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AdjoiningStreet2_2 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PreviousStreetNameFK_2 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _AdjoiningCount_2 = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressStreetAdjoinFK_2 = null;
        
        private string _SysDataSP = ErpWeb.Services.Properties.Settings.Default.ERPConnect2023_XqPCopy;

        public AddressStreet_Search()
        {
            
        }

        
        public string SysDataSP 
        { 
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        #if REPEAT // built in AddressStreet_Search.Criteria.cs
        public string Search() 
		{
			return "\n\n" +
                    "   EXEC "+SysDataSP+"._SPCore_CollectionGetAll \n" +
					"        @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",\n" +
					"        @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    "" + (EntryID_1.HasValue == false ? "" : ",        @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) + 
                        "" + (EntryID_2.HasValue == false ? "" : ",        @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) + 
                        "" + (AddressTownFK_1.HasValue == false ? "" : ",        @AddressTownFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressTownFK_1.ToString(),true)) + 
                        "" + (AddressTownFK_2.HasValue == false ? "" : ",        @AddressTownFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressTownFK_2.ToString(),true)) + 
                        "" + (StreetAreaName_1 == null ? "" : ",        @StreetAreaName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(StreetAreaName_1,false)) + 
                        "" + (GoogleStreetName_1 == null ? "" : ",        @GoogleStreetName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(GoogleStreetName_1,false)) + 
                        "" + (ZipCode_1 == null ? "" : ",        @ZipCode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ZipCode_1,false)) + 
                        "" + (AdjoiningStreet1_1.HasValue == false ? "" : ",        @AdjoiningStreet1_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AdjoiningStreet1_1.ToString(),true)) + 
                        "" + (AdjoiningStreet1_2.HasValue == false ? "" : ",        @AdjoiningStreet1_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AdjoiningStreet1_2.ToString(),true)) + 
                        "" + (AdjoiningStreet2_1.HasValue == false ? "" : ",        @AdjoiningStreet2_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AdjoiningStreet2_1.ToString(),true)) + 
                        "" + (AdjoiningStreet2_2.HasValue == false ? "" : ",        @AdjoiningStreet2_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AdjoiningStreet2_2.ToString(),true)) + 
                        "" + (PreviousStreetNameFK_1.HasValue == false ? "" : ",        @PreviousStreetNameFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PreviousStreetNameFK_1.ToString(),true)) + 
                        "" + (PreviousStreetNameFK_2.HasValue == false ? "" : ",        @PreviousStreetNameFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PreviousStreetNameFK_2.ToString(),true)) + 
                        "" + (AdjoiningCount_1.HasValue == false ? "" : ",        @AdjoiningCount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AdjoiningCount_1.ToString(),true)) + 
                        "" + (AdjoiningCount_2.HasValue == false ? "" : ",        @AdjoiningCount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AdjoiningCount_2.ToString(),true)) + 
                        "" + (AddressStreetAdjoinFK_1.HasValue == false ? "" : ",        @AddressStreetAdjoinFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressStreetAdjoinFK_1.ToString(),true)) + 
                        "" + (AddressStreetAdjoinFK_2.HasValue == false ? "" : ",        @AddressStreetAdjoinFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressStreetAdjoinFK_2.ToString(),true)) + "";
		}
        #endif
               
    }
}
