using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Data.Entity;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class Customer
    {
        #region Foreign Keys
    
    
        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for StaffReportByCustomerCustomerFKs. ******
	    /// Gets a collection of `StaffReportByCustomer` objects with a One-to-Many relationship with `this` object (via `StaffReportByCustomer.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<StaffReportByCustomer>> StaffReportByCustomerCustomerFKs(string sqlFilter = "")
        {
            // Keys on this.Id. The sqlFilter text is added to the query as one more condition
            // (AND (...)), so it must be a condition, not an ORDER BY.
            return await DataHelper.ObjectListAsync<StaffReportByCustomer>(null, "Customer", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for StaffReportIssuesCustomerAffectedFKs. ******
	    /// Gets a collection of `StaffReportIssues` objects with a One-to-Many relationship with `this` object (via `StaffReportIssues.CustomerAffected`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<StaffReportIssues>> StaffReportIssuesCustomerAffectedFKs(string sqlFilter = "")
        {
            // Keys on Id. Any exception from the query propagates through the await unchanged.
            return await DataHelper.ObjectListAsync<StaffReportIssues>(null, "CustomerAffected", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for StampDutyPaymentsPaidBys. ******
	    /// Gets a collection of `StampDutyPayments` objects with a One-to-Many relationship with `this` object (via `StampDutyPayments.PaidBy`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<StampDutyPayments>> StampDutyPaymentsPaidBys(string sqlFilter = "")
        {
            // Keys on CustomerId, not Id. The properties in this class split between the two, so
            // keep each call on the key it already uses. Otherwise the match runs against a
            // different column value and the rows come back empty or belong to another record.
            return await Utils.ObjectListAsync<StampDutyPayments>("PaidBy", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for StockSharesHoldingBuyers. ******
	    /// Gets a collection of `StockSharesHolding` objects with a One-to-Many relationship with `this` object (via `StockSharesHolding.Buyer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<StockSharesHolding>> StockSharesHoldingBuyers(string sqlFilter = "")
        {
            // Uses CustomerId, the same key as StockSharesHoldingSellers below. Buyer and Seller
            // lists differ only in which column is matched, not in the key passed.
            return await Utils.ObjectListAsync<StockSharesHolding>("Buyer", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for StockSharesHoldingSellers. ******
	    /// Gets a collection of `StockSharesHolding` objects with a One-to-Many relationship with `this` object (via `StockSharesHolding.Seller`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<StockSharesHolding>> StockSharesHoldingSellers(string sqlFilter = "")
        {
            // Same CustomerId key as the buyer query above. A holding that names this customer on
            // both sides appears in both results.
            return await Utils.ObjectListAsync<StockSharesHolding>("Seller", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for SubscriptionSubscribersCustomerFKs. ******
	    /// Gets a collection of `SubscriptionSubscribers` objects with a One-to-Many relationship with `this` object (via `SubscriptionSubscribers.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<SubscriptionSubscribers>> SubscriptionSubscribersCustomerFKs(string sqlFilter = "")
        {
            // Subscriptions key on Id, unlike most of the revenue queries, which pass CustomerId.
            return await DataHelper.ObjectListAsync<SubscriptionSubscribers>(null, "Customer", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for TaxFilingPartiesFilingPartyFKs. ******
	    /// Gets a collection of `TaxFilingParties` objects with a One-to-Many relationship with `this` object (via `TaxFilingParties.FilingParty`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<TaxFilingParties>> TaxFilingPartiesFilingPartyFKs(string sqlFilter = "")
        {
            // Filing parties key on Id.
            return await DataHelper.ObjectListAsync<TaxFilingParties>(null, "FilingParty", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for TaxNoticeDeliveryDeliveredBys. ******
	    /// Gets a collection of `TaxNoticeDelivery` objects with a One-to-Many relationship with `this` object (via `TaxNoticeDelivery.DeliveredBy`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<TaxNoticeDelivery>> TaxNoticeDeliveryDeliveredBys(string sqlFilter = "")
        {
            // DeliveredBy and ReceivedBy both key on Id. The two lists can overlap when the same
            // customer is on both sides.
            return await DataHelper.ObjectListAsync<TaxNoticeDelivery>(null, "DeliveredBy", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for TaxNoticeDeliveryReceivedBys. ******
	    /// Gets a collection of `TaxNoticeDelivery` objects with a One-to-Many relationship with `this` object (via `TaxNoticeDelivery.ReceivedBy`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<TaxNoticeDelivery>> TaxNoticeDeliveryReceivedBys(string sqlFilter = "")
        {
            // Id key, paired with DeliveredBys.
            return await DataHelper.ObjectListAsync<TaxNoticeDelivery>(null, "ReceivedBy", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for TaxTransPayeeCustomerFKs. ******
	    /// Gets a collection of `TaxTransPayee` objects with a One-to-Many relationship with `this` object (via `TaxTransPayee.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<TaxTransPayee>> TaxTransPayeeCustomerFKs(string sqlFilter = "")
        {
            // Keys on CustomerId. This class is partial and the method is virtual, so an override
            // that changes the key must keep the same one its callers expect.
            return await Utils.ObjectListAsync<TaxTransPayee>("Customer", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for TitleDocValidationAppnApplicantFKs. ******
	    /// Gets a collection of `TitleDocValidationAppn` objects with a One-to-Many relationship with `this` object (via `TitleDocValidationAppn.Applicant`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<TitleDocValidationAppn>> TitleDocValidationAppnApplicantFKs(string sqlFilter = "")
        {
            // Applicant lookups in this class key on CustomerId: title documents, plates, vessels
            // and weddings. Keep this in line with the sibling Appn methods.
            return await Utils.ObjectListAsync<TitleDocValidationAppn>("Applicant", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for TrafficViolationVehicleOwnerFKs. ******
	    /// Gets a collection of `TrafficViolation` objects with a One-to-Many relationship with `this` object (via `TrafficViolation.VehicleOwner`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<TrafficViolation>> TrafficViolationVehicleOwnerFKs(string sqlFilter = "")
        {
            // Vehicle owner violations key on Id.
            return await DataHelper.ObjectListAsync<TrafficViolation>(null, "VehicleOwner", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for TrafficViolationReportedBys. ******
	    /// Gets a collection of `TrafficViolation` objects with a One-to-Many relationship with `this` object (via `TrafficViolation.ReportedBy`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<TrafficViolation>> TrafficViolationReportedBys(string sqlFilter = "")
        {
            // ReportedBy also keys on Id, so this customer can appear as both owner and reporter.
            return await DataHelper.ObjectListAsync<TrafficViolation>(null, "ReportedBy", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for UserDeviceCustomerFKs. ******
	    /// Gets a collection of `UserDevice` objects with a One-to-Many relationship with `this` object (via `UserDevice.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<UserDevice>> UserDeviceCustomerFKs(string sqlFilter = "")
        {
            // Devices are matched on CustomerId. The nearby verification methods pass Id, so the
            // two groups cannot be joined on a single key.
            return await Utils.ObjectListAsync<UserDevice>("Customer", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VatCollectionCollectedBys. ******
	    /// Gets a collection of `VatCollection` objects with a One-to-Many relationship with `this` object (via `VatCollection.CollectedBy`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VatCollection>> VatCollectionCollectedBys(string sqlFilter = "")
        {
            // CollectedBy and CollectedFrom both use CustomerId. Only the column matched picks
            // which side of the VAT collection this customer stands on.
            return await Utils.ObjectListAsync<VatCollection>("CollectedBy", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VatCollectionCollectedFroms. ******
	    /// Gets a collection of `VatCollection` objects with a One-to-Many relationship with `this` object (via `VatCollection.CollectedFrom`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VatCollection>> VatCollectionCollectedFroms(string sqlFilter = "")
        {
            // CustomerId key, mirroring VatCollectionCollectedBys. Both results come from the same
            // VatCollection set, filtered by different relationships.
            return await Utils.ObjectListAsync<VatCollection>("CollectedFrom", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VatInCustomerFKs. ******
	    /// Gets a collection of `VatIn` objects with a One-to-Many relationship with `this` object (via `VatIn.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VatIn>> VatInCustomerFKs(string sqlFilter = "")
        {
            // VatIn keys on Id, not the CustomerId used by VatCollection.
            return await DataHelper.ObjectListAsync<VatIn>(null, "Customer", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VatOutSuppliers. ******
	    /// Gets a collection of `VatOut` objects with a One-to-Many relationship with `this` object (via `VatOut.Supplier`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VatOut>> VatOutSuppliers(string sqlFilter = "")
        {
            // Supplier side of VatOut keys on Id.
            return await DataHelper.ObjectListAsync<VatOut>(null, "Supplier", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VehicleAllocationDrivenBys. ******
	    /// Gets a collection of `VehicleAllocation` objects with a One-to-Many relationship with `this` object (via `VehicleAllocation.DrivenBy`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VehicleAllocation>> VehicleAllocationDrivenBys(string sqlFilter = "")
        {
            // Vehicle allocations key on Id.
            return await DataHelper.ObjectListAsync<VehicleAllocation>(null, "DrivenBy", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VehicleOwnershipChangeTransferFroms. ******
	    /// Gets a collection of `VehicleOwnershipChange` objects with a One-to-Many relationship with `this` object (via `VehicleOwnershipChange.TransferFrom`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VehicleOwnershipChange>> VehicleOwnershipChangeTransferFroms(string sqlFilter = "")
        {
            // TransferFrom and TransferTo both key on Id. One ownership change can list this
            // customer on either side.
            return await DataHelper.ObjectListAsync<VehicleOwnershipChange>(null, "TransferFrom", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VehicleOwnershipChangeTransferTos. ******
	    /// Gets a collection of `VehicleOwnershipChange` objects with a One-to-Many relationship with `this` object (via `VehicleOwnershipChange.TransferTo`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VehicleOwnershipChange>> VehicleOwnershipChangeTransferTos(string sqlFilter = "")
        {
            // Id key, paired with TransferFroms.
            return await DataHelper.ObjectListAsync<VehicleOwnershipChange>(null, "TransferTo", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VehiclePlateNumberAppnApplicantFKs. ******
	    /// Gets a collection of `VehiclePlateNumberAppn` objects with a One-to-Many relationship with `this` object (via `VehiclePlateNumberAppn.Applicant`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VehiclePlateNumberAppn>> VehiclePlateNumberAppnApplicantFKs(string sqlFilter = "")
        {
            // Plate number applications are keyed on CustomerId, like the other Appn applicant
            // queries in this class.
            return await Utils.ObjectListAsync<VehiclePlateNumberAppn>("Applicant", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VendorCustomerFKs. ******
	    /// Gets a collection of `Vendor` objects with a One-to-Many relationship with `this` object (via `Vendor.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<Vendor>> VendorCustomerFKs(string sqlFilter = "")
        {
            // Vendor links key on CustomerId. The VAT in and out queries pass Id, so a vendor's
            // VatOut rows cannot be reached with this same value.
            return await Utils.ObjectListAsync<Vendor>("Customer", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VerificationAuthorisationCustomerFKs. ******
	    /// Gets a collection of `VerificationAuthorisation` objects with a One-to-Many relationship with `this` object (via `VerificationAuthorisation.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VerificationAuthorisation>> VerificationAuthorisationCustomerFKs(string sqlFilter = "")
        {
            // Verification records key on Id: authorisations, pins and pin attempts.
            return await DataHelper.ObjectListAsync<VerificationAuthorisation>(null, "Customer", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VerificationPinCustomerFKs. ******
	    /// Gets a collection of `VerificationPin` objects with a One-to-Many relationship with `this` object (via `VerificationPin.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VerificationPin>> VerificationPinCustomerFKs(string sqlFilter = "")
        {
            // Pins key on Id, the same as the authorisation and attempt queries.
            return await DataHelper.ObjectListAsync<VerificationPin>(null, "Customer", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VerificationPinAttemptCustomerFKs. ******
	    /// Gets a collection of `VerificationPinAttempt` objects with a One-to-Many relationship with `this` object (via `VerificationPinAttempt.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VerificationPinAttempt>> VerificationPinAttemptCustomerFKs(string sqlFilter = "")
        {
            // Pin attempts key on Id.
            return await DataHelper.ObjectListAsync<VerificationPinAttempt>(null, "Customer", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VesselNameAppnApplicantFKs. ******
	    /// Gets a collection of `VesselNameAppn` objects with a One-to-Many relationship with `this` object (via `VesselNameAppn.Applicant`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VesselNameAppn>> VesselNameAppnApplicantFKs(string sqlFilter = "")
        {
            // Vessel name applications key on CustomerId, while VesselOwnershipCustomerFKs keys on
            // Id. Don't unify them without checking both columns.
            return await Utils.ObjectListAsync<VesselNameAppn>("Applicant", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VesselOwnershipCustomerFKs. ******
	    /// Gets a collection of `VesselOwnership` objects with a One-to-Many relationship with `this` object (via `VesselOwnership.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VesselOwnership>> VesselOwnershipCustomerFKs(string sqlFilter = "")
        {
            // Vessel ownership keys on Id, while the vessel applications use CustomerId.
            return await DataHelper.ObjectListAsync<VesselOwnership>(null, "Customer", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VesselOwnershipAppnApplicantFKs. ******
	    /// Gets a collection of `VesselOwnershipAppn` objects with a One-to-Many relationship with `this` object (via `VesselOwnershipAppn.Applicant`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VesselOwnershipAppn>> VesselOwnershipAppnApplicantFKs(string sqlFilter = "")
        {
            // Ownership applications use CustomerId, but the ownership records themselves use Id.
            return await Utils.ObjectListAsync<VesselOwnershipAppn>("Applicant", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for VesselRegisterAppnApplicantFKs. ******
	    /// Gets a collection of `VesselRegisterAppn` objects with a One-to-Many relationship with `this` object (via `VesselRegisterAppn.Applicant`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<VesselRegisterAppn>> VesselRegisterAppnApplicantFKs(string sqlFilter = "")
        {
            // Register applications key on CustomerId, matching the other vessel applications.
            return await Utils.ObjectListAsync<VesselRegisterAppn>("Applicant", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WasteChargeOccupantFKs. ******
	    /// Gets a collection of `WasteCharge` objects with a One-to-Many relationship with `this` object (via `WasteCharge.Occupant`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WasteCharge>> WasteChargeOccupantFKs(string sqlFilter = "")
        {
            // Waste charges for the occupant key on Id.
            return await DataHelper.ObjectListAsync<WasteCharge>(null, "Occupant", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WasteTruckOwnerFKs. ******
	    /// Gets a collection of `WasteTruck` objects with a One-to-Many relationship with `this` object (via `WasteTruck.Owner`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WasteTruck>> WasteTruckOwnerFKs(string sqlFilter = "")
        {
            // Waste truck owners key on Id.
            return await DataHelper.ObjectListAsync<WasteTruck>(null, "Owner", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WeddingApplicants. ******
	    /// Gets a collection of `Wedding` objects with a One-to-Many relationship with `this` object (via `Wedding.Applicant`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<Wedding>> WeddingApplicants(string sqlFilter = "")
        {
            // Wedding applicants key on CustomerId. The awaited result is returned as-is, with no
            // copying or sorting here, so any order comes from the sqlFilter ORDER BY.
            return await Utils.ObjectListAsync<Wedding>("Applicant", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WhtCollectionCollectedBys. ******
	    /// Gets a collection of `WhtCollection` objects with a One-to-Many relationship with `this` object (via `WhtCollection.CollectedBy`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WhtCollection>> WhtCollectionCollectedBys(string sqlFilter = "")
        {
            // Withholding collections key on CustomerId on both the CollectedBy and CollectedFrom
            // sides.
            return await Utils.ObjectListAsync<WhtCollection>("CollectedBy", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WhtCollectionCollectedFroms. ******
	    /// Gets a collection of `WhtCollection` objects with a One-to-Many relationship with `this` object (via `WhtCollection.CollectedFrom`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WhtCollection>> WhtCollectionCollectedFroms(string sqlFilter = "")
        {
            // CustomerId key, paired with WhtCollectionCollectedBys above.
            return await Utils.ObjectListAsync<WhtCollection>("CollectedFrom", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WhtOnBankInterestCustomerFKs. ******
	    /// Gets a collection of `WhtOnBankInterest` objects with a One-to-Many relationship with `this` object (via `WhtOnBankInterest.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WhtOnBankInterest>> WhtOnBankInterestCustomerFKs(string sqlFilter = "")
        {
            // Bank interest withholding keys on Id, but its remittances key on CustomerId.
            return await DataHelper.ObjectListAsync<WhtOnBankInterest>(null, "Customer", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WhtOnBankInterestRemittancePaidBys. ******
	    /// Gets a collection of `WhtOnBankInterestRemittance` objects with a One-to-Many relationship with `this` object (via `WhtOnBankInterestRemittance.PaidBy`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WhtOnBankInterestRemittance>> WhtOnBankInterestRemittancePaidBys(string sqlFilter = "")
        {
            // Remittances key on CustomerId, but WhtOnBankInterestCustomerFKs keys on Id. A
            // customer's interest rows and remittances are looked up with different values.
            return await Utils.ObjectListAsync<WhtOnBankInterestRemittance>("PaidBy", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WhtOnContractContractAwardedBys. ******
	    /// Gets a collection of `WhtOnContract` objects with a One-to-Many relationship with `this` object (via `WhtOnContract.ContractAwardedBy`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WhtOnContract>> WhtOnContractContractAwardedBys(string sqlFilter = "")
        {
            // Both contract sides key on CustomerId. A contract awarded by and to the same
            // customer appears in both lists.
            return await Utils.ObjectListAsync<WhtOnContract>("ContractAwardedBy", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WhtOnContractContractAwardedTos. ******
	    /// Gets a collection of `WhtOnContract` objects with a One-to-Many relationship with `this` object (via `WhtOnContract.ContractAwardedTo`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WhtOnContract>> WhtOnContractContractAwardedTos(string sqlFilter = "")
        {
            // CustomerId key, paired with ContractAwardedBys.
            return await Utils.ObjectListAsync<WhtOnContract>("ContractAwardedTo", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WhtOnDividendBeneficiariesBeneficiarys. ******
	    /// Gets a collection of `WhtOnDividendBeneficiaries` objects with a One-to-Many relationship with `this` object (via `WhtOnDividendBeneficiaries.Beneficiary`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WhtOnDividendBeneficiaries>> WhtOnDividendBeneficiariesBeneficiarys(string sqlFilter = "")
        {
            // Dividend beneficiaries key on Id.
            return await DataHelper.ObjectListAsync<WhtOnDividendBeneficiaries>(null, "Beneficiary", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WhtOnRentLandlords. ******
	    /// Gets a collection of `WhtOnRent` objects with a One-to-Many relationship with `this` object (via `WhtOnRent.Landlord`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WhtOnRent>> WhtOnRentLandlords(string sqlFilter = "")
        {
            // Landlord and tenant both key on Id. A rent record naming this customer on both sides
            // appears in each list.
            return await DataHelper.ObjectListAsync<WhtOnRent>(null, "Landlord", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WhtOnRentTenants. ******
	    /// Gets a collection of `WhtOnRent` objects with a One-to-Many relationship with `this` object (via `WhtOnRent.Tenant`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WhtOnRent>> WhtOnRentTenants(string sqlFilter = "")
        {
            // Id key, paired with WhtOnRentLandlords.
            return await DataHelper.ObjectListAsync<WhtOnRent>(null, "Tenant", this.Id, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WhtOnRentRemittancePaidBys. ******
	    /// Gets a collection of `WhtOnRentRemittance` objects with a One-to-Many relationship with `this` object (via `WhtOnRentRemittance.PaidBy`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WhtOnRentRemittance>> WhtOnRentRemittancePaidBys(string sqlFilter = "")
        {
            // Rent remittances use CustomerId, while the landlord and tenant queries above use Id.
            return await Utils.ObjectListAsync<WhtOnRentRemittance>("PaidBy", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WsElvedorAccountBalanceAllSenderFKs. ******
	    /// Gets a collection of `WsElvedorAccountBalanceAll` objects with a One-to-Many relationship with `this` object (via `WsElvedorAccountBalanceAll.Sender`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WsElvedorAccountBalanceAll>> WsElvedorAccountBalanceAllSenderFKs(string sqlFilter = "")
        {
            // Sender keyed on CustomerId. Failures from the query surface through the awaited
            // task to the caller, and nothing here catches them.
            return await Utils.ObjectListAsync<WsElvedorAccountBalanceAll>("Sender", this.CustomerId, sqlFilter);
        }

        /// <summary>
	    /// ****** This method can be overridden in the partial class `Customer` to modify behaviors for WsRechargeTransCustomerFKs. ******
	    /// Gets a collection of `WsRechargeTrans` objects with a One-to-Many relationship with `this` object (via `WsRechargeTrans.Customer`.)
	    /// </summary>
        /// <param name="sqlFilter">An optional string representing a SQL WHERE clause (and optional ORDER BY clause) used to filter the results of the method.</param>
        public virtual async Task<ICollection<WsRechargeTrans>> WsRechargeTransCustomerFKs(string sqlFilter = "")
        {
            // Recharge transactions key on CustomerId.
            return await Utils.ObjectListAsync<WsRechargeTrans>("Customer", this.CustomerId, sqlFilter);
        }

        
        #endregion Foreign Keys
    }
}
