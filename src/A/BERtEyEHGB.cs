namespace A
{
	/// <summary>
	/// A hidden string table of the program: hands out its strings by number (A.BERtEyEHGB.A(675) ... in
	/// WsRmtReqLinkAccountOut_Search.Criteria.cs). It is declared only so that its callers compile; the strings are not decoded
	/// here, so each member throws when read (as A.OTWB does).
	/// </summary>
	internal static class BERtEyEHGB
	{
		internal static string A(int id) { throw OTWB.Hidden(); }
	}
}
