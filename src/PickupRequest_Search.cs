using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web.Mvc;

using System.Data.Entity.Validation;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models  
{
    #region PickupRequest
    public partial class PickupRequest_Search
    {
        #region Properties

        #if REPEAT // built in PickupRequest_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? CourierCustomerFK_1 { get; set; }
        public DateTime? RequestedOn_1 { get; set; }
        public int? CourierAgentFK_1 { get; set; }
        public int? CourierServiceProviderFK_1 { get; set; }
        public string IpAddress_1 { get; set; }
        public decimal? Lat_1 { get; set; }
        public decimal? Lng_1 { get; set; }
        public string GoogleStreetName_1 { get; set; }
        public int? CourierTeamFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CourierCustomerFK_2 { get; set; }
        public DateTime? RequestedOn_2 { get; set; }
        public int? CourierAgentFK_2 { get; set; }
        public int? CourierServiceProviderFK_2 { get; set; }
        public string IpAddress_2 { get; set; }
        public decimal? Lat_2 { get; set; }
        public decimal? Lng_2 { get; set; }
        public string GoogleStreetName_2 { get; set; }
        public int? CourierTeamFK_2 { get; set; }
        #endif

        public PickupRequest_Search()
        {
        }

        #if REPEAT // built in PickupRequest_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "erp.ui_q";
        #endif

        #endregion

        #region Search

        #if REPEAT // built in PickupRequest_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " " 
                    + "@ActionType='S1'" 
                    + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") 
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                    + (this.EntryID_1 == null ? "" : ",@pickup_request_EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true))
                    + (this.EntryID_2 == null ? "" : ",@pickup_request_EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))
                    + (this.CourierCustomerFK_1 == null ? "" : ",@pickup_request_CourierCustomerFK_1=" + Utils.valNull(this.CourierCustomerFK_1.ToString(), true))
                    + (this.CourierCustomerFK_2 == null ? "" : ",@pickup_request_CourierCustomerFK_2=" + Utils.valNull(this.CourierCustomerFK_2.ToString(), true))
                    + (this.RequestedOn_1 == null ? "" : ",@pickup_request_RequestedOn_1=" + Utils.valNull(Utils.ToDateString(this.RequestedOn_1)))
                    + (this.RequestedOn_2 == null ? "" : ",@pickup_request_RequestedOn_2=" + Utils.valNull(Utils.ToDateString(this.RequestedOn_2)))
                    + (this.CourierAgentFK_1 == null ? "" : ",@pickup_request_CourierAgentFK_1=" + Utils.valNull(this.CourierAgentFK_1.ToString(), true))
                    + (this.CourierAgentFK_2 == null ? "" : ",@pickup_request_CourierAgentFK_2=" + Utils.valNull(this.CourierAgentFK_2.ToString(), true))
                    + (this.CourierServiceProviderFK_1 == null ? "" : ",@pickup_request_CourierServiceProviderFK_1=" + Utils.valNull(this.CourierServiceProviderFK_1.ToString(), true))
                    + (this.CourierServiceProviderFK_2 == null ? "" : ",@pickup_request_CourierServiceProviderFK_2=" + Utils.valNull(this.CourierServiceProviderFK_2.ToString(), true))
                    + (this.IpAddress_1 == null ? "" : ",@pickup_request_IpAddress_1=" + Utils.valNull(this.IpAddress_1, false))
                    + (this.Lat_1 == null ? "" : ",@pickup_request_Lat_1=" + Utils.valNull(this.Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (this.Lat_2 == null ? "" : ",@pickup_request_Lat_2=" + Utils.valNull(this.Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (this.Lng_1 == null ? "" : ",@pickup_request_Lng_1=" + Utils.valNull(this.Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (this.Lng_2 == null ? "" : ",@pickup_request_Lng_2=" + Utils.valNull(this.Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (this.GoogleStreetName_1 == null ? "" : ",@pickup_request_GoogleStreetName_1=" + Utils.valNull(this.GoogleStreetName_1, false))
                    + (this.CourierTeamFK_1 == null ? "" : ",@pickup_request_CourierTeamFK_1=" + Utils.valNull(this.CourierTeamFK_1.ToString(), true))
                    + (this.CourierTeamFK_2 == null ? "" : ",@pickup_request_CourierTeamFK_2=" + Utils.valNull(this.CourierTeamFK_2.ToString(), true))
                    ;
        }
        #endif

        #endregion    
    }
    #endregion
}
