/*
 * Gives a Customer a set of async lookups, each fetching the records of one related type that
 * point at this customer through one particular link. Every method follows the same three steps:
 * take the query object that Ef returns for this customer and link, optionally attach the caller's
 * text as the $filter query option, then await GetValueAsync and copy what comes back into an
 * array. These methods keep no state of their own between calls, so each lookup awaits its own
 * result and they can be called in any order. Several record types are reached through two
 * different links, giving two separate methods that return the same type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;



namespace ErpWeb.Services.Models
{
    #region Customer
    public partial class Customer
    {
        /// <summary>
        /// Returns the CourtFiling records linked to this customer through the CustomerFK
        /// collection, the pattern every method below repeats with a different Ef collection.
        /// Leaving sqlFilter out, or passing null, returns the full linked set; any other text is
        /// attached to the query before the await, so the returned set is limited by that option.
        /// Because the method is virtual, a derived class may replace the lookup, and callers then
        /// get whatever that override returns.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CourtFiling>> CourtFilingCustomerFKs(string sqlFilter = "")
        {
            // The query is built from this instance, so it only covers the current customer's
            // records. The filtered query is later stored back in this same variable, so
            // ToCollection must yield a type assignable to whatever Ef returns here; changing
            // either call's return type breaks that assignment at compile time.
            var instance = Ef.CourtFilingCustomerFKCollection(this);

            // string.IsNullOrEmpty treats null and "" the same, so both skip the filter.
            // Whitespace is not empty: for sqlFilter = " " the check returns false, the branch
            // runs, and a single space is sent as the $filter value. The text goes through
            // unchanged, so it must already be written in the syntax the service accepts for
            // $filter.
            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            // Any exception raised by GetValueAsync leaves through this await, since the method
            // has no handler. Because the method is async, the exception is stored in the returned
            // task and appears when the caller awaits it.
            var result = await instance.GetValueAsync();

            // ToArray copies the fetched items into a new array, which satisfies the
            // ICollection<T> return type. Seen through ICollection<T>, an array is fixed size:
            // Add, Remove and Clear throw NotSupportedException. A caller who wants to edit the
            // list therefore copies it first, for example into new List<CourtFiling>(...). A fetch
            // with no matches yields a zero-length array.
            return result.ToArray();
        }
 


        /// <summary>
        /// Debits and Credits below both return CreditNotesTransaction rows but read two different
        /// Ef collections for this customer. They are separate awaited requests, so a caller that
        /// needs both sides calls both. A transaction reachable through both links would appear in
        /// each array.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CreditNotesTransaction>> CreditNotesTransactionDebits(string sqlFilter = "")
        {
            var instance = Ef.CreditNotesTransactionDebitCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// Credit-side counterpart of Debits. The same sqlFilter text can be given to both, since
        /// each call attaches it only to its own query and the two share no state.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CreditNotesTransaction>> CreditNotesTransactionCredits(string sqlFilter = "")
        {
            var instance = Ef.CreditNotesTransactionCreditCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// Nothing fetched is kept on the customer. Each call asks Ef again and builds a new array,
        /// so two calls return two distinct arrays even when their contents match. Keep the array
        /// if it is needed more than once.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CustomerAlert>> CustomerAlertCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerAlertCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<CustomerAttachment>> CustomerAttachmentCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerAttachmentCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// The $filter text is attached to the CustomerBankAccount query, not to the customer, so
        /// any names in it have to belong to that record type. A filter written for another lookup
        /// in this class will not necessarily fit here.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CustomerBankAccount>> CustomerBankAccountCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerBankAccountCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<CustomerEmail>> CustomerEmailCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerEmailCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<CustomerGroupMembers>> CustomerGroupMembersCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerGroupMembersCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// This method and the MajorCustomerFK method below both yield CustomerMajorCustomers rows
        /// for this customer, one per link. Nothing in the returned array records which link was
        /// used, so keep the results apart by the method that returned them.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CustomerMajorCustomers>> CustomerMajorCustomersCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerMajorCustomersCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// Apart from the Ef collection it reads, this body is the same as every other lookup here.
        /// A change to the filter step, the await or the array copy in one method has to be
        /// repeated in all of them to keep them behaving alike.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CustomerMajorCustomers>> CustomerMajorCustomersMajorCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerMajorCustomersMajorCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<CustomerPaymentGatewayCredentials>> CustomerPaymentGatewayCredentialsCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerPaymentGatewayCredentialsCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<CustomerPhone>> CustomerPhoneCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerPhoneCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<CustomerServiceFee>> CustomerServiceFeeCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerServiceFeeCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<CustomerTaxAuthority>> CustomerTaxAuthorityCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerTaxAuthorityCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// Calling with no argument uses the default "": IsNullOrEmpty returns true, the branch is
        /// skipped, and every CustomerTurnover record in this customer's collection is fetched.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CustomerTurnover>> CustomerTurnoverCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomerTurnoverCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// Shipper and ClearingAgent lookups both return CustomsDuty records. This one reads the
        /// shipper collection and the next reads the clearing-agent collection, so each needs its
        /// own call.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CustomsDuty>> CustomsDutyShipperFKs(string sqlFilter = "")
        {
            var instance = Ef.CustomsDutyShipperFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<CustomsDuty>> CustomsDutyClearingAgents(string sqlFilter = "")
        {
            var instance = Ef.CustomsDutyClearingAgentCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<DataChangeRequest>> DataChangeRequestRequestedBys(string sqlFilter = "")
        {
            var instance = Ef.DataChangeRequestRequestedByCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<DealerPlateNumber>> DealerPlateNumberIssuedTos(string sqlFilter = "")
        {
            var instance = Ef.DealerPlateNumberIssuedToCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<Deaths>> DeathsApplicants(string sqlFilter = "")
        {
            var instance = Ef.DeathsApplicantCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<Divorce>> DivorceApplicants(string sqlFilter = "")
        {
            var instance = Ef.DivorceApplicantCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<EmployeeVerification>> EmployeeVerificationVerifiedByFKs(string sqlFilter = "")
        {
            var instance = Ef.EmployeeVerificationVerifiedByFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<EnumerationCustomer>> EnumerationCustomerCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.EnumerationCustomerCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// NuisanceBy and ReportedBy both return EnvironmentalNuisanceComplaint records from
        /// separate Ef collections. To list every complaint reached through either link, await both
        /// and merge them, dropping any record that shows up twice.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<EnvironmentalNuisanceComplaint>> EnvironmentalNuisanceComplaintNuisanceBys(string sqlFilter = "")
        {
            var instance = Ef.EnvironmentalNuisanceComplaintNuisanceByCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<EnvironmentalNuisanceComplaint>> EnvironmentalNuisanceComplaintReportedBys(string sqlFilter = "")
        {
            var instance = Ef.EnvironmentalNuisanceComplaintReportedByCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<FADisposals>> FADisposalsBuyerFKs(string sqlFilter = "")
        {
            var instance = Ef.FADisposalsBuyerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<Formq>> FormqApplicantFKs(string sqlFilter = "")
        {
            var instance = Ef.FormqApplicantFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// Carrier here and ClearingAgent below both return FormqDutyAssessment rows. Each call
        /// produces its own array, so the two results never share an array, even where they hold
        /// the same record.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<FormqDutyAssessment>> FormqDutyAssessmentCarrierFKs(string sqlFilter = "")
        {
            var instance = Ef.FormqDutyAssessmentCarrierFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<FormqDutyAssessment>> FormqDutyAssessmentClearingAgentFKs(string sqlFilter = "")
        {
            var instance = Ef.FormqDutyAssessmentClearingAgentFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<GoodsIssuance>> GoodsIssuanceIssuedTos(string sqlFilter = "")
        {
            var instance = Ef.GoodsIssuanceIssuedToCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisationAuthorisedTos(string sqlFilter = "")
        {
            var instance = Ef.GoodsIssuanceAuthorisationAuthorisedToCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<GuestRegistration>> GuestRegistrationBillTos(string sqlFilter = "")
        {
            var instance = Ef.GuestRegistrationBillToCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<GuestStay>> GuestStayBillTos(string sqlFilter = "")
        {
            var instance = Ef.GuestStayBillToCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// PayingCustomerFK here and InsuranceCompany next both return HealthInsurance rows for
        /// this customer under two different links. Which one a caller wants depends on the link
        /// being looked up, not on the record type.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<HealthInsurance>> HealthInsurancePayingCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.HealthInsurancePayingCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<HealthInsurance>> HealthInsuranceInsuranceCompanys(string sqlFilter = "")
        {
            var instance = Ef.HealthInsuranceInsuranceCompanyCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<Hotel>> HotelHotelOwnerFKs(string sqlFilter = "")
        {
            var instance = Ef.HotelHotelOwnerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<HotelAmenityMtce>> HotelAmenityMtceMaintainedBys(string sqlFilter = "")
        {
            var instance = Ef.HotelAmenityMtceMaintainedByCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<HotelRoomAmenityMtce>> HotelRoomAmenityMtceMaintainedBys(string sqlFilter = "")
        {
            var instance = Ef.HotelRoomAmenityMtceMaintainedByCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<IceCheck>> IceCheckPayerFKs(string sqlFilter = "")
        {
            var instance = Ef.IceCheckPayerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// PaymentBeneficiary and PaymentTo both return IcePayment rows from separate Ef
        /// collections. A filter passed to one has no effect on the other.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<IcePayment>> IcePaymentPaymentBeneficiarys(string sqlFilter = "")
        {
            var instance = Ef.IcePaymentPaymentBeneficiaryCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<IcePayment>> IcePaymentPaymentTos(string sqlFilter = "")
        {
            var instance = Ef.IcePaymentPaymentToCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<TalviniaApplication>> TalviniaApplicationImporterFKs(string sqlFilter = "")
        {
            var instance = Ef.TalviniaApplicationImporterFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        public virtual async System.Threading.Tasks.Task<ICollection<IdentificationType>> IdentificationTypeIssuerFKs(string sqlFilter = "")
        {
            var instance = Ef.IdentificationTypeIssuerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 


        /// <summary>
        /// Returns Inspection records for this customer through the CustomerFK collection.
        /// InspectionTeamAgent below reads a different collection and returns a different type, so
        /// each call brings back only its own kind of record.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<Inspection>> InspectionCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.InspectionCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 

        /// <summary>
        /// Last lookup, same pattern. With sqlFilter omitted, every InspectionTeamAgent record in
        /// this customer's CustomerFK collection comes back, copied into a new fixed-size array.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<InspectionTeamAgent>> InspectionTeamAgentCustomerFKs(string sqlFilter = "")
        {
            var instance = Ef.InspectionTeamAgentCustomerFKCollection(this);

            if (!string.IsNullOrEmpty(sqlFilter))
                instance = instance.AddQueryOption("$filter", sqlFilter).ToCollection();

            var result = await instance.GetValueAsync();

            return result.ToArray();
        }
 

    }

    #endregion
}
