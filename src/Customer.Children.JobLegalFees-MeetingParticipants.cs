/*
 * Fetches a customer's child records of many kinds, one async getter per kind, each limited to
 * this customer's EntryID. Every getter follows the same path. The caller's optional filter must
 * pass CRUD.IsFilterCondition or an Exception is thrown. A leading "and" is added when missing,
 * and the combined text goes to the DTO method of the same name, whose awaited result is returned
 * as is. Most getters give DTO a where clause on tj.EntryID; the LandFeeHeader, LicensedCustomer,
 * LocationServiceProvider and MeetingParticipants getters give it a full SELECT on a CustomerFK
 * column. EntryID is the only instance state read, and nothing is cached between calls.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Serialization;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
    public partial class Customer
    {
        /// <summary>
        /// Returns the JobLegalFees rows tied to this customer. The where argument is an extra
        /// condition that narrows the result, not a full clause. For example, with EntryID 42 and
        /// where "Status = 1", DTO.JobLegalFees receives "where tj.EntryID = 42 and Status = 1".
        /// The getters down to GetMeetingParticipants repeat this body and differ only in the DTO
        /// method and the query prefix.
        /// </summary>
        public async Task<ICollection<JobLegalFees>> GetJobLegalFees(string where = null)
        {
            // The check runs before any trimming or concatenation. A rejected filter therefore
            // never reaches DTO, and the caller gets a plain Exception with the message "Invalid
            // filter" rather than an empty collection.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            // The null test guards the Trim calls, so a null filter that passed the check is left
            // alone. The test lowercases first, so "AND Status = 1" is kept as is, while "Status =
            // 1" becomes " and Status = 1". A blank or whitespace-only filter gets no prefix and
            // adds only spaces to the query.
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            // A null where that got this far adds nothing, because C# string concatenation treats
            // null as empty. With EntryID 42 the text is then just "where tj.EntryID = 42", which
            // returns every JobLegalFees row for the customer.
            return await DTO.JobLegalFees("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<JobSoftwareDevelopmentFees>> GetJobSoftwareDevelopmentFees(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            return await DTO.JobSoftwareDevelopmentFees("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<JobSupplies>> GetJobSupplies(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            return await DTO.JobSupplies("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<JobTelephone>> GetJobTelephone(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            return await DTO.JobTelephone("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<JobVehicleMtce>> GetJobVehicleMtce(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            return await DTO.JobVehicleMtce("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<LandFeeHeader>> GetLandFeeHeader(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            // Unlike the tj.EntryID getters, this one gives DTO a complete statement, so the
            // customer key is the CustomerFK column. With EntryID 42 and filter "Paid = 0", the
            // text is "SELECT * FROM LandFeeHeader WHERE CustomerFK = 42 and Paid = 0".
            return await DTO.LandFeeHeader("SELECT * FROM LandFeeHeader WHERE CustomerFK = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<LandSurveyors>> GetLandSurveyors(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            // Same where clause on tj.EntryID as GetJobLegalFees, sent to DTO.LandSurveyors.
            return await DTO.LandSurveyors("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<LegalProceeding>> GetLegalProceeding(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            return await DTO.LegalProceeding("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<LegalProceedingParty>> GetLegalProceedingParty(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            return await DTO.LegalProceedingParty("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<LicenseApplication>> GetLicenseApplication(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            return await DTO.LicenseApplication("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<LicensedCustomer>> GetLicensedCustomer(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            // Another full SELECT, keyed on the CustomerFK column of LicensedCustomer; an empty
            // filter returns all of that customer's rows.
            return await DTO.LicensedCustomer("SELECT * FROM LicensedCustomer WHERE CustomerFK = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<LocationServiceProvider>> GetLocationServiceProvider(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            // This query reads from LocationServiceProviderView rather than a table, still keyed
            // on CustomerFK.
            return await DTO.LocationServiceProvider("SELECT * FROM LocationServiceProviderView WHERE CustomerFK = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<LucBuilding>> GetLucBuilding(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            // Same tj.EntryID where clause, sent to DTO.LucBuilding; GetLucCharge below differs
            // only in the DTO method.
            return await DTO.LucBuilding("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<LucCharge>> GetLucCharge(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            return await DTO.LucCharge("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<MaintenanceSchedule>> GetMaintenanceSchedule(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            return await DTO.MaintenanceSchedule("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<MedicalHospital>> GetMedicalHospital(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            return await DTO.MedicalHospital("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<MedicalSpecialists>> GetMedicalSpecialists(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            // Same tj.EntryID where clause, sent to DTO.MedicalSpecialists.
            return await DTO.MedicalSpecialists("where tj.EntryID = " + this.EntryID.ToString() + where + "");
        }
        public async Task<ICollection<MeetingParticipants>> GetMeetingParticipants(string where = null)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new Exception("Invalid filter");
            if (where != null && where.Trim() != "" && !where.Trim().ToLower().StartsWith("and"))
                where = " and " + where;

            // The last getter again builds a full SELECT, here on tbMeetingParticipants keyed by
            // CustomerFK. With EntryID 42 and no filter, DTO receives "SELECT * FROM
            // tbMeetingParticipants WHERE CustomerFK = 42".
            return await DTO.MeetingParticipants("SELECT * FROM tbMeetingParticipants WHERE CustomerFK = " + this.EntryID.ToString() + where + "");
        }
    }
}
