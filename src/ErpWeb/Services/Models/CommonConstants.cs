// A hidden-string table of the program: the pieces of the notification mails, SMS and report queries of
// BusinessLogic.ApplicationSubmitted-AppointmentRequest.cs, BusinessLogic.CourierStreet-DeliveryProgress.cs and CRUD.ShopLocationAttachmentType.cs, taken by coded name (CommonConstants.newlineHTML,
// CommonConstants.CPLEFTJOIN ...). Declared only so that its callers compile; the strings are not decoded or written
// here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The class is static and has only getter properties, with no static fields or constructor, so
	/// using the type raises nothing. An exception comes only when a caller reads a member, and it
	/// is the one obtained from A.OTWB.Hidden() at that read.
	/// </summary>
	internal static class @CommonConstants
	{
		/// <summary>
		/// C# evaluates a chain of + joins left to right, so a caller joining several of these
		/// names stops at the first read. No part of the joined text is ever produced, and nothing
		/// after it in that expression runs.
		/// </summary>
		internal static string @ActionBy { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ApplicationProcessingActionName { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ApplicationSubmitted { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ApplicationSubmittedCreated { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ApplicationSubmittedProcessing { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ApplicationSubmittedProcessingCreated { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ApplicationSubmittedProcessingCreatedTO { get { throw global::A.OTWB.Hidden(); } }
		internal static string @ApplicationTypeName { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AppointmentBy { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AppointmentDateTime { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AppointmentRequest { get { throw global::A.OTWB.Hidden(); } }
		internal static string @AppointmentRequestCreated { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Attachments { get { throw global::A.OTWB.Hidden(); } }
		internal static string @COLONForwardSlash { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CP { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CPAPPLICATIONSUBMITTEDProcessingMAXdate { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CPApplicationSubmittedProcessingMAXDateTWO { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CPFROM { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// C# names are case-sensitive, so CPFROMAPPLICATIONSUBMITTED and
		/// CPFROMApplicationSubmitted are two separate members, as are the CPLEFTJOIN
		/// ApplicationType and Noncorporate pairs below. Renaming or merging one member of a pair
		/// breaks only the callers that use that exact spelling.
		/// </summary>
		internal static string @CPFROMAPPLICATIONSUBMITTED { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CPFROMApplicationSubmitted { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CPGROUPBY { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CPINNERJOIN { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CPLEFTJOIN { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CPLEFTJOINAPPLICATIONTYPE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CPLEFTJOINApplicationType { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CPLEFTJOINNONCORPORATE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CPLEFTJOINNoncorporate { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// Create, CreatedBy, UpdatedBy and DeletedBy behave like every other member here: the
		/// getter throws on each read and keeps no value between calls, so a retry after catching
		/// the exception throws again.
		/// </summary>
		internal static string @Create { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CreatedBy { get { throw global::A.OTWB.Hidden(); } }
		internal static string @CustomerFullName { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DATETIME24 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DateCompleted { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DateReceived { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DateStarted { get { throw global::A.OTWB.Hidden(); } }
		internal static string @DeletedBy { get { throw global::A.OTWB.Hidden(); } }
		internal static string @EntryID { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HREFClose { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HREFDoubleQuoteClickToOpen { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HREFPadPlus { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HTMLCLIENTAPPLICANT { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HTMLCLIENTAPPLICATIONNUMBER { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HTMLCLIENTAPPLICATIONTYPE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HTMLCLIENTMESSAGEFOOTER { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HTMLCLIENTMESSAGEHEADER { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HTMLSECTIONAPPLICATIONSUBMITTEDPROCESSINGDATAMISSING { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HTMLSECTIONAPPLICATIONSUBMITTEDPROCESSINGTITLE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HTMLSECTIONAPPLICATIONSUBMITTEDTITLE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HTMLSECTIONDATAMISSINGUNFINISHED { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HtmlTBodyStyleMarginLeftPixels40 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @HtmlTableBodyStyleBorderColourGrey { get { throw global::A.OTWB.Hidden(); } }
		internal static string @IncludeEntityNoTracking { get { throw global::A.OTWB.Hidden(); } }
		internal static string @NONE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @NOTATION { get { throw global::A.OTWB.Hidden(); } }
		internal static string @NoncorporateEmailAddress { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Notes { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// PATHDelimitter, PATHDelimitterAlt and PathSeparatorSlash are distinct members, each with
		/// its own getter, so code that falls back from one to another still throws at the first
		/// read.
		/// </summary>
		internal static string @PATHDelimitter { get { throw global::A.OTWB.Hidden(); } }
		internal static string @PATHDelimitterAlt { get { throw global::A.OTWB.Hidden(); } }
		internal static string @PathSeparatorSlash { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// REG_KEY_PASSWORD_VALUE and REG_KEY_SALT_VALUE follow the same pattern, so a code path
		/// that reads either one fails before any later step in it can run.
		/// </summary>
		internal static string @REG_KEY_PASSWORD_VALUE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @REG_KEY_SALT_VALUE { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SELECTTOP1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @SysRef { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// TABLE_DELIVERYPROGRESS keeps its upper-case spelling while the Table_ names below use
		/// mixed case, and callers must name each exactly as it is declared.
		/// </summary>
		internal static string @TABLE_DELIVERYPROGRESS { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TAGAHREFEqual { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Table_ApplicationProcessingType { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Table_ApplicationSubmitted { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Table_ApplicationType { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Table_Corporate { get { throw global::A.OTWB.Hidden(); } }
		internal static string @Table_SecurityEmployee { get { throw global::A.OTWB.Hidden(); } }
		internal static string @TablesPath { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UnderscoreReplace { get { throw global::A.OTWB.Hidden(); } }
		internal static string @UpdatedBy { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// newlineHTML is the last direct member because the names are kept in ordinal order, with
		/// capitals before lower case; that is why it follows UpdatedBy and why TAGAHREFEqual comes
		/// before Table_ApplicationProcessingType.
		/// </summary>
		internal static string @newlineHTML { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// The nested class is reached as CommonConstants.LocationAssignType.EFFECTED. It is a
		/// separate static type, and reading EFFECTED throws just as the outer members do.
		/// </summary>
		internal static class @LocationAssignType
		{
			internal static string @EFFECTED { get { throw global::A.OTWB.Hidden(); } }
		}
	}
}
