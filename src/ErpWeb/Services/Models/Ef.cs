/*
 * Builds one filter per relation from a customer to rows of another entity. Each method
 * concatenates a column name, the OData eq operator and the customer's EntryID, then wraps that
 * text in an ODataQuery typed to the child entity. None of the methods keeps state of its own, so
 * they can be called in any order. Where one child type refers to a customer through two columns,
 * there are two methods, one per column, and their results may overlap.
 */
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The OData queries of a customer's child rows (one per relation: the child's column that holds the customer's EntryID).
    /// </summary>
    public static class Ef
    {
        /// <summary>
        /// Example: a customer whose EntryID is 42 yields the filter text CustomerFK eq 42. The
        /// customer must not be null, because its EntryID is read before any query exists.
        /// </summary>
        public static ODataQuery<CourtFiling> CourtFilingCustomerFKCollection(Customer customer)
        {
            // Formatting with the invariant culture makes the filter text independent of the
            // culture the current thread runs under, so the same customer always yields the same
            // text.
            return new ODataQuery<CourtFiling>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Debit and Credit are two separate columns of the same transaction type. This method
        /// matches only the debit side; rows where the customer is on the credit side come from the
        /// next method.
        /// </summary>
        public static ODataQuery<CreditNotesTransaction> CreditNotesTransactionDebitCollection(Customer customer)
        {
            return new ODataQuery<CreditNotesTransaction>("Debit eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A transaction whose Debit and Credit both hold this customer's EntryID appears in both
        /// results, once per query, so combining them without merging on the row key counts it
        /// twice.
        /// </summary>
        public static ODataQuery<CreditNotesTransaction> CreditNotesTransactionCreditCollection(Customer customer)
        {
            return new ODataQuery<CreditNotesTransaction>("Credit eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomerAlert> CustomerAlertCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerAlert>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomerAttachment> CustomerAttachmentCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerAttachment>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomerBankAccount> CustomerBankAccountCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerBankAccount>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomerEmail> CustomerEmailCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerEmail>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomerGroupMembers> CustomerGroupMembersCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerGroupMembers>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// This method has the same child type as the next one but follows a different column: this
        /// one follows CustomerFK and the next MajorCustomerFK. A customer present in both columns
        /// of one row is therefore returned by both.
        /// </summary>
        public static ODataQuery<CustomerMajorCustomers> CustomerMajorCustomersCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerMajorCustomers>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomerMajorCustomers> CustomerMajorCustomersMajorCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerMajorCustomers>("MajorCustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomerPaymentGatewayCredentials> CustomerPaymentGatewayCredentialsCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerPaymentGatewayCredentials>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomerPhone> CustomerPhoneCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerPhone>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomerServiceFee> CustomerServiceFeeCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerServiceFee>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomerTaxAuthority> CustomerTaxAuthorityCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerTaxAuthority>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomerTurnover> CustomerTurnoverCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<CustomerTurnover>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// ShipperFK and ClearingAgent both hold a customer's EntryID. Column names without an FK
        /// suffix, such as ClearingAgent here, are matched in exactly the same way as those with
        /// it.
        /// </summary>
        public static ODataQuery<CustomsDuty> CustomsDutyShipperFKCollection(Customer customer)
        {
            return new ODataQuery<CustomsDuty>("ShipperFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<CustomsDuty> CustomsDutyClearingAgentCollection(Customer customer)
        {
            return new ODataQuery<CustomsDuty>("ClearingAgent eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The filter names only a column and never a table, so the same column name in different
        /// child types is told apart only by the type argument given to ODataQuery.
        /// </summary>
        public static ODataQuery<DataChangeRequest> DataChangeRequestRequestedByCollection(Customer customer)
        {
            return new ODataQuery<DataChangeRequest>("RequestedBy eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<DealerPlateNumber> DealerPlateNumberIssuedToCollection(Customer customer)
        {
            return new ODataQuery<DealerPlateNumber>("IssuedTo eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Deaths and Divorce share the filter text Applicant eq followed by the id. Only the
        /// generic argument separates the two queries, so swapping it queries the other entity
        /// without any compile error.
        /// </summary>
        public static ODataQuery<Deaths> DeathsApplicantCollection(Customer customer)
        {
            return new ODataQuery<Deaths>("Applicant eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<Divorce> DivorceApplicantCollection(Customer customer)
        {
            return new ODataQuery<Divorce>("Applicant eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<EmployeeVerification> EmployeeVerificationVerifiedByFKCollection(Customer customer)
        {
            return new ODataQuery<EmployeeVerification>("VerifiedByFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<EnumerationCustomer> EnumerationCustomerCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<EnumerationCustomer>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// For a customer whose EntryID is 7, this method yields NuisanceBy eq 7 and the next one
        /// yields ReportedBy eq 7; one complaint can match both.
        /// </summary>
        public static ODataQuery<EnvironmentalNuisanceComplaint> EnvironmentalNuisanceComplaintNuisanceByCollection(Customer customer)
        {
            return new ODataQuery<EnvironmentalNuisanceComplaint>("NuisanceBy eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<EnvironmentalNuisanceComplaint> EnvironmentalNuisanceComplaintReportedByCollection(Customer customer)
        {
            return new ODataQuery<EnvironmentalNuisanceComplaint>("ReportedBy eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<FADisposals> FADisposalsBuyerFKCollection(Customer customer)
        {
            return new ODataQuery<FADisposals>("BuyerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Column names are plain text and are not checked at compile time. ApplicantFK here
        /// differs from the Applicant used by Deaths and Divorce, and a misspelt name would compile
        /// and fail only when the query runs.
        /// </summary>
        public static ODataQuery<Formq> FormqApplicantFKCollection(Customer customer)
        {
            return new ODataQuery<Formq>("ApplicantFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// CarrierFK and ClearingAgentFK are two separate links from one duty assessment to
        /// customers, and each is queried on its own.
        /// </summary>
        public static ODataQuery<FormqDutyAssessment> FormqDutyAssessmentCarrierFKCollection(Customer customer)
        {
            return new ODataQuery<FormqDutyAssessment>("CarrierFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<FormqDutyAssessment> FormqDutyAssessmentClearingAgentFKCollection(Customer customer)
        {
            return new ODataQuery<FormqDutyAssessment>("ClearingAgentFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<GoodsIssuance> GoodsIssuanceIssuedToCollection(Customer customer)
        {
            return new ODataQuery<GoodsIssuance>("IssuedTo eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<GoodsIssuanceAuthorisation> GoodsIssuanceAuthorisationAuthorisedToCollection(Customer customer)
        {
            return new ODataQuery<GoodsIssuanceAuthorisation>("AuthorisedTo eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// GuestRegistration and GuestStay both use BillTo and produce identical filter text; only
        /// the entity type differs.
        /// </summary>
        public static ODataQuery<GuestRegistration> GuestRegistrationBillToCollection(Customer customer)
        {
            return new ODataQuery<GuestRegistration>("BillTo eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<GuestStay> GuestStayBillToCollection(Customer customer)
        {
            return new ODataQuery<GuestStay>("BillTo eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The same customer type serves as both payer and insurer here. A policy that names one
        /// customer in both PayingCustomerFK and InsuranceCompany is returned by this query and the
        /// next.
        /// </summary>
        public static ODataQuery<HealthInsurance> HealthInsurancePayingCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<HealthInsurance>("PayingCustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<HealthInsurance> HealthInsuranceInsuranceCompanyCollection(Customer customer)
        {
            return new ODataQuery<HealthInsurance>("InsuranceCompany eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<Hotel> HotelHotelOwnerFKCollection(Customer customer)
        {
            return new ODataQuery<Hotel>("HotelOwnerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// HotelAmenityMtce and HotelRoomAmenityMtce both filter on MaintainedBy, so the same
        /// customer id selects maintenance rows of either kind.
        /// </summary>
        public static ODataQuery<HotelAmenityMtce> HotelAmenityMtceMaintainedByCollection(Customer customer)
        {
            return new ODataQuery<HotelAmenityMtce>("MaintainedBy eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<HotelRoomAmenityMtce> HotelRoomAmenityMtceMaintainedByCollection(Customer customer)
        {
            return new ODataQuery<HotelRoomAmenityMtce>("MaintainedBy eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<IceCheck> IceCheckPayerFKCollection(Customer customer)
        {
            return new ODataQuery<IceCheck>("PayerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// PaymentBeneficiary and PaymentTo are queried separately; a payment naming the customer
        /// in both columns appears in both results.
        /// </summary>
        public static ODataQuery<IcePayment> IcePaymentPaymentBeneficiaryCollection(Customer customer)
        {
            return new ODataQuery<IcePayment>("PaymentBeneficiary eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<IcePayment> IcePaymentPaymentToCollection(Customer customer)
        {
            return new ODataQuery<IcePayment>("PaymentTo eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<TalviniaApplication> TalviniaApplicationImporterFKCollection(Customer customer)
        {
            return new ODataQuery<TalviniaApplication>("ImporterFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        public static ODataQuery<IdentificationType> IdentificationTypeIssuerFKCollection(Customer customer)
        {
            return new ODataQuery<IdentificationType>("IssuerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Inspection and InspectionTeamAgent share the CustomerFK filter text and differ only in
        /// the entity type they are typed to.
        /// </summary>
        public static ODataQuery<Inspection> InspectionCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<Inspection>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Like every method above, this one returns a new query on each call and never reuses an
        /// earlier one.
        /// </summary>
        public static ODataQuery<InspectionTeamAgent> InspectionTeamAgentCustomerFKCollection(Customer customer)
        {
            return new ODataQuery<InspectionTeamAgent>("CustomerFK eq " + customer.EntryID.ToString(CultureInfo.InvariantCulture));
        }
    }
}
