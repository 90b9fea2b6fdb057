// Hidden strings of the program that CRUD.BankDepositBeneficiaries-PaymentChannel.cs and CRUD.DownloadFolderAttachmentType-DrivingLicense.cs take by coded name (Message.Dash, Message.Gen_NoEdit,
// Message.ObsoleteDB() ...). They are declared only so that their callers compile; the strings are not decoded or
// written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services
{
	internal static class Message
	{
		internal static string @MissingEntryBeingEdited() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @NoAccess() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @ObsoleteDB() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @Dash { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Gen_NoEdit { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Gen_Recheck { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Gen_RowVersion { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
