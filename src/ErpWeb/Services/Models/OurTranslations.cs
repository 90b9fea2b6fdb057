// A hidden-string table of the program: callers take its strings by coded name or number (OurTranslations.DateFromIsNotValidDate, OurTranslations.FieldMustBeNonNegativeInteger ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @OurTranslations
	{
		internal static string @DateFromIsNotValidDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldMustBeNonNegativeInteger { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @FieldValueMustBeNonNegativeInteger { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TheRecordHasBeenModifiedSinceYourLastAction { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UnableToUpdateTheRecord { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
