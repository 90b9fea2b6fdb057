using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;

namespace ErpWeb.Services.Models
{
    public partial class BalanceCheck_Search
    {
        #if REPEAT // built in BalanceCheck_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "dbo.spSysDataTable";
        #endif

        #if REPEAT // built in BalanceCheck_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + QuoteProcedureName(SysDataSP) + " @UserEntry = '" + Utils.GetSessionValue(Sessions.UserEntryID)+ "', @Session = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) 
                   + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) 
                   + (TagId_1 == null ? "" : ", @TagId_1 = " + Utils.valNull(TagId_1)) 
                   + (DeviceID_1 == null ? "" : ", @DeviceID_1 = " + Utils.valNull(DeviceID_1)) 
                   + (NfcCardFK_1 == null ? "" : ", @NfcCardFK_1 = " + Utils.valNull(NfcCardFK_1.ToString(), true)) 
                   + (NfcCardFK_2 == null ? "" : ", @NfcCardFK_2 = " + Utils.valNull(NfcCardFK_2.ToString(), true)) 
                   + (UserDeviceFK_1 == null ? "" : ", @UserDeviceFK_1 = " + Utils.valNull(UserDeviceFK_1.ToString(), true)) 
                   + (UserDeviceFK_2 == null ? "" : ", @UserDeviceFK_2 = " + Utils.valNull(UserDeviceFK_2.ToString(), true)) 
                   + (GoogleStreetName_1 == null ? "" : ", @GoogleStreetName_1 = " + Utils.valNull(GoogleStreetName_1)) 
                   + (Lat_1 == null ? "" : ", @Lat_1 = " + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                   + (Lat_2 == null ? "" : ", @Lat_2 = " + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                   + (Lng_1 == null ? "" : ", @Lng_1 = " + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                   + (Lng_2 == null ? "" : ", @Lng_2 = " + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                   + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1)) 
                   + ""; 
        }
        #endif

        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name ?? "";
            var parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                var part = parts[i].Trim();
                if (part.Length >= 2 && part[0] == '[' && part[part.Length - 1] == ']')
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
                #if REPEAT // built in BalanceCheck_Search.Criteria.cs
                public int? EntryID_1 { get; set; } 
                public int? EntryID_2 { get; set; } 
                public string TagId_1 { get; set; } 
                public string TagId_2 { get; set; } 
                public string DeviceID_1 { get; set; } 
                public string DeviceID_2 { get; set; } 
                public int? NfcCardFK_1 { get; set; } 
                public int? NfcCardFK_2 { get; set; } 
                public int? UserDeviceFK_1 { get; set; } 
                public int? UserDeviceFK_2 { get; set; } 
                public string GoogleStreetName_1 { get; set; } 
                public string GoogleStreetName_2 { get; set; } 
                public decimal? Lat_1 { get; set; } 
                public decimal? Lat_2 { get; set; } 
                public decimal? Lng_1 { get; set; } 
                public decimal? Lng_2 { get; set; } 
                public string Notes_1 { get; set; } 
                public string Notes_2 { get; set; } 
                #endif
    }
}
