using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public partial class Customer
    {
        /// <summary>
        /// Each lookup method in this class uses the same two-branch shape. A null or empty filter
        /// takes the unfiltered branch, so callers may pass either. Any other text goes to the
        /// string overload of Where, which parses it against this entity's properties when the
        /// query is built. It is combined with the customer match, so it can narrow the rows but
        /// never widen them past this customer. A customer with no matching rows gets an empty
        /// list, not null.
        /// </summary>
        public virtual async Task<ICollection<Invoice>> InvoiceToFromCustomerFKs(string sqlFilter = "")
        {
            // The unfiltered branch sorts by the very column it filters on, and every returned row
            // holds the same value there (this CustomerId). So the rows come back in whatever
            // order the database yields, and the filtered branch applies no sort at all. Callers
            // that need a stable order must sort the list themselves.
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.Invoices
                            .Where(i => i.InvoiceToId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.Invoices
                            .Where(i => i.InvoiceToId == CustomerId)
                            .OrderBy(i => i.InvoiceToId).ToListAsync();
        }

        /// <summary>
        /// Matches advance payments where this customer is the recipient. The result is read into a
        /// list before returning, so each call runs a fresh query against _context.
        /// </summary>
        public virtual async Task<ICollection<InvoiceAdvancePayment>> InvoiceAdvancePaymentCustomerRecipientFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.InvoiceAdvancePayments
                            .Where(i => i.CustomerRecipientId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.InvoiceAdvancePayments
                            .Where(i => i.CustomerRecipientId == CustomerId)
                            .OrderBy(i => i.CustomerRecipientId).ToListAsync();
        }

        /// <summary>
        /// Matches rows where this customer is the main customer of the invoice item deduction. The
        /// next method reads the same table through DeductionBeneficiaryId, so one row can appear
        /// in both lists when the two ids are equal.
        /// </summary>
        public virtual async Task<ICollection<InvoiceItemDeductionBeneficiary>> InvoiceItemDeductionBeneficiaryCustomerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.InvoiceItemDeductionBeneficiaries
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.InvoiceItemDeductionBeneficiaries
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
        }

        /// <summary>
        /// Same table as the method above, keyed on the beneficiary side instead of CustomerId.
        /// </summary>
        public virtual async Task<ICollection<InvoiceItemDeductionBeneficiary>> InvoiceItemDeductionBeneficiaryDeductionBeneficiaryFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.InvoiceItemDeductionBeneficiaries
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.InvoiceItemDeductionBeneficiaries
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .OrderBy(i => i.DeductionBeneficiaryId).ToListAsync();
        }

        /// <summary>
        /// Matches payment instructions where this customer is the payee.
        /// </summary>
        public virtual async Task<ICollection<InvoicePaymentInstruction>> InvoicePaymentInstructionPayeeFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.InvoicePaymentInstructions
                            .Where(i => i.PayeeId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.InvoicePaymentInstructions
                            .Where(i => i.PayeeId == CustomerId)
                            .OrderBy(i => i.PayeeId).ToListAsync();
        }

        /// <summary>
        /// Quote requests are linked through InvoiceToId, the same column name used for invoices,
        /// but they are read from a separate set.
        /// </summary>
        public virtual async Task<ICollection<InvoiceRequestQuotes>> InvoiceRequestQuotesFromCustomerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.InvoiceRequestQuotes
                            .Where(i => i.InvoiceToId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.InvoiceRequestQuotes
                            .Where(i => i.InvoiceToId == CustomerId)
                            .OrderBy(i => i.InvoiceToId).ToListAsync();
        }

        /// <summary>
        /// Funding accounts owned by this customer.
        /// </summary>
        public virtual async Task<ICollection<IppFundingAccount>> IppFundingAccountCustomerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.IppFundingAccounts
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.IppFundingAccounts
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
        }

        /// <summary>
        /// Jobs raised for this customer. The job charge lists that follow match this customer in a
        /// supplier-side role instead.
        /// </summary>
        public virtual async Task<ICollection<Job>> JobCustomerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.Jobs
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.Jobs
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
        }

        /// <summary>
        /// Rows where this customer is the accountant.
        /// </summary>
        public virtual async Task<ICollection<JobAccountingTaxFees>> JobAccountingTaxFeesAccountants(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobAccountingTaxFees
                            .Where(i => i.AccountantId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobAccountingTaxFees
                            .Where(i => i.AccountantId == CustomerId)
                            .OrderBy(i => i.AccountantId).ToListAsync();
        }

        /// <summary>
        /// Rows where this customer is the publisher.
        /// </summary>
        public virtual async Task<ICollection<JobAdvert>> JobAdvertPublisherFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobAdverts
                            .Where(i => i.PublisherId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobAdverts
                            .Where(i => i.PublisherId == CustomerId)
                            .OrderBy(i => i.PublisherId).ToListAsync();
        }

        /// <summary>
        /// Rows where this customer is the auditor.
        /// </summary>
        public virtual async Task<ICollection<JobAuditFees>> JobAuditFeesAuditorss(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobAuditFees
                            .Where(i => i.AuditorId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobAuditFees
                            .Where(i => i.AuditorId == CustomerId)
                            .OrderBy(i => i.AuditorId).ToListAsync();
        }

        /// <summary>
        /// Each ServiceProviderId lookup below targets its own table, so a provider appears once in
        /// each table it serves.
        /// </summary>
        public virtual async Task<ICollection<JobBandwidth>> JobBandwidthServiceProviderFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobBandwidths
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobBandwidths
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
        }

        /// <summary>
        /// Building maintenance rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobBuildingMtce>> JobBuildingMtceServiceProviderFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobBuildingMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobBuildingMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
        }

        /// <summary>
        /// Rows where this customer is the clearing agent.
        /// </summary>
        public virtual async Task<ICollection<JobCustomsClearance>> JobCustomsClearanceClearingAgents(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobCustomsClearances
                            .Where(i => i.ClearingAgentId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobCustomsClearances
                            .Where(i => i.ClearingAgentId == CustomerId)
                            .OrderBy(i => i.ClearingAgentId).ToListAsync();
        }

        /// <summary>
        /// Electricity rows where this customer is the service provider. The method and set names
        /// keep their spelling because callers bind to them.
        /// </summary>
        public virtual async Task<ICollection<JobElectricty>> JobElectrictyServiceProviderFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobElectricties
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobElectricties
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
        }

        /// <summary>
        /// Equipment maintenance rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobEquipmentMtce>> JobEquipmentMtceServiceProviderFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobEquipmentMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobEquipmentMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
        }

        /// <summary>
        /// Fuel supply rows match on SupplierId, while the generator fuel rows below match on
        /// ServiceProviderId.
        /// </summary>
        public virtual async Task<ICollection<JobFuelSupply>> JobFuelSupplySupplierFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobFuelSupplies
                            .Where(i => i.SupplierId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobFuelSupplies
                            .Where(i => i.SupplierId == CustomerId)
                            .OrderBy(i => i.SupplierId).ToListAsync();
        }

        /// <summary>
        /// Generator fuel rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobGenFuel>> JobGenFuelServiceProviderFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobGenFuels
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobGenFuels
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
        }

        /// <summary>
        /// Generator maintenance rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobGenMtce>> JobGenMtceServiceProviderFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobGenMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobGenMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
        }

        /// <summary>
        /// Rows where this customer is the lawyer.
        /// </summary>
        public virtual async Task<ICollection<JobLegalFees>> JobLegalFeesLawyerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobLegalFees
                            .Where(i => i.LawyerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobLegalFees
                            .Where(i => i.LawyerId == CustomerId)
                            .OrderBy(i => i.LawyerId).ToListAsync();
        }

        /// <summary>
        /// Rows where this customer is the developer.
        /// </summary>
        public virtual async Task<ICollection<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFeesDevelopers(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobSoftwareDevelopmentFees
                            .Where(i => i.DeveloperId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobSoftwareDevelopmentFees
                            .Where(i => i.DeveloperId == CustomerId)
                            .OrderBy(i => i.DeveloperId).ToListAsync();
        }

        /// <summary>
        /// Supplies rows where this customer is the supplier.
        /// </summary>
        public virtual async Task<ICollection<JobSupplies>> JobSuppliesSupplierFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobSupplies
                            .Where(i => i.SupplierId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobSupplies
                            .Where(i => i.SupplierId == CustomerId)
                            .OrderBy(i => i.SupplierId).ToListAsync();
        }

        /// <summary>
        /// Telephone rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobTelephone>> JobTelephoneServiceProviderFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobTelephones
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobTelephones
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
        }

        /// <summary>
        /// Vehicle maintenance rows where this customer is the service provider.
        /// </summary>
        public virtual async Task<ICollection<JobVehicleMtce>> JobVehicleMtceServiceProviderFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.JobVehicleMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.JobVehicleMtces
                            .Where(i => i.ServiceProviderId == CustomerId)
                            .OrderBy(i => i.ServiceProviderId).ToListAsync();
        }

        /// <summary>
        /// Land fee headers linked directly through CustomerId.
        /// </summary>
        public virtual async Task<ICollection<LandFeeHeader>> LandFeeHeaderCustomerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LandFeeHeaders
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LandFeeHeaders
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
        }

        /// <summary>
        /// Rows where this customer is the surveyor.
        /// </summary>
        public virtual async Task<ICollection<LandSurveyors>> LandSurveyorsSurveyorFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LandSurveyorss
                            .Where(i => i.SurveyorId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LandSurveyorss
                            .Where(i => i.SurveyorId == CustomerId)
                            .OrderBy(i => i.SurveyorId).ToListAsync();
        }

        /// <summary>
        /// Proceedings this customer started. Proceedings where the customer is only a party come
        /// from the next method.
        /// </summary>
        public virtual async Task<ICollection<LegalProceeding>> LegalProceedingInitiatedBys(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LegalProceedings
                            .Where(i => i.InitiatedById == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LegalProceedings
                            .Where(i => i.InitiatedById == CustomerId)
                            .OrderBy(i => i.InitiatedById).ToListAsync();
        }

        /// <summary>
        /// Reads the set named LegalProceedingParty, matching this customer as a party.
        /// </summary>
        public virtual async Task<ICollection<LegalProceedingParty>> LegalProceedingPartyPartys(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LegalProceedingParty
                            .Where(i => i.PartyId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LegalProceedingParty
                            .Where(i => i.PartyId == CustomerId)
                            .OrderBy(i => i.PartyId).ToListAsync();
        }

        /// <summary>
        /// License applications where this customer is the applicant.
        /// </summary>
        public virtual async Task<ICollection<LicenseApplication>> LicenseApplicationApplicantFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LicenseApplications
                            .Where(i => i.ApplicantId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LicenseApplications
                            .Where(i => i.ApplicantId == CustomerId)
                            .OrderBy(i => i.ApplicantId).ToListAsync();
        }

        /// <summary>
        /// License links for this customer.
        /// </summary>
        public virtual async Task<ICollection<LicensedCustomer>> LicensedCustomerCustomerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LicensedCustomers
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LicensedCustomers
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
        }

        /// <summary>
        /// Location service provider rows linked through CustomerId.
        /// </summary>
        public virtual async Task<ICollection<LocationServiceProvider>> LocationServiceProviderCustomerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LocationServiceProviders
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LocationServiceProviders
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
        }

        /// <summary>
        /// Buildings where this customer is the owner.
        /// </summary>
        public virtual async Task<ICollection<LucBuilding>> LucBuildingOwnerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LucBuildings
                            .Where(i => i.OwnerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LucBuildings
                            .Where(i => i.OwnerId == CustomerId)
                            .OrderBy(i => i.OwnerId).ToListAsync();
        }

        /// <summary>
        /// Charges where this customer is the occupant.
        /// </summary>
        public virtual async Task<ICollection<LucCharge>> LucChargeOccupantFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.LucCharges
                            .Where(i => i.OccupantId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.LucCharges
                            .Where(i => i.OccupantId == CustomerId)
                            .OrderBy(i => i.OccupantId).ToListAsync();
        }

        /// <summary>
        /// Schedules that name this customer as the preferred maintenance provider. Schedules that
        /// name someone else are not returned.
        /// </summary>
        public virtual async Task<ICollection<MaintenanceSchedule>> MaintenanceSchedulePreferredMaintenanceProviders(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.MaintenanceSchedules
                            .Where(i => i.PreferredMaintenanceProviderId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.MaintenanceSchedules
                            .Where(i => i.PreferredMaintenanceProviderId == CustomerId)
                            .OrderBy(i => i.PreferredMaintenanceProviderId).ToListAsync();
        }

        /// <summary>
        /// Hospitals where this customer is the hospital owner.
        /// </summary>
        public virtual async Task<ICollection<MedicalHospital>> MedicalHospitalHospitalOwnerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.MedicalHospitals
                            .Where(i => i.HospitalOwnerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.MedicalHospitals
                            .Where(i => i.HospitalOwnerId == CustomerId)
                            .OrderBy(i => i.HospitalOwnerId).ToListAsync();
        }

        /// <summary>
        /// Rows where this customer is the specialist.
        /// </summary>
        public virtual async Task<ICollection<MedicalSpecialists>> MedicalSpecialistsSpecialistFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.MedicalSpecialistss
                            .Where(i => i.SpecialistId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.MedicalSpecialistss
                            .Where(i => i.SpecialistId == CustomerId)
                            .OrderBy(i => i.SpecialistId).ToListAsync();
        }

        /// <summary>
        /// Meeting participant rows for this customer.
        /// </summary>
        public virtual async Task<ICollection<MeetingParticipants>> MeetingParticipantsCustomerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.MeetingParticipants
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.MeetingParticipants
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
        }

        /// <summary>
        /// Meeting resources provided by this customer.
        /// </summary>
        public virtual async Task<ICollection<MeetingResource>> MeetingResourceProvidedBys(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.MeetingResources
                            .Where(i => i.ProvidedById == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.MeetingResources
                            .Where(i => i.ProvidedById == CustomerId)
                            .OrderBy(i => i.ProvidedById).ToListAsync();
        }

        /// <summary>
        /// NFC cards linked to this customer.
        /// </summary>
        public virtual async Task<ICollection<NfcCard>> NfcCardCustomerFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.NfcCards
                            .Where(i => i.CustomerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.NfcCards
                            .Where(i => i.CustomerId == CustomerId)
                            .OrderBy(i => i.CustomerId).ToListAsync();
        }

        /// <summary>
        /// Locations whose cost this customer pays. The next method reads the same set through
        /// PremisesOwnerId, so one location can appear in both lists.
        /// </summary>
        public virtual async Task<ICollection<NoncorporateLocation>> NoncorporateLocationCostPaidBys(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.NoncorporateLocations
                            .Where(i => i.CostPaidById == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.NoncorporateLocations
                            .Where(i => i.CostPaidById == CustomerId)
                            .OrderBy(i => i.CostPaidById).ToListAsync();
        }

        /// <summary>
        /// Matches on PremisesOwnerId, which is the landlord role named by this method.
        /// </summary>
        public virtual async Task<ICollection<NoncorporateLocation>> NoncorporateLocationLandlordFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.NoncorporateLocations
                            .Where(i => i.PremisesOwnerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.NoncorporateLocations
                            .Where(i => i.PremisesOwnerId == CustomerId)
                            .OrderBy(i => i.PremisesOwnerId).ToListAsync();
        }

        /// <summary>
        /// Parking rows where this customer is the owner or manager.
        /// </summary>
        public virtual async Task<ICollection<ParkingLocationOwner>> ParkingLocationOwnerOwnerManagers(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.ParkingLocationOwners
                            .Where(i => i.OwnerManagerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.ParkingLocationOwners
                            .Where(i => i.OwnerManagerId == CustomerId)
                            .OrderBy(i => i.OwnerManagerId).ToListAsync();
        }

        /// <summary>
        /// Rows where this customer is the payer only. Payee-side rows are not included here.
        /// </summary>
        public virtual async Task<ICollection<PayerPayee>> PayerPayeePayers(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.PayerPayees
                            .Where(i => i.PayerId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.PayerPayees
                            .Where(i => i.PayerId == CustomerId)
                            .OrderBy(i => i.PayerId).ToListAsync();
        }

        /// <summary>
        /// Pay history lines whose deduction goes to this customer.
        /// </summary>
        public virtual async Task<ICollection<PayHistory>> PayHistoryDeductionBeneficiaryFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.PayHistories
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.PayHistories
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .OrderBy(i => i.DeductionBeneficiaryId).ToListAsync();
        }

        /// <summary>
        /// Pay item deductions whose beneficiary is this customer. They are read from their own
        /// set, separate from the invoice item beneficiaries above.
        /// </summary>
        public virtual async Task<ICollection<PayItemDeductionBeneficiary>> PayItemDeductionBeneficiaryDeductionBeneficiaryFKs(string sqlFilter = "")
        {
            return !string.IsNullOrEmpty(sqlFilter)
                       ? await _context.PayItemDeductionBeneficiaries
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .Where(sqlFilter)
                            .ToListAsync()
                       : await _context.PayItemDeductionBeneficiaries
                            .Where(i => i.DeductionBeneficiaryId == CustomerId)
                            .OrderBy(i => i.DeductionBeneficiaryId).ToListAsync();
        }
    }
}
