using System.Globalization;
using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class JobVehicleLicense_Search
    {
        public JobVehicleLicense_Search() {}
		
        #if REPEAT // built in JobVehicleLicense_Search.Criteria.cs
        string _SysDataSP = "spMasterFile";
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
        #endif
        
        #if REPEAT // built in JobVehicleLicense_Search.Criteria.cs
        public int? EntryID_1 {get; set;}
        public int? EntryID_2 {get; set;}
        public int? JobFK_1 {get; set;}
        public int? JobFK_2 {get; set;}
        public int? VehicleLicenseFK_1 {get; set;}
        public int? VehicleLicenseFK_2 {get; set;}
        public decimal? Amount_1 {get; set;}
        public decimal? Amount_2 {get; set;}
        public int? CurrencyFK_1 {get; set;}
        public int? CurrencyFK_2 {get; set;}
        public DateTime? TransDate_1 {get; set;}
        public DateTime? TransDate_2 {get; set;}
        public string Reference_1 {get; set;}
        public string Reference_2 {get; set;}
        public string Notes_1 {get; set;}
        public string Notes_2 {get; set;}
        public int? CostAllocation_1 {get; set;}
        public int? CostAllocation_2 {get; set;}
        public int? ItemCount_1 {get; set;}
        public int? ItemCount_2 {get; set;}
        public string Search()
        {
            return "Exec " + SysDataSP + " 'JobVehicleLicense/Search', "
                + GetSessionValue(Sessions.UserEntryID, "1") + ", "
                + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1"))
                + (EntryID_1 == null ? "" : ", " + valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", " + valNull(EntryID_2.ToString(), true))
                + (JobFK_1 == null ? "" : ", " + valNull(JobFK_1.ToString(), true))
                + (JobFK_2 == null ? "" : ", " + valNull(JobFK_2.ToString(), true))
                + (VehicleLicenseFK_1 == null ? "" : ", " + valNull(VehicleLicenseFK_1.ToString(), true))
                + (VehicleLicenseFK_2 == null ? "" : ", " + valNull(VehicleLicenseFK_2.ToString(), true))
                + (Amount_1 == null ? "" : ", " + valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ", " + valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CurrencyFK_1 == null ? "" : ", " + valNull(CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ? "" : ", " + valNull(CurrencyFK_2.ToString(), true))
                + (TransDate_1 == null ? "" : ", " + valNull(ToDateString(TransDate_1)))
                + (TransDate_2 == null ? "" : ", " + valNull(ToDateString(TransDate_2)))
                + (Reference_1 == null ? "" : ", " + valNull(Reference_1, false))
                + (Notes_1 == null ? "" : ", " + valNull(Notes_1, false))
                + (CostAllocation_1 == null ? "" : ", " + valNull(CostAllocation_1.ToString(), true))
                + (CostAllocation_2 == null ? "" : ", " + valNull(CostAllocation_2.ToString(), true))
                + (ItemCount_1 == null ? "" : ", " + valNull(ItemCount_1.ToString(), true))
                + (ItemCount_2 == null ? "" : ", " + valNull(ItemCount_2.ToString(), true));
        }
        #endif
    }
}
