/*
 * Loads the processing-action records that belong to one department, with one method per record
 * kind. Each method normalises the caller's filter text and wraps it around this.EntryID between
 * fixed OTWB.B pieces. It passes the resulting string to the matching DTO loader and returns that
 * loader's list. All eight methods follow the same steps and differ only in the leading OTWB.B key
 * and the DTO method called. Only EntryID is read from the instance.
 */
using A;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Department
    {
        /// <summary>
        /// criteria must not be null, because Trim is called on it before any check. An empty or
        /// whitespace-only string adds no extra filter.
        /// </summary>
        public async Task<ICollection<TitleDocValidationAppnProcessingAction>> GetTitleDocValidationAppnProcessingAction(string criteria)
        {
            // Non-blank criteria that do not already begin with the OTWB.B(1490789) text, after
            // trimming and lowercasing, get the OTWB.B(1479106) text put in front. The untrimmed
            // string is kept, so its spaces survive. Whitespace-only criteria skip this step and
            // pass through unchanged.
            if (criteria.Trim() != "" && (!criteria.Trim().ToLower().StartsWith(OTWB.B(1490789)))) criteria = OTWB.B(1479106) + criteria;

            // The query is built in a fixed order: the leading piece, the department's EntryID,
            // the criteria, then the shared closing piece OTWB.B(1490921).
            List<TitleDocValidationAppnProcessingAction> list = await DTO.TitleDocValidationAppnProcessingAction($"{OTWB.B(4008468)}{this.EntryID}{criteria}{OTWB.B(1490921)}");

            // The List returned by DTO is handed back as the ICollection itself, not a copy.
            return list;
        }
        /// <summary>
        /// Same steps as above, with its own leading key and DTO loader.
        /// </summary>
        public async Task<ICollection<TaxRegistrationProcessingAction>> GetTaxRegistrationProcessingAction(string criteria)
        {
            if (criteria.Trim() != "" && (!criteria.Trim().ToLower().StartsWith(OTWB.B(1490789)))) criteria = OTWB.B(1479106) + criteria;

            List<TaxRegistrationProcessingAction> list = await DTO.TaxRegistrationProcessingAction($"{OTWB.B(4008322)}{this.EntryID}{criteria}{OTWB.B(1490921)}");

            return list;
        }
        public async Task<ICollection<VacancyProcessingAction>> GetVacancyProcessingAction(string criteria)
        {
            if (criteria.Trim() != "" && (!criteria.Trim().ToLower().StartsWith(OTWB.B(1490789)))) criteria = OTWB.B(1479106) + criteria;

            List<VacancyProcessingAction> list = await DTO.VacancyProcessingAction($"{OTWB.B(4008628)}{this.EntryID}{criteria}{OTWB.B(1490921)}");

            return list;
        }
        public async Task<ICollection<VesselNameAppnProcessingAction>> GetVesselNameAppnProcessingAction(string criteria)
        {
            if (criteria.Trim() != "" && (!criteria.Trim().ToLower().StartsWith(OTWB.B(1490789)))) criteria = OTWB.B(1479106) + criteria;

            List<VesselNameAppnProcessingAction> list = await DTO.VesselNameAppnProcessingAction($"{OTWB.B(4009078)}{this.EntryID}{criteria}{OTWB.B(1490921)}");

            return list;
        }
        public async Task<ICollection<VehiclePlateNumberAppnProcessingAction>> GetVehiclePlateNumberAppnProcessingAction(string criteria)
        {
            if (criteria.Trim() != "" && (!criteria.Trim().ToLower().StartsWith(OTWB.B(1490789)))) criteria = OTWB.B(1479106) + criteria;

            List<VehiclePlateNumberAppnProcessingAction> list = await DTO.VehiclePlateNumberAppnProcessingAction($"{OTWB.B(4008918)}{this.EntryID}{criteria}{OTWB.B(1490921)}");

            return list;
        }
        public async Task<ICollection<VesselRegisterAppnProcessingAction>> GetVesselRegisterAppnProcessingAction(string criteria)
        {
            if (criteria.Trim() != "" && (!criteria.Trim().ToLower().StartsWith(OTWB.B(1490789)))) criteria = OTWB.B(1479106) + criteria;

            List<VesselRegisterAppnProcessingAction> list = await DTO.VesselRegisterAppnProcessingAction($"{OTWB.B(4009376)}{this.EntryID}{criteria}{OTWB.B(1490921)}");

            return list;
        }
        public async Task<ICollection<VesselOwnershipAppnProcessingAction>> GetVesselOwnershipAppnProcessingAction(string criteria)
        {
            if (criteria.Trim() != "" && (!criteria.Trim().ToLower().StartsWith(OTWB.B(1490789)))) criteria = OTWB.B(1479106) + criteria;

            List<VesselOwnershipAppnProcessingAction> list = await DTO.VesselOwnershipAppnProcessingAction($"{OTWB.B(4009222)}{this.EntryID}{criteria}{OTWB.B(1490921)}");

            return list;
        }
        /// <summary>
        /// Same pattern again, so a filter written for one record kind is normalised the same way
        /// for every other.
        /// </summary>
        public async Task<ICollection<TaxClearanceProcessingAction>> GetTaxClearanceProcessingAction(string criteria)
        {
            if (criteria.Trim() != "" && (!criteria.Trim().ToLower().StartsWith(OTWB.B(1490789)))) criteria = OTWB.B(1479106) + criteria;

            List<TaxClearanceProcessingAction> list = await DTO.TaxClearanceProcessingAction($"{OTWB.B(4008048)}{this.EntryID}{criteria}{OTWB.B(1490921)}");

            return list;
        }
    }
}
