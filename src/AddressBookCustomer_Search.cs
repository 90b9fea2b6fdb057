using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class AddressBookCustomer_Search
    {
        #if REPEAT // built in AddressBookCustomer_Search.Criteria.cs
        public Nullable<int> EntryID_1 { get; set; }
        public Nullable<int> EntryID_2 { get; set; }
        public Nullable<int> CustomerFK_1 { get; set; }
        public Nullable<int> CustomerFK_2 { get; set; }
        public Nullable<int> AddressCountryFK_1 { get; set; }
        public Nullable<int> AddressCountryFK_2 { get; set; }
        public Nullable<int> AddressStateFK_1 { get; set; }
        public Nullable<int> AddressStateFK_2 { get; set; }
        public Nullable<int> AddressTownFK_1 { get; set; }
        public Nullable<int> AddressTownFK_2 { get; set; }
        public Nullable<int> AddressStreetFK_1 { get; set; }
        public Nullable<int> AddressStreetFK_2 { get; set; }
        public Nullable<int> AddressBuildingFK_1 { get; set; }
        public Nullable<int> AddressBuildingFK_2 { get; set; }
        public string AddressLine1_1 { get; set; }
        public string AddressLine1_2 { get; set; }
        public string AddressLine2_1 { get; set; }
        public string AddressLine2_2 { get; set; }
        public Nullable<int> AddressTypesFK_1 { get; set; }
        public Nullable<int> AddressTypesFK_2 { get; set; }
        public Nullable<bool> IsActive_1 { get; set; }
        public Nullable<bool> IsActive_2 { get; set; }
        public Nullable<bool> IsPrimary_1 { get; set; }
        public Nullable<bool> IsPrimary_2 { get; set; }
        public Nullable<bool> IsBilling_1 { get; set; }
        public Nullable<bool> IsBilling_2 { get; set; }
        public Nullable<bool> IsShipping_1 { get; set; }
        public Nullable<bool> IsShipping_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif

        #if REPEAT // built in AddressBookCustomer_Search.Criteria.cs
        private string _SysDataSP = "sp_AddressBookCustomer_List";
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search() {
            return (
            "{" +
            "\"SysDataSP\": \"" + this.SysDataSP + "\"" +
            ",\"UserEntryID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
            ",\"SessionID\": " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") +
            (EntryID_1 == null ? "" : ",\"EntryID_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ",\"EntryID_2\": " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
            (CustomerFK_1 == null ? "" : ",\"CustomerFK_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerFK_1.ToString(), true)) +
            (CustomerFK_2 == null ? "" : ",\"CustomerFK_2\": " + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerFK_2.ToString(), true)) +
            (AddressCountryFK_1 == null ? "" : ",\"AddressCountryFK_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressCountryFK_1.ToString(), true)) +
            (AddressCountryFK_2 == null ? "" : ",\"AddressCountryFK_2\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressCountryFK_2.ToString(), true)) +
            (AddressStateFK_1 == null ? "" : ",\"AddressStateFK_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressStateFK_1.ToString(), true)) +
            (AddressStateFK_2 == null ? "" : ",\"AddressStateFK_2\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressStateFK_2.ToString(), true)) +
            (AddressTownFK_1 == null ? "" : ",\"AddressTownFK_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressTownFK_1.ToString(), true)) +
            (AddressTownFK_2 == null ? "" : ",\"AddressTownFK_2\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressTownFK_2.ToString(), true)) +
            (AddressStreetFK_1 == null ? "" : ",\"AddressStreetFK_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressStreetFK_1.ToString(), true)) +
            (AddressStreetFK_2 == null ? "" : ",\"AddressStreetFK_2\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressStreetFK_2.ToString(), true)) +
            (AddressBuildingFK_1 == null ? "" : ",\"AddressBuildingFK_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressBuildingFK_1.ToString(), true)) +
            (AddressBuildingFK_2 == null ? "" : ",\"AddressBuildingFK_2\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressBuildingFK_2.ToString(), true)) +
            (AddressLine1_1 == null ? "" : ",\"AddressLine1_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressLine1_1, false)) +
            (AddressLine2_1 == null ? "" : ",\"AddressLine2_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressLine2_1, false)) +
            (AddressTypesFK_1 == null ? "" : ",\"AddressTypesFK_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressTypesFK_1.ToString(), true)) +
            (AddressTypesFK_2 == null ? "" : ",\"AddressTypesFK_2\": " + ErpWeb.Services.MyCode.Utils.valNull(this.AddressTypesFK_2.ToString(), true)) +
            (IsActive_1 == null ? "" : ",\"IsActive_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.IsActive_1.ToString(), true)) +
            (IsPrimary_1 == null ? "" : ",\"IsPrimary_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.IsPrimary_1.ToString(), true)) +
            (IsBilling_1 == null ? "" : ",\"IsBilling_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.IsBilling_1.ToString(), true)) +
            (IsShipping_1 == null ? "" : ",\"IsShipping_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.IsShipping_1.ToString(), true)) +
            (Notes_1 == null ? "" : ",\"Notes_1\": " + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false))
            ) + "}";
        }
        #endif
    }
}
