using System.Globalization;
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
    public partial class AddressStreetValuation_Search
	{
	
	        
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressStreetFK_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _ValuationYear_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AverageLandRentPerSquareMeter_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AverageLandSalesPricePerSquareMeter_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AveragePropertyRentPerSquareMeter_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AveragePropertySalesPricePerSquareMeter_1 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressStreetFK_2 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _ValuationYear_2 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AverageLandRentPerSquareMeter_2 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AverageLandSalesPricePerSquareMeter_2 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AveragePropertyRentPerSquareMeter_2 = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AveragePropertySalesPricePerSquareMeter_2 = null;
        private string _SysDataSP = ErpWeb.Services.Properties.Settings.Default.ERPConnect2023_XqPCopy;

        public AddressStreetValuation_Search()
        {
            
        }

        
        public string SysDataSP 
        { 
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        #if REPEAT // built in AddressStreetValuation_Search.Criteria.cs
        public string Search() 
		{
			return "\n\n" +
                    "   EXEC "+SysDataSP+"._SPCore_CollectionGetAll \n" +
					"        @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",\n" +
					"        @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    "" + (EntryID_1.HasValue == false ? "" : ",        @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) + 
                        "" + (EntryID_2.HasValue == false ? "" : ",        @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) + 
                        "" + (AddressStreetFK_1.HasValue == false ? "" : ",        @AddressStreetFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressStreetFK_1.ToString(),true)) + 
                        "" + (AddressStreetFK_2.HasValue == false ? "" : ",        @AddressStreetFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressStreetFK_2.ToString(),true)) + 
                        "" + (ValuationYear_1.HasValue == false ? "" : ",        @ValuationYear_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ValuationYear_1.ToString(),true)) + 
                        "" + (ValuationYear_2.HasValue == false ? "" : ",        @ValuationYear_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ValuationYear_2.ToString(),true)) + 
                        "" + (AverageLandRentPerSquareMeter_1.HasValue == false ? "" : ",        @AverageLandRentPerSquareMeter_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AverageLandRentPerSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + 
                        "" + (AverageLandRentPerSquareMeter_2.HasValue == false ? "" : ",        @AverageLandRentPerSquareMeter_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AverageLandRentPerSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + 
                        "" + (AverageLandSalesPricePerSquareMeter_1.HasValue == false ? "" : ",        @AverageLandSalesPricePerSquareMeter_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AverageLandSalesPricePerSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + 
                        "" + (AverageLandSalesPricePerSquareMeter_2.HasValue == false ? "" : ",        @AverageLandSalesPricePerSquareMeter_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AverageLandSalesPricePerSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + 
                        "" + (AveragePropertyRentPerSquareMeter_1.HasValue == false ? "" : ",        @AveragePropertyRentPerSquareMeter_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AveragePropertyRentPerSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + 
                        "" + (AveragePropertyRentPerSquareMeter_2.HasValue == false ? "" : ",        @AveragePropertyRentPerSquareMeter_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AveragePropertyRentPerSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + 
                        "" + (AveragePropertySalesPricePerSquareMeter_1.HasValue == false ? "" : ",        @AveragePropertySalesPricePerSquareMeter_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AveragePropertySalesPricePerSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + 
                        "" + (AveragePropertySalesPricePerSquareMeter_2.HasValue == false ? "" : ",        @AveragePropertySalesPricePerSquareMeter_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AveragePropertySalesPricePerSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + "";
		}
        #endif
               
    }
}
