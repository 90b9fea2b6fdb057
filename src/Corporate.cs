using System.Linq;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models

{
    // Corporate
    [Table("tbCorporate", Schema = "dbo")]
    public partial class Corporate
    {

        public string _ModelName { get { return "Corporate"; } }

        public string _TableName { get { return "tbCorporate"; } }

        public string _SelectSQL { get { return @"SELECT * FROM dbo.tbCorporate"; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _EntryID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _CorporateFullName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ParentFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _ShortName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _IncorpnDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal? _RCNo;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        byte? _YearEndMonth;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _AcctOfficer;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _IncorporationState;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _IncorporationTypeFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _Notes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _SysRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool _IsFromJtb;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _JtbTaxPayerNo;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _JtbAllocatedTin;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _EbsPayerID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _NameClean;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _NameCleanCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _IncorporationCountry;

        #if REPEAT // built in Corporate.Children.Births-CorporateIndustryClassification.cs
        static string SysDataSP = Config.SPTableFunPrefix + nameof(Corporate) + "_X";
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("Corporate?", "").Replace("entryID", "eid").Replace("=", ":").Replace(",", "");
        }


        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("Corporate?", "").Replace("entryID", "eid").Replace("=", ":").Replace(",", "").Replace("\t", String.Empty).Replace("\n", " ").Replace("'", "\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {

            return
                (this.EntryID < 1 ? "" : " entryID=" + this.EntryID + ",")

                + (String.IsNullOrEmpty(this.CorporateFullName) ? "" : " CorporateFullName=" + "'" +this.CorporateFullName + "'" + ",")
                + (!this.ParentFK.HasValue ? "" : withParents ? " ParentFK=" + this.CorporateParentFK.ToStringUrlParameters(withParents) + "," : " ParentFK=" + this.ParentFK.ToString() + ",") 
                + (String.IsNullOrEmpty(this.ShortName) ? "" : " ShortName=" + "'" +this.ShortName + "'" + ",")
                + (!this.IncorpnDate.HasValue ? "" : " IncorpnDate=" + "'" +this.IncorpnDate + "'" + ",") 
                + (!this.RCNo.HasValue ? "" : " RCNo=" + this.RCNo.ToString() + ",") 
                + (!this.YearEndMonth.HasValue ? "" : " YearEndMonth=" + this.YearEndMonth.ToString() + ",") 
                + (!this.AcctOfficer.HasValue ? "" : withParents ? " AcctOfficer=" + this.EmployeeAcctOfficer.ToStringUrlParameters(withParents) + "," : " AcctOfficer=" + this.AcctOfficer.ToString() + ",") 
                + (!this.IncorporationState.HasValue ? "" : withParents ? " IncorporationState=" + this.AddressStateIncorporationState.ToStringUrlParameters(withParents) + "," : " IncorporationState=" + this.IncorporationState.ToString() + ",") 
                + (!this.IncorporationTypeFK.HasValue ? "" : withParents ? " IncorporationTypeFK=" + this.IncorporationTypeIncorporationTypeFK.ToStringUrlParameters(withParents) + "," : " IncorporationTypeFK=" + this.IncorporationTypeFK.ToString() + ",") 
                + (String.IsNullOrEmpty(this.Notes) ? "" : " Notes=" + "'" +this.Notes + "'" + ",")
                + (!this.CreatedBy.HasValue ? "" : " CreatedBy=" + this.CreatedBy.ToString() + ",") 
                + (!this.CreatedOn.HasValue ? "" : " CreatedOn=" + "'" +this.CreatedOn + "'" + ",") 
                + (!this.UpdatedBy.HasValue ? "" : " UpdatedBy=" + this.UpdatedBy.ToString() + ",") 
                + (!this.UpdatedOn.HasValue ? "" : " UpdatedOn=" + "'" +this.UpdatedOn + "'" + ",") 
                + " IsDeleted=" + this.IsDeleted + ","
                + " SysRowVersion=" + this.SysRowVersion + ","
                + (String.IsNullOrEmpty(this.SysRef) ? "" : " SysRef=" + "'" +this.SysRef + "'" + ",")
                + " IsFromJtb=" + this.IsFromJtb + ","
                + (!this.JtbTaxPayerNo.HasValue ? "" : " JtbTaxPayerNo=" + this.JtbTaxPayerNo.ToString() + ",") 
                + (!this.JtbAllocatedTin.HasValue ? "" : " JtbAllocatedTin=" + this.JtbAllocatedTin.ToString() + ",") 
                + (!this.EbsPayerID.HasValue ? "" : " EbsPayerID=" + this.EbsPayerID.ToString() + ",") 
                + (String.IsNullOrEmpty(this.NameClean) ? "" : " NameClean=" + "'" +this.NameClean + "'" + ",")
                + (String.IsNullOrEmpty(this.NameCleanCode) ? "" : " NameCleanCode=" + "'" +this.NameCleanCode + "'" + ",")
                + (!this.IncorporationCountry.HasValue ? "" : withParents ? " IncorporationCountry=" + this.AddressCountryIncorporationCountry.ToStringUrlParameters(withParents) + "" : " IncorporationCountry=" + this.IncorporationCountry.ToString() + ",") 
            ;
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(",", "").Replace("Corporate?", "").Replace("=", ":");
        }

        public virtual async Task<ICollection<Births>> BirthsHospitals(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.Births_X("SELECT * FROM tbBirths WHERE Hospital = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.Births_X("SELECT * FROM tbBirths WHERE Hospital = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CacCompany>> CacCompanyCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CaseHearingAppearance>> CaseHearingAppearanceOrganisationRepresenteds(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CaseHearingAppearance_X("SELECT * FROM tbCaseHearingAppearance WHERE OrganisationRepresented = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CaseHearingAppearance_X("SELECT * FROM tbCaseHearingAppearance WHERE OrganisationRepresented = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<Corporate>> CorporateParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.Corporate_X("SELECT * FROM tbCorporate WHERE ParentFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.Corporate_X("SELECT * FROM tbCorporate WHERE ParentFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CorporateAttachment>> CorporateAttachmentCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateAttachment_X("SELECT * FROM tbCorporateAttachment WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CorporateAttachment_X("SELECT * FROM tbCorporateAttachment WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CorporateFinancial>> CorporateFinancialCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateFinancial_X("SELECT * FROM tbCorporateFinancial WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CorporateFinancial_X("SELECT * FROM tbCorporateFinancial WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CorporateGroupMembers>> CorporateGroupMembersCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateGroupMembers_X("SELECT * FROM tbCorporateGroupMembers WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CorporateGroupMembers_X("SELECT * FROM tbCorporateGroupMembers WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CorporateIdentification>> CorporateIdentificationCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateIdentification_X(" entryID IN ( SELECT CorporateFK FROM CorporateIdentification WHERE " + sqlFilter + " )");
            }
            return DTO.CorporateIdentification_X(" entryID IN ( SELECT CorporateFK FROM CorporateIdentification WHERE CorporateFK = " + this.EntryID.ToString() + " ) ");

        }

        public virtual async Task<ICollection<CorporateIdentification>> CorporateIdentificationIssuedBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateIdentification_X(" entryID IN ( SELECT IssuedBy FROM CorporateIdentification WHERE " + sqlFilter + " )");
            }
            return DTO.CorporateIdentification_X(" entryID IN ( SELECT IssuedBy FROM CorporateIdentification WHERE CorporateFK = " + this.EntryID.ToString() + " ) ");

        }

        public virtual async Task<ICollection<CorporateIndustryClassification>> CorporateIndustryClassificationCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateIndustryClassification_X("SELECT * FROM tbCorporateIndustryClassification WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CorporateIndustryClassification_X("SELECT * FROM tbCorporateIndustryClassification WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CorporateLink>> CorporateLinkCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateLink_X("SELECT * FROM tbCorporateLink WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CorporateLink_X("SELECT * FROM tbCorporateLink WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CorporateLocation>> CorporateLocationCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateLocation_X("SELECT * FROM tbCorporateLocation WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CorporateLocation_X("SELECT * FROM tbCorporateLocation WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CorporateOfficers>> CorporateOfficersCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateOfficers_X("SELECT * FROM tbCorporateOfficers WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CorporateOfficers_X("SELECT * FROM tbCorporateOfficers WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CorporateShareholders>> CorporateShareholdersCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateShareholders_X("SELECT * FROM tbCorporateShareholders WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CorporateShareholders_X("SELECT * FROM tbCorporateShareholders WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CorporateStaffing>> CorporateStaffingCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateStaffing_X("SELECT * FROM tbCorporateStaffing WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CorporateStaffing_X("SELECT * FROM tbCorporateStaffing WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CorporateTag>> CorporateTagCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateTag_X("SELECT * FROM tbCorporateTag WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CorporateTag_X("SELECT * FROM tbCorporateTag WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CorporateTaxClassification>> CorporateTaxClassificationCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CorporateTaxClassification_X("SELECT * FROM tbCorporateTaxClassification WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CorporateTaxClassification_X("SELECT * FROM tbCorporateTaxClassification WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CourseRegistration>> CourseRegistrationCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CourseRegistration_X("SELECT * FROM tbCourseRegistration WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CourseRegistration_X("SELECT * FROM tbCourseRegistration WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<Court>> CourtCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.Court_X("SELECT * FROM tbCourt WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.Court_X("SELECT * FROM tbCourt WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CrimeReporting>> CrimeReportingPoliceStationReportedTos(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CrimeReporting_X("SELECT * FROM tbCrimeReporting WHERE PoliceStationReportedTo = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CrimeReporting_X("SELECT * FROM tbCrimeReporting WHERE PoliceStationReportedTo = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<Customer>> CustomerCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.Customer_X("SELECT * FROM tbCustomer WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.Customer_X("SELECT * FROM tbCustomer WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<CustomerIdentification>> CustomerIdentificationCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.CustomerIdentification_X("SELECT * FROM tbCustomerIdentification WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.CustomerIdentification_X("SELECT * FROM tbCustomerIdentification WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<Deaths>> DeathsHospitals(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.Deaths_X("SELECT * FROM tbDeaths WHERE Hospital = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.Deaths_X("SELECT * FROM tbDeaths WHERE Hospital = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<Department>> DepartmentCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.Department_X("SELECT * FROM tbDepartment WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.Department_X("SELECT * FROM tbDepartment WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<DrivingLicense>> DrivingLicenseDrivingSchoolFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE DrivingSchoolFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE DrivingSchoolFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<DrivingLicenseAppn>> DrivingLicenseAppnDrivingSchoolFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.DrivingLicenseAppn_X("SELECT * FROM tbDrivingLicenseAppn WHERE DrivingSchoolFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.DrivingLicenseAppn_X("SELECT * FROM tbDrivingLicenseAppn WHERE DrivingSchoolFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<DuplicatedCorporate>> DuplicatedCorporateDuplicatedCorporateNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.DuplicatedCorporate_X("SELECT * FROM tbDuplicatedCorporate WHERE DuplicatedCorporateNameFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.DuplicatedCorporate_X("SELECT * FROM tbDuplicatedCorporate WHERE DuplicatedCorporateNameFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<DuplicatedCorporate>> DuplicatedCorporateCorrectedCorporateNameFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.DuplicatedCorporate_X("SELECT * FROM tbDuplicatedCorporate WHERE CorrectedCorporateNameFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.DuplicatedCorporate_X("SELECT * FROM tbDuplicatedCorporate WHERE CorrectedCorporateNameFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<Employee>> EmployeeEmployerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.Employee_X("SELECT * FROM tbEmployee WHERE EmployerFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.Employee_X("SELECT * FROM tbEmployee WHERE EmployerFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<EmployeePencom>> EmployeePencomPencomManagerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.EmployeePencom_X("SELECT * FROM tbEmployeePencom WHERE PencomManagerFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.EmployeePencom_X("SELECT * FROM tbEmployeePencom WHERE PencomManagerFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<EmployeePreviousWorkHistory>> EmployeePreviousWorkHistoryCompanys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.EmployeePreviousWorkHistory_X("SELECT * FROM tbEmployeePreviousWorkHistory WHERE Company = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.EmployeePreviousWorkHistory_X("SELECT * FROM tbEmployeePreviousWorkHistory WHERE Company = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<EngineType>> EngineTypeBuiltBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.EngineType_X("SELECT * FROM tbEngineType WHERE BuiltBy = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.EngineType_X("SELECT * FROM tbEngineType WHERE BuiltBy = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<FuelSupplier>> FuelSupplierCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.FuelSupplier_X("SELECT * FROM tbFuelSupplier WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.FuelSupplier_X("SELECT * FROM tbFuelSupplier WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<Hospital>> HospitalCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.Hospital_X("SELECT * FROM Hospital WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.Hospital_X("SELECT * FROM Hospital WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<HotelRating>> HotelRatingRatedBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.HotelRating_X("SELECT * FROM tbHotelRating WHERE RatedBy = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.HotelRating_X("SELECT * FROM tbHotelRating WHERE RatedBy = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<JobAirfare>> JobAirfareAirlineFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.JobAirfare_X("SELECT * FROM tbJobAirfare WHERE AirlineFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.JobAirfare_X("SELECT * FROM tbJobAirfare WHERE AirlineFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<JobHotelStay>> JobHotelStayHotelFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.JobHotelStay_X("SELECT * FROM tbJobHotelStay WHERE HotelFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.JobHotelStay_X("SELECT * FROM tbJobHotelStay WHERE HotelFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<JobMedical>> JobMedicalHospitals(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.JobMedical_X("SELECT * FROM tbJobMedical WHERE Hospital = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.JobMedical_X("SELECT * FROM tbJobMedical WHERE Hospital = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<MeetingParticipant>> MeetingParticipantEmployerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.MeetingParticipant_X("SELECT * FROM tbMeetingParticipant WHERE EmployerFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.MeetingParticipant_X("SELECT * FROM tbMeetingParticipant WHERE EmployerFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<MembershipCorporate>> MembershipCorporateMemberCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.MembershipCorporate_X("SELECT * FROM tbMembershipCorporate WHERE MemberCorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.MembershipCorporate_X("SELECT * FROM tbMembershipCorporate WHERE MemberCorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<MembershipCorporate>> MembershipCorporateAssociationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.MembershipCorporate_X("SELECT * FROM tbMembershipCorporate WHERE AssociationFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.MembershipCorporate_X("SELECT * FROM tbMembershipCorporate WHERE AssociationFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<MembershipNoncorporate>> MembershipNoncorporateAssociationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.MembershipNoncorporate_X("SELECT * FROM tbMembershipNoncorporate WHERE AssociationFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.MembershipNoncorporate_X("SELECT * FROM tbMembershipNoncorporate WHERE AssociationFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<NoncorporateIdentification>> NoncorporateIdentificationIssuedBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.NoncorporateIdentification_X("SELECT * FROM tbNoncorporateIdentification WHERE IssuedBy = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.NoncorporateIdentification_X("SELECT * FROM tbNoncorporateIdentification WHERE IssuedBy = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<NoncorporateQualification>> NoncorporateQualificationInstitutions(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.NoncorporateQualification_X("SELECT * FROM tbNoncorporateQualification WHERE Institution = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.NoncorporateQualification_X("SELECT * FROM tbNoncorporateQualification WHERE Institution = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<NoncorporateWorkHistory>> NoncorporateWorkHistoryCompanys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.NoncorporateWorkHistory_X("SELECT * FROM tbNoncorporateWorkHistory WHERE Company = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.NoncorporateWorkHistory_X("SELECT * FROM tbNoncorporateWorkHistory WHERE Company = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<PatientProfile>> PatientProfileLaboratoryFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.PatientProfile_X("SELECT * FROM tbPatientProfile WHERE LaboratoryFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.PatientProfile_X("SELECT * FROM tbPatientProfile WHERE LaboratoryFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<Qualification>> QualificationInstitutions(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.Qualification_X("SELECT * FROM tbQualification WHERE Institution = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.Qualification_X("SELECT * FROM tbQualification WHERE Institution = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<SchoolAccreditation>> SchoolAccreditationAccreditedBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.SchoolAccreditation_X("SELECT * FROM tbSchoolAccreditation WHERE AccreditedBy = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.SchoolAccreditation_X("SELECT * FROM tbSchoolAccreditation WHERE AccreditedBy = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<SchoolAdmissions>> SchoolAdmissionsSchools(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.SchoolAdmissions_X("SELECT * FROM tbSchoolAdmissions WHERE School = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.SchoolAdmissions_X("SELECT * FROM tbSchoolAdmissions WHERE School = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<StockShares>> StockSharesQuotedCompanys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.StockShares_X("SELECT * FROM tbStockShares WHERE QuotedCompany = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.StockShares_X("SELECT * FROM tbStockShares WHERE QuotedCompany = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<StockShares>> StockSharesExchangeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.StockShares_X("SELECT * FROM tbStockShares WHERE ExchangeFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.StockShares_X("SELECT * FROM tbStockShares WHERE ExchangeFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<StockSharesHolding>> StockSharesHoldingStockBrokerFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.StockSharesHolding_X("SELECT * FROM tbStockSharesHolding WHERE StockBrokerFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.StockSharesHolding_X("SELECT * FROM tbStockSharesHolding WHERE StockBrokerFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<StockSharesHolding>> StockSharesHoldingExchangeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.StockSharesHolding_X("SELECT * FROM tbStockSharesHolding WHERE ExchangeFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.StockSharesHolding_X("SELECT * FROM tbStockSharesHolding WHERE ExchangeFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<StockSharesRegistrar>> StockSharesRegistrarRegistrarFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.StockSharesRegistrar_X("SELECT * FROM tbStockSharesRegistrar WHERE RegistrarFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.StockSharesRegistrar_X("SELECT * FROM tbStockSharesRegistrar WHERE RegistrarFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<TaxAuthority>> TaxAuthorityCorporateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.TaxAuthority_X("SELECT * FROM tbTaxAuthority WHERE CorporateFK = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.TaxAuthority_X("SELECT * FROM tbTaxAuthority WHERE CorporateFK = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<WsTsaRcMdaList>> WsTsaRcMdaListCorporateFKs(string sqlFilter = "")
        {
            return DTO.WsTsaRcMdaList(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsTsaRcMdaList] WHERE CorporateFK = @EntryID" + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        public virtual async Task<ICollection<VehicleInsurance>> VehicleInsuranceInsuranceCompanys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.VehicleInsurance_X("SELECT * FROM tbVehicleInsurance WHERE InsuranceCompany = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.VehicleInsurance_X("SELECT * FROM tbVehicleInsurance WHERE InsuranceCompany = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<VehicleLicense>> VehicleLicenseIssuedBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.VehicleLicense_X("SELECT * FROM tbVehicleLicense WHERE IssuedBy = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.VehicleLicense_X("SELECT * FROM tbVehicleLicense WHERE IssuedBy = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<VehiclePlateNumber>> VehiclePlateNumberIssuedBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.VehiclePlateNumber_X("SELECT * FROM tbVehiclePlateNumber WHERE IssuedBy = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.VehiclePlateNumber_X("SELECT * FROM tbVehiclePlateNumber WHERE IssuedBy = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<VehicleRoadWorthiness>> VehicleRoadWorthinessIssuedBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.VehicleRoadWorthiness_X("SELECT * FROM tbVehicleRoadWorthiness WHERE IssuedBy = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.VehicleRoadWorthiness_X("SELECT * FROM tbVehicleRoadWorthiness WHERE IssuedBy = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<Vessel>> VesselBuiltBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.Vessel_X("SELECT * FROM tbVessel WHERE BuiltBy = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.Vessel_X("SELECT * FROM tbVessel WHERE BuiltBy = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<VesselInsurance>> VesselInsuranceInsuranceCompanys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.VesselInsurance_X("SELECT * FROM tbVesselInsurance WHERE InsuranceCompany = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.VesselInsurance_X("SELECT * FROM tbVesselInsurance WHERE InsuranceCompany = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<VisitorFeedback>> VisitorFeedbackVisitedMdas(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.VisitorFeedback_X("SELECT * FROM tbVisitorFeedback WHERE VisitedMda = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.VisitorFeedback_X("SELECT * FROM tbVisitorFeedback WHERE VisitedMda = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<Wedding>> WeddingRegistrys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.Wedding_X("SELECT * FROM tbWedding WHERE Registry = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.Wedding_X("SELECT * FROM tbWedding WHERE Registry = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<WhtOnDividend>> WhtOnDividendDividendDeclaredBys(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.WhtOnDividend_X("SELECT * FROM tbWhtOnDividend WHERE DividendDeclaredBy = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.WhtOnDividend_X("SELECT * FROM tbWhtOnDividend WHERE DividendDeclaredBy = " + this.EntryID.ToString());

        }

        public virtual async Task<ICollection<WhtOnDividend>> WhtOnDividendRegistrars(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (!String.IsNullOrEmpty(sqlFilter))
            {
                return DTO.WhtOnDividend_X("SELECT * FROM tbWhtOnDividend WHERE Registrar = " + this.EntryID.ToString() + " AND " + sqlFilter);
            }
            return DTO.WhtOnDividend_X("SELECT * FROM tbWhtOnDividend WHERE Registrar = " + this.EntryID.ToString());

        }

        [ForeignKey("ParentFK")]
        [InverseProperty("CorporateParentFKs")]
        public virtual Corporate CorporateParentFK
        {
            get
            {
                return ParentFK.HasValue ? _CorporateParentFK
       ?? (_CorporateParentFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE entryID=" + ParentFK.ToString()).FirstOrDefault()) : null;
            }
        }
        Corporate _CorporateParentFK;

        [ForeignKey("AcctOfficer")]
        [InverseProperty("CorporateAcctOfficers")]
        public virtual Employee EmployeeAcctOfficer
        {
            get
            {
                return AcctOfficer.HasValue ? _EmployeeAcctOfficer
       ?? (_EmployeeAcctOfficer = DTO.Employee_X("SELECT * FROM tbEmployee WHERE entryID=" + AcctOfficer.ToString()).FirstOrDefault()) : null;
            }
        }
        Employee _EmployeeAcctOfficer;

        [ForeignKey("IncorporationState")]
        [InverseProperty("CorporateIncorporationStates")]
        public virtual AddressState AddressStateIncorporationState
        {
            get
            {
                return IncorporationState.HasValue ? _AddressStateIncorporationState
       ?? (_AddressStateIncorporationState = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE entryID=" + IncorporationState.ToString()).FirstOrDefault()) : null;
            }
        }
        AddressState _AddressStateIncorporationState;

        [ForeignKey("IncorporationTypeFK")]
        [InverseProperty("CorporateIncorporationTypeFKs")]
        public virtual IncorporationType IncorporationTypeIncorporationTypeFK
        {
            get
            {
                return IncorporationTypeFK.HasValue ? _IncorporationTypeIncorporationTypeFK
       ?? (_IncorporationTypeIncorporationTypeFK = DTO.IncorporationType_X("SELECT * FROM tbIncorporationType WHERE entryID=" + IncorporationTypeFK.ToString()).FirstOrDefault()) : null;
            }
        }
        IncorporationType _IncorporationTypeIncorporationTypeFK;

        [ForeignKey("IncorporationCountry")]
        [InverseProperty("CorporateIncorporationCountrys")]
        public virtual AddressCountry AddressCountryIncorporationCountry
        {
            get
            {
                return IncorporationCountry.HasValue ? _AddressCountryIncorporationCountry
       ?? (_AddressCountryIncorporationCountry = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE entryID=" + IncorporationCountry.ToString()).FirstOrDefault()) : null;
            }
        }
        AddressCountry _AddressCountryIncorporationCountry;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {

            return "EXEC " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) + 
            ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowFirst(int id, string search = "")
        {

            return "EXEC " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) + 
            ", @PageNo = 1" +
            ", @PageSize = 1"
            + "";
        }

        public static string RowLast(int id, string search = "")
        {

            return "EXEC " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) + 
            ", @PageNo = 1" +
            ", @PageSize = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowPrevious(int id, string search = "")
        {

            return "EXEC " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) + 
            ", @PageNo = 1" +
            ", @PageSize = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowNext(int id, string search = "")
        {

            return "EXEC " + SysDataSP +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) + 
            ", @PageNo = 1" +
            ", @PageSize = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + "";
        }
        public int? AcctOfficer { get { return _AcctOfficer; } set { _AcctOfficer = value; } }
        public string CorporateFullName { get { return _CorporateFullName; } set { _CorporateFullName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public static string EB { get; set; }
        public int? EbsPayerID { get { return _EbsPayerID; } set { _EbsPayerID = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public DateTime? IncorpnDate { get { return _IncorpnDate; } set { _IncorpnDate = value; } }
        public int? IncorporationCountry { get { return _IncorporationCountry; } set { _IncorporationCountry = value; } }
        public int? IncorporationState { get { return _IncorporationState; } set { _IncorporationState = value; } }
        public int? IncorporationTypeFK { get { return _IncorporationTypeFK; } set { _IncorporationTypeFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsFromJtb { get { return _IsFromJtb; } set { _IsFromJtb = value; } }
        public int? JtbAllocatedTin { get { return _JtbAllocatedTin; } set { _JtbAllocatedTin = value; } }
        public int? JtbTaxPayerNo { get { return _JtbTaxPayerNo; } set { _JtbTaxPayerNo = value; } }
        public string NameClean { get { return _NameClean; } set { _NameClean = value; } }
        public string NameCleanCode { get { return _NameCleanCode; } set { _NameCleanCode = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        public decimal? RCNo { get { return _RCNo; } set { _RCNo = value; } }
        public string ShortName { get { return _ShortName; } set { _ShortName = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public byte? YearEndMonth { get { return _YearEndMonth; } set { _YearEndMonth = value; } }
    }

}
