// A hidden-string table of the program: callers take its strings by coded name or number (AllRes.AndIsActiveParenceopenNull, AllRes.AndIsDeletedParenceopenNull ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The class is internal and static, read as AllRes.NULL or AllRes.False with no instance, and
	/// invisible outside this assembly. Its members carry no data of their own, since each is a
	/// get-only property whose body only throws.
	/// </summary>
	internal static class @AllRes
	{
		/// <summary>
		/// Every read creates and throws a new NotSupportedException and stores nothing. So
		/// AllRes.AndcmsFileKeysKey compiles wherever a string fits but fails the moment the
		/// expression runs. There is no setter, so assigning one is a compile-time error.
		/// </summary>
		internal static string @AndcmsFileKeysKey { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AndIsActiveParenceopenNull { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AndIsDeletedParenceopenNull { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// CommaSpace follows the And members because the list is sorted case-insensitively, which
		/// is also why AndcmsFileKeysKey sits before AndIsActiveParenceopenNull. The order carries
		/// no meaning at run time.
		/// </summary>
		internal static string @CommaSpace { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DotChar { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// AllRes.EmptyString on the right of ?? is read, and so throws, only when the left side is
		/// null. Comparing with it or passing it anywhere reads it at once.
		/// </summary>
		internal static string @EmptyString { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @False { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldCmsClientFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldCmsFileFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldCmsSiteFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldCreatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldHtmlContent { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldHtmlName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldInStopList { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldNotes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldParentFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldStartDisplay { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldStopDisplay { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldUpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldUpdatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @HtmlcmsHtmlfieldListValues { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IntersectselectbmsGroupKeyFromdbocmsBmsGroup { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The message is the same for every member, so it does not say which one was read. The
		/// stack trace does, through the getter name, such as
		/// get_LinkMissingParameterrequestedfilenotfound.
		/// </summary>
		internal static string @LinkMissingParameterrequestedfilenotfound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MakeSelectPart { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MyParameterCmsClientFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MyParameterCmsFileFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MyParameterCmsSiteFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MyParameterHtmlName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MyParameterParentFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A read inside a catch block throws a new NotSupportedException that replaces the
		/// exception being handled unless the caller catches it too. Any handler that builds its
		/// reply from these members therefore ends in this exception instead.
		/// </summary>
		internal static string @NoPermissionToChangeRecordCreatedByGreaterOrEqualRole { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NULL { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Properties are not constants, so none of these can appear as a switch case label, an
		/// attribute argument or an optional-parameter default. None can be joined into a const
		/// string at compile time either.
		/// </summary>
		internal static string @Order_By_RowNumber { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OrderbybmsGroupKeyDesc { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterCmsClientFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterCmsFileFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterCmsSiteFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterCreatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterHtmlContent { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterHtmlName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterInStopList { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterNotes { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterParentFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterStartDisplay { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterStopDisplay { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterUpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ParameterUpdatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// RecordChanged and RecordNotFound are separate getters. In a conditional such as flag ?
		/// AllRes.RecordChanged : AllRes.RecordNotFound only the chosen branch is read, so the
		/// exception comes from whichever branch runs.
		/// </summary>
		internal static string @RecordChanged { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RecordNotFound { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RParenceAnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RParenceopenNull { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// In a concatenation like AllRes.SelectcmsBmsGroupsBmsGroupKeyInUserdata +
		/// AllRes.CommaSpace the left operand is read first and throws, so nothing to its right is
		/// evaluated. The same holds for arguments to string.Concat or string.Format, which are all
		/// evaluated before the call.
		/// </summary>
		internal static string @SelectcmsBmsGroupsBmsGroupKeyInUserdata { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SelectDB4cmsCreatedBmsGroupFKWhereGroupKindCreatedBY { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SelecttopOnebmsGroupKeyFromdbocmsBmsGroupIntersectselectbmsGroupKeyFrom { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SemiColAnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The class is static with no fields and no static constructor. So no state is shared
		/// between threads, no TypeInitializationException can wrap a failure, and each read throws
		/// on its own.
		/// </summary>
		internal static string @Skeywaslongerthanmaximumpermittedlength250characters { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SQOpenParenceSessionID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UnderscoreChar { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// WhereEntryID ends the list. nameof(AllRes.WhereEntryID) compiles to the name without
		/// calling the getter, so it gives the name without an exception.
		/// </summary>
		internal static string @WhereEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
