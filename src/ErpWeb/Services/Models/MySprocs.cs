// The SQL texts that CRUD.LinkBook.cs takes by name (MySprocs.LinkBookByEntryID, MySprocs.SetUserDataFK ...). Those that
// CRUD.LicensedCustomerAttachmentType-LinkBook.cs writes out for the same table LinkBook (the SET pieces ", UserDataFK=", the read by EntryID, the
// filter by a column) have that text; the others are hidden strings of the program, declared only so that their
// callers compile: they are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @MySprocs
	{
		internal const string ByFKName = " WHERE ";
		internal const string ByFKValue = "=";
		internal const string LinkBookByEntryID = "SELECT * FROM LinkBook WHERE EntryID=";
		internal const string SetCodeVerifiedBy = ", CodeVerifiedBy=";
		internal const string SetDateCodeVerified = ", DateCodeVerified=";
		internal const string SetDateVerificationCodeSent = ", DateVerificationCodeSent=";
		internal const string SetIsActive = ", IsActive=";
		internal const string SetIsDeleted = ", IsDeleted=";
		internal const string SetIsPrimary = ", IsPrimary=";
		internal const string SetLinkAddress = ", LinkAddress=";
		internal const string SetLinkTypeFK = ", LinkTypeFK=";
		internal const string SetNotes = ", Notes=";
		internal const string SetUpdatedBy = ", UpdatedBy=";
		internal const string SetUpdatedOn = ", UpdatedOn=";
		internal const string SetUserDataFK = ", UserDataFK=";
		internal const string SetVerificationCode = ", VerificationCode=";
		internal static string @ConfigAdminByID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ConfigAdminByIDEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedByAndAdmin { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedByAndAdminEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedByAndAdminSeparator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @LinkBookSearch { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @LinkBookSearchFilter { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
