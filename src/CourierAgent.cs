using System.Linq;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CourierAgent.Mapped.cs
    [Table("tbCourierAgent", Schema = "dbo")]
    #endif
    public partial class CourierAgent
    {
        static string _SysDataSP = @"dbo.CourierAgent_";

        public string _ModelName
        {
            get { return @"CourierAgent"; }
        }
        public string _TableName
        {
            get { return @"tbCourierAgent"; }
        }

        public string _SelectSQL
        {
            get { return @"dbo.CourierAgent_X"; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().
                Replace(@"\", "\\\\").
                Replace(@"""", "\\\"").
                Replace(@"&", "");
        }

        public string ToStringJson(Boolean withParents = true)
        {
                 return ToStringUrlParameters(withParents).
                    Replace(@"\", "\\\\").
                    Replace(@"""", "\\\"").
                    Replace(@"&", @"""").
                    Replace(@"=", @""": """).
                    Replace(@"&", @""", """);
        }

        /// <summary>
        /// To convert current Model to UrlParameter (Query String).
        /// </summary>
        /// <returns>String.</returns>
        #if REPEAT // built in CourierAgent.Mapped.cs
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return "&" +
                (EntryID < 1 ? @"EntryID=&" : @"EntryID=" + EntryID.ToString() + "&") + 
                (!NoncorporateFK.HasValue ? "" : withParents ? @"NoncorporateNoncorporateFK" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + @"&" : @"NoncorporateFK=" + NoncorporateFK.ToString() + "&") + 
                (!CoverageStreetFK.HasValue ? "" : withParents ? @"AddressStreetCoverageStreetFK" + AddressStreetCoverageStreetFK.ToStringUrlParameters(withParents) + @"&" : @"CoverageStreetFK=" + CoverageStreetFK.ToString() + "&") + 
                (CourierServiceProviderFK < 1 ? "" : withParents ? @"CourierServiceProviderCourierServiceProviderFK" + CourierServiceProviderCourierServiceProviderFK.ToStringUrlParameters(withParents) + @"&" : @"CourierServiceProviderFK=" + CourierServiceProviderFK.ToString() + "&") + 
                (!AgentRoleFK.HasValue ? "" : withParents ? @"AgentRoleAgentRoleFK" + AgentRoleAgentRoleFK.ToStringUrlParameters(withParents) + @"&" : @"AgentRoleFK=" + AgentRoleFK.ToString() + "&") + 
                (!CreatedBy.HasValue ? "CreatedBy=&" : @"CreatedBy=" + CreatedBy.ToString() + "&") + 
                (!CreatedOn.HasValue ? "CreatedOn=&" : @"CreatedOn=" + CreatedOn.ToString() + "&") + 
                (!UpdatedBy.HasValue ? "UpdatedBy=&" : @"UpdatedBy=" + UpdatedBy.ToString() + "&") + 
                (!UpdatedOn.HasValue ? "UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn.ToString() + "&") + 
                @"IsDeleted=" + IsDeleted + "&" + 
                @"SysRowVersion=" + SysRowVersion + "&" + 
                (String.IsNullOrEmpty(SysRef) ? @"SysRef=&" : @"SysRef=" + SysRef + "&") + 
                (!CoverageTownFK.HasValue ? "" : withParents ? @"AddressTownCoverageTownFK" + AddressTownCoverageTownFK.ToStringUrlParameters(withParents) + @"&" : @"CoverageTownFK=" + CoverageTownFK.ToString() + "&") + 
                (!CourierCustomerFK.HasValue ? "" : withParents ? @"CourierCustomerCourierCustomerFK" + CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) + @"&" : @"CourierCustomerFK=" + CourierCustomerFK.ToString() + "&") + 
                @"DateStarted=" + DateStarted + "&" + 
                (!DateStopped.HasValue ? @"DateStopped=&" : @"DateStopped=" + DateStopped.ToString() + "&");
        }
        #endif

        /// <summary>
        /// To convert current Model to UrlQueryString (without ?), will remove prefix "&"
        /// </summary>
        /// <returns>
        /// System.String.
        /// </returns>
        #if REPEAT // built in CourierAgent.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace(@"=", "");
        }
        #endif


        #if REPEAT // built in CourierAgent.Mapped.cs
        [InverseProperty("CourierAgentNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                if(this.NoncorporateFK != null)
                    return _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X(@"EntryID" + this.NoncorporateFK.ToString()).FirstOrDefault());
                return null;
            }
        }
        Noncorporate _NoncorporateNoncorporateFK;
        #endif

        #if REPEAT // built in CourierAgent.Mapped.cs
        [InverseProperty("CourierAgentCoverageStreetFKs")]
        [ForeignKey("CoverageStreetFK")]
        public virtual AddressStreet AddressStreetCoverageStreetFK
        {
            get
            {
                if(this.CoverageStreetFK != null)
                    return _AddressStreetCoverageStreetFK ?? (_AddressStreetCoverageStreetFK = DTO.AddressStreet_X(@"EntryID" + this.CoverageStreetFK.ToString()).FirstOrDefault());
                return null;
            }
        }
        AddressStreet _AddressStreetCoverageStreetFK;
        #endif

        #if REPEAT // built in CourierAgent.Mapped.cs
        [InverseProperty("CourierAgentCourierServiceProviderFKs")]
        [ForeignKey("CourierServiceProviderFK")]
        public virtual CourierServiceProvider CourierServiceProviderCourierServiceProviderFK
        {
            get
            {
                if(this.CourierServiceProviderFK >= 1)
                    return _CourierServiceProviderCourierServiceProviderFK ?? (_CourierServiceProviderCourierServiceProviderFK = DTO.CourierServiceProvider_X(@"EntryID" + this.CourierServiceProviderFK.ToString()).FirstOrDefault());
                return null;
            }
        }
        CourierServiceProvider _CourierServiceProviderCourierServiceProviderFK;
        #endif

        #if REPEAT // built in CourierAgent.Mapped.cs
        [InverseProperty("CourierAgentAgentRoleFKs")]
        [ForeignKey("AgentRoleFK")]
        public virtual AgentRole AgentRoleAgentRoleFK
        {
            get
            {
                if(this.AgentRoleFK != null)
                    return _AgentRoleAgentRoleFK ?? (_AgentRoleAgentRoleFK = DTO.AgentRole_X(@"EntryID" + this.AgentRoleFK.ToString()).FirstOrDefault());
                return null;
            }
        }
        AgentRole _AgentRoleAgentRoleFK;
        #endif

        #if REPEAT // built in CourierAgent.Mapped.cs
        [InverseProperty("CourierAgentCoverageTownFKs")]
        [ForeignKey("CoverageTownFK")]
        public virtual AddressTown AddressTownCoverageTownFK
        {
            get
            {
                if(this.CoverageTownFK != null)
                    return _AddressTownCoverageTownFK ?? (_AddressTownCoverageTownFK = DTO.AddressTown_X(@"EntryID" + this.CoverageTownFK.ToString()).FirstOrDefault());
                return null;
            }
        }
        AddressTown _AddressTownCoverageTownFK;
        #endif

        #if REPEAT // built in CourierAgent.Mapped.cs
        [InverseProperty("CourierAgentCourierCustomerFKs")]
        [ForeignKey("CourierCustomerFK")]
        public virtual CourierCustomer CourierCustomerCourierCustomerFK
        {
            get
            {
                if(this.CourierCustomerFK != null)
                    return _CourierCustomerCourierCustomerFK ?? (_CourierCustomerCourierCustomerFK = DTO.CourierCustomer_X(@"EntryID" + this.CourierCustomerFK.ToString()).FirstOrDefault());
                return null;
            }
        }
        CourierCustomer _CourierCustomerCourierCustomerFK;
        #endif

        /// <summary>
        /// To get iRow1 to iRow2 filtered by search and orderBy.
        /// </summary>
        /// <param name="search">String</param>
        /// <param name="pageNo">int</param>
        /// <param name="pageSize">int</param>
        /// <returns></returns>
        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            return _SysDataSP + @"X " +
            @"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
            @"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
            @"@Search=" + Utils.valNull(search) + "," +
            @"@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "," +
            @"@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return _SysDataSP + @"X " +
            @"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
            @"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
            @"@Search=" + Utils.valNull(search) + "," +
            @"@EntryIDFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return _SysDataSP + @"X " +
            @"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
            @"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
            @"@Search=" + Utils.valNull(search) + "," +
            @"@EntryIDLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return _SysDataSP + @"X " +
            @"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
            @"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
            @"@Search=" + Utils.valNull(search) + "," +
            @"@EntryIDPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return _SysDataSP + @"X " +
            @"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
            @"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
            @"@Search=" + Utils.valNull(search) + "," +
            @"@EntryIDNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public DateTime? AgreedStartDate { get; set; }
        public decimal? BackloadInvRate { get; set; }
        public decimal? BackloadPenaltyRate { get; set; }
        public string CompanyRegistrationNumber { get; set; }
        public DateTime? ComplianceExpiryDate { get; set; }
        public DateTime? ComplianceSubmissionDate { get; set; }
        public string CourierAgentAddress { get; set; }
        public string CourierAgentEmail { get; set; }
        public string CourierAgentName { get; set; }
        public string CourierAgentNotes { get; set; }
        public string CourierAgentReference { get; set; }
        public int? CourierAgentRunsheetTypeCourierAgentRunsheetTypeFK { get; set; }
        public int? CourierAgentRunsheetTypeFK { get; set; }
        public int? CourierAgentStatusCourierAgentStatusFK { get; set; }
        public int? CourierAgentStatusFK { get; set; }
        public int? CourierAgentTypeCourierAgentTypeFK { get; set; }
        public int? CourierAgentTypeFK { get; set; }
        public int? CourierAgentVehicleTypeCourierAgentVehicleTypeFK { get; set; }
        public int? CourierAgentVehicleTypeFK { get; set; }
        public string CourierAgentWorkAddress { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateModified { get; set; }
        public DateTime? DriverLicenceExpirationDate { get; set; }
        public string DriverLicenceNotes { get; set; }
        public string DriverLicenceNumber { get; set; }
        public int? GradeFK { get; set; }
        public int? GradeGradeFK { get; set; }
        public int? ImmediateDNSFromTimeFK { get; set; }
        public int? ImmediateDNSToTimeFK { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public int? ModifiedBy { get; set; }
        public int? NormalDNSFromFK { get; set; }
        public int? NormalDNSToFK { get; set; }
        public int? PostId { get; set; }
        public DateTime? ProofOfAddressDate { get; set; }
        public string SwapSelectedAddress { get; set; }
        public string _Description { get; set; }
        public decimal? BackloadValue { get; set; }
        public int? ConfirmationDays { get; set; }
        public string CourierAgentPostcode { get; set; }
        public string CourierAgentWorkPostcode { get; set; }
        public decimal? GradePercentage { get; set; }
        public string AverageDeliveryTimeMins { get; set; }
        public string CollectionDelay { get; set; }
        public string ConfirmationRadioOption { get; set; }
        public string CourierAgentCityCountyFreeTxt { get; set; }
        public string CourierAgentFax { get; set; }
        public string CourierAgentTel { get; set; }
        public string CourierAgentWeb { get; set; }
        public string CourierAgentWorkCityCountyFreeTxt { get; set; }
        public string DeliveryDelay { get; set; }
        public string MinedCalculation { get; set; }
        public string MultipleHopAnchorOption { get; set; }
        public string VatRegistration { get; set; }
        public string VehicleLicenceExpirationDate1 { get; set; }
        public string VehicleLicenceExpirationDate2 { get; set; }
        public string VehicleLicenceExpirationDate3 { get; set; }
        public string VehicleLicenceNotes1 { get; set; }
        public string VehicleLicenceNotes2 { get; set; }
        public string VehicleLicenceNotes3 { get; set; }
        public string VehicleRegNumber1 { get; set; }
        public string VehicleRegNumber2 { get; set; }
        public string VehicleRegNumber3 { get; set; }
    }
}
