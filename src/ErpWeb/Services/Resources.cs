// A hidden-string table of the program: callers take its strings as resources by coded name (Resources.IDNumberTitle,
// Resources.Attributes.EntryID, Resources.f.Col[224], Resources.f.CASE(1492638) ...); there is no .resx behind them.
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member throws
// when read (as A.OTWB does). The Log... members are numbers of hidden strings (passed to A.OTWB.B), hidden the same way.
namespace ErpWeb.Services
{
	/// <summary>
	/// Declares an assembly-internal static table of string, int, string-array and method members,
	/// grouped into nested static classes, whose every getter or method throws instead of yielding
	/// a value. Control enters through a member access such as Resources.Attributes.EntryID, calls
	/// HiddenString for a new NotSupportedException, and leaves by throwing it, so no reader ever
	/// gets a value back. There are no fields, no static constructor and no caching, so no state is
	/// shared and the order of calls does not matter. Because one nested class is named System,
	/// code inside Resources has to write global::System to reach the framework namespace.
	/// </summary>
	public static class Resources
	{
		/// <summary>
		/// The method returns the exception rather than throwing it, so each caller can write throw
		/// HiddenString(). The compiler then sees that a non-void getter ends in a throw and needs
		/// no return statement. If this method threw by itself, every getter would still need an
		/// unreachable return after the call. Every call builds a new instance with the same fixed
		/// message. Since the message never differs, only the stack trace, which names the getter
		/// that threw, shows which member was read. The global:: qualifier is required because the
		/// nested class Resources.System hides the System namespace inside this class.
		/// </summary>
		private static global::System.NotSupportedException HiddenString() { return new global::System.NotSupportedException("A hidden string of the program is not available."); }
		/// <summary>
		/// The top-level members all share one body. A read such as
		/// string.Format(Resources.Header1, x) throws while its argument is being evaluated, so
		/// Format is never entered and no partly built text exists. The @ prefix on a name that is
		/// not a keyword has no effect, so callers may write Resources.ACommentsHeaderP1 with or
		/// without it.
		/// </summary>
		internal static string @ACommentsHeaderP1 { get { throw HiddenString(); } }
		internal static string @AttachmentsTitle { get { throw HiddenString(); } }
		internal static string @CanNotFetchCurrentRecord { get { throw HiddenString(); } }
		internal static string @CannotFindReord { get { throw HiddenString(); } }
		internal static string @ChangesMadeByAnotherUser { get { throw HiddenString(); } }
		internal static string @ChiefExecutiveTransactionsView { get { throw HiddenString(); } }
		internal static string @ColCreatedBy { get { throw HiddenString(); } }
		internal static string @ColCreatedOn { get { throw HiddenString(); } }
		internal static string @ColEntryID { get { throw HiddenString(); } }
		internal static string @ColIsDeleted { get { throw HiddenString(); } }
		internal static string @ColPayrollService { get { throw HiddenString(); } }
		internal static string @ColTaxAmount { get { throw HiddenString(); } }
		internal static string @ColTaxType { get { throw HiddenString(); } }
		internal static string @ContactsAdministrator { get { throw HiddenString(); } }
		internal static string @ContentTitle { get { throw HiddenString(); } }
		internal static string @CorrespondenceDateTitle { get { throw HiddenString(); } }
		internal static string @CorrespondenceModeIDTitle { get { throw HiddenString(); } }
		internal static string @CorrespondenceNotificationAction { get { throw HiddenString(); } }
		internal static string @CorrespondenceNotificationSubject { get { throw HiddenString(); } }
		internal static string @CourseAttendanceNotificationAction { get { throw HiddenString(); } }
		internal static string @CourseAttendanceNotificationSubject { get { throw HiddenString(); } }
		internal static string @CourseFKTitle { get { throw HiddenString(); } }
		internal static string @CourseNameTitle { get { throw HiddenString(); } }
		internal static string @CourseNotificationAction { get { throw HiddenString(); } }
		internal static string @CourseNotificationSubject { get { throw HiddenString(); } }
		internal static string @CustomerFKTitle { get { throw HiddenString(); } }
		/// <summary>
		/// Members with similar names, such as DataChangedByOtherUser, EditedBySomebodyAndResaved
		/// and ChangesMadeByAnotherUser, are separate properties. Each has its own getter, so
		/// switching a caller from one to another changes only which getter name appears in the
		/// stack trace.
		/// </summary>
		internal static string @DataChangedByOtherUser { get { throw HiddenString(); } }
		internal static string @DateReceivedTitle { get { throw HiddenString(); } }
		internal static string @EditedBySomebodyAndResaved { get { throw HiddenString(); } }
		internal static string @EntryDateTitle { get { throw HiddenString(); } }
		internal static string @EntryUnavailable { get { throw HiddenString(); } }
		internal static string @EntrYVersionMismatch { get { throw HiddenString(); } }
		internal static string @ERPSoftwareTitle { get { throw HiddenString(); } }
		internal static string @Error_PageLoad2 { get { throw HiddenString(); } }
		internal static string @FieldChangedDelete { get { throw HiddenString(); } }
		internal static string @FieldChangedLastAttemptTime { get { throw HiddenString(); } }
		internal static string @FieldChangedPinCount { get { throw HiddenString(); } }
		internal static string @FieldChangedUpdatedBy { get { throw HiddenString(); } }
		internal static string @FieldChangedUpdatedOn { get { throw HiddenString(); } }
		internal static string @FieldContent { get { throw HiddenString(); } }
		internal static string @FieldIsModified { get { throw HiddenString(); } }
		internal static string @FrequencyCoursesNotification { get { throw HiddenString(); } }
		internal static string @GeneralNotificationBodyCreation { get { throw HiddenString(); } }
		internal static string @GeneralNotificationSubjectAdd { get { throw HiddenString(); } }
		internal static string @GeneralNotificationSubjectDelete { get { throw HiddenString(); } }
		internal static string @GeneralNotificationSubjectEdit { get { throw HiddenString(); } }
		internal static string @GeneralNotificationTitle { get { throw HiddenString(); } }
		internal static string @gsAppName { get { throw HiddenString(); } }
		internal static string @gsHTMLHeaderEmail { get { throw HiddenString(); } }
		/// <summary>
		/// Any path expression built from this member, for example
		/// Path.Combine(Resources.gsPhysicalRootFolder, name), throws before Combine runs. No path
		/// is formed and the file system is never touched through it.
		/// </summary>
		internal static string @gsPhysicalRootFolder { get { throw HiddenString(); } }
		internal static string @Header1 { get { throw HiddenString(); } }
		internal static string @Header2 { get { throw HiddenString(); } }
		internal static string @Home { get { throw HiddenString(); } }
		internal static string @IDNumberTitle { get { throw HiddenString(); } }
		internal static string @IllegalTamperingUserDataNotAvailable { get { throw HiddenString(); } }
		/// <summary>
		/// Text that concatenates this member, or SelectFrom further down, throws during the
		/// concatenation. No command text is ever formed from these members, whatever else the
		/// expression contains.
		/// </summary>
		internal static string @InsertInto { get { throw HiddenString(); } }
		internal static string @InspectionTypeFeesEmailSubject { get { throw HiddenString(); } }
		internal static string @InspectionTypeFeesFollowUpLink { get { throw HiddenString(); } }
		internal static string @InspectionTypeFeesSmsMessage { get { throw HiddenString(); } }
		internal static string @InvalidSearchString { get { throw HiddenString(); } }
		internal static string @IsResponseRequiredTitle { get { throw HiddenString(); } }
		internal static string @LangLowerLimitIsntNumericValue { get { throw HiddenString(); } }
		internal static string @LangSelectedDateIsntNumericValue { get { throw HiddenString(); } }
		internal static string @LangUpperLimitIsntNumericValue { get { throw HiddenString(); } }
		/// <summary>
		/// The Log members are typed int, but their getters throw like the string ones, so they
		/// never yield 0 or any other number. For example, Resources.Log9421 + 1 throws before the
		/// addition is evaluated. The digits belong to each name as it stands and are not values
		/// the code reads.
		/// </summary>
		internal static int @Log11482 { get { throw HiddenString(); } }
		internal static int @Log11500 { get { throw HiddenString(); } }
		internal static int @Log11518 { get { throw HiddenString(); } }
		internal static int @Log11558 { get { throw HiddenString(); } }
		internal static int @Log14098 { get { throw HiddenString(); } }
		internal static int @Log17780 { get { throw HiddenString(); } }
		internal static int @Log23315 { get { throw HiddenString(); } }
		internal static int @Log242914 { get { throw HiddenString(); } }
		internal static int @Log242928 { get { throw HiddenString(); } }
		internal static int @Log242966 { get { throw HiddenString(); } }
		internal static int @Log242985 { get { throw HiddenString(); } }
		internal static int @Log245840 { get { throw HiddenString(); } }
		internal static int @Log246056 { get { throw HiddenString(); } }
		internal static int @Log246787 { get { throw HiddenString(); } }
		internal static int @Log246840 { get { throw HiddenString(); } }
		internal static int @Log246907 { get { throw HiddenString(); } }
		internal static int @Log246972 { get { throw HiddenString(); } }
		internal static int @Log247018 { get { throw HiddenString(); } }
		internal static int @Log247061 { get { throw HiddenString(); } }
		internal static int @Log247164 { get { throw HiddenString(); } }
		internal static int @Log247215 { get { throw HiddenString(); } }
		internal static int @Log247252 { get { throw HiddenString(); } }
		internal static int @Log254111 { get { throw HiddenString(); } }
		internal static int @Log27038 { get { throw HiddenString(); } }
		/// <summary>
		/// Names of very different lengths, such as Log3101250 next to Log31836, are ordered by
		/// text, not by number; the order has no effect on behaviour because no member depends on
		/// another.
		/// </summary>
		internal static int @Log3101250 { get { throw HiddenString(); } }
		internal static int @Log31836 { get { throw HiddenString(); } }
		internal static int @Log33438 { get { throw HiddenString(); } }
		internal static int @Log36208 { get { throw HiddenString(); } }
		internal static int @Log369274 { get { throw HiddenString(); } }
		internal static int @Log3719520 { get { throw HiddenString(); } }
		internal static int @Log530812 { get { throw HiddenString(); } }
		internal static int @Log60909 { get { throw HiddenString(); } }
		internal static int @Log64093 { get { throw HiddenString(); } }
		internal static int @Log9421 { get { throw HiddenString(); } }
		internal static string @MeetingEmailSubject { get { throw HiddenString(); } }
		internal static string @MeetingFollowUpLink { get { throw HiddenString(); } }
		internal static string @MeetingSmsMessage { get { throw HiddenString(); } }
		internal static string @MsgInvalidGLTransRecurringName { get { throw HiddenString(); } }
		/// <summary>
		/// Yes and No behave the same way. In cond ? Resources.Yes : Resources.No only the branch
		/// that is chosen is evaluated, but both branches throw, so the whole expression throws for
		/// either value of cond.
		/// </summary>
		internal static string @No { get { throw HiddenString(); } }
		internal static string @NotificationCreatedBy { get { throw HiddenString(); } }
		internal static string @NotificationDeletedBy { get { throw HiddenString(); } }
		internal static string @NotificationUpdatedBy { get { throw HiddenString(); } }
		internal static string @one { get { throw HiddenString(); } }
		internal static string @OrganisedByTitle { get { throw HiddenString(); } }
		internal static string @Origin_Card { get { throw HiddenString(); } }
		internal static string @ParentFKTitle { get { throw HiddenString(); } }
		internal static string @ParentKeyWrong { get { throw HiddenString(); } }
		internal static string @PreviousState { get { throw HiddenString(); } }
		internal static string @ProjectFKNotification { get { throw HiddenString(); } }
		internal static string @Query_VehicleLicense { get { throw HiddenString(); } }
		internal static string @RatingTitle { get { throw HiddenString(); } }
		internal static string @ReferenceTitle { get { throw HiddenString(); } }
		/// <summary>
		/// This property is typed with global::System.Resources.ResourceManager for the same
		/// shadowing reason as HiddenString. Its getter throws before any ResourceManager instance
		/// exists, so a call such as Resources.ResourceManager.GetString(name, culture) never
		/// reaches GetString, and no culture fallback or resource assembly lookup happens through
		/// it.
		/// </summary>
		internal static global::System.Resources.ResourceManager @ResourceManager { get { throw HiddenString(); } }
		internal static string @Revised_Amount { get { throw HiddenString(); } }
		internal static string @Revised_Date { get { throw HiddenString(); } }
		internal static string @Revised_Date_Received { get { throw HiddenString(); } }
		internal static string @Revised_Encrypted_Card_PIN { get { throw HiddenString(); } }
		internal static string @Revised_Expiry_Days { get { throw HiddenString(); } }
		internal static string @Revised_Fee { get { throw HiddenString(); } }
		internal static string @Revised_Notes { get { throw HiddenString(); } }
		internal static string @Revised_QR_Code { get { throw HiddenString(); } }
		internal static string @Revised_Receiving_Card { get { throw HiddenString(); } }
		internal static string @Revised_Receiving_Email { get { throw HiddenString(); } }
		internal static string @Revised_Receiving_Phone { get { throw HiddenString(); } }
		/// <summary>
		/// As with InsertInto, any expression that reads this member throws at that read, before
		/// the rest of the expression is evaluated.
		/// </summary>
		internal static string @SelectFrom { get { throw HiddenString(); } }
		internal static string @SentByTitle { get { throw HiddenString(); } }
		internal static string @SentToTitle { get { throw HiddenString(); } }
		internal static string @SharedStreet { get { throw HiddenString(); } }
		internal static string @ShortCode { get { throw HiddenString(); } }
		internal static string @SmsGreetings { get { throw HiddenString(); } }
		internal static string @StatusFKTitle { get { throw HiddenString(); } }
		/// <summary>
		/// A comparison such as value == Resources.strNull throws while the right operand is being
		/// read. The equality test never runs and the comparison yields neither true nor false.
		/// </summary>
		internal static string @strNull { get { throw HiddenString(); } }
		internal static string @SubjectTitle { get { throw HiddenString(); } }
		internal static string @SysRefTitle { get { throw HiddenString(); } }
		internal static string @TargetGroupNotification { get { throw HiddenString(); } }
		internal static string @UpdateAccessDeniedToChild { get { throw HiddenString(); } }
		internal static string @Yes { get { throw HiddenString(); } }
		/// <summary>
		/// Nested static classes only group names: they hold no fields and no constructors.
		/// Resources._ShopPhone.Generic.ShopPhoneLabelSPBegin therefore behaves exactly like a
		/// top-level member. A leading underscore is a valid first character of an identifier, so
		/// no @ is needed to make this name legal.
		/// </summary>
		internal static class @_ShopPhone
		{
			internal static class @Generic
			{
				internal static string @ShopPhoneLabelSPAuthentication { get { throw HiddenString(); } }
				internal static string @ShopPhoneLabelSPBegin { get { throw HiddenString(); } }
				internal static string @ShopPhoneMsgUpdateNoneDeleteAll { get { throw HiddenString(); } }
				internal static string @ShopPhoneMsgUpdateOther { get { throw HiddenString(); } }
			}
		}
		/// <summary>
		/// Several names appear in more than one group, such as CreatedBy in Attributes, Constant
		/// and erpHome, and EntryID in Attributes and ResourceUI. Each is a distinct property with
		/// its own getter, so callers must use the fully qualified path, and changing one leaves
		/// the others as they are.
		/// </summary>
		internal static class @Attributes
		{
			internal static string @AnnualRegistrationFee { get { throw HiddenString(); } }
			internal static string @ApplicationFee { get { throw HiddenString(); } }
			internal static string @AttachmentType { get { throw HiddenString(); } }
			internal static string @BillingServiceFK { get { throw HiddenString(); } }
			internal static string @ClassTeacherFK { get { throw HiddenString(); } }
			internal static string @CreatedBy { get { throw HiddenString(); } }
			internal static string @CreatedOn { get { throw HiddenString(); } }
			internal static string @DateStarted { get { throw HiddenString(); } }
			internal static string @DateStopped { get { throw HiddenString(); } }
			internal static string @DaysOfWeekFK { get { throw HiddenString(); } }
			internal static string @EmployeeQueriesFK { get { throw HiddenString(); } }
			internal static string @EmployeeResponse { get { throw HiddenString(); } }
			internal static string @EmployeeSuspendedFK { get { throw HiddenString(); } }
			internal static string @EmployeeTerminatedFK { get { throw HiddenString(); } }
			internal static string @EndDate { get { throw HiddenString(); } }
			internal static string @EndTime { get { throw HiddenString(); } }
			internal static string @EntryID { get { throw HiddenString(); } }
			internal static string @ExpectedDurationMonths { get { throw HiddenString(); } }
			internal static string @ExpectedEntryAge { get { throw HiddenString(); } }
			internal static string @Filename { get { throw HiddenString(); } }
			internal static string @FileSize { get { throw HiddenString(); } }
			internal static string @GraduationFee { get { throw HiddenString(); } }
			internal static string @HODNotes { get { throw HiddenString(); } }
			internal static string @HotelFK { get { throw HiddenString(); } }
			internal static string @HRNotes { get { throw HiddenString(); } }
			internal static string @IsDeleted { get { throw HiddenString(); } }
			internal static string @MDNotes { get { throw HiddenString(); } }
			internal static string @MimeType { get { throw HiddenString(); } }
			internal static string @MonthsDuration { get { throw HiddenString(); } }
			internal static string @NoncorporateFK { get { throw HiddenString(); } }
			internal static string @Notes { get { throw HiddenString(); } }
			internal static string @ParentFK { get { throw HiddenString(); } }
			internal static string @ParkingLocationFK { get { throw HiddenString(); } }
			internal static string @PayBalancePercent { get { throw HiddenString(); } }
			internal static string @PayDeductionPercent { get { throw HiddenString(); } }
			internal static string @PercentAttendant { get { throw HiddenString(); } }
			internal static string @PercentOthers { get { throw HiddenString(); } }
			internal static string @PercentOwner { get { throw HiddenString(); } }
			internal static string @PercentPlatform { get { throw HiddenString(); } }
			internal static string @ResponseDate { get { throw HiddenString(); } }
			internal static string @SchoolClassFK { get { throw HiddenString(); } }
			internal static string @SchoolCourseFK { get { throw HiddenString(); } }
			internal static string @SchoolFK { get { throw HiddenString(); } }
			internal static string @SchoolTimetableFK { get { throw HiddenString(); } }
			internal static string @SchoolYearFK { get { throw HiddenString(); } }
			internal static string @SchoolYearName { get { throw HiddenString(); } }
			internal static string @SemesterRegistrationFee { get { throw HiddenString(); } }
			internal static string @StartDate { get { throw HiddenString(); } }
			internal static string @StartTime { get { throw HiddenString(); } }
			internal static string @StudentCapacity { get { throw HiddenString(); } }
			internal static string @Subject { get { throw HiddenString(); } }
			internal static string @SysRef { get { throw HiddenString(); } }
			/// <summary>
			/// Reading SysRowVersion throws like every other member here, so an expression that
			/// builds a column list or a comparison from it fails at that read.
			/// </summary>
			internal static string @SysRowVersion { get { throw HiddenString(); } }
			internal static string @TeacherFK { get { throw HiddenString(); } }
			internal static string @UpdatedBy { get { throw HiddenString(); } }
			internal static string @UpdatedOn { get { throw HiddenString(); } }
		}
		/// <summary>
		/// Resources.Common is a nested class, while EmailSMSMessages.Common is a string property.
		/// Inside EmailSMSMessages the simple name Common binds to the property, and elsewhere in
		/// Resources it binds to this class, so the two never clash.
		/// </summary>
		internal static class @Common
		{
			internal static string @AuthorizationsEmendingNotPossibleByResource { get { throw HiddenString(); } }
			internal static string @the_user_has_exceeded_the_maximum_username_length { get { throw HiddenString(); } }
		}
		/// <summary>
		/// Constant has the same shape as Attributes and repeats some of its names, such as
		/// CreatedOn and UpdatedBy. The enclosing class name is what tells them apart at a call
		/// site.
		/// </summary>
		internal static class @Constant
		{
			internal static string @ArrivalTime { get { throw HiddenString(); } }
			internal static string @Confirmation { get { throw HiddenString(); } }
			internal static string @CreatedBy { get { throw HiddenString(); } }
			internal static string @CreatedOn { get { throw HiddenString(); } }
			internal static string @DefaultFilter { get { throw HiddenString(); } }
			internal static string @DesignationFK { get { throw HiddenString(); } }
			internal static string @EmployerFK { get { throw HiddenString(); } }
			internal static string @ExitTime { get { throw HiddenString(); } }
			internal static string @IsActive { get { throw HiddenString(); } }
			internal static string @MeetingFK { get { throw HiddenString(); } }
			internal static string @ParticipantFK { get { throw HiddenString(); } }
			internal static string @PriorConfirmationHours { get { throw HiddenString(); } }
			internal static string @ReceptionistFK { get { throw HiddenString(); } }
			internal static string @TagId { get { throw HiddenString(); } }
			internal static string @UpdatedBy { get { throw HiddenString(); } }
			internal static string @UpdatedOn { get { throw HiddenString(); } }
		}
		/// <summary>
		/// Every member of this group, including the Wrong... and Stale... ones, throws the same
		/// NotSupportedException. A caller that catches only its own exception types will therefore
		/// let this one pass upward.
		/// </summary>
		internal static class @Data
		{
			internal static string @NoPermissionToSupervise { get { throw HiddenString(); } }
			internal static string @SelectedJobBuildingMtceDoesNotExist { get { throw HiddenString(); } }
			internal static string @StaleJobBuildingMtce { get { throw HiddenString(); } }
			internal static string @WrongJobBuildingMtceAddressLocationFK { get { throw HiddenString(); } }
			internal static string @WrongJobBuildingMtceAmount { get { throw HiddenString(); } }
			internal static string @WrongJobBuildingMtceCostAllocation { get { throw HiddenString(); } }
			internal static string @WrongJobBuildingMtceJobFK { get { throw HiddenString(); } }
			internal static string @WrongJobBuildingMtceMaintenanceTypeFK { get { throw HiddenString(); } }
			internal static string @WrongJobBuildingMtceServiceProviderFK { get { throw HiddenString(); } }
			internal static string @WrongJobBuildingMtceTransDate { get { throw HiddenString(); } }
		}
		/// <summary>
		/// All-capital names are ordinary identifiers here. They follow the same rule and throw on
		/// every read.
		/// </summary>
		internal static class @Database
		{
			internal static string @ERROR_INVALID_FIELD_VALUE { get { throw HiddenString(); } }
			internal static string @ERROR_INVALID_PRIMARY { get { throw HiddenString(); } }
			internal static string @ERROR_SYS_ROW_VERSION { get { throw HiddenString(); } }
			internal static string @ERROR_UNAUTHORIZED { get { throw HiddenString(); } }
		}
		/// <summary>
		/// Default is a contextual keyword only inside certain constructs, and default written in
		/// lower case is a keyword. The capitalised name Default is an ordinary identifier, so it
		/// needs no @.
		/// </summary>
		internal static class @Default
		{
			internal static string @erpValRecordModifiedTxt { get { throw HiddenString(); } }
			internal static string @erpValTransactionDoesntExistTxt { get { throw HiddenString(); } }
			internal static string @erpYouMustBeAdministratorFor { get { throw HiddenString(); } }
		}
		/// <summary>
		/// This group mixes subject and message members, including GLTransAddSMS and
		/// GLTransRecurringAddSMS. Each one throws independently when read, so building a message
		/// from several of them fails at the first one evaluated.
		/// </summary>
		internal static class @EmailSMSMessages
		{
			internal static string @Account { get { throw HiddenString(); } }
			internal static string @AccountingEmailSubject { get { throw HiddenString(); } }
			/// <summary>
			/// Inside EmailSMSMessages this property hides the nested class Resources.Common for
			/// simple-name lookup. A new member added here that needs the class would have to write
			/// Resources.Common.
			/// </summary>
			internal static string @Common { get { throw HiddenString(); } }
			internal static string @CountryCodeBD { get { throw HiddenString(); } }
			internal static string @GatePassCreateSMS { get { throw HiddenString(); } }
			internal static string @GatePassEmailSubject { get { throw HiddenString(); } }
			internal static string @GLRecurringEmailSubject { get { throw HiddenString(); } }
			internal static string @GLTransAddSMS { get { throw HiddenString(); } }
			internal static string @GLTransRecurringAddSMS { get { throw HiddenString(); } }
		}
		/// <summary>
		/// The name erpHome starts with a lower-case letter, and callers must match its exact case
		/// because C# identifiers are case-sensitive. For the same reason, erpHome.EntryId and
		/// Attributes.EntryID are distinct names.
		/// </summary>
		internal static class @erpHome
		{
			internal static string @AcceptedByProvider { get { throw HiddenString(); } }
			internal static string @Amount { get { throw HiddenString(); } }
			internal static string @ApiReference { get { throw HiddenString(); } }
			internal static string @BillItem { get { throw HiddenString(); } }
			internal static string @Claim { get { throw HiddenString(); } }
			internal static string @CreatedBy { get { throw HiddenString(); } }
			internal static string @CustomerGroup { get { throw HiddenString(); } }
			internal static string @DateEnded { get { throw HiddenString(); } }
			internal static string @DateStarted { get { throw HiddenString(); } }
			internal static string @DeletedBy { get { throw HiddenString(); } }
			internal static string @EarnedBy { get { throw HiddenString(); } }
			internal static string @EndAmount { get { throw HiddenString(); } }
			internal static string @EntryId { get { throw HiddenString(); } }
			internal static string @NewTransactionCreated { get { throw HiddenString(); } }
			internal static string @PointsDue { get { throw HiddenString(); } }
			internal static string @PointsEarned { get { throw HiddenString(); } }
			internal static string @Provider { get { throw HiddenString(); } }
			internal static string @RequestCompleted { get { throw HiddenString(); } }
			internal static string @RequestedBy { get { throw HiddenString(); } }
			internal static string @RequestTemplate { get { throw HiddenString(); } }
			internal static string @RewardPoints { get { throw HiddenString(); } }
			internal static string @SentToProvider { get { throw HiddenString(); } }
			internal static string @StartAmount { get { throw HiddenString(); } }
			internal static string @TransactionId { get { throw HiddenString(); } }
			internal static string @TransactionLog { get { throw HiddenString(); } }
			internal static string @UpdatedBy { get { throw HiddenString(); } }
		}
		/// <summary>
		/// ItemNotFound, ActionForbidden and ItemModifiedAfterRetreival all throw
		/// NotSupportedException. Code that chooses one of them by the outcome of an operation
		/// fails the same way whichever branch it takes.
		/// </summary>
		internal static class @Errors
		{
			internal static string @ActionForbidden { get { throw HiddenString(); } }
			internal static string @ItemModifiedAfterRetreival { get { throw HiddenString(); } }
			internal static string @ItemNotFound { get { throw HiddenString(); } }
		}
		/// <summary>
		/// This group holds the only members with an array type and a parameter, so reads of it
		/// fail in ways that differ from the plain string properties.
		/// </summary>
		internal static class @f
		{
			internal static string @APOS { get { throw HiddenString(); } }
			internal static string @APOS_X2 { get { throw HiddenString(); } }
			/// <summary>
			/// CASE takes an int but never reads it. Zero, a negative number, int.MaxValue or any
			/// other id all produce the same thrown exception, so the argument's value never
			/// changes the outcome.
			/// </summary>
			internal static string @CASE(int id) { throw HiddenString(); }
			/// <summary>
			/// Col is typed string[], but its getter throws before any array exists. An index
			/// expression such as Col[224] therefore throws NotSupportedException, never
			/// IndexOutOfRangeException, whatever the index, and Col.Length throws in the same way.
			/// </summary>
			internal static string[] @Col { get { throw HiddenString(); } }
			internal static string @L { get { throw HiddenString(); } }
			internal static string @SQLITE_FALSE { get { throw HiddenString(); } }
		}
		/// <summary>
		/// The Labels names join a table-like prefix with a field-like suffix, for example
		/// ItemSizeEntryID, but each is a single flat property. No code here splits or assembles
		/// these names.
		/// </summary>
		internal static class @Labels
		{
			internal static string @DonationRequestAttachmentTypeCreatedBy { get { throw HiddenString(); } }
			internal static string @DonationRequestAttachmentTypeDonationRequestAttachmentTypeName { get { throw HiddenString(); } }
			internal static string @DonationRequestAttachmentTypeEntryID { get { throw HiddenString(); } }
			internal static string @DonationRequestAttachmentTypeIsRequired { get { throw HiddenString(); } }
			internal static string @DonationRequestAttachmentTypeUpdatedBy { get { throw HiddenString(); } }
			internal static string @ItemSizeCreatedBy { get { throw HiddenString(); } }
			internal static string @ItemSizeEntryID { get { throw HiddenString(); } }
			internal static string @ItemSizeItemSizeName { get { throw HiddenString(); } }
			internal static string @ItemSizeUpdatedBy { get { throw HiddenString(); } }
			internal static string @PlateLicenseTypeCreatedBy { get { throw HiddenString(); } }
			internal static string @PlateLicenseTypeEntryID { get { throw HiddenString(); } }
			internal static string @PlateLicenseTypePlateLicenseTypeName { get { throw HiddenString(); } }
			internal static string @PlateLicenseTypeUpdatedBy { get { throw HiddenString(); } }
			internal static string @RecordModifiedCannotUpdate { get { throw HiddenString(); } }
		}
		/// <summary>
		/// Names with underscores, such as Objects_was_not_found, are kept exactly as they stand.
		/// Callers have to reference them character for character.
		/// </summary>
		internal static class @LocalizedText
		{
			internal static string @Objects_was_not_found { get { throw HiddenString(); } }
			internal static string @RowVersion_failed { get { throw HiddenString(); } }
		}
		internal static class @Messages
		{
			internal static string @Here { get { throw HiddenString(); } }
			internal static string @SentFile { get { throw HiddenString(); } }
		}
		/// <summary>
		/// These upper-case members with underscores behave exactly like the mixed-case ones. Each
		/// read throws, and the text of the name is never shown at runtime except in the stack
		/// trace.
		/// </summary>
		internal static class @MessagesResource
		{
			internal static string @IntegretyExist { get { throw HiddenString(); } }
			internal static string @RECORD_IS_ALREADY_MOFIDIED_BY_AND_WAS { get { throw HiddenString(); } }
			internal static string @UNABLE_TO_COMPLETE_OPERATION_PLEASE_RETRY { get { throw HiddenString(); } }
			internal static string @YOU_ARE_ALLOWED_TO_MODIFY_YOU_CAN_ONLT_FULL_VIEW { get { throw HiddenString(); } }
			internal static string @YOUR_INPUT_LENGTH_IS_LONGER_THAN_ALLOWED { get { throw HiddenString(); } }
		}
		internal static class @Modals
		{
			internal static string @ALERT_EDIT { get { throw HiddenString(); } }
		}
		/// <summary>
		/// Single-member groups such as this one, MyResource and Modals still need their class path
		/// at every use, for example Resources.ModelAttributesResources.EntryIDExists.
		/// </summary>
		internal static class @ModelAttributesResources
		{
			internal static string @EntryIDExists { get { throw HiddenString(); } }
		}
		internal static class @MyResource
		{
			internal static string @invalid_request { get { throw HiddenString(); } }
		}
		internal static class @NotifyResource
		{
			internal static string @PlotOwnerShipAttachment_Model { get { throw HiddenString(); } }
			internal static string @PlotOwnerShipAttachment_SelectSQL { get { throw HiddenString(); } }
			internal static string @PlotOwnerShipAttachment_Table { get { throw HiddenString(); } }
		}
		/// <summary>
		/// C# accepts Unicode letters in identifiers, so this class name is valid as written.
		/// Callers must reproduce it exactly, and the source file must be saved in an encoding that
		/// keeps these characters, or the references will no longer match.
		/// </summary>
		internal static class @PrideLix繳費系統
		{
			internal static string @API_SearchDataFail { get { throw HiddenString(); } }
			internal static string @API_UpdatedAlreadyFail { get { throw HiddenString(); } }
			internal static string @API_UpdatedAlreadyFail_SimulateSuccess { get { throw HiddenString(); } }
			internal static string @PARAM_ZEROSEG { get { throw HiddenString(); } }
		}
		internal static class @ResExcep
		{
			internal static string @Error16 { get { throw HiddenString(); } }
			internal static string @Error18 { get { throw HiddenString(); } }
			internal static string @Error19 { get { throw HiddenString(); } }
			internal static string @Error3 { get { throw HiddenString(); } }
		}
		/// <summary>
		/// Resource is the largest nested group and mixes format members with error members. It
		/// differs from Resource1 and from the top-level class Resources only by its name.
		/// </summary>
		internal static class @Resource
		{
			internal static string @DateBoundaryError { get { throw HiddenString(); } }
			internal static string @ErrDuplicatedRecordID { get { throw HiddenString(); } }
			internal static string @ErrInvalidePagingPageNumber { get { throw HiddenString(); } }
			internal static string @ErrInvalideRecordsPerPage { get { throw HiddenString(); } }
			internal static string @ErrRecordWasEditedByAnotherUser { get { throw HiddenString(); } }
			internal static string @ErrRecordWasIsNotYours { get { throw HiddenString(); } }
			internal static string @ErrSizeFilterSearchBox { get { throw HiddenString(); } }
			/// <summary>
			/// A format member passed on, as in date.ToString(Resources.Resource.FormatDate),
			/// throws before ToString is called. The date is never formatted with a default pattern
			/// as a fallback.
			/// </summary>
			internal static string @FormatDate { get { throw HiddenString(); } }
			internal static string @FormatDateNumeric { get { throw HiddenString(); } }
			/// <summary>
			/// FormatNumericString2 fails the same way for numbers:
			/// value.ToString(Resources.Resource.FormatNumericString2) throws while the argument is
			/// being evaluated.
			/// </summary>
			internal static string @FormatNumericString2 { get { throw HiddenString(); } }
			internal static string @MSGDIRTYRECORD { get { throw HiddenString(); } }
			internal static string @msgInvalidDataRequest { get { throw HiddenString(); } }
			internal static string @msgInvalidSubmittedData { get { throw HiddenString(); } }
			internal static string @msgMultipleUserEditPrevented { get { throw HiddenString(); } }
			internal static string @MSGPROCFAIL { get { throw HiddenString(); } }
			internal static string @MSGPROPERTYVALUEREQUIRED { get { throw HiddenString(); } }
			/// <summary>
			/// The message members in this group, such as msgSaveError and MSGPROCFAIL, throw when
			/// read. A catch block that reads one of them to report an earlier error will throw
			/// NotSupportedException from inside the handler.
			/// </summary>
			internal static string @msgSaveError { get { throw HiddenString(); } }
			internal static string @MSGTAMPEREDRECORD { get { throw HiddenString(); } }
			internal static string @MSGWRONGCONFIG { get { throw HiddenString(); } }
			internal static string @SearchEmptyError { get { throw HiddenString(); } }
			internal static string @SearchParameterInvalid { get { throw HiddenString(); } }
			internal static string @SecurityConflict { get { throw HiddenString(); } }
			internal static string @ThereAreFields { get { throw HiddenString(); } }
			internal static string @zero { get { throw HiddenString(); } }
		}
		internal static class @Resource1
		{
			/// <summary>
			/// AndSysRowVersion and AndUpdatedBy are separate properties. Joining both into one
			/// expression throws at whichever of them is evaluated first, which for string
			/// concatenation is the left one.
			/// </summary>
			internal static string @AndSysRowVersion { get { throw HiddenString(); } }
			internal static string @AndUpdatedBy { get { throw HiddenString(); } }
			internal static string @SchoolFeesYear { get { throw HiddenString(); } }
		}
		internal static class @ResourceAppMenus
		{
			internal static string @Notify { get { throw HiddenString(); } }
		}
		internal static class @ResourceAttachment
		{
			internal static string @LinkText { get { throw HiddenString(); } }
		}
		/// <summary>
		/// NotificationSMSDefaultSenderID is a string property like the others. A caller that
		/// applies it as a default value still throws, because the getter runs before any default
		/// could be used.
		/// </summary>
		internal static class @ResourceDisplay
		{
			internal static string @NotificationSMSDefaultSenderID { get { throw HiddenString(); } }
			internal static string @NotificationSMSDetails { get { throw HiddenString(); } }
		}
		internal static class @ResourceTagsController
		{
			internal static string @NewTagNotification_details { get { throw HiddenString(); } }
			internal static string @NewTagNotification_title { get { throw HiddenString(); } }
		}
		internal static class @ResourceTodoChatAttachmentsController
		{
			internal static string @NewTodoChatAttachmentNotification_summary { get { throw HiddenString(); } }
			internal static string @NewTodoChatAttachmentNotification_title { get { throw HiddenString(); } }
		}
		internal static class @ResourceTodoChatsController
		{
			internal static string @NewTodoChatNotification_details { get { throw HiddenString(); } }
			internal static string @NewTodoChatNotification_title { get { throw HiddenString(); } }
		}
		internal static class @ResourceTodosController
		{
			internal static string @NewTodoNotification_details { get { throw HiddenString(); } }
			internal static string @NewTodoNotification_title { get { throw HiddenString(); } }
		}
		/// <summary>
		/// ResourceUI repeats EntryID and Notes from Attributes under a different class path. The
		/// _Label suffixes are part of the names as written.
		/// </summary>
		internal static class @ResourceUI
		{
			internal static string @ActionBy_Label { get { throw HiddenString(); } }
			internal static string @AttachmentsClickToView { get { throw HiddenString(); } }
			internal static string @BiometricFinger { get { throw HiddenString(); } }
			internal static string @BiometricFingerProcessingAction_Label { get { throw HiddenString(); } }
			internal static string @BiometricIris_Label { get { throw HiddenString(); } }
			internal static string @BiometricIrisProcessing_Label5 { get { throw HiddenString(); } }
			internal static string @BiometricIrisProcessingAction_Label { get { throw HiddenString(); } }
			internal static string @DateCompleted_Label { get { throw HiddenString(); } }
			internal static string @DateEnrolled { get { throw HiddenString(); } }
			internal static string @DateStarted_Label { get { throw HiddenString(); } }
			internal static string @EnrolledBy { get { throw HiddenString(); } }
			internal static string @EntryID { get { throw HiddenString(); } }
			internal static string @LeftIris_Label { get { throw HiddenString(); } }
			internal static string @Notes { get { throw HiddenString(); } }
			internal static string @Notif_CreatedBy { get { throw HiddenString(); } }
			internal static string @Notif_UpdatedBy { get { throw HiddenString(); } }
			internal static string @Notification_Heading { get { throw HiddenString(); } }
			internal static string @RightIris_Label { get { throw HiddenString(); } }
			internal static string @SysRef_Label { get { throw HiddenString(); } }
		}
		/// <summary>
		/// RS is a two-member group, and its members throw on read like every other member.
		/// </summary>
		internal static class @RS
		{
			internal static string @Tr33Concurrency { get { throw HiddenString(); } }
			internal static string @Tr33CreatedBy { get { throw HiddenString(); } }
		}
		/// <summary>
		/// SQL_File, _3 and SQL_File1 add three levels of nesting, and each level is a static class
		/// with no members of its own apart from the next level. The name _3 is legal only because
		/// of its leading underscore, since an identifier cannot begin with a digit even when it
		/// has an @ prefix.
		/// </summary>
		internal static class @SQL_File
		{
			internal static class @_3
			{
				internal static class @SQL_File1
				{
					/// <summary>
					/// The full access path is Resources.SQL_File._3.SQL_File1.SQL_File7. It throws
					/// on read like the flat members.
					/// </summary>
					internal static string @SQL_File7 { get { throw HiddenString(); } }
				}
			}
		}
		/// <summary>
		/// Declaring a nested class named System means that inside Resources the simple name System
		/// binds to this class, not to the framework namespace. A new member written as
		/// System.String or System.NotSupportedException would fail to compile, because lookup
		/// would search Resources.System for those names. Hence the global:: qualifier on
		/// HiddenString and on ResourceManager.
		/// </summary>
		internal static class @System
		{
			internal static class @SYSMsg
			{
				/// <summary>
				/// These four properties are two levels down, at Resources.System.SYSMsg. Code
				/// outside Resources still reaches them only through that qualified path.
				/// </summary>
				internal static string @etxRecordAlreadyModified { get { throw HiddenString(); } }
				internal static string @etxRecordNotFoundDB { get { throw HiddenString(); } }
				internal static string @etxValueTooWideForField { get { throw HiddenString(); } }
				internal static string @htxRecordOwnershipViolation { get { throw HiddenString(); } }
			}
		}
		/// <summary>
		/// TableName holds one method and no properties, so its only entry point is a call.
		/// </summary>
		internal static class @TableName
		{
			/// <summary>
			/// XWB accepts a string but never reads it. Null, an empty string or any other text
			/// gives the same thrown exception, so the argument has no effect on the outcome.
			/// </summary>
			internal static string @XWB(string code) { throw HiddenString(); }
		}
		/// <summary>
		/// ToMessage groups action words with table-name members. Each is a separate property, so
		/// combining, for example, Create with a TableName_ member throws at the first of the two
		/// that is evaluated.
		/// </summary>
		internal static class @ToMessage
		{
			internal static string @Create { get { throw HiddenString(); } }
			internal static string @Delete { get { throw HiddenString(); } }
			internal static string @Edit { get { throw HiddenString(); } }
			/// <summary>
			/// This Log is a string property of ToMessage. It is unrelated to the top-level int
			/// members whose names begin with Log, because the class path tells them apart.
			/// </summary>
			internal static string @Log { get { throw HiddenString(); } }
			internal static string @TableName_AllatiaAccountSignatory { get { throw HiddenString(); } }
			internal static string @TableName_AllatiaBankAccount { get { throw HiddenString(); } }
			internal static string @TableName_AllatiaBankTrans { get { throw HiddenString(); } }
			internal static string @TableName_CsvTaxTrans { get { throw HiddenString(); } }
		}
		/// <summary>
		/// Validations holds one member, and reading it throws like every other member of this
		/// table.
		/// </summary>
		internal static class @Validations
		{
			internal static string @Chat_DoesNotBelongToUser { get { throw HiddenString(); } }
		}
		/// <summary>
		/// vb1 is the last nested group and has the same shape as the rest: static string
		/// properties whose getters throw on every read.
		/// </summary>
		internal static class @vb1
		{
			internal static string @RecordHasBeenModifiedSinceDataWasFetched { get { throw HiddenString(); } }
			internal static string @RecordIsRegisteredInAnotherBranch { get { throw HiddenString(); } }
			internal static string @TripRatingNotFound { get { throw HiddenString(); } }
		}
	}
}
