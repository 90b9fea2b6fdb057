namespace A
{
	/// <summary>
	/// A hidden string table of the program: callers take its strings by number (A.XMIS.B(int), DTO.UserDataAttachmentType-VatFiling.cs). It is
	/// declared only so that its callers compile; the strings are not decoded here, so it throws when read (as A.OTWB does).
	/// </summary>
	internal static class XMIS
	{
		internal static string B(int id) { throw OTWB.Hidden(); }
	}
}
