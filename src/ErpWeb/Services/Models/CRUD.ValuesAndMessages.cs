// Names that CRUD files take inside CRUD. NullData is "null": CRUD.LicenseApplicationAttachment.cs compares lower-cased arguments with it
// before parsing them and writes it as the SQL value of UpdatedBy, UpdatedOn and a missing EntryID. DBO is "dbo.": CRUD.ContainerTypeAttachment.cs
// writes it straight before the table name ({DBO}ContainerTypeAttachmentType), as the schema dbo with its dot. The others
// are hidden strings of the program whose text no file shows (CRUD.MeetingParticipants.cs: E1_GRP_RECORD, PAGE_ERROR; CRUD.ProbateAssetsMovableItems.cs:
// _ProbateAssetsMovableItems; CRUD.HealthInsurancePremium.cs: valN, valX; CRUD.LicenseApplicationAttachment.cs: Lapp; CRUD.ContractAwardRole.cs: Engine.ContractAwardRoleSelect,
// ConstantsCore.ContractAwardRoleID; CRUD.ContainerTypeAttachment.cs: InvalidColumnName, MaxLengthExceeded, AttemptToEditObsoleteRecord,
// AttemptToEditHasChanged). They are declared only so that their callers compile; the texts are not decoded or written
// here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		internal static string @E1_GRP_RECORD { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PAGE_ERROR { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_ProbateAssetsMovableItems { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @valN { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @valX { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NullData { get { return "null"; } }
		internal static string @Lapp { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DBO { get { return "dbo."; } }
		internal static string @InvalidColumnName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @MaxLengthExceeded { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AttemptToEditObsoleteRecord { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AttemptToEditHasChanged { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static class @Engine
		{
			internal static string @ContractAwardRoleSelect { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		internal static class @ConstantsCore
		{
			internal static string @ContractAwardRoleID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
