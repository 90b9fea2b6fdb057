// Coded column names of the hidden string table (A.StringTable.St, A.StringTable.Ssx ...), read by the Probate reader in
// DTO.PollAnswerOption-ProjectReportCC.cs. Declared only so that the caller compiles; the strings are not decoded here, so each member throws
// when read (as A.OTWB does).
namespace A
{
	internal partial class StringTable
	{
		internal static string GEM { get { throw OTWB.Hidden(); } }
		internal static string HGV { get { throw OTWB.Hidden(); } }
		internal static string HGp { get { throw OTWB.Hidden(); } }
		internal static string HH_ { get { throw OTWB.Hidden(); } }
		internal static string HHm { get { throw OTWB.Hidden(); } }
		internal static string HIS { get { throw OTWB.Hidden(); } }
		internal static string HIt { get { throw OTWB.Hidden(); } }
		internal static string HJD { get { throw OTWB.Hidden(); } }
		internal static string HJa { get { throw OTWB.Hidden(); } }
		internal static string HKF { get { throw OTWB.Hidden(); } }
		internal static string HKj { get { throw OTWB.Hidden(); } }
		internal static string HLA { get { throw OTWB.Hidden(); } }
		internal static string HLN { get { throw OTWB.Hidden(); } }
		internal static string HLf { get { throw OTWB.Hidden(); } }
		internal static string KIk { get { throw OTWB.Hidden(); } }
		internal static string QvT { get { throw OTWB.Hidden(); } }
		internal static string RMz { get { throw OTWB.Hidden(); } }
		internal static string Snz { get { throw OTWB.Hidden(); } }
		internal static string Ssi { get { throw OTWB.Hidden(); } }
		internal static string Ssx { get { throw OTWB.Hidden(); } }
		internal static string St { get { throw OTWB.Hidden(); } }
		internal static string Suj { get { throw OTWB.Hidden(); } }
		internal static string Suv { get { throw OTWB.Hidden(); } }
		internal static string Suw { get { throw OTWB.Hidden(); } }
		internal static string Sux { get { throw OTWB.Hidden(); } }
		internal static string SysRef { get { throw OTWB.Hidden(); } }
	}
}
