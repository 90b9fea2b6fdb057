/*
 * Pre-save validation hooks, one overload per record type; the compiler picks which one runs from
 * the record argument's compile-time type. Every body is empty and does not await, so each call
 * finishes at once and returns a completed task.
 */
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        // Pre-save checks of the records that the CRUD methods validate and that have no rules of their own: they add no
        // errors, so every create, update and delete of these records passes this stage.
        public static async Task ValidateBeforePost(AddressLocationUsage cc, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Neither parameter is read, so a null record or an action value outside Create, Edit and
        /// Delete returns just like a normal one.
        /// </summary>
        public static async Task ValidateBeforePost(ApplicationSubmittedProcessingException cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BankPayment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BankTransApproval cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BenefitType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BillBoardSize cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BillBoardSizeAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BillBoardSizeAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BillComplaintNotes cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BillComplaints cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BillDelivery cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BillDeliveryAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BillDeliveryAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BillDeliveryType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BilledCustomerAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BilledCustomerAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BilledPropertyAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BilledPropertyAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BilledStockItem cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BoreHoleAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BoreHoleAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BoreHoleCriteria cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BoreHoleIssue cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BoreHoleIssueDetails cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(BoreHoleUsageType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CaseFilingAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CaseFilingType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CaseHearing cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CaseHearingAppearance cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CaseJudge cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CaseRegistrar cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CaseRuling cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CaseRulingAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CaseRulingAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CaseRulingDetails cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CaseType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(ComplaintType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierAgentAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierAgentAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierChargesPremium cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierCustomer cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierCustomerAddress cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierCustomerAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierCustomerAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierCustomerFeedback cc, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Login records pass here too: any checks on their content happen in other code, not in
        /// this hook.
        /// </summary>
        public static async Task ValidateBeforePost(CourierCustomerLogin cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierEmail cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierFeedbackItem cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierPhone cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierServiceProvider cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierServiceType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CourierStreet cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CustomerFullName cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CustomerIndustryClassification cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CustomerTaxAuthorityAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(CustomerTaxAuthorityAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(DaysOfWeek cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(DefendantCounsel cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(DeliveryAction cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(DeliveryProgress cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(DeliveryProgressAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(Diagnosis cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(DiagnosisTreatment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(DirectLoanRequestAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(DiscountType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(DrivingLicenseClass cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(EmployeeTerminatedProcessing cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(EmployeeTerminatedProcessingAction cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(EmployeeTerminatedProcessingException cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(EventType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(ExceptionType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(ExpenseType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(FilingServiceAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(FilingServiceAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(HealthProfileItem cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(HotelAmenityMtce cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(HotelRoomAmenityMtce cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(IndustryClassificationManagement cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(InspectionTypeFees cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(InvoiceDiscount cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(InvoiceItemAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(InvoiceItemAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(InvoiceItemCategory cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(InvoiceProcessingException cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(InvoiceRequestProcessingException cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(LeaveScheduleProcessingException cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(LicenseApplicationProcessingException cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NewsPaper cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NoncorporateIdentificationAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NoncorporateIdentificationAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NoncorporateLocation cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NoncorporateOccupation cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NoncorporateRelatives cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NoncorporateTag cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NoncorporateTaxClassification cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NoncorporateType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NoticeType cc, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// The notification record types (Notification, NotifyEmail, NotifyPush, NotifySms and the
        /// attachment pair) all share this empty pre-save stage.
        /// </summary>
        public static async Task ValidateBeforePost(Notification cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NotifyAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NotifyAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NotifyEmail cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NotifyPush cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NotifySms cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(NuisanceType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(Occupation cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(OfficerDesignation cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(OtherExpense cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(OverTimeProcessingException cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(PlotEncumberanceDetails cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(PlotEncumberanceProcessingException cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(PlotOwnerShipChangeAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(PlotOwnerShipChangeAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(PlotOwnerShipChangeProcessingAction cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(PlotOwnerShipChangeProcessingException cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(PlotOwnershipChangeFrom cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(PlotOwnershipChangeTo cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(PremiumFeature cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(ProbateAssetsBankAccounts cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(ProbateAssetsBankAccountsDistribution cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(ProbateAssetsBuilding cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(ProbateAssetsBuildingDistribution cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(ReversalRequestAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(ReversalRequestProcessing cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(ReversalRequestProcessingAction cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(StaffLoanRequestAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(StaffLoanRequestAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(StaffLoanRequestGuarantor cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxFilingPayments cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxFilingPaymentsDetails cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxFilingProcessingAction cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxFilingProcessingPayments cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxNotice cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxNoticeAttachment cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxNoticeAttachmentType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxNoticeDelivery cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxPayerCategory cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxRate cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxRemittanceAccount cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxTable cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxType cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxableItem cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TaxableItemRate cc, Utils.CrudAction action)
        {
        }
        public static async Task ValidateBeforePost(TerminationType cc, Utils.CrudAction action)
        {
        }
        /// <summary>
        /// Adding a rule to any overload here means writing code that throws or records an error;
        /// callers then see it on the first await, before the save goes ahead.
        /// </summary>
        public static async Task ValidateBeforePost(UserDeviceMotion cc, Utils.CrudAction action)
        {
        }
    }
}
