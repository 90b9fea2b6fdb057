using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using U = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbPropertyInsurance", Schema = "dbo")]
    public partial class PropertyInsurance
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Column(@"PropertyInsuranceId", TypeName = "int")]
        [Display(Name = "PropertyInsuranceId")]
        public int EntryID { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Required(ErrorMessage = "is required.")]
        [Column(@"AddressLocationFK", TypeName = "int")]
        [Display(Name = "AddressLocationFK")]
        public int AddressLocationFK { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Required(ErrorMessage = "is required.")]
        [Column(@"PropertyOwnerFK", TypeName = "int")]
        [Display(Name = "PropertyOwnerFK")]
        public int PropertyOwnerFK { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Column(@"BilledCustomerFK", TypeName = "int")]
        [Display(Name = "BilledCustomerFK")]
        public int? BilledCustomerFK { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Required(ErrorMessage = "is required.")]
        [Column(@"InsuranceCompany", TypeName = "int")]
        [Display(Name = "InsuranceCompany")]
        public int InsuranceCompany { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Required(ErrorMessage = "is required.")]
        [Column(@"PropertyInsuranceTypeFK", TypeName = "int")]
        [Display(Name = "PropertyInsuranceTypeFK")]
        public int PropertyInsuranceTypeFK { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Required(ErrorMessage = "is required.")]
        [Column(@"CoverageStartDate", TypeName = "datetime")]
        [Display(Name = "CoverageStartDate")]
        public DateTime CoverageStartDate { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Required(ErrorMessage = "is required.")]
        [Column(@"CoverageExpiryDate", TypeName = "datetime")]
        [Display(Name = "CoverageExpiryDate")]
        public DateTime CoverageExpiryDate { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Required(ErrorMessage = "is required.")]
        [Column(@"InsuranceRef", TypeName = "nvarchar(50)")]
        [Display(Name = "InsuranceRef")]
        public string InsuranceRef { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Column(@"BillDetailsFK", TypeName = "int")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Column(@"CreatedBy", TypeName = "int")]
        [Display(Name = "CreatedBy")]
        public int? CreatedBy { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Column(@"CreatedOn", TypeName = "datetime")]
        [Display(Name = "CreatedOn")]
        public DateTime? CreatedOn { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Column(@"UpdatedBy", TypeName = "int")]
        [Display(Name = "UpdatedBy")]
        public int? UpdatedBy { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Column(@"UpdatedOn", TypeName = "datetime")]
        [Display(Name = "UpdatedOn")]
        public DateTime? UpdatedOn { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Required(ErrorMessage = "is required.")]
        [Column(@"IsDeleted", TypeName = "bit")]
        [Display(Name = "IsDeleted")]
        public bool IsDeleted { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Required(ErrorMessage = "is required.")]
        [Column(@"SysRowVersion", TypeName = "bigint")]
        [Display(Name = "SysRowVersion")]
        public long SysRowVersion { get; set; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Required(ErrorMessage = "is required.")]
        [Column(@"SysRef", TypeName = "nvarchar(50)")]
        [Display(Name = "SysRef")]
        public string SysRef { get; set; }

        private AddressLocation addressLocationAddressLocationFK;
        private Customer customerPropertyOwnerFK;
        private Customer customerBilledCustomerFK;
        private LicensedCustomer licensedCustomerInsuranceCompany;
        private PropertyInsuranceType propertyInsuranceTypePropertyInsuranceTypeFK;
        private BillDetails billDetailsBillDetailsFK;

        public string _ModelName
        {
            get { return "PropertyInsurance"; }
        }

        public string _TableName
        {
            get { return "tbPropertyInsurance"; }
        }

        public string _SelectSQL
        {
            get { return "dbo.tbPropertyInsurance"; }
        }


        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'", "%20")
                       .Replace("-", "%2D")
                       .Replace("&nbsp;", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                   .Replace("'", "%20")
                   .Replace("-", "%2D")
                   .Replace(",null", ",\"\"")
                   .Replace("null,", "%uF,")
                   .Replace("null", "%uF");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                   + (EntryID < 1 ? "&EntryID=" : "&EntryID='" + EntryID.ToString() + "'")
                   + (AddressLocationFK < 1 ? "" : withParents ? "&AddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&AddressLocationFK_x=" : "&AddressLocationFK='" + AddressLocationFK.ToString() + "'")
                   + (PropertyOwnerFK < 1 ? "" : withParents ? "&PropertyOwnerFK=" + CustomerPropertyOwnerFK.ToStringUrlParameters(withParents) + "&PropertyOwnerFK_x=" : "&PropertyOwnerFK='" + PropertyOwnerFK.ToString() + "'")
                   + (BilledCustomerFK == null ? "" : withParents ? "&BilledCustomerFK=" + CustomerBilledCustomerFK.ToStringUrlParameters(withParents) + "&BilledCustomerFK_x=" : "&BilledCustomerFK='" + BilledCustomerFK.ToString() + "'")
                   + (InsuranceCompany < 1 ? "" : withParents ? "&InsuranceCompany=" + LicensedCustomerInsuranceCompany.ToStringUrlParameters(withParents) + "&InsuranceCompany_x=" : "&InsuranceCompany='" + InsuranceCompany.ToString() + "'")
                   + (PropertyInsuranceTypeFK < 1 ? "" : withParents ? "&PropertyInsuranceTypeFK=" + PropertyInsuranceTypePropertyInsuranceTypeFK.ToStringUrlParameters(withParents) + "&PropertyInsuranceTypeFK_x=" : "&PropertyInsuranceTypeFK='" + PropertyInsuranceTypeFK.ToString() + "'")
                   + "&CoverageStartDate='" + CoverageStartDate.ToString() + "'"
                   + "&CoverageExpiryDate='" + CoverageExpiryDate.ToString() + "'"
                   + (string.IsNullOrEmpty(InsuranceRef) ? "&InsuranceRef=" : "&InsuranceRef='" + InsuranceRef + "'")
                   + (BillDetailsFK == null ? "" : withParents ? "&BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&BillDetailsFK_x=" : "&BillDetailsFK='" + BillDetailsFK.ToString() + "'")
                   + (CreatedBy == null ? "&CreatedBy=" : "&CreatedBy='" + CreatedBy.ToString() + "'")
                   + (CreatedOn == null ? "&CreatedOn=" : "&CreatedOn='" + CreatedOn.ToString() + "'")
                   + (UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy='" + UpdatedBy.ToString() + "'")
                   + (UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn='" + UpdatedOn.ToString() + "'")
                   + "&IsDeleted='" + IsDeleted
                   + "'&SysRowVersion='" + SysRowVersion.ToString() + "'"
                   + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef='" + SysRef + "'")
                   + "&";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                       .Replace("&", "")
                       .Replace("&", "")
                       .Replace("amp;", "");
        }

        public virtual async Task<ICollection<JobBuildingInsurance>> JobBuildingInsurancePropertyInsuranceFKs(string sqlFilter = "")
        {
            return DTO.JobBuildingInsurance(await MyCode.Utils.V("SELECT * FROM [dbo].[tbJobBuildingInsurance] WHERE PropertyInsuranceFK = @PropertyInsuranceFK " + sqlFilter, new System.Data.SqlClient.SqlParameter("@PropertyInsuranceFK", EntryID)));
        }

        [ForeignKey("AddressLocationFK")]
        [InverseProperty("PropertyInsuranceAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get { return AddressLocationFK < 1 ? null : addressLocationAddressLocationFK ?? (addressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK).FirstOrDefault()); }
        }

        [ForeignKey("PropertyOwnerFK")]
        [InverseProperty("PropertyInsurancePropertyOwnerFKs")]
        public virtual Customer CustomerPropertyOwnerFK
        {
            get { return PropertyOwnerFK < 1 ? null : customerPropertyOwnerFK ?? (customerPropertyOwnerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + PropertyOwnerFK).FirstOrDefault()); }
        }
        [InverseProperty("PropertyInsuranceBilledCustomerFKs")]
        [ForeignKey("BilledCustomerFK")]
        public virtual Customer CustomerBilledCustomerFK
        {
            get { return BilledCustomerFK == null ? null : customerBilledCustomerFK ?? (customerBilledCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + BilledCustomerFK).FirstOrDefault()); }
        }
        [InverseProperty("PropertyInsuranceInsuranceCompanys")]
        [ForeignKey("InsuranceCompany")]
        public virtual LicensedCustomer LicensedCustomerInsuranceCompany
        {
            get { return InsuranceCompany < 1 ? null : licensedCustomerInsuranceCompany ?? (licensedCustomerInsuranceCompany = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID=" + InsuranceCompany).FirstOrDefault()); }
        }
        [ForeignKey("PropertyInsuranceTypeFK")]
        [InverseProperty("PropertyInsurancePropertyInsuranceTypeFKs")]
        public virtual PropertyInsuranceType PropertyInsuranceTypePropertyInsuranceTypeFK
        {
            get { return PropertyInsuranceTypeFK < 1 ? null : propertyInsuranceTypePropertyInsuranceTypeFK ?? (propertyInsuranceTypePropertyInsuranceTypeFK = DTO.PropertyInsuranceType_X("SELECT * FROM tbPropertyInsuranceType WHERE EntryID=" + PropertyInsuranceTypeFK).FirstOrDefault()); }
        }
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("PropertyInsuranceBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get { return BillDetailsFK == null ? null : billDetailsBillDetailsFK ?? (billDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK).FirstOrDefault()); }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT " + SysDataSP +
            " FROM dbo.UDF_PropertyInsurance_Select(" +
            U.GetSessionValue(Sessions.UserEntryID) + ", " +
            U.SingleQuotesExceptNull(U.GetSessionValue(Sessions.SessionID)) + ", " +
            U.valNull(search) + ") " +
            "ORDER BY 1 OFFSET " + ((pageNo - 1) * pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture) +
            " ROWS FETCH NEXT " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS ONLY";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT " + SysDataSP +
            " FROM dbo.UDF_PropertyInsurance_Select(" +
            U.GetSessionValue(Sessions.UserEntryID) + ", " +
            U.SingleQuotesExceptNull(U.GetSessionValue(Sessions.SessionID)) + ", " +
            U.valNull(search) +
            ") ORDER BY 1 OFFSET 0 ROWS FETCH NEXT " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS ONLY";
        }
        public static string RowLast(int id, string search = "")
        {
            return "SELECT " + SysDataSP +
            " FROM dbo.UDF_PropertyInsurance_Select(" +
            U.GetSessionValue(Sessions.UserEntryID) + ", " +
            U.SingleQuotesExceptNull(U.GetSessionValue(Sessions.SessionID)) + ", " +
            U.valNull(search) +
            ") ORDER BY 1 OFFSET " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT " + SysDataSP +
            " FROM dbo.UDF_PropertyInsurance_Select(" +
            U.GetSessionValue(Sessions.UserEntryID) + ", " +
            U.SingleQuotesExceptNull(U.GetSessionValue(Sessions.SessionID)) + ", " +
            U.valNull(search) +
            ") ORDER BY 1 OFFSET " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS";
        }
        public static string RowNext(int id, string search = "")
        {
            return "SELECT " + SysDataSP +
            " FROM dbo.UDF_PropertyInsurance_Select(" +
            U.GetSessionValue(Sessions.UserEntryID) + ", " +
            U.SingleQuotesExceptNull(U.GetSessionValue(Sessions.SessionID)) + ", " +
            U.valNull(search) +
            ") ORDER BY 1 OFFSET " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // Connection string of the database the row was read from (set by PropertyInsuranceType.cs).
        [NotMapped]
        public string StringConnection { get; set; }
        // Columns BusinessLogic.Project-PropertyInsurance.cs reads on PropertyInsurance.
        public string AgencyAddressCity { get; set; }
        public string AgencyAddressLine1 { get; set; }
        public string AgencyAddressLine2 { get; set; }
        public string AgencyAddressLine3 { get; set; }
        public string AgencyAddressState { get; set; }
        public string AgencyAddressZipCode { get; set; }
        public string AgencyCustomerID { get; set; }
        public string AgencyEmailAddress { get; set; }
        public string AgencyName { get; set; }
        public string AgencyPhone1Number { get; set; }
        public string AgencyPhone2Number { get; set; }
        public string AgencyPhone3Number { get; set; }
        public string CampaignName { get; set; }
        public string CarrierAddressCity { get; set; }
        public string CarrierAddressCountry { get; set; }
        public string CarrierAddressLine1 { get; set; }
        public string CarrierAddressLine2 { get; set; }
        public string CarrierAddressLine3 { get; set; }
        public string CarrierAddressState { get; set; }
        public string CarrierAddressZipCode { get; set; }
        public string CarrierCode { get; set; }
        public string CarrierDBAName { get; set; }
        public string CarrierEmailAddress { get; set; }
        public string CarrierFaxNumber { get; set; }
        public string CarrierName { get; set; }
        public string CarrierPhoneNumber { get; set; }
        public DateTime? CurrentDate { get; set; }
        public string FaxNumber { get; set; }
        public string InsuranceAdditionalNamedInsured { get; set; }
        public string InsuranceCompanyName { get; set; }
        public string InsuranceCompanyPolicyNumber { get; set; }
        public string InsuranceFirstNamedInsured { get; set; }
        public string Modified { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string NamedInsuredAttorneyAddressCity { get; set; }
        public string NamedInsuredAttorneyAddressCountry { get; set; }
        public string NamedInsuredAttorneyAddressLine1 { get; set; }
        public string NamedInsuredAttorneyAddressLine2 { get; set; }
        public string NamedInsuredAttorneyAddressLine3 { get; set; }
        public string NamedInsuredAttorneyAddressState { get; set; }
        public string NamedInsuredAttorneyAddressZipCode { get; set; }
        public string NamedInsuredAttorneyEmailAddress { get; set; }
        public string NamedInsuredAttorneyPhoneNumber { get; set; }
        public decimal? NumberOfProblems { get; set; }
        public string Problem { get; set; }
        public string Rater { get; set; }
    }

    public partial class PropertyInsurance_Search
    {
        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? AddressLocationFK_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? AddressLocationFK_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? PropertyOwnerFK_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? PropertyOwnerFK_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? BilledCustomerFK_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? BilledCustomerFK_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? InsuranceCompany_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? InsuranceCompany_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? PropertyInsuranceTypeFK_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? PropertyInsuranceTypeFK_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? CoverageStartDate_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? CoverageStartDate_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? CoverageExpiryDate_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DateTime? CoverageExpiryDate_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string InsuranceRef_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string InsuranceRef_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? BillDetailsFK_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyInsurance_Search.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int? BillDetailsFK_2 { get; set; }
        #endif


        public PropertyInsurance_Search() { }

        #if REPEAT // built in PropertyInsurance_Search.cs
        public string Search()
        {
            return ("SELECT " + SysDataSP +
                " FROM dbo.UDF_PropertyInsurance_Select(" +
                U.GetSessionValue(Sessions.UserEntryID) + ", " +
                U.SingleQuotesExceptNull(U.GetSessionValue(Sessions.SessionID)) + ", " +
                U.valNull("") + ") WHERE 1 = 1" +
                (EntryID_1 == null ? "" : " AND EntryID >= " + U.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " AND EntryID <= " + U.valNull(EntryID_2.ToString(), true)) +
                (AddressLocationFK_1 == null ? "" : " AND AddressLocationFK >= " + U.valNull(AddressLocationFK_1.ToString(), true)) +
                (AddressLocationFK_2 == null ? "" : " AND AddressLocationFK <= " + U.valNull(AddressLocationFK_2.ToString(), true)) +
                (PropertyOwnerFK_1 == null ? "" : " AND PropertyOwnerFK >= " + U.valNull(PropertyOwnerFK_1.ToString(), true)) +
                (PropertyOwnerFK_2 == null ? "" : " AND PropertyOwnerFK <= " + U.valNull(PropertyOwnerFK_2.ToString(), true)) +
                (BilledCustomerFK_1 == null ? "" : " AND BilledCustomerFK >= " + U.valNull(BilledCustomerFK_1.ToString(), true)) +
                (BilledCustomerFK_2 == null ? "" : " AND BilledCustomerFK <= " + U.valNull(BilledCustomerFK_2.ToString(), true)) +
                (InsuranceCompany_1 == null ? "" : " AND InsuranceCompany >= " + U.valNull(InsuranceCompany_1.ToString(), true)) +
                (InsuranceCompany_2 == null ? "" : " AND InsuranceCompany <= " + U.valNull(InsuranceCompany_2.ToString(), true)) +
                (PropertyInsuranceTypeFK_1 == null ? "" : " AND PropertyInsuranceTypeFK >= " + U.valNull(PropertyInsuranceTypeFK_1.ToString(), true)) +
                (PropertyInsuranceTypeFK_2 == null ? "" : " AND PropertyInsuranceTypeFK <= " + U.valNull(PropertyInsuranceTypeFK_2.ToString(), true)) +
                (CoverageStartDate_1 == null ? "" : " AND CoverageStartDate >= " + U.valNull(U.ToDateString(CoverageStartDate_1))) +
                (CoverageStartDate_2 == null ? "" : " AND CoverageStartDate <= " + U.valNull(U.ToDateString(CoverageStartDate_2))) +
                (CoverageExpiryDate_1 == null ? "" : " AND CoverageExpiryDate >= " + U.valNull(U.ToDateString(CoverageExpiryDate_1))) +
                (CoverageExpiryDate_2 == null ? "" : " AND CoverageExpiryDate <= " + U.valNull(U.ToDateString(CoverageExpiryDate_2))) +
                (InsuranceRef_1 == null ? "" : " AND InsuranceRef = " + U.valNull(InsuranceRef_1, false)) +
                (BillDetailsFK_1 == null ? "" : " AND BillDetailsFK >= " + U.valNull(BillDetailsFK_1.ToString(), true)) +
                (BillDetailsFK_2 == null ? "" : " AND BillDetailsFK <= " + U.valNull(BillDetailsFK_2.ToString(), true)));
        }
        #endif
    }
}
