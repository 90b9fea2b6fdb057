using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class Corporate
    {
        public static string SysDataSP { private get => EB; set => EB = value; }

        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        #region child table
        #if REPEAT // built in Corporate.cs
        public virtual async Task<ICollection<VehicleLicense>> VehicleLicenseIssuedBys(string sqlFilter = "")
        {
            return await VehicleLicense.SelectByCorporate(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in Corporate.cs
        public virtual async Task<ICollection<VehiclePlateNumber>> VehiclePlateNumberIssuedBys(string sqlFilter = "")
        {
            return await VehiclePlateNumber.SelectByCorporate(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in Corporate.cs
        public virtual async Task<ICollection<VehicleRoadWorthiness>> VehicleRoadWorthinessIssuedBys(string sqlFilter = "")
        {
            return await VehicleRoadWorthiness.SelectByCorporate(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in Corporate.cs
        public virtual async Task<ICollection<Vessel>> VesselBuiltBys(string sqlFilter = "")
        {
            return await Vessel.SelectByCorporate(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in Corporate.cs
        public virtual async Task<ICollection<VesselInsurance>> VesselInsuranceInsuranceCompanys(string sqlFilter = "")
        {
            return await VesselInsurance.SelectByCorporate(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in Corporate.cs
        public virtual async Task<ICollection<VisitorFeedback>> VisitorFeedbackVisitedMdas(string sqlFilter = "")
        {
            return await VisitorFeedback.SelectByCorporate(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in Corporate.cs
        public virtual async Task<ICollection<Wedding>> WeddingRegistrys(string sqlFilter = "")
        {
            return await Wedding.SelectByCorporate(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in Corporate.cs
        public virtual async Task<ICollection<WhtOnDividend>> WhtOnDividendDividendDeclaredBys(string sqlFilter = "")
        {
            return await WhtOnDividend.SelectByCorporate(this.EntryID, sqlFilter);
        }
        #endif

        #if REPEAT // built in Corporate.cs
        public virtual async Task<ICollection<WhtOnDividend>> WhtOnDividendRegistrars(string sqlFilter = "")
        {
            return await WhtOnDividend.SelectByCorporate(this.EntryID, sqlFilter);
        }
        #endif


        #endregion

        #region parent table
        #if REPEAT // built in Corporate.cs
        [ForeignKey("ParentFK"), InverseProperty("CorporateParentFKs")]
        public virtual Corporate CorporateParentFK => ParentFK == null ? null : Z ?? (Z = DTO.Corporate_X(MyCode.Utils.Key.Corporate.EntryID + @" = " + ParentFK.ToString()).FirstOrDefault());
        #endif

        #if REPEAT // built in Corporate.cs
        [ForeignKey("AcctOfficer"), InverseProperty("CorporateAcctOfficers")]
        public virtual Employee EmployeeAcctOfficer => AcctOfficer == null ? null : AB ?? (AB = DTO.Employee_X(MyCode.Utils.Key.Employee.EntryID + @" = " + AcctOfficer.ToString()).FirstOrDefault());
        #endif

        #if REPEAT // built in Corporate.cs
        [ForeignKey("IncorporationState"), InverseProperty("CorporateIncorporationStates")]
        public virtual AddressState AddressStateIncorporationState => IncorporationState == null ? null : BB ?? (BB = DTO.AddressState_X(MyCode.Utils.Key.AddressState.EntryID + @" = " + IncorporationState.ToString()).FirstOrDefault());
        #endif

        #if REPEAT // built in Corporate.cs
        [ForeignKey("IncorporationTypeFK"), InverseProperty("CorporateIncorporationTypeFKs")]
        public virtual IncorporationType IncorporationTypeIncorporationTypeFK => IncorporationTypeFK == null ? null : CB ?? (CB = DTO.IncorporationType_X(MyCode.Utils.Key.IncorporationType.EntryID + @" = " + IncorporationTypeFK.ToString()).FirstOrDefault());
        #endif

        #if REPEAT // built in Corporate.cs
        [ForeignKey("IncorporationCountry"), InverseProperty("CorporateIncorporationCountrys")]
        public virtual AddressCountry AddressCountryIncorporationCountry => IncorporationCountry == null ? null : DB ?? (DB = DTO.AddressCountry_X(MyCode.Utils.Key.AddressCountry.EntryID + @" = " + IncorporationCountry.ToString()).FirstOrDefault());
        #endif


        #endregion

        #region table API get


        #region get collecltion
        #if REPEAT // built in Corporate.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"', " + MyCode.Utils.valNull(SqlText(search)) + @", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion

        #region get PK
        #if REPEAT // built in Corporate.cs
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"', " + MyCode.Utils.valNull(SqlText(search)) + @", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"', " + MyCode.Utils.valNull(SqlText(search)) + @", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"', " + MyCode.Utils.valNull(SqlText(search)) + @", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"', " + MyCode.Utils.valNull(SqlText(search)) + @", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion

        #region parent FK
        public async Task<ICollection<Births>> RegistrarBirths(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.Births(@"EXEC [uspPatBirthsByRegistrar] " + this.EntryID.ToString() + sqlFilter);
        }

        public async Task<ICollection<CacCompany>> CacCompany(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.CacCompany(@"EXEC [uspEntBusinessRegistrationByCorporate] " + this.EntryID.ToString() + sqlFilter);
        }

        public async Task<ICollection<CaseHearingAppearance>> CaseHearingAppearance(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.CaseHearingAppearance(@"EXEC [uspSOHearingAppearanceByAppearedFor] " + this.EntryID.ToString() + sqlFilter);
        }

        public async Task<ICollection<Corporate>> Corporates(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.Corporate(@"EXEC [uspEntCorporateBy] @EntCorporateFK = " + this.EntryID.ToString() + sqlFilter);
        }

        public async Task<ICollection<CorporateAttachment>> CorporateAttachment(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.CorporateAttachment(@"EXEC [uspEntCorporateAttachmentByCorporate] " + this.EntryID.ToString() + sqlFilter);
        }

        public async Task<ICollection<CorporateFinancial>> CorporateFinancial(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.CorporateFinancial(@"EXEC [uspEntCorporateFinancialByCorporate] " + this.EntryID.ToString() + sqlFilter);
        }

        public async Task<ICollection<CorporateGroupMembers>> CorporateGroupMembers(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.CorporateGroupMembers(@"EXEC [uspEntCorporateGroupMembersByCorporate] " + this.EntryID.ToString() + sqlFilter);
        }

        public async Task<ICollection<CorporateIdentification>> CorporateIdentification(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.CorporateIdentification(@"EXEC [uspEntCorporateIdentificationByCorporate] " + this.EntryID.ToString() + sqlFilter);
        }

        public async Task<ICollection<CorporateIdentification>> CorporateIdentificationAtIssues(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.CorporateIdentification(@"EXEC [uspEntCorporateIdentificationByCorporate] " + this.EntryID.ToString() + sqlFilter);
        }

        public async Task<ICollection<CorporateIndustryClassification>> CorporateIndustryClassification(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.CorporateIndustryClassification(@"EXEC [uspEntCorporateIndustryClassificationByCorporate] " + this.EntryID.ToString() + sqlFilter);
        }
        #endregion


        #endregion
    }
}
