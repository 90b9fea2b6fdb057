using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    [Table("tbLicensedCustomer", Schema = "dbo")]
    public partial class LicensedCustomer
    {
        private int _EntryID;
        private int _CustomerFK;
        private int _LicensedActivityTypeFK;
        private Nullable<int> _ActivityLocationFK;
        private string _LicenseID;
        private string _Notes;
        private Nullable<int> _CreatedBy;
        private Nullable<DateTime> _CreatedOn;
        private Nullable<int> _UpdatedBy;
        private Nullable<DateTime> _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private DateTime _StartDate;
        private Nullable<DateTime> _EndDate;
        private Customer _CustomerCustomerFK;
        private LicensedActivityType _LicensedActivityTypeLicensedActivityTypeFK;
        private AddressTown _AddressTownActivityLocationFK;

        public LicensedCustomer()
        {
        }
        #region Primitive Properties

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("CustomerCustomerFK")]
        [Display(Name = "Customer")]
        public int CustomerFK
        {
            get { return _CustomerFK; }
            set { _CustomerFK = value; }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Licensed Activity Type")]
        [Required]
        public int LicensedActivityTypeFK
        {
            get { return _LicensedActivityTypeFK; }
            set { _LicensedActivityTypeFK = value; }
        }
        [Display(Name = "Activity Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ActivityLocationFK
        {
            get { return _ActivityLocationFK; }
            set { _ActivityLocationFK = value; }
        }
        [Display(Name = "License ID")]
        [MaxLength(150)]
        public string LicenseID
        {
            get { return _LicenseID; }
            set { _LicenseID = value; }
        }
        [MaxLength(800)]
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Start Date")]
        [DataType(DataType.Date)]
        [Required]
        public DateTime StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "End Date")]
        public Nullable<DateTime> EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }

        #endregion
        #if REPEAT // built in LicensedCustomer.cs
        public string _ModelName { get { return OTWB.B(482013); } }
        public string _TableName { get { return OTWB.B(482046); } }
        public string _SelectSQL { get { return OTWB.B(482083); } }
        #endif
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }
        #if REPEAT // built in LicensedCustomer.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) + (CustomerFK < 1 ? "" : withParents ? OTWB.B(182231) + CustomerCustomerFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(182200) + CustomerFK.ToString() + OTWB.B(6461)) + (LicensedActivityTypeFK < 1 ? "" : withParents ? OTWB.B(481169) + LicensedActivityTypeLicensedActivityTypeFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(481114) + LicensedActivityTypeFK.ToString() + OTWB.B(6461)) + (!ActivityLocationFK.HasValue ? "" : withParents ? OTWB.B(482205) + AddressTownActivityLocationFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(482158) + ActivityLocationFK.ToString() + OTWB.B(6461)) + (string.IsNullOrEmpty(LicenseID) ? OTWB.B(482281) : OTWB.B(482252) + LicenseID + OTWB.B(6461)) + (string.IsNullOrEmpty(Notes) ? OTWB.B(15845) : OTWB.B(15824) + Notes + OTWB.B(6461)) + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted + OTWB.B(16137) + SysRowVersion + OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) + OTWB.B(194863) + StartDate + OTWB.B(6461) + (!EndDate.HasValue ? OTWB.B(194917) : OTWB.B(194892) + EndDate + OTWB.B(6461)) + OTWB.B(16224);
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        #region AssociationMethods
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Affidavit>> AffidavitCommissionerForOaths(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.Affidavit(OTWB.B(4079466) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApplicantCounsel>> ApplicantCounselCounselFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.ApplicantCounsel(OTWB.B(4079589) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BailRequest>> BailRequestRequestingCounsels(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.BailRequest(OTWB.B(334257) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BoreHole>> BoreHoleDrilledByFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.BoreHole(OTWB.B(334259) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CacNameReservationAppn>> CacNameReservationAppnApplicantFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.CacNameReservationAppn(OTWB.B(4079934) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CacRegistrationAppn>> CacRegistrationAppnApplicantFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.CacRegistrationAppn(OTWB.B(334265) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Contract>> ContractCertifiedBys(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.Contract(OTWB.B(4080195) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CourtFiling>> CourtFilingCertifiedBys(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.CourtFiling(OTWB.B(334269) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CustomerTaxAgent>> CustomerTaxAgentTaxAgentFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.CustomerTaxAgent(OTWB.B(4080411) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DefendantCounsel>> DefendantCounselCounselFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.DefendantCounsel(OTWB.B(4080530) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<LicenseApplication>> LicenseApplicationLicensedCustomerFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.LicenseApplication(OTWB.B(4080647) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<LocationServiceProvider>> LocationServiceProviderServiceProviderFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.LocationServiceProvider(OTWB.B(4080787) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PropertyInsurance>> PropertyInsuranceInsuranceCompanys(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.PropertyInsurance(OTWB.B(4080935) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TaxAuditTeamAgent>> TaxAuditTeamAgentAgents(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.TaxAuditTeamAgent(OTWB.B(4081069) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TelecomMast>> TelecomMastErectedByFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.TelecomMast(OTWB.B(334282) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleInspection>> VehicleInspectionInspectionGarages(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; }

            var list = await DTO.VehicleInspection(OTWB.B(4081291) + EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return list;
        }

        #endregion

        #region ParentMethods
        [InverseProperty("LicensedCustomerCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                return CustomerFK < 1 ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X(OTWB.B(182262) + CustomerFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("LicensedActivityTypeFK")]
        [InverseProperty("LicensedCustomerLicensedActivityTypeFKs")]
        public virtual LicensedActivityType LicensedActivityTypeLicensedActivityTypeFK
        {
            get
            {
                return LicensedActivityTypeFK < 1 ? null : _LicensedActivityTypeLicensedActivityTypeFK ?? (_LicensedActivityTypeLicensedActivityTypeFK = DTO.LicensedActivityType_X(OTWB.B(372755) + LicensedActivityTypeFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("ActivityLocationFK")]
        [InverseProperty("LicensedCustomerActivityLocationFKs")]
        public virtual AddressTown AddressTownActivityLocationFK
        {
            get
            {
                return !ActivityLocationFK.HasValue ? null : _AddressTownActivityLocationFK ?? (_AddressTownActivityLocationFK = DTO.AddressTown_X(OTWB.B(208693) + ActivityLocationFK.ToString()).FirstOrDefault());
            }
        }

        #endregion

        public static string SysDataSP { private get; set; } = OTWB.B(482312);
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns BusinessLogic.LicenseApplicationOfficers-LicensedCustomer.cs reads on LicensedCustomer.
        public string ContactEmail { get; set; }
        public string ContactPerson { get; set; }
        public string ContactPhone { get; set; }
        public string CustomerNumber { get; set; }
        public string Inactive { get; set; }
        public string Name { get; set; }
        public string PostalAddress { get; set; }
        public string ProductionStatusFK { get; set; }
        public string RegistrationNumber { get; set; }
        public string RegistrationTypeFK { get; set; }
        public string VatRegistrationNumber { get; set; }
    }
}
