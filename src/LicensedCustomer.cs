namespace ErpWeb.Services.Models
{
	#region Using Statements    
	using System;
	using System.Linq;
	using System.Data.Common;
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq.Expressions;
	using System.Web.Mvc;
	using System.Web;
	using System.Threading.Tasks;
	using System.Data.SqlClient;

	using System.ComponentModel.DataAnnotations.Schema;
	using global::ErpWeb.Services.MyCode;
	#endregion    
    #if REPEAT // built in LicensedCustomer.Mapped.cs
    [Table("tbLicensedCustomer", Schema = "dbo")]
    #endif
    public partial class LicensedCustomer 
    {

        #region Client Data Layer

        #region ToString
		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public override string ToString()
        {
            return ToStringUrlParameters().Replace("filter_operator_fk", "op").Replace("filter_operatorString", "opn").Replace("&", "~");
        }
		#endif
        
		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("filter_operator_fk", "op").Replace("filter_operatorString", "opn").Replace("filter_dummyID", "opr").Replace("&", "~").Replace("=", ":");
        }
		#endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            var result =
                new string[]
                {
                    "opn",
                    EntryID < 1 ? "~i:0'unknown'~p:2" : "~i:" + EntryID + "&",
                    CustomerFK < 1 ? "" : withParents ? "customer_fk_0:" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "~op:1&" : "customer_fk:" + CustomerFK + "&",
                    LicensedActivityTypeFK < 1 ? "..." : withParents ? "licensed_activity_type_fk_1:" + LicensedActivityTypeLicensedActivityTypeFK.ToStringUrlParameters(withParents) + "~op:1&" : "licensed_activity_type_fk:" + LicensedActivityTypeFK + "&",
                    !ActivityLocationFK.HasValue ? "..." : withParents ? "activity_location_fk_2:" + AddressTownActivityLocationFK.ToStringUrlParameters(withParents) + "~op:1&" : "activity_location_fk:" + ActivityLocationFK + "&",
                    string.IsNullOrEmpty(LicenseID) ? "x~ic:0" : "license_id:'" + LicenseID + "&",
                    string.IsNullOrEmpty(Notes) ? "..." : "notes:'" + Notes + "&",
                    !CreatedBy.HasValue ? "xy...." : "created_by:" + CreatedBy + "&",
                    !CreatedOn.HasValue ? "xyz..." : "created_on:'" + CreatedOn + "&",
                    !UpdatedBy.HasValue ? "...y...." : "updated_by:" + UpdatedBy + "&",
                    !UpdatedOn.HasValue ? "...yz..." : "updated_on:'" + UpdatedOn + "&",
                    "is_deleted:",
                    IsDeleted.ToString(),
                    "&sys_row_version:",
                    SysRowVersion.ToString(),
                    "&",
                    string.IsNullOrEmpty(SysRef) ? "..........sys_ref~ic:C" : "sys_ref:'" + SysRef + "&",
                    "start_date:",
                    StartDate.ToString(),
					"&",
                    !EndDate.HasValue ? "end_date~mn:''" : "end_date:'" + EndDate + "&",
                    "xy"
                };
            return string.Concat(result);
        }

        #if REPEAT // built in LicensedCustomer.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("~i:0'unknown'~p:2", "").Replace("xy", "").Replace("&", "");
        }
        #endif
        #endregion

        #region Sets & Gets

        private static string _sqlText = "";

        public string _ModelName
        {
            get { return "LicensedCustomer"; }
        }
        
        public string _TableName 
        { 
            get { return "tbLicensedCustomer"; } 
        }

        public string _SelectSQL
        {
            get { return "SELECT tbLicensedCustomer.*" + " FROM viewLicensedCustomer AS tbLicensedCustomer"; }
        }

        #endregion
    
        #endregion
        #region ERP Data Layer

        #region Includes

        #if REPEAT // built in LicensedCustomer.Mapped.cs
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.Affidavit>> AffidavitCommissionerForOaths(string sqlFilter = "") => await AffidavitCommissionerForOathsDAO.AffidavitCommissionerForOaths(this, sqlFilter);
        #endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.ApplicantCounsel>> ApplicantCounselCounselFKs(string sqlFilter = "") => await ApplicantCounselCounselFKDAO.ApplicantCounselCounselFKs(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.BailRequest>> BailRequestRequestingCounsels(string sqlFilter = "") => await BailRequestRequestingCounselDAO.BailRequestRequestingCounsels(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.BoreHole>> BoreHoleDrilledByFKs(string sqlFilter = "") => await BoreHoleDrilledByFKDAO.BoreHoleDrilledByFKs(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.CacNameReservationAppn>> CacNameReservationAppnApplicantFKs(string sqlFilter = "") => await CacNameReservationAppnApplicantFKDAO.CacNameReservationAppnApplicantFKs(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.CacRegistrationAppn>> CacRegistrationAppnApplicantFKs(string sqlFilter = "") => await CacRegistrationAppnApplicantFKDAO.CacRegistrationAppnApplicantFKs(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.Contract>> ContractCertifiedBys(string sqlFilter = "") => await ContractCertifiedByDAO.ContractCertifiedBys(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.CourtFiling>> CourtFilingCertifiedBys(string sqlFilter = "") => await CourtFilingCertifiedByDAO.CourtFilingCertifiedBys(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.CustomerTaxAgent>> CustomerTaxAgentTaxAgentFKs(string sqlFilter = "") => await CustomerTaxAgentTaxAgentFKDAO.CustomerTaxAgentTaxAgentFKs(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.DefendantCounsel>> DefendantCounselCounselFKs(string sqlFilter = "") => await DefendantCounselCounselFKDAO.DefendantCounselCounselFKs(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.LicenseApplication>> LicenseApplicationLicensedCustomerFKs(string sqlFilter = "") => await LicenseApplicationLicensedCustomerFKDAO.LicenseApplicationLicensedCustomerFKs(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.LocationServiceProvider>> LocationServiceProviderServiceProviderFKs(string sqlFilter = "") => await LocationServiceProviderServiceProviderFKDAO.LocationServiceProviderServiceProviderFKs(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.PropertyInsurance>> PropertyInsuranceInsuranceCompanys(string sqlFilter = "") => await PropertyInsuranceInsuranceCompanyDAO.PropertyInsuranceInsuranceCompanys(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.TaxAuditTeamAgent>> TaxAuditTeamAgentAgents(string sqlFilter = "") => await TaxAuditTeamAgentAgentDAO.TaxAuditTeamAgentAgents(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.TelecomMast>> TelecomMastErectedByFKs(string sqlFilter = "") => await TelecomMastErectedByFKDAO.TelecomMastErectedByFKs(this, sqlFilter);
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::ErpWeb.Services.Models.VehicleInspection>> VehicleInspectionInspectionGarages(string sqlFilter = "") => await VehicleInspectionInspectionGarageDAO.VehicleInspectionInspectionGarages(this, sqlFilter);
		#endif

		#endregion
        
        #region Children

        private global::ErpWeb.Services.Models.Customer _customer;
        private global::ErpWeb.Services.Models.LicensedActivityType _licensedActivityType;
        private global::ErpWeb.Services.Models.AddressTown _activityLocation;

        #if REPEAT // built in LicensedCustomer.Mapped.cs
        [ForeignKey("CustomerFK")]
		[global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("LicensedCustomerCustomerFKs")]
		public virtual Customer CustomerCustomerFK => CustomerFK >= 1 ? _customer ?? (_customer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault()) : null;
        #endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		[ForeignKey("LicensedActivityTypeFK")]
		[global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("LicensedCustomerLicensedActivityTypeFKs")]
		public virtual LicensedActivityType LicensedActivityTypeLicensedActivityTypeFK => LicensedActivityTypeFK >= 1 ? _licensedActivityType ?? (_licensedActivityType = DTO.LicensedActivityType_X("SELECT * FROM tbLicensedActivityType WHERE EntryID = " + LicensedActivityTypeFK.ToString()).FirstOrDefault()) : null;
		#endif

		#if REPEAT // built in LicensedCustomer.Mapped.cs
		[ForeignKey("ActivityLocationFK")]
		[global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("LicensedCustomerActivityLocationFKs")]
		public virtual AddressTown AddressTownActivityLocationFK => ActivityLocationFK.HasValue ? _activityLocation ?? (_activityLocation = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID = " + ActivityLocationFK.ToString()).FirstOrDefault()) : null;
		#endif


        #endregion

        #if REPEAT // built in LicensedCustomer.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @A = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " , @B = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " , @R = " + Utils.valNull(search) + " , @stmtTopRows = '" + pageNo.ToString(CultureInfo.InvariantCulture) + "' , @stmtOrderBy = default , @p2 = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in LicensedCustomer.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @A = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " , @B = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " , @R = " + Utils.valNull(search) + " , @C = 'LicensedCustomer' , @S = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in LicensedCustomer.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @A = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " , @B = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " , @R = " + Utils.valNull(search) + " , @C = 'LicensedCustomer' , @S = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in LicensedCustomer.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @A = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " , @B = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " , @R = " + Utils.valNull(search) + " , @C = 'LicensedCustomer' , @S = 2 , @_ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in LicensedCustomer.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @A = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " , @B = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " , @R = " + Utils.valNull(search) + " , @C = 'LicensedCustomer' , @S = 2 , @_ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    } // Close Class
}
