// Hidden names of the program that CRUD.EnvironmentalNuisanceComplaintAttachment.cs (the environmental nuisance complaint attachments) takes by coded name:
// the SQL pieces of Models.Prms (Pall, AndText, Wand, Equal, EqualNull, IsNull and the Column*/Set* texts), the keys of
// Enums.KeyConfig that Config.V and Config.DisplayMessageByKey turn into SQL pieces and messages, and the messages of
// Enums.ValidateError that BusinessLogic.EnvironmentalNuisanceComplaintAttachment.ValidateError gives. No file shows
// their text. They are declared only so that their callers compile; the texts are not decoded or written here, so
// each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class Prms
	{
		internal static string @Pall { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AndText { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Wand { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Equal { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EqualNull { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IsNull { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ColumnIsRequired { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SetIsRequired { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ColumnCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SetCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ColumnCreatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SetCreatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ColumnUpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SetUpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ColumnUpdatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SetUpdatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ColumnIsActive { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SetIsActive { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}

	public static partial class Enums
	{
		public enum KeyConfig
		{
			Cma, NEnd, NOT, OneNumber, SPEnd, SPIsRecordCreator, SPNoComma, SPSelectIfIsNull, SPV, SPWhereIfIsNull,
			CMessageVersionError, ForbiddenYourRole, SMessageNoDataToDisplay
		}

		public enum ValidateError
		{
			NumberOrAllConvertValidation, TextOrAllLenghtValidation
		}
	}

	public partial class Config
	{
		internal static string V(Enums.KeyConfig key) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string DisplayMessageByKey(Enums.KeyConfig key) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
	}

	public partial class BusinessLogic
	{
		/// <summary>The attachment whose validation messages CRUD.EnvironmentalNuisanceComplaintAttachment.cs throws (BusinessLogic.EnvironmentalNuisanceComplaintAttachment.ValidateError).</summary>
		public static EnvironmentalNuisanceComplaintAttachment EnvironmentalNuisanceComplaintAttachment { get; } = new EnvironmentalNuisanceComplaintAttachment();
	}

	public partial class EnvironmentalNuisanceComplaintAttachment
	{
		internal string ValidateError(Enums.ValidateError error) { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
	}
}
