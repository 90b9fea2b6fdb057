// A hidden-string table of the program: callers take its strings by coded name or number (DataResource.AttachmentType, DataResource.CacCapitalChange ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @DataResource
	{
		/// <summary>
		/// These are properties rather than const fields, so callers compile against the getter and
		/// not an inlined value. A read inside a string concatenation throws before the
		/// concatenation completes.
		/// </summary>
		internal static string @AttachmentType { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CacCapitalChange { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CacCapitalChangeFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CacCompanyLienFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Category { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ChatModule { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Comment { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CompanyLiquidation { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// CreatedBy, DeletedBy and UpdatedBy behave alike: a caller that reads all three in turn
		/// reaches only the first, because the exception stops it there.
		/// </summary>
		internal static string @CreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DefaultCountryCode { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DeletedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DeleteNotification { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Discount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DiscountFor { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DiscountPerShare { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// EmailAppName and SMSAppName are read like any other member, and an exception from either
		/// escapes to the caller unless that caller catches NotSupportedException.
		/// </summary>
		internal static string @EmailAppName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EntryId { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FileAttachment { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FileAttachmentType { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FilesAttachment { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IsRequired { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewRecordNotification { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Product { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RecordDetailsNotification { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// When SimpleDateFormat is passed as the format argument of ToString, the exception is
		/// thrown while the argument is evaluated, so ToString is never called and no text is
		/// formatted.
		/// </summary>
		internal static string @SimpleDateFormat { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SMSAppName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SmsNewRecordsAlert { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SysRef { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UpdateNotification { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A throwing static property is also fatal inside a caller's static field initializer. The
		/// runtime wraps the NotSupportedException in a TypeInitializationException, and that
		/// caller's type stays unusable for the rest of the process.
		/// </summary>
		internal static string @ValuationDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
