// Members that brought-in BusinessLogic files read on entity classes that lacked them, typed as their uses show.
// Each block names the file that reads the members.
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    // BusinessLogic.NfcCard-Noncorporate.cs (the customer notice)
    public partial class Noncorporate
    {
        /// <summary>
        /// sysNoncorporateName and sysNoncorporateRef stay null until assigned. String
        /// concatenation with + prints nothing for a null part instead of throwing.
        /// </summary>
        public string sysNoncorporateName { get; set; }
        public string sysNoncorporateRef { get; set; }
        public string NoncorporateLastName { get; set; }
        public string IDCardType { get; set; }
        public string IDCardNumber { get; set; }
        /// <summary>
        /// IDCardExpireDate is DateTime?, so a card with no expiry is null rather than
        /// DateTime.MinValue. Reading .Value without checking HasValue first throws
        /// InvalidOperationException.
        /// </summary>
        public DateTime? IDCardExpireDate { get; set; }
        /// <summary>
        /// IsEnabled is non-nullable and reads false until set.
        /// </summary>
        public bool IsEnabled { get; set; }
        /// <summary>
        /// ShownOnlyToUsersInEntryID is int?, so an unassigned value is null, which is distinct
        /// from 0.
        /// </summary>
        public int? ShownOnlyToUsersInEntryID { get; set; }
    }

    // BusinessLogic.TodoChatAttachmentType-TodoRescheduled.cs (TodoRescheduled_AML)
    public partial class TodoRescheduled
    {
        public int? TodoRecurringFK { get; set; }
        public DateTime RescheduleDate { get; set; }
        public int? RescheduleReason { get; set; }
        /// <summary>
        /// This navigation is a plain settable property with no lazy load. It stays null unless the
        /// loader assigns it, even when RescheduleReason has a value, so reading DatasetTypeName
        /// through it needs a null check.
        /// </summary>
        public RescheduleReasonReference RescheduleReasonRescheduleReasonReference { get; set; }
    }

    /// <summary>The reference row of a reschedule reason (BusinessLogic.TodoChatAttachmentType-TodoRescheduled.cs names its dataset type).</summary>
    public partial class RescheduleReasonReference
    {
        public string DatasetTypeName { get; set; }
    }

    // BusinessLogic.BackupContact-WsBraberexApi.cs (NotifyAfterPost: the record reloaded by its key, columns pushed to the user who saved it)
    public partial class BackupContact
    {
        /// <summary>
        /// Builds a new RecordSet over DTO.BackupContact_X on every call, passing the reader itself
        /// rather than its result, so no query runs here. Nothing is cached between calls, and each
        /// call starts from a fresh set.
        /// </summary>
        public static RecordSet<BackupContact> GetBackupContacts() => new RecordSet<BackupContact>(DTO.BackupContact_X);
        /// <summary>
        /// Forwards every argument unchanged to RecordPush.NotifyColumn and adds the entity name as
        /// the literal "BackupContact". A rename of the class doesn't update that literal, so the
        /// two have to be kept in step by hand; the same holds for each NotifyColumn below.
        /// </summary>
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("BackupContact", column, item, oldItem, target, user);
    }
    public partial class CallType
    {
        /// <summary>
        /// Follows the same pattern as BackupContact: a fresh RecordSet over the CallType reader
        /// per call, and a push forward that names the entity by the literal "CallType".
        /// </summary>
        public static RecordSet<CallType> GetCallTypes() => new RecordSet<CallType>(DTO.CallType_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("CallType", column, item, oldItem, target, user);
    }
    public partial class Cadre
    {
        public static RecordSet<Cadre> GetCadres() => new RecordSet<Cadre>(DTO.Cadre_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("Cadre", column, item, oldItem, target, user);
    }
    public partial class ClassAssignment
    {
        public static RecordSet<ClassAssignment> GetClassAssignments() => new RecordSet<ClassAssignment>(DTO.ClassAssignment_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("ClassAssignment", column, item, oldItem, target, user);
    }
    public partial class ClassAssignmentDetails
    {
        /// <summary>
        /// The method name here matches the class name with no extra plural ending, unlike the
        /// Get…s pattern of its neighbours, so callers look it up by this exact spelling.
        /// </summary>
        public static RecordSet<ClassAssignmentDetails> GetClassAssignmentDetails() => new RecordSet<ClassAssignmentDetails>(DTO.ClassAssignmentDetails_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("ClassAssignmentDetails", column, item, oldItem, target, user);
    }
    public partial class ClassAssignmentResult
    {
        public static RecordSet<ClassAssignmentResult> GetClassAssignmentResults() => new RecordSet<ClassAssignmentResult>(DTO.ClassAssignmentResult_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("ClassAssignmentResult", column, item, oldItem, target, user);
    }
    public partial class ClassAssignmentSubmittedAttachment
    {
        public static RecordSet<ClassAssignmentSubmittedAttachment> GetClassAssignmentSubmittedAttachments() => new RecordSet<ClassAssignmentSubmittedAttachment>(DTO.ClassAssignmentSubmittedAttachment_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("ClassAssignmentSubmittedAttachment", column, item, oldItem, target, user);
    }
    public partial class ClassAssignmentSubmittedAttachmentType
    {
        public static RecordSet<ClassAssignmentSubmittedAttachmentType> GetClassAssignmentSubmittedAttachmentTypes() => new RecordSet<ClassAssignmentSubmittedAttachmentType>(DTO.ClassAssignmentSubmittedAttachmentType_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("ClassAssignmentSubmittedAttachmentType", column, item, oldItem, target, user);
    }
    public partial class CourseAssignment
    {
        public static RecordSet<CourseAssignment> GetCourseAssignments() => new RecordSet<CourseAssignment>(DTO.CourseAssignment_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("CourseAssignment", column, item, oldItem, target, user);
    }
    public partial class CourseAssignmentDetails
    {
        public static RecordSet<CourseAssignmentDetails> GetCourseAssignmentDetails() => new RecordSet<CourseAssignmentDetails>(DTO.CourseAssignmentDetails_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("CourseAssignmentDetails", column, item, oldItem, target, user);
    }
    public partial class CourseAssignmentResult
    {
        public static RecordSet<CourseAssignmentResult> GetCourseAssignmentResults() => new RecordSet<CourseAssignmentResult>(DTO.CourseAssignmentResult_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("CourseAssignmentResult", column, item, oldItem, target, user);
    }
    public partial class QuestionBankAttachment
    {
        /// <summary>
        /// QuestionBankAttachmentId is a read-only alias computed from EntryID on every read, so it
        /// always equals EntryID. It has no setter, so no serializer or binder can assign it, and
        /// setting EntryID is the only way to change it.
        /// </summary>
        public int QuestionBankAttachmentId => EntryID;
        public static RecordSet<QuestionBankAttachment> GetQuestionBankAttachments() => new RecordSet<QuestionBankAttachment>(DTO.QuestionBankAttachment_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("QuestionBankAttachment", column, item, oldItem, target, user);
    }
    public partial class QuestionBankAttachmentType
    {
        public int QuestionBankAttachmentTypeId => EntryID;
        public static RecordSet<QuestionBankAttachmentType> GetQuestionBankAttachmentTypes() => new RecordSet<QuestionBankAttachmentType>(DTO.QuestionBankAttachmentType_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("QuestionBankAttachmentType", column, item, oldItem, target, user);
    }
    public partial class QuestionCategory
    {
        /// <summary>
        /// As with the other Id aliases, QuestionCategoryId mirrors EntryID on each read. The Get
        /// method below keeps the spelling GetQuestionCategorys, and callers must use that
        /// spelling.
        /// </summary>
        public int QuestionCategoryId => EntryID;
        public static RecordSet<QuestionCategory> GetQuestionCategorys() => new RecordSet<QuestionCategory>(DTO.QuestionCategory_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("QuestionCategory", column, item, oldItem, target, user);
    }
    public partial class StudentAppraisalCriteria
    {
        public int StudentAppraisalCriteriaId => EntryID;
        public static RecordSet<StudentAppraisalCriteria> GetStudentAppraisalCriterias() => new RecordSet<StudentAppraisalCriteria>(DTO.StudentAppraisalCriteria_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("StudentAppraisalCriteria", column, item, oldItem, target, user);
    }
    public partial class StudentAppraisalPeriod
    {
        public int StudentAppraisalPeriodId => EntryID;
        public static RecordSet<StudentAppraisalPeriod> GetStudentAppraisalPeriods() => new RecordSet<StudentAppraisalPeriod>(DTO.StudentAppraisalPeriod_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("StudentAppraisalPeriod", column, item, oldItem, target, user);
    }
    public partial class StudentAssessment
    {
        public int StudentAssessmentId => EntryID;
        public static RecordSet<StudentAssessment> GetStudentAssessments() => new RecordSet<StudentAssessment>(DTO.StudentAssessment_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("StudentAssessment", column, item, oldItem, target, user);
    }
    public partial class WsBraberexApi
    {
        /// <summary>
        /// WsBraberexApiId mirrors EntryID like the other aliases, so it shows whatever EntryID
        /// holds at the moment of the read, including on a record that was never saved.
        /// </summary>
        public int WsBraberexApiId => EntryID;
        public static RecordSet<WsBraberexApi> GetWsBraberexApis() => new RecordSet<WsBraberexApi>(DTO.WsBraberexApi_X);
        public static Task NotifyColumn(string column, object item, object oldItem, object target, AppUser user) => RecordPush.NotifyColumn("WsBraberexApi", column, item, oldItem, target, user);
    }

    // BusinessLogic.HotelStaysAttachment-InsurancePlanBenefits.cs (NotifyAfterPost: the record sent to the EG database)
    public partial class HotelStaysAttachment : EgSyncRecord { }
    public partial class HotelStaysAttachmentType : EgSyncRecord { }
    public partial class IdentificationType : EgSyncRecord { }
    public partial class IncomeSource : EgSyncRecord { }
    public partial class IncorporationType : EgSyncRecord { }
    public partial class IndustryClassification : EgSyncRecord { }
    public partial class Inspection : EgSyncRecord { }
    public partial class InspectionAttachment : EgSyncRecord { }
    public partial class InspectionAttachmentType : EgSyncRecord { }
    public partial class InspectionTeamAgent : EgSyncRecord { }
    public partial class InspectionTeamStaff : EgSyncRecord { }
    public partial class InspectionType : EgSyncRecord { }
    public partial class InsuranceBenefits : EgSyncRecord { }
    public partial class InsuranceBroker : EgSyncRecord { }
    public partial class InsuranceBrokerManager : EgSyncRecord { }
    public partial class InsuranceBrokerage : EgSyncRecord { }
    public partial class InsuranceCompany : EgSyncRecord { }
    public partial class InsuranceCompanyAttachment : EgSyncRecord { }
    public partial class InsuranceCompanyAttachmentType : EgSyncRecord { }
    public partial class InsuranceCompanyManager : EgSyncRecord { }
    public partial class InsuranceCompanyRating : EgSyncRecord { }
    public partial class InsurancePlan : EgSyncRecord { }
    public partial class InsurancePlanBenefits : EgSyncRecord { }

    // BusinessLogic.WsWrittenPaymentTrans.cs (ValidateBeforePost stops on the errors added for the record)
    public partial class WsWrittenPaymentTrans : IHasRecordErrors
    {
        /// <summary>
        /// ObjectContext is getter-only and gets a fresh RecordErrors for each instance, so errors
        /// added to one record never show up on another and the holder can't be swapped out.
        /// JsonIgnore keeps it out of Newtonsoft.Json output, and NotMapped keeps it out of the
        /// table mapping.
        /// </summary>
        [JsonIgnore, NotMapped] public RecordErrors ObjectContext { get; } = new RecordErrors();
    }

    // BusinessLogic.SelectionRows.cs (ValidateBeforePost: Selections is required)
    public partial class SelectionRows : IHasRecordErrors
    {
        /// <summary>
        /// SelectionsEnum has one member, FIRST, whose underlying value is 0, so an enum variable
        /// left at its default equals FIRST.
        /// </summary>
        public enum SelectionsEnum { FIRST }
        /// <summary>
        /// Selections is a string, not a SelectionsEnum. Getting from the enum to this member takes
        /// ToString, which gives "FIRST" for FIRST.
        /// </summary>
        public string Selections { get; set; }
        /// <summary>
        /// Works like the error holder on WsWrittenPaymentTrans: a separate instance per record,
        /// hidden from JSON and from the table mapping.
        /// </summary>
        [JsonIgnore, NotMapped] public RecordErrors ObjectContext { get; } = new RecordErrors();
    }

    // BusinessLogic.PropertyOwnershipChange-PropertyOwnershipChangeProcessing.cs (the processing actions of a property ownership change, listed in its notice)
    public partial class PropertyOwnershipChangeProcessingAction
    {
        /// <summary>
        /// The navigation's type and the int member below share the name
        /// PropertyOwnershipChangeProcessingActionType. Here the name is in type position and so
        /// means the class, while in expressions inside this class it means the int property.
        /// </summary>
        public PropertyOwnershipChangeProcessingActionType PropertyOwnershipChangeProcessingActionTypePropertyOwnershipChangeProcessingActionTypeFKPropertyOwnershipChangeProcessingActionType { get; set; }
        public string Result { get; set; }
        /// <summary>
        /// This int holds the action type's key, and the long-named property above holds the loaded
        /// row. Nothing here keeps the two in step, so setting one leaves the other unchanged.
        /// </summary>
        public int PropertyOwnershipChangeProcessingActionType { get; set; }
        public string Notes { get; set; }
    }

    public partial class PropertyOwnershipChangeProcessingActionType
    {
        /// <summary>
        /// C# forbids a member with the same name as its enclosing class, so the text column of
        /// this type can't be a member called PropertyOwnershipChangeProcessingActionType inside
        /// it.
        /// </summary>
        public string PropertyOwnershipChangeProcessingActionType1 { get; set; }
    }

    // BusinessLogic.SupportAttachmentType-TaxAgentRating.cs (the TaxAgentRating notice)
    public partial class TaxAgentRating
    {
        /// <summary>
        /// TaxScaleTaxScaleFK is a settable navigation with no lazy load. It stays null unless the
        /// loader assigns it, so reading ScaleName through it needs a null check.
        /// </summary>
        public TaxScale TaxScaleTaxScaleFK { get; set; }
        public string Rating { get; set; }
    }

    public partial class TaxScale
    {
        public string ScaleName { get; set; }
    }

    // BusinessLogic.VisitorAttachment-WasteBillingRate.cs (the WasteBillingRate notice)
    public partial class WasteBillingRate
    {
        /// <summary>
        /// WasteBillTypeFK and MeasureFK are nullable keys. EffectiveValueDate is a non-nullable
        /// DateTime and ExpireValueDate is DateTime?, so a rate can lack an expiry but not an
        /// effective date.
        /// </summary>
        public int? WasteBillTypeFK { get; set; }
        public DateTime EffectiveValueDate { get; set; }
        public DateTime? ExpireValueDate { get; set; }
        public int? MeasureFK { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// WebGUID is a string, not a Guid, so comparing it with a Guid needs Guid.Parse or
        /// ToString, and comparing two such strings directly is case-sensitive.
        /// </summary>
        public string WebGUID { get; set; }
    }

    // BusinessLogic.LicenseApplicationProcessing-LicenseFeePayments.cs (the LicenseFeePayments receipt)
    public partial class LicenseFeePayments
    {
        public int? WTPaymentMethodFK { get; set; }
        public string WTMerchantTransactionID { get; set; }
        /// <summary>
        /// AmountPaid is a non-nullable decimal that reads 0 until set, so a receipt can't tell an
        /// unset amount from a zero payment.
        /// </summary>
        public decimal AmountPaid { get; set; }
    }

    // BusinessLogic.BillItem-BilledCustomerItem.cs (the BilledCustomerItem notice)
    public partial class BilledCustomerItem
    {
        /// <summary>
        /// BilledCustomerBilledCustomerFK is a plain property that the loader sets. The Department
        /// navigation below is different: it loads itself.
        /// </summary>
        public BilledCustomer BilledCustomerBilledCustomerFK { get; set; }
        /// <summary>
        /// This private field is the cache for the Department navigation below. The getter is its
        /// only writer, so it keeps the first row loaded for this instance even if DepartmentFK
        /// changes later.
        /// </summary>
        private Department _DepartmentDepartmentFK;
        public Department DepartmentDepartmentFK
        {
            // Returns null when DepartmentFK has no value. Otherwise it returns the cached
            // Department, or on first use queries tbDepartment by EntryID and caches
            // FirstOrDefault of the result; a DepartmentFK of 42 makes the query end "WHERE
            // EntryID=42". If no row matches, null is cached, and because ?? treats null as
            // missing, the next read queries again.
            get { return DepartmentFK.HasValue ? _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + DepartmentFK.ToString()).FirstOrDefault()) : null; }
        }
        /// <summary>
        /// CarryForwardAsPositive is bool?, so it has three states: true, false, and null when
        /// never set.
        /// </summary>
        public bool? CarryForwardAsPositive { get; set; }
    }

    // BusinessLogic.HospitalVisits-Inspection.cs (the Site Personnel Career Vision mail)
    public partial class Inspection
    {
        /// <summary>
        /// This declaration adds only the Personnel navigation; the EgSyncRecord base class given
        /// for Inspection earlier in this namespace applies to the whole merged class. The property
        /// shares its type's name, which C# allows, and Personnel still names the type inside this
        /// class.
        /// </summary>
        public Personnel Personnel { get; set; }
    }

    public partial class Personnel
    {
        /// <summary>
        /// Firstname_Othernames1 and Surname_LastName stay null until set. Joining them with +
        /// gives empty text for a null part rather than throwing.
        /// </summary>
        public string Firstname_Othernames1 { get; set; }
        public string Surname_LastName { get; set; }
    }

    // BusinessLogic.OnlineJob-EmployeeNetpay.cs (the EmployeeNetpay notice)
    public partial class EmployeeNetpay
    {
        /// <summary>
        /// NoncorporateEmployeeFK and NetpayPackageTemplateFKPayPackageTemplate are plain
        /// navigations set by the loader, while CurrencyCurrencyFK below loads itself.
        /// </summary>
        public Noncorporate NoncorporateEmployeeFK { get; set; }
        /// <summary>
        /// PayPeriodStart and PayPeriodEnd are both non-nullable, and nothing here checks that the
        /// start comes before the end.
        /// </summary>
        public DateTime PayPeriodStart { get; set; }
        public DateTime PayPeriodEnd { get; set; }
        public PayPackageTemplate NetpayPackageTemplateFKPayPackageTemplate { get; set; }
        private Currency _CurrencyCurrencyFK;
        public Currency CurrencyCurrencyFK
        {
            // Returns null when CurrencyFK has no value. Otherwise it returns the first tbCurrency
            // row with that EntryID, loaded on first read and cached for this instance; a
            // CurrencyFK of 3 runs "SELECT * FROM tbCurrency WHERE EntryID=3". An empty result
            // leaves the cache null, so a later read queries again.
            get { return CurrencyFK.HasValue ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault()) : null; }
        }
    }

    public partial class PayPackageTemplate
    {
        public string PayPackageName { get; set; }
    }

    // BusinessLogic.LicensedActivity.cs (the LicensedActivity notice names its application's reference number)
    public partial class LicensedActivity
    {
        /// <summary>
        /// The application is a plain property with no lazy load. LicenseApplication.ReferenceNo,
        /// declared further down, is read through it, so both steps need null checks.
        /// </summary>
        public LicenseApplication LicenseApplicationFKLicenseApplication { get; set; }
    }

    // BusinessLogic.InvoiceRequestProcessing-InvoiceRequestQuotes.cs (the processing actions listed in its notice)
    public partial class InvoiceRequestQuotesProcessingAction
    {
        /// <summary>
        /// ActionUser is free text, not a key, so it holds whatever name or value was assigned.
        /// </summary>
        public string ActionUser { get; set; }
    }

    // BusinessLogic.TravelHistory-WsUbnAccountStmt, .338, .101, .104, .113, .231, .719, .212, .EnvironmentalNuisanceComplaint, .303, .221, .278, .533, .96, .684, .759, .188, .545, _VesselOwnership, .205, .735, .325, .571, .BD, .109 (notices that list columns their entities lacked)
    public partial class WsRegencyRequest
    {
        /// <summary>
        /// LoginID and VehicleFK are nullable keys. CustomerCustomerFK is a settable navigation
        /// with no lazy load.
        /// </summary>
        public int? LoginID { get; set; }
        public Customer CustomerCustomerFK { get; set; }
        public int? VehicleFK { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Ref1 { get; set; }
        public string Ref2 { get; set; }
        public string Message { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string OtherNames { get; set; }
        public string VehicleEngineNo { get; set; }
        public string OwnerAddress { get; set; }
        public string RegistrationState { get; set; }
        public string OwnerPhone { get; set; }
        public string VehicleMake { get; set; }
        public string EngineCapacity { get; set; }
        public string OwnerEmail { get; set; }
        public string OwnerOccupation { get; set; }
        public string VehicleRegistrationNo { get; set; }
        public string VehicleColour { get; set; }
        /// <summary>
        /// InsuranceStartDate and InsuranceEndDate are non-nullable DateTime. The vehicle and owner
        /// details above are all strings, EngineCapacity included, so any numeric use needs
        /// parsing.
        /// </summary>
        public DateTime InsuranceStartDate { get; set; }
        public DateTime InsuranceEndDate { get; set; }
    }
    public partial class WsTsaRcNotifications
    {
        /// <summary>
        /// NotificationDateTime is non-nullable. The host transaction and credential ids are int?,
        /// so an absent id is null, which is distinct from 0.
        /// </summary>
        public DateTime NotificationDateTime { get; set; }
        public string ClientCode { get; set; }
        public int? HostTransId { get; set; }
        public string ReceiverBankCode { get; set; }
        public string SenderCustomerName { get; set; }
        public string SenderEWalletAccountNo { get; set; }
        public string SenderAgentCode { get; set; }
        public int? SenderEWalletCredentialId { get; set; }
        public string ReceiverCustomerName { get; set; }
        public string ReceiverEWalletAccountNo { get; set; }
        public string ReceiverAgentCode { get; set; }
        public int? ReceiverEWalletCredentialId { get; set; }
        public string PaymentReference { get; set; }
        public string NotificationReference { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Optional1 to Optional4 are free strings, with no type or length rule applied here.
        /// </summary>
        public string Optional1 { get; set; }
        public string Optional2 { get; set; }
        public string Optional3 { get; set; }
        public string Optional4 { get; set; }
    }
    public partial class WsJalraviaAccountStmt
    {
        public int? WsJalraviaAccountBalanceFK { get; set; }
        /// <summary>
        /// The amounts and Balance are decimal?, so adding them with + gives null whenever either
        /// side is null: 100 + null is null. GetValueOrDefault() treats a missing amount as 0.
        /// </summary>
        public decimal? DrAmount { get; set; }
        public decimal? CrAmount { get; set; }
        public decimal? Balance { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// TradeDate and ValueDate are decimal? here rather than dates, so formatting them as dates
        /// or comparing them with a DateTime needs a conversion first.
        /// </summary>
        public decimal? TradeDate { get; set; }
        public decimal? ValueDate { get; set; }
        public string TranDescription { get; set; }
        public string TranRefNo { get; set; }
        public string BatchNo { get; set; }
        public string BundleNo { get; set; }
        public string SerialNo { get; set; }
        /// <summary>
        /// ResponseDate is the only non-nullable DateTime in this class, so it reads
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime ResponseDate { get; set; }
    }
    public partial class WsUbnAccountStmt
    {
        /// <summary>
        /// TransactionDate and ValueDate are non-nullable DateTime, while the money members below,
        /// such as Amount and RunningBalance, are strings.
        /// </summary>
        public DateTime TransactionDate { get; set; }
        public DateTime ValueDate { get; set; }
        public string AccountCurrency { get; set; }
        public string AccountNo { get; set; }
        public string AccountProduct { get; set; }
        /// <summary>
        /// Amount and the balance members hold text, so arithmetic needs decimal.Parse, which
        /// follows the current culture. "1,234.50" parses as 1234.50 where the comma groups
        /// thousands, but can fail or be read differently where the comma marks decimals.
        /// </summary>
        public string Amount { get; set; }
        public string AvailableBalanceToWithdraw { get; set; }
        public string ChequeNo { get; set; }
        /// <summary>
        /// FlgEmployeeAccount, HasCot and HasImage are non-nullable bool and read false until set.
        /// </summary>
        public bool FlgEmployeeAccount { get; set; }
        public bool HasCot { get; set; }
        public bool HasImage { get; set; }
        public string Lodgements { get; set; }
        public string Originator { get; set; }
        public string Payee { get; set; }
        public string Posted { get; set; }
        public string RunningBalance { get; set; }
        public string TransactionDetails { get; set; }
        public string CrDrSign { get; set; }
        public string Segment { get; set; }
        /// <summary>
        /// StatementLineID is the only nullable int among these statement columns.
        /// </summary>
        public int? StatementLineID { get; set; }
        public string TxnOptimusRef { get; set; }
        public string TxnRef { get; set; }
        public string SerialNo { get; set; }
        public string xSpace { get; set; }
        public string NetBalance { get; set; }
        public string NoOfLodgements { get; set; }
        public string NoOfWithdrawals { get; set; }
        public string OdLimit { get; set; }
        public string TotalBalance { get; set; }
        public string UnclearedBalance { get; set; }
        public string Withdrawals { get; set; }
    }
    public partial class WsRmtSinglePaymentReqHdr
    {
        public int? WsRmtSinglePaymentReqHdrFK { get; set; }
        public string transRef { get; set; }
        public string paymentReference { get; set; }
        /// <summary>
        /// transDate and paymentDate are non-nullable DateTime. The status and response codes below
        /// are strings, so comparing them with numeric codes needs parsing or string literals.
        /// </summary>
        public DateTime transDate { get; set; }
        public DateTime paymentDate { get; set; }
        public string statusCode { get; set; }
        public string statusMessage { get; set; }
        public string responseMessage { get; set; }
        public string responseCode { get; set; }
    }
    public partial class VehicleRoadWorthiness
    {
        /// <summary>
        /// RegistrationDate is a non-nullable DateTime and ExpirationDate is DateTime?.
        /// ReminderCutOffDay is a full DateTime, not a day number.
        /// </summary>
        public DateTime RegistrationDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public int? RegisterCompanyFK { get; set; }
        public decimal Amount { get; set; }
        public DateTime ReminderCutOffDay { get; set; }
        public int? BillItemFK { get; set; }
        /// <summary>
        /// TransporterFK is decimal? while the other keys here are int?, so comparing it with an
        /// int key widens the int to decimal.
        /// </summary>
        public decimal? TransporterFK { get; set; }
    }
    public partial class XSysGateway
    {
        public string EmailDomain { get; set; }
        public string EmailHostAndPort { get; set; }
        /// <summary>
        /// IsSSLEnabled is non-nullable and reads false until set.
        /// </summary>
        public bool IsSSLEnabled { get; set; }
        public string NetworkEmail { get; set; }
        public string NetworkPassword { get; set; }
        public string SmtpHost { get; set; }
        /// <summary>
        /// SmtpPortNo is a string, so an API that wants a port number needs int.Parse. A value such
        /// as "25" parses to 25, and text with non-digits throws FormatException.
        /// </summary>
        public string SmtpPortNo { get; set; }
        public string SmsLogin { get; set; }
        public string SmsPassword { get; set; }
        public string SmsHostAndPort { get; set; }
    }
    public partial class PatientTreatment
    {
        /// <summary>
        /// DateStarted and DateEnded are non-nullable DateTime. NoOfReuse is a string, while the
        /// measurements below are decimal and read 0 until set.
        /// </summary>
        public DateTime DateStarted { get; set; }
        public int? SheathFK { get; set; }
        public int? LineSetFK { get; set; }
        public int? DialyzerFK { get; set; }
        public string NoOfReuse { get; set; }
        public decimal DryWeight { get; set; }
        public decimal EstimatedWeight { get; set; }
        public decimal BloodFlow { get; set; }
        public decimal Dialysate { get; set; }
        public decimal TreatmentHour { get; set; }
        public decimal TreatmentMinute { get; set; }
        public decimal Anticoagulant { get; set; }
        public DateTime DateEnded { get; set; }
    }
    public partial class VehicleParkingRate
    {
        public int? CorporateFK { get; set; }
        public int? VehicleTypeFK { get; set; }
        /// <summary>
        /// StartTimeOfDay and EndTimeOfDay are DateTime?, so each carries a date part as well as a
        /// time and is null when unset.
        /// </summary>
        public DateTime? StartTimeOfDay { get; set; }
        public DateTime? EndTimeOfDay { get; set; }
        /// <summary>
        /// Monday to Sunday are separate strings, one per weekday, and each stays null until set.
        /// </summary>
        public string Monday { get; set; }
        public string Tuesday { get; set; }
        public string Wednesday { get; set; }
        public string Thursday { get; set; }
        public string Friday { get; set; }
        public string Saturday { get; set; }
        public string Sunday { get; set; }
        /// <summary>
        /// The minute, amount, rate and second limits are all non-nullable decimal and start at 0.
        /// </summary>
        public decimal ThresholdMinutes { get; set; }
        public decimal MinimumMinutes { get; set; }
        public decimal MinimumAmount { get; set; }
        public decimal RatePerHour { get; set; }
        public decimal ReleaseGraceSeconds { get; set; }
        public decimal AdditionalFreeMinutes { get; set; }
        public DateTime? AdditionalFreeStartTime { get; set; }
        public DateTime? AdditionalFreeEndTime { get; set; }
    }
    public partial class LeaveScheduleProcessingAction
    {
        public int? EmployeeFK { get; set; }
        private Employee _EmployeeEmployeeFK;
        public Employee EmployeeEmployeeFK
        {
            // Returns null when EmployeeFK has no value. Otherwise it returns the first tbEmployee
            // row with that EntryID, queried on first read and kept in _EmployeeEmployeeFK.
            // EmployeeFK is settable on this same class, but setting it doesn't clear the cache,
            // so an instance whose key changes after a read keeps the first employee.
            get { return EmployeeFK.HasValue ? _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault()) : null; }
        }
        public string Notes { get; set; }
        /// <summary>
        /// PositionPositionFK is settable and not lazy. Position.PositionTitle, declared further
        /// down, is read through it.
        /// </summary>
        public Position PositionPositionFK { get; set; }
    }
    public partial class LeaveScheduleProcessing
    {
        /// <summary>
        /// Overtime is decimal and ReliefStaff is a non-nullable DateTime. IsApprovalComplete is
        /// bool?, so it stays null until set.
        /// </summary>
        public decimal Overtime { get; set; }
        public DateTime ReliefStaff { get; set; }
        public bool? IsApprovalComplete { get; set; }
    }
    public partial class Shipment
    {
        /// <summary>
        /// SenderAddressFK and RecipientAddressFK are keys, while Sender and Recipient are separate
        /// strings. Nothing here keeps a key and its text in step.
        /// </summary>
        public int? SenderAddressFK { get; set; }
        public int? RecipientAddressFK { get; set; }
        public string Sender { get; set; }
        public string Recipient { get; set; }
        /// <summary>
        /// DatePickedUp is non-nullable, while both delivery dates are DateTime?, so a shipment can
        /// lack an ActualDeliveryDate.
        /// </summary>
        public DateTime DatePickedUp { get; set; }
        public DateTime? ExpectedDeliveryDate { get; set; }
        public DateTime? ActualDeliveryDate { get; set; }
        public string TrackingNumber { get; set; }
        public int? StatusFK { get; set; }
        /// <summary>
        /// Cost is a string, so totals need parsing before any arithmetic.
        /// </summary>
        public string Cost { get; set; }
    }
    public partial class WhtOnDividend
    {
        /// <summary>
        /// DividendDeclAmt is decimal and DividendDeclDate non-nullable. Year is decimal? and
        /// Quarter is text.
        /// </summary>
        public decimal DividendDeclAmt { get; set; }
        public DateTime DividendDeclDate { get; set; }
        public string Quarter { get; set; }
        public decimal? Year { get; set; }
        public int? CurrencyFK { get; set; }
        private Currency _CurrencyCurrencyFK;
        public Currency CurrencyCurrencyFK
        {
            // Uses the same lazy pattern, keyed on the CurrencyFK declared just above: null
            // without a key, otherwise one tbCurrency lookup cached in _CurrencyCurrencyFK.
            get { return CurrencyFK.HasValue ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault()) : null; }
        }
    }
    public partial class PickupDetails
    {
        /// <summary>
        /// RequestedByFK is typed UserData, an object reference rather than a number, unlike the
        /// int? keys below.
        /// </summary>
        public UserData RequestedByFK { get; set; }
        public int? PickupRequestFK { get; set; }
        public int? CompanyFK { get; set; }
        public int? CompanyBranchFK { get; set; }
        public int? CompanyBranchDeliveryFK { get; set; }
        public string EstimatedSalesOrder { get; set; }
        public DateTime? ActualSalesOrderDateTime { get; set; }
        public string ActualSalesOrder { get; set; }
        public string PickupOrderDueFirst { get; set; }
        public string PickupOrderDueLast { get; set; }
        public string PickupOrderDueNext { get; set; }
        public DateTime? DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        /// <summary>
        /// Enabled is bool?, so it is true, false, or null when never set.
        /// </summary>
        public bool? Enabled { get; set; }
        public string SpecialInstructions { get; set; }
        /// <summary>
        /// PickupDetailsAttachmentEntity has no initialiser and starts null, unlike the list
        /// members of LegalProceeding, so enumerating it needs a null check.
        /// </summary>
        public ICollection<PickupDetailsAttachment> PickupDetailsAttachmentEntity { get; set; }
    }
    public partial class PickupDetailsAttachment
    {
        /// <summary>
        /// The description, blob container, blob file name and download text are plain strings that
        /// stay null until assigned.
        /// </summary>
        public string AttachFileDesc { get; set; }
        public string BlobContainerName { get; set; }
        public string BlobFileName { get; set; }
        public string AttachmentDownload { get; set; }
    }
    public partial class SearchWarrant
    {
        /// <summary>
        /// SearchWarrantFK is an int? on the SearchWarrant class itself. ScopeOfSearch is bool?,
        /// while MainScope is text.
        /// </summary>
        public int? SearchWarrantFK { get; set; }
        public DateTime? DateIssued { get; set; }
        public DateTime? MagistrateApprovedSearchDate { get; set; }
        public string FileNumber { get; set; }
        public bool? ScopeOfSearch { get; set; }
        public string MainScope { get; set; }
    }
    public partial class SchoolClass
    {
        public int? SchoolFK { get; set; }
        public int? SchoolClassStreamFK { get; set; }
        public string ClassCaption { get; set; }
        public string ClassMotto { get; set; }
        /// <summary>
        /// The three student counts are strings, so nothing here makes the total equal the sum, and
        /// adding them without parsing concatenates text: "12" + "15" gives "1215".
        /// </summary>
        public string MaleStudentsCount { get; set; }
        public string FemaleStudentsCount { get; set; }
        public string TotalStudentsCount { get; set; }
        public int? FormTeacherUserFK { get; set; }
    }
    public partial class BiometricIrisProcessingException
    {
        /// <summary>
        /// All four keys are int? and stay null when absent, which is distinct from 0.
        /// </summary>
        public int? ProformaFk { get; set; }
        public int? IntakeFk { get; set; }
        public int? BiometricIrisFk { get; set; }
        public int? ProcessingActionFk { get; set; }
    }
    public partial class LicenseApplicationProcessing
    {
        public int? ProcessingActionFK { get; set; }
        private ProcessingAction _ProcessingActionProcessingActionFK;
        public ProcessingAction ProcessingActionProcessingActionFK
        {
            // Returns null when ProcessingActionFK has no value. Otherwise it looks up
            // tbProcessingAction by EntryID once and caches the first row; a missing row caches
            // null, so the lookup repeats on the next read.
            get { return ProcessingActionFK.HasValue ? _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID=" + ProcessingActionFK.ToString()).FirstOrDefault()) : null; }
        }
        public string PurchaseNo { get; set; }
        public string PurchaseDescription { get; set; }
        public string PaymentReference { get; set; }
        /// <summary>
        /// PaymentDate is non-nullable, while PurchaseNo, PurchaseDescription and PaymentReference
        /// are strings that stay null until set.
        /// </summary>
        public DateTime PaymentDate { get; set; }
    }
    public partial class Revenue
    {
        public string EmploymentPayStruct { get; set; }
        public string DatasetRow { get; set; }
        /// <summary>
        /// EmploymentFK and RevenueTypeFK are decimal rather than int, so matching them against an
        /// int key widens the int. Amount and the percentage members are decimal and start at 0.
        /// </summary>
        public decimal EmploymentFK { get; set; }
        public decimal RevenueTypeFK { get; set; }
        public decimal Amount { get; set; }
        public decimal Seniority { get; set; }
        /// <summary>
        /// DateFrom, DateTo and DateSuspend are DateTime? and stay null until set.
        /// </summary>
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public decimal Max { get; set; }
        public decimal Min { get; set; }
        public decimal PercentageActual { get; set; }
        public decimal PercentageCompaRatio { get; set; }
        public decimal PercentageMaximum { get; set; }
        public decimal PercentageMean { get; set; }
        public decimal PercentageMidPoint { get; set; }
        public decimal PercentageMinimum { get; set; }
        public decimal PercentageSalary { get; set; }
        public decimal PercentageSpec { get; set; }
        public DateTime? DateSuspend { get; set; }
    }
    public partial class Support
    {
        public string href { get; set; }
        /// <summary>
        /// SupportNumber, StatusClaim and Comments are text, and the four dates are DateTime? that
        /// stay null until set.
        /// </summary>
        public string SupportNumber { get; set; }
        public DateTime? OpenDate { get; set; }
        public DateTime? ClosedDate { get; set; }
        public string StatusClaim { get; set; }
        public string Comments { get; set; }
        public DateTime? ClaimUpdateDate { get; set; }
        public DateTime? CreatedDateTime { get; set; }
    }
    public partial class SupportAttachment
    {
        public string Description { get; set; }
    }
    public partial class VehicleLicenseFeePayments
    {
        /// <summary>
        /// _TableName here is a settable string that returns null until assigned, unlike the
        /// read-only _TableName getters elsewhere in this namespace, which return a fixed table
        /// name.
        /// </summary>
        public string _TableName { get; set; }
        public int? VehicleFK { get; set; }
        public int? LicenseTypeFK { get; set; }
        /// <summary>
        /// LicenseFee is a string and SystemDate is non-nullable. PostingChartFK is decimal?, while
        /// the other keys here are int?.
        /// </summary>
        public string LicenseFee { get; set; }
        public DateTime SystemDate { get; set; }
        public string BillNumber { get; set; }
        public string ChequeNumber { get; set; }
        public decimal? PostingChartFK { get; set; }
    }
    public partial class PgPayment
    {
        public string MerchantRef { get; set; }
        /// <summary>
        /// PaymentResult, PaymentSuccessfull and TransmittedOk are strings, not bools, so tests
        /// against them compare text. PostingChartFK is int? here, unlike the decimal? member of
        /// the same name on VehicleLicenseFeePayments.
        /// </summary>
        public string PaymentResult { get; set; }
        public DateTime? PaymentResultDate { get; set; }
        public int? PostingChartFK { get; set; }
        public string PaymentSuccessfull { get; set; }
        public string TransmittedOk { get; set; }
        public DateTime? TransmittedDate { get; set; }
    }
    public partial class TitleDocValidationAppnProcessing
    {
        public string TitleDocValidationAppnProcessingName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// IsRequired is non-nullable and reads false until set.
        /// </summary>
        public bool IsRequired { get; set; }
    }
    public partial class TitleDocValidationAppnProcessingAction
    {
        public string Description { get; set; }
        public DateTime? ProcessDateTime { get; set; }
        /// <summary>
        /// The property and its type are both called UserAccount, which C# allows. FullName,
        /// declared further down, is read through it, and the property stays null until the loader
        /// sets it.
        /// </summary>
        public UserAccount UserAccount { get; set; }
        public string Remarks { get; set; }
    }
    public partial class WebServiceLogging
    {
        /// <summary>
        /// In expressions inside WebServiceLogging, the simple name DateTime means this property.
        /// Its type is Nullable&lt;DateTime&gt; rather than DateTime, so C#'s rule for a member
        /// named like its type doesn't apply, and code added in this class reaches static members
        /// such as Now through System.DateTime.
        /// </summary>
        public DateTime? DateTime { get; set; }
        /// <summary>
        /// The received and sent requests, remarks and responses are kept as raw strings, and
        /// nothing here parses them.
        /// </summary>
        public string ReceiveRequest { get; set; }
        public string ReceiveRemarks { get; set; }
        public string ReceiveResponse { get; set; }
        public string SendRequestURL { get; set; }
        public string SendRequest { get; set; }
        public string SendResponse { get; set; }
        public string Message { get; set; }
    }
    public partial class VesselOwnershipAppn
    {
        /// <summary>
        /// ApplicantApplication is a plain navigation named like its type. The owner names declared
        /// further down are read through it, so it needs a null check first.
        /// </summary>
        public ApplicantApplication ApplicantApplication { get; set; }
        public string PreferredName { get; set; }
        public string AltName1 { get; set; }
        public string AltName2 { get; set; }
        public string LongOwner { get; set; }
        /// <summary>
        /// AppliedDate is non-nullable, while the preferred and alternate names are strings that
        /// stay null until set.
        /// </summary>
        public DateTime AppliedDate { get; set; }
        public string Notes { get; set; }
    }
    public partial class QuestionBank
    {
        /// <summary>
        /// Every subject, course, unit and lesson reference here is int?, so an absent link is null
        /// rather than 0.
        /// </summary>
        public int? SubjectFk { get; set; }
        public int? SubjectUnitFk { get; set; }
        public int? SubjectUnitPhaseFk { get; set; }
        public int? CourseFK { get; set; }
        public int? CourseLessonFK { get; set; }
        public int? CourseLMSLessonFK { get; set; }
        public int? SubjectUnitLessonFk { get; set; }
        public int? SubjectUnitPhaseLessonFk { get; set; }
        public int? UnitFromFk { get; set; }
        public int? UnitFromPhaseFk { get; set; }
        public int? UnitFromLessonFk { get; set; }
        public int? UnitFromLMSLessonFk { get; set; }
        public int? UnitFromSubjectUnitLessonFk { get; set; }
        public int? UnitFromSubjectUnitPhaseLessonFk { get; set; }
        public int? UnitToFk { get; set; }
        public int? UnitToPhaseFk { get; set; }
        public int? UnitToLessonFk { get; set; }
        public int? UnitToLMSLessonFk { get; set; }
        public int? UnitToSubjectUnitLessonFk { get; set; }
        public int? UnitToSubjectUnitPhaseLessonFk { get; set; }
        public int? OptionEntryID { get; set; }
        public int? OptionAudioEntryID { get; set; }
        public int? QuestionEntryID { get; set; }
        public int? QuestionAudioEntryID { get; set; }
        public int? ExplanationEntryID { get; set; }
        public int? ExplanationAudioEntryID { get; set; }
        public string CorrectAnswer { get; set; }
        public string CorrectAnswerTextRef { get; set; }
        public bool? MatchNeeded { get; set; }
        public int? PhonemicRepetitions { get; set; }
        public int? WordRepetitions { get; set; }
        public int? Repeats { get; set; }
        /// <summary>
        /// PassDegree is non-nullable and starts at 0, while PointsCalculation is decimal? and can
        /// be null.
        /// </summary>
        public decimal PassDegree { get; set; }
        public bool? DualLanguage { get; set; }
        public decimal? PointsCalculation { get; set; }
        public int? MainInstructions_Fk { get; set; }
        public int? Instructions_Fk { get; set; }
        /// <summary>
        /// Active is non-nullable and reads false until set.
        /// </summary>
        public bool Active { get; set; }
    }

    // new classes that the notices of BusinessLogic.JobApplicant-LeaveScheduleProcessing.cs, BusinessLogic.BD.cs and BusinessLogic_VesselOwnership.cs read
    public partial class Position
    {
        public string PositionTitle { get; set; }
    }

    public partial class UserAccount
    {
        public string FullName { get; set; }
    }

    public partial class ApplicantApplication
    {
        /// <summary>
        /// The three name parts stay null until set. Joining them with spaces and + keeps a double
        /// space for a null middle name: "A" + " " + null + " " + "B" gives "A  B".
        /// </summary>
        public string OwnerAppFirstname { get; set; }
        public string OwnerAppMiddlename { get; set; }
        public string OwnerAppSurname { get; set; }
    }

    // BusinessLogic.VerificationLog-VerifyResource.cs (the VerifyResource notice)
    public partial class VerifyResource
    {
        /// <summary>
        /// VerifyResource's name, address and contact members are plain strings that stay null
        /// until set.
        /// </summary>
        public string Name { get; set; }
        public string ResourceType { get; set; }
        public string AssignedToResource { get; set; }
        public string AssignedToAuthorisation { get; set; }
        public string Street { get; set; }
        public string District { get; set; }
        public string Town { get; set; }
        public string PostalAddress { get; set; }
        public string TelephoneNos { get; set; }
        public string FaxNos { get; set; }
        public string Email { get; set; }
        public string SysRef { get; set; }
    }

    // BusinessLogic.LicenseApplicationAttachmentType-LicenseApplicationProcessing.cs (the processing action of a licence application processing row)
    public partial class ProcessingAction
    {
        /// <summary>
        /// The description, outcome and notification title, subtitle and message of a processing
        /// action are plain strings, and nothing here supplies a default text.
        /// </summary>
        public string ProcessingActionDescription { get; set; }
        public string ProcessingOutcome { get; set; }
        public string ProcessingActionNotificationMessage { get; set; }
        public string ProcessingActionNotificationTitle { get; set; }
        public string ProcessingActionNotificationSubTitle { get; set; }
    }

    // BusinessLogic.LicensedActivity.cs (the application's reference number in the LicensedActivity notice)
    public partial class LicenseApplication
    {
        public string ReferenceNo { get; set; }
    }

    // BusinessLogic.PayType.cs (InformPayType): a pay type row of tbPayType, with the members its notice reads
    [Table("tbPayType", Schema = "dbo")]
    public partial class PayType
    {
        /// <summary>
        /// _TableName returns the same literal as the Table attribute above, but the two are
        /// separate strings, so renaming the table means changing both.
        /// </summary>
        public string _TableName { get { return "tbPayType"; } }
        public int EntryID { get; set; }
        /// <summary>
        /// The text column is called PayType1 because C# doesn't allow a member named PayType
        /// inside the class PayType.
        /// </summary>
        public string PayType1 { get; set; }
        public int? CreatedBy { get; set; }
        public int? UpdatedBy { get; set; }
        public string SysRef { get; set; }
    }

    // BusinessLogic.WsRmtAccountEnquiryHdr-WsRmtAddMerchantIn.cs (the gateway function notices): a row of tbWsRmtgatewayfunctions, with the members read
    [Table("tbWsRmtgatewayfunctions", Schema = "dbo")]
    public partial class WsRmtgatewayfunctions
    {
        /// <summary>
        /// Like PayType, this class names its table twice, in the Table attribute and in
        /// _TableName, and the two must match.
        /// </summary>
        public string _TableName { get { return "tbWsRmtgatewayfunctions"; } }
        /// <summary>
        /// WsRmtgatewayfunctionsId is a plain int, so it reads 0 until set. CreatedBy and UpdatedBy
        /// below are int? and can be null.
        /// </summary>
        public int WsRmtgatewayfunctionsId { get; set; }
        public int? CreatedBy { get; set; }
        public int? UpdatedBy { get; set; }
        public string MerchantId { get; set; }
        public string ApiKey { get; set; }
        public string Services { get; set; }
        public string UrlEnv { get; set; }
    }

    // BusinessLogic.ProcessingFeeBill-ProcessingFeePayroll.cs (the payroll transfer alert names the source bank account)
    public partial class ProcessingFeePayroll
    {
        /// <summary>
        /// SourceBankAccountFK_Name is text that stays null until set.
        /// </summary>
        public string SourceBankAccountFK_Name { get; set; }
    }

    /// <summary>Date formats of the program, named by their pattern (BusinessLogic.MergeRequestEmployee-CsvBankCustomer.cs).</summary>
    public static class VkGlobalVariables
    {
        /// <summary>
        /// A const is copied into each caller when it is compiled, so changing it affects another
        /// assembly only after that assembly is rebuilt. The pattern gives a two-digit day, the
        /// full month name and a four-digit year, and the month name follows the culture used for
        /// formatting.
        /// </summary>
        public const string FrmtDdMmmmYyyy = "dd MMMM yyyy";
    }

    // BusinessLogic.AffidavitPayment-WeddingRegistrationPayment.cs (the registry and probate notices name each record's table)
    public partial class WeddingRegistrationFee { public string _TableName { get { return "tbWeddingRegistrationFee"; } } }
    public partial class WeddingRegistrationPayment { public string _TableName { get { return "tbWeddingRegistrationPayment"; } } }
    public partial class ProbateApplicationFee { public string _TableName { get { return "tbProbateApplicationFee"; } } }
    public partial class ProbateBeneficiary { public string _TableName { get { return "tbProbateBeneficiary"; } } }
    public partial class ProbateRegistrationPayment { public string _TableName { get { return "tbProbateRegistrationPayment"; } } }
    public partial class RegistrationType { public string _TableName { get { return "tbRegistrationType"; } } }
    public partial class RegistryFees { public string _TableName { get { return "tbRegistryFees"; } } }

    // BusinessLogic.AffidavitPayment-WeddingRegistrationPayment.cs (the registry and probate notices list columns their entities lacked)
    public partial class WeddingRegistrationFee
    {
        /// <summary>
        /// These columns merge with the one-line declaration above that supplies _TableName.
        /// TotalAmount is text, while DateTimeStamp is DateTime?.
        /// </summary>
        public int? CustomerFK { get; set; }
        public DateTime? DateTimeStamp { get; set; }
        public string TotalAmount { get; set; }
    }
    public partial class WeddingRegistrationPayment
    {
        public int? CustomerFK { get; set; }
        public int? CustomerMeasurementFK { get; set; }
        /// <summary>
        /// IsPaid reads false until set and ReceiptNumber stays null until set.
        /// </summary>
        public bool IsPaid { get; set; }
        public string ReceiptNumber { get; set; }
    }
    public partial class ProbateApplicationFee
    {
        public int? CustomerFK { get; set; }
        public string FileNumber { get; set; }
        public DateTime? DateApplied { get; set; }
        /// <summary>
        /// EstateValue is a string, so comparing estate values needs parsing first. DateApplied is
        /// DateTime?.
        /// </summary>
        public string EstateValue { get; set; }
        public string Category { get; set; }
        public string ApplicantNameTitle { get; set; }
        public string ApplicantName { get; set; }
        public string AdministrationType { get; set; }
    }
    public partial class ProbateBeneficiary
    {
        /// <summary>
        /// ProbateApplicationFK is an int? link to an application and stays null when absent. The
        /// title, identity number and telephone are text.
        /// </summary>
        public int? ProbateApplicationFK { get; set; }
        public string BeneficiaryNameTitle { get; set; }
        public string IdentityNumber { get; set; }
        public string Telephone { get; set; }
    }
    public partial class ProbateRegistrationPayment
    {
        public int? CustomerFK { get; set; }
        public int? CustomerMeasumentFK { get; set; }
        /// <summary>
        /// IsPaid reads false until set, as it does on WeddingRegistrationPayment.
        /// </summary>
        public bool IsPaid { get; set; }
        public string ReceiptNumber { get; set; }
    }
    public partial class PropertyValuationCode
    {
        public string ValuationName { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Order is a string here and on RegistrationType and RegistryFees, so ordering by it is
        /// textual: "10" sorts before "9".
        /// </summary>
        public string Order { get; set; }
        public string SysRef { get; set; }
    }
    public partial class RegistrationType
    {
        public string RegistrationName { get; set; }
        public string Label { get; set; }
        public string Order { get; set; }
    }
    public partial class RegistryFees
    {
        public string RegistrationFeeName { get; set; }
        public string Label { get; set; }
        public string Order { get; set; }
    }

    // BusinessLogic.PayItemDeductionBeneficiary-WsStanbicAccountStmtDetail, .89, .758, .201, .151 (notices that list columns their entities lacked)
    public partial class WsStanbicAccountStmtDetail
    {
        /// <summary>
        /// TransactionDateTime is non-nullable and ActivityDateTime is DateTime?. TransactionAmount
        /// and the other transaction details are strings.
        /// </summary>
        public DateTime TransactionDateTime { get; set; }
        public string TransactionAmount { get; set; }
        public string TransactionCurrency { get; set; }
        public string TransactionChannel { get; set; }
        public string TransactionType { get; set; }
        public string TransactionNarrative { get; set; }
        public string TransactionReference { get; set; }
        public string TransactionStatus { get; set; }
        public DateTime? ActivityDateTime { get; set; }
        public string DebitCreditIndicator { get; set; }
        public string RemoteEntityAccName { get; set; }
        public string RemoteEntityAccNumber { get; set; }
        /// <summary>
        /// RemoteEntityBankID is the only numeric member of this statement line, and it is null
        /// when absent.
        /// </summary>
        public int? RemoteEntityBankID { get; set; }
        public string RemoteEntityBankName { get; set; }
    }
    public partial class CacShareholder
    {
        /// <summary>
        /// These members merge with the other CacShareholder members in the Cac members file, so
        /// none of their names may repeat there. All four are non-nullable decimal and read 0 until
        /// assigned.
        /// </summary>
        public decimal CapitalReceived { get; set; }
        public decimal TotalShares { get; set; }
        public decimal SharesAlloted { get; set; }
        public decimal TotalAlloted { get; set; }
    }
    public partial class PrepaidParking
    {
        public string Make { get; set; }
        public string ModelName { get; set; }
        public string RegistrationNumber { get; set; }
        /// <summary>
        /// IsExclusiveUse reads false until set, while FromDate and ToDate below are non-nullable
        /// DateTime.
        /// </summary>
        public bool IsExclusiveUse { get; set; }
        public int? AssignedStaffFK { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int? ParkingAllocationFK { get; set; }
        public string AdditionalComments { get; set; }
        public string ProcessingNotes { get; set; }
        public string HodNotified { get; set; }
        public int? InformalSettlementFK { get; set; }
        /// <summary>
        /// ExecutionTime is DateTime?, while LastBatchRun and Session are free text.
        /// </summary>
        public DateTime? ExecutionTime { get; set; }
        public string LastBatchRun { get; set; }
        public string Session { get; set; }
    }
    public partial class PrepaidParkingAttachment
    {
        public string FilePath { get; set; }
        public string FileName { get; set; }
    }
    public partial class VehicleInspection
    {
        /// <summary>
        /// InspectorCompany is a plain Corporate navigation with no lazy load. The coverage dates
        /// are non-nullable DateTime.
        /// </summary>
        public Corporate InspectorCompany { get; set; }
        public int? VehicleInspectionFK { get; set; }
        public DateTime CoverageStartDate { get; set; }
        public DateTime CoverageExpiryDate { get; set; }
        public string RefNo { get; set; }
        public int? VehicleTypeFK { get; set; }
    }
    public partial class PickupDetails
    {
        /// <summary>
        /// This is a second declaration of PickupDetails in this namespace, so its members merge
        /// with the earlier one and may not repeat any of its names.
        /// </summary>
        public string FullName { get; set; }
        public string Gender { get; set; }
        public DateTime? Birthdate { get; set; }
        /// <summary>
        /// Phone is int?, so a number written with a leading zero loses that zero, and a value
        /// above 2,147,483,647 can't be stored.
        /// </summary>
        public int? Phone { get; set; }
        public string EmailAddress { get; set; }
        public int? CustomerFK { get; set; }
        private Customer _CustomerCustomerFK;
        public Customer CustomerCustomerFK
        {
            // Returns null when CustomerFK has no value. Otherwise it queries tbCustomer by
            // EntryID on first read and caches the first row in _CustomerCustomerFK; a CustomerFK
            // of 5 ends the query with "WHERE EntryID=5".
            get { return CustomerFK.HasValue ? _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK.ToString()).FirstOrDefault()) : null; }
        }
        public int? DeviceID { get; set; }
        public string DeviceFcmToken { get; set; }
        public string LoginQrCode { get; set; }
        /// <summary>
        /// QrCodeDate is DateTime? and ChatLoginFK is int?, so both stay null until set.
        /// </summary>
        public DateTime? QrCodeDate { get; set; }
        public int? ChatLoginFK { get; set; }
    }

    /// <summary>A message that a Validate/Save step of BusinessLogic.VehicleInsurance-VehicleInspectionType.cs collects in its ErrorMessages list.</summary>
    public partial class ApiResponse
    {
    }

    /// <summary>Reads the rows of prepaid parkings (BusinessLogic.TaxClearanceProcessing-PrepaidParking.cs).</summary>
    public static class PrePaidParkingDB
    {
        /// <summary>The attachments of prepaid parking id (tbPrepaidParkingAttachment.PrepaidParkingFK).</summary>
        public static async Task<ICollection<PrepaidParkingAttachment>> GetPrepaidParkingAttachmentByID(int id)
        {
            // Task.Run runs the synchronous DTO.PrepaidParkingAttachment_X query on a thread-pool
            // thread while the caller awaits, which frees the calling thread. An id of 7 makes the
            // filter "WHERE PrepaidParkingFK=7".
            return await Task.Run(() => DTO.PrepaidParkingAttachment_X("SELECT * FROM tbPrepaidParkingAttachment WHERE PrepaidParkingFK=" + id));
        }
    }

    // BusinessLogic.LeaveType-LegalProceeding.cs (the LegalProceeding notice lists the case, its parties, lawyers, addresses and agreements)
    public partial class LegalProceeding
    {
        public string CaseNumber { get; set; }
        /// <summary>
        /// FilingDate is non-nullable, so a proceeding with no filing date still reads
        /// DateTime.MinValue.
        /// </summary>
        public DateTime FilingDate { get; set; }
        /// <summary>
        /// The three list members are initialised to empty lists, so a new proceeding can be
        /// enumerated without a null check. LegalProceedingAttachmentDetails below has no
        /// initialiser and starts null.
        /// </summary>
        public ICollection<LegalProceedingCustomer> LegalProceedingCustomerDetails { get; set; } = new List<LegalProceedingCustomer>();
        public ICollection<LegalProceedingCaseLawyer> LegalProceedingCaseLawyerDetails { get; set; } = new List<LegalProceedingCaseLawyer>();
        /// <summary>
        /// LegalProceedingAddressDetails is a single object, not a list, and stays null until set.
        /// </summary>
        public LegalProceedingAddress LegalProceedingAddressDetails { get; set; }
        public int? LegalCaseLastCaseTimeStatus { get; set; }
        public string CaseRelatedTo { get; set; }
        public ICollection<LegalProceedingRelatedContractAgreement> LegalProceedingRelatedContractAgreementDetails { get; set; } = new List<LegalProceedingRelatedContractAgreement>();
        public ICollection<LegalProceedingAttachment> LegalProceedingAttachmentDetails { get; set; }
        public decimal? CaseValue { get; set; }
        /// <summary>
        /// ModeOfJudgement is a plain int, so any int can be stored. Casting it to
        /// LegalProceedingConfig.ModeOfJudgementEnum performs no range check.
        /// </summary>
        public int ModeOfJudgement { get; set; }
        public DateTime? JudgmentDate { get; set; }
        public string JudgmentSummary { get; set; }
        /// <summary>
        /// EscalateForAppeal is bool?, and the appeal date is DateTime?, so an appeal that hasn't
        /// been raised leaves them null.
        /// </summary>
        public bool? EscalateForAppeal { get; set; }
        public string AppealCaseNumber { get; set; }
        public DateTime? AppealDate { get; set; }
        public string AppealAttachment { get; set; }
    }

    public partial class LegalProceedingAttachment
    {
        public string FileName { get; set; }
        /// <summary>
        /// EntryStatus is a char and holds '\0' until set.
        /// </summary>
        public char EntryStatus { get; set; }
    }

    /// <summary>A party the proceeding is against (BusinessLogic.LeaveType-LegalProceeding.cs).</summary>
    public partial class LegalProceedingCustomer
    {
        public int? CustomerFK { get; set; }
    }

    /// <summary>A lawyer of the case (BusinessLogic.LeaveType-LegalProceeding.cs).</summary>
    public partial class LegalProceedingCaseLawyer
    {
        public int? EmployeeFK { get; set; }
    }

    /// <summary>A contract agreement the case relates to (BusinessLogic.LeaveType-LegalProceeding.cs).</summary>
    public partial class LegalProceedingRelatedContractAgreement
    {
        public int? ContractFK { get; set; }
    }

    /// <summary>The court case and victim addresses of a proceeding (BusinessLogic.LeaveType-LegalProceeding.cs).</summary>
    public partial class LegalProceedingAddress
    {
        /// <summary>
        /// The court case and victim address keys are separate int? members of one object, and each
        /// can be null on its own.
        /// </summary>
        public int? LegalProceedingAddressCaseFK { get; set; }
        public int? LegalProceedingAddressVictimFK { get; set; }
    }

    /// <summary>
    /// LegalProceedingConfig holds only the nested enum, so code names that enum as
    /// LegalProceedingConfig.ModeOfJudgementEnum.
    /// </summary>
    public static class LegalProceedingConfig
    {
        /// <summary>The mode of judgement of a proceeding; no file shows its members, so a value prints as its number.</summary>
        public enum ModeOfJudgementEnum
        {
        }
    }

    // BusinessLogic.TicketTenor-TrafficViolation.cs (the TrafficViolation notice)
    public partial class TrafficViolation
    {
        public string OwnerName { get; set; }
        public string ViolatorName { get; set; }
        public int? ViolatedBy { get; set; }
        public DateTime? ReportedDate { get; set; }
        /// <summary>
        /// WFStatus is the int? key, and WFStatusWfTaskStatusFK is a settable navigation with no
        /// lazy load, so setting one leaves the other unchanged.
        /// </summary>
        public int? WFStatus { get; set; }
        public WfTaskStatus WFStatusWfTaskStatusFK { get; set; }
        public string ViolationAddress { get; set; }
        public string RegisteredPlace { get; set; }
        public string CarPlateNo { get; set; }
        public int? CarTrafficPointFK { get; set; }
        /// <summary>
        /// Each traffic point and colour navigation is a plain property beside its int? key, so it
        /// stays null unless the loader assigns it.
        /// </summary>
        public CarTrafficPoint CarTrafficPointCarTrafficPointFK { get; set; }
        public int? CarTrafficColorFK { get; set; }
        public CarTrafficColor CarTrafficColorCarTrafficColorFK { get; set; }
        /// <summary>
        /// This property reads CustomerReportedBy on every access and has no setter, so it yields
        /// exactly that member's value, null included. The next line does the same for
        /// CustomerVehicleOwnerFK.
        /// </summary>
        public Customer CustomerReportedByCustomerFK => CustomerReportedBy;
        public Customer CustomerVehicleOwnerFKCustomerFK => CustomerVehicleOwnerFK;
        public int? CustomerViolatedByFK { get; set; }
        private Customer _CustomerViolatedByFKCustomerFK;
        public Customer CustomerViolatedByFKCustomerFK
        {
            // Returns null when CustomerViolatedByFK has no value. Otherwise it queries tbCustomer
            // by that EntryID once and caches the first row, and a missing row keeps the cache
            // null, so the lookup repeats on later reads.
            get { return CustomerViolatedByFK.HasValue ? _CustomerViolatedByFKCustomerFK ?? (_CustomerViolatedByFKCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerViolatedByFK.ToString()).FirstOrDefault()) : null; }
        }
        public string Descript { get; set; }
    }

    public partial class ViolationType
    {
        public string TypeTitle { get; set; }
    }

    public partial class Customer
    {
        /// <summary>
        /// consumerName is a camel-cased string member on Customer and stays null until set.
        /// </summary>
        public string consumerName { get; set; }
    }

    /// <summary>A workflow task status (BusinessLogic.TicketTenor-TrafficViolation.cs names a violation's status by its title).</summary>
    public partial class WfTaskStatus
    {
        public string TaskStatusTitle { get; set; }
    }

    /// <summary>A traffic point (BusinessLogic.TicketTenor-TrafficViolation.cs names it by its code).</summary>
    public partial class CarTrafficPoint
    {
        public string TrafficPointCode { get; set; }
    }

    /// <summary>A car colour (BusinessLogic.TicketTenor-TrafficViolation.cs names it by its code).</summary>
    public partial class CarTrafficColor
    {
        public string TrafficColorCode { get; set; }
    }

    // BusinessLogic.TaxFilingProcessing-TaxNotice.cs (the TaxNotice notice)
    public partial class TaxNotice
    {
        public int? NoticeStageFK { get; set; }
        public string NoticeNumber { get; set; }
        public string BillingEntity { get; set; }
        public string FilingPeriod { get; set; }
        /// <summary>
        /// OutstandingAmount, ImposedFine, InterestCost and TotalAmountPayable are stored
        /// separately, so nothing here keeps the total equal to the sum of the other three.
        /// </summary>
        public decimal OutstandingAmount { get; set; }
        public DateTime PayableDueDate { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public decimal ImposedFine { get; set; }
        public decimal InterestCost { get; set; }
        public decimal TotalAmountPayable { get; set; }
        /// <summary>
        /// Date_Issued is DateTime?, while PayableDueDate is non-nullable.
        /// </summary>
        public DateTime? Date_Issued { get; set; }
        public string TaxOfficer { get; set; }
        public int? StatusFK { get; set; }
    }
    public partial class TaxNoticeAttachment
    {
        public string DocumentAttachmentName { get; set; }
    }

    /// <summary>Reads the attachments of tax notices (BusinessLogic.TaxFilingProcessing-TaxNotice.cs).</summary>
    public static class TaxNoticeAttachmentCRUDController
    {
        /// <summary>The attachments of tax notice id (tbTaxNoticeAttachment.TaxNoticeFK).</summary>
        public static async Task<ICollection<TaxNoticeAttachment>> GetTaxNoticeAttachmentByTaxNoticeFK(int id)
        {
            // Runs the synchronous DTO.TaxNoticeAttachment_X query on a thread-pool thread and
            // awaits it. An id of 12 gives "WHERE TaxNoticeFK=12".
            return await Task.Run(() => DTO.TaxNoticeAttachment_X("SELECT * FROM tbTaxNoticeAttachment WHERE TaxNoticeFK=" + id));
        }
    }

    // BusinessLogic.VesselOwnershipAppn-VesselRegister.cs (the vessel register notices)
    public partial class VesselRegister
    {
        public string VesselName { get; set; }
        public string FleetType { get; set; }
        /// <summary>
        /// Length and the three tonnage measures are decimal?, so each is null when unknown rather
        /// than 0.
        /// </summary>
        public decimal? Length { get; set; }
        public decimal? NetTonnage { get; set; }
        public decimal? GrossTonnage { get; set; }
        public decimal? DeadWeight { get; set; }
        public string VesselIMONo { get; set; }
    }

    public partial class VesselOwnershipAppnProcessingAction
    {
        public string ActionName { get; set; }
        /// <summary>
        /// ActionLeaderEmpNo is a non-nullable int, so an action without a leader number reads 0.
        /// </summary>
        public int ActionLeaderEmpNo { get; set; }
    }
}
