// A hidden-string table of the program: callers take its strings by coded name (R.Created_By, R.Alert_Type ... in
// BusinessLogic_AlertType.cs; R.g, R.Y, R.m8(), R.vl(), R.OP(), R.NotAllowed() in CRUD.FuelSupplier-FuelSupplierOutlet.cs; R._Data_modified_by_other_user ... in CRUD.WhtRemittance-DuplicatedCorporate.cs). It is declared only so that its callers compile; the strings are not decoded or written
// here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	internal static class @R
	{
		internal static string @Alert_Type { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Created_By { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Deleted_By { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @New_Record { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Please_check_your_inbox_and_reply_ASAP { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Updated_By { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @You_have_received_an_email_from { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @g { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Y { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @m8() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @vl() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @OP() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @NotAllowed() { throw new global::System.NotSupportedException("A hidden string of the program is not available."); }
		internal static string @_Data_modified_by_other_user { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_You_have_no_access_to_this_document { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
