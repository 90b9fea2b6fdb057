using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web.Mvc;

using System.Linq;
using System.Data.Entity.Validation;
using System.Globalization;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models  
{
    #region PickupRequest
    #if REPEAT // built in PickupRequest.Mapped.cs
    [Table("tbPickupRequest", Schema="dbo")]
    #endif
    public  partial class PickupRequest
    {		
        #region Properties

        #if REPEAT // built in PickupRequest.Mapped.cs
        private static string SysDataSP = "erp.ui_q";
        #endif

        #if REPEAT // built in PickupRequest.Mapped.cs
        public int EntryID { get; set; }
        public int CourierCustomerFK { get; set; }
        public DateTime RequestedOn { get; set; }
        public int? CourierAgentFK { get; set; }
        public int? CourierServiceProviderFK { get; set; }
        public string IpAddress { get; set; }
        public decimal? Lat { get; set; }
        public decimal? Lng { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string GoogleStreetName { get; set; }
        public int? CourierTeamFK { get; set; }
        #endif

        public string _ModelName
        {
            get { return "Pickup Request"; }
        }
        public string _TableName
        {
            get { return "tbPickupRequest"; }
        }
        public string _SelectSQL
        {
           get { return "select * from tbPickupRequest"; }
        }

        #endregion

        #region ToString

        #if REPEAT // built in PickupRequest.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=null", "=\"\"").Replace("\"null\"", "\"\"").Replace("+", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=null", "=\"\"").Replace("\"null\"", "\"\"").Replace("new Date", "newDate").Replace("\"true\"", "1").Replace("\"false\"", "0");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&hid_UpdateRecordID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString() + "+")
                + (this.CourierCustomerFK < 1 ? "" : withParents ? "&num_CourierCustomerFK=&CourierCustomerCourierCustomerFK=" + this.CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) + "&" : "&num_CourierCustomerFK=" + this.CourierCustomerFK.ToString() + "+")
                + "&dat_RequestedOn=" + this.RequestedOn.ToString() + "+"
                + (!this.CourierAgentFK.HasValue ? "" : withParents ? "&num_CourierAgentFK=&CourierAgentCourierAgentFK=" + this.CourierAgentCourierAgentFK.ToStringUrlParameters(withParents) + "&" : "&num_CourierAgentFK=" + this.CourierAgentFK.ToString() + "+")
                + (!this.CourierServiceProviderFK.HasValue ? "" : withParents ? "&num_CourierServiceProviderFK=&CourierServiceProviderCourierServiceProviderFK=" + this.CourierServiceProviderCourierServiceProviderFK.ToStringUrlParameters(withParents) + "&" : "&num_CourierServiceProviderFK=" + this.CourierServiceProviderFK.ToString() + "+")
                + (string.IsNullOrEmpty(this.IpAddress) ? "&txt_IpAddress=null" : "&txt_IpAddress=" + this.IpAddress + "+")
                + (!this.Lat.HasValue ? "&num_Lat=null" : "&num_Lat=" + this.Lat.ToString() + "+")
                + (!this.Lng.HasValue ? "&num_Lng=null" : "&num_Lng=" + this.Lng.ToString() + "+")
                + (!this.CreatedBy.HasValue ? "&usr_CreatedBy=null" : "&usr_CreatedBy=" + this.CreatedBy.ToString() + "+")
                + (!this.CreatedOn.HasValue ? "&dat_CreatedOn=null" : "&dat_CreatedOn=" + this.CreatedOn.ToString() + "+")
                + (!this.UpdatedBy.HasValue ? "&usr_UpdatedBy=null" : "&usr_UpdatedBy=" + this.UpdatedBy.ToString() + "+")
                + (!this.UpdatedOn.HasValue ? "&dat_UpdatedOn=null" : "&dat_UpdatedOn=" + this.UpdatedOn.ToString() + "+")
                + "&chk_IsDeleted=" + this.IsDeleted.ToString()
                + "&num_SysRowVersion=" + this.SysRowVersion.ToString() + "+"
                + (string.IsNullOrEmpty(this.SysRef) ? "&txt_SysRef=null" : "&txt_SysRef=" + this.SysRef + "+")
                + (string.IsNullOrEmpty(this.GoogleStreetName) ? "&txt_GoogleStreetName=null" : "&txt_GoogleStreetName=" + this.GoogleStreetName + "+")
                + (!this.CourierTeamFK.HasValue ? "" : withParents ? "&num_CourierTeamFK=&CourierTeamCourierTeamFK=" + this.CourierTeamCourierTeamFK.ToStringUrlParameters(withParents) + "&" : "&num_CourierTeamFK=" + this.CourierTeamFK.ToString() + "+")
                + "&";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&hid_UpdateRecordID=", "").Replace("&", "").Replace("+", "");
        }
        #endif

        #endregion        
        #region Parents

        #region CourierCustomerCourierCustomerFK
private CourierCustomer CourierCustomerFK_CourierCustomer;
        [InverseProperty("PickupRequestCourierCustomerFKs")]
        [ForeignKey("CourierCustomerFK")]
        public virtual CourierCustomer CourierCustomerCourierCustomerFK 
        { 
            get
            {
                if (this.CourierCustomerFK < 1) return null;
                CourierCustomer _CourierCustomerFK_CourierCustomer = this.CourierCustomerFK_CourierCustomer;
                if (_CourierCustomerFK_CourierCustomer == null)
                _CourierCustomerFK_CourierCustomer = this.CourierCustomerFK_CourierCustomer = DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE EntryID = " + this.CourierCustomerFK.ToString()).FirstOrDefault();

                return _CourierCustomerFK_CourierCustomer;
            }
        }
        #endregion

        #region CourierAgentCourierAgentFK
private CourierAgent CourierAgentFK_CourierAgent;
        [InverseProperty("PickupRequestCourierAgentFKs")]
        [ForeignKey("CourierAgentFK")]
        public virtual CourierAgent CourierAgentCourierAgentFK 
        { 
            get
            {
                if (!this.CourierAgentFK.HasValue) return null;
                CourierAgent _CourierAgentFK_CourierAgent = this.CourierAgentFK_CourierAgent;
                if (_CourierAgentFK_CourierAgent == null)
                _CourierAgentFK_CourierAgent = this.CourierAgentFK_CourierAgent = DTO.CourierAgent_X("SELECT * FROM tbCourierAgent WHERE EntryID = " + this.CourierAgentFK.ToString()).FirstOrDefault();

                return _CourierAgentFK_CourierAgent;
            }
        }
        #endregion

        #region CourierServiceProviderCourierServiceProviderFK
private CourierServiceProvider CourierServiceProviderFK_CourierServiceProvider;
        [InverseProperty("PickupRequestCourierServiceProviderFKs")]
        [ForeignKey("CourierServiceProviderFK")]
        public virtual CourierServiceProvider CourierServiceProviderCourierServiceProviderFK 
        { 
            get
            {
                if (!this.CourierServiceProviderFK.HasValue) return null;
                CourierServiceProvider _CourierServiceProviderFK_CourierServiceProvider = this.CourierServiceProviderFK_CourierServiceProvider;
                if (_CourierServiceProviderFK_CourierServiceProvider == null)
                _CourierServiceProviderFK_CourierServiceProvider = this.CourierServiceProviderFK_CourierServiceProvider = DTO.CourierServiceProvider_X("SELECT * FROM tbCourierServiceProvider WHERE EntryID = " + this.CourierServiceProviderFK.ToString()).FirstOrDefault();

                return _CourierServiceProviderFK_CourierServiceProvider;
            }
        }
        #endregion

        #region CourierTeamCourierTeamFK
private CourierTeam CourierTeamFK_CourierTeam;
        [InverseProperty("PickupRequestCourierTeamFKs")]
        [ForeignKey("CourierTeamFK")]
        public virtual CourierTeam CourierTeamCourierTeamFK 
        { 
            get
            {
                if (!this.CourierTeamFK.HasValue) return null;
                CourierTeam _CourierTeamFK_CourierTeam = this.CourierTeamFK_CourierTeam;
                if (_CourierTeamFK_CourierTeam == null)
                _CourierTeamFK_CourierTeam = this.CourierTeamFK_CourierTeam = DTO.CourierTeam_X("SELECT * FROM tbCourierTeam WHERE EntryID = " + this.CourierTeamFK.ToString()).FirstOrDefault();

                return _CourierTeamFK_CourierTeam;
            }
        }
        #endregion


        #endregion
        #region Functions

        #region Get Rows
        // returns all records
        #if REPEAT // built in PickupRequest.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " "
                    + "@ActionType='R1'"
                    + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                    + ",@Where=" + Utils.valNull(search)
                    + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                    + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@ActionType='R1'"
                    + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                    + ",@Where=" + Utils.valNull(search)
                    + ",@pageEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@ActionType='R1'"
                    + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                    + ",@Where=" + Utils.valNull(search)
                    + ",@pageEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@ActionType='R1'"
                    + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                    + ",@Where=" + Utils.valNull(search)
                    + ",@pageEntryID=" + id.ToString(CultureInfo.InvariantCulture);
           
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@ActionType='R1'"
                    + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                    + ",@Where=" + Utils.valNull(search)
                    + ",@pageEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
        #endregion
        public string Name { get; set; }
    }
    #endregion
}
