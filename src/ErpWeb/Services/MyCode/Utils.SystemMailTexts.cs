// Hidden strings of the program: the SQL prefix BusinessLogic.StaffLoanRequestProcessing-StampDutyPayments.cs puts before its queries (Utils.C + SQL), the
// system's name BusinessLogic.PayGrade-PayHistoryStaging.cs heads its messages with and sends its SMS under (Utils.SystemName()), and the
// subject prefix of BusinessLogic.BillingServiceRecurringMembers-PayrollServicePaymentInstruction.cs (CommonBusinessLogic.me). No file shows their text. They are declared only so
// that their callers compile; the strings are not decoded or written here, so each throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static partial class Utils
	{
		public static string @C { get { throw global::A.OTWB.Hidden(); } }
		public static string @SystemName() { throw global::A.OTWB.Hidden(); }
	}
}

namespace ErpWeb.Services.Models
{
	public static partial class CommonBusinessLogic
	{
		public static string @me { get { throw global::A.OTWB.Hidden(); } }
	}
}

// The organisation's own mail address and host (BusinessLogic.TitleDocValidationAppnProcessing-AutoSweepSetup.cs: the recipient when a row has no address, and the
// host of its links), not shown by any file; hidden as above.
namespace ErpWeb.Services.MyCode
{
	public static partial class Utils
	{
		public static string @MyOrganizationAddress_Email { get { throw global::A.OTWB.Hidden(); } }
		public static string @MyOrganizationPlaceID { get { throw global::A.OTWB.Hidden(); } }
	}
}

// The subject that BusinessLogic.WhtOnDividendBeneficiaries-WhtOnRentRemittance.cs starts its mails with (ConstMtMailSubject.MtSubject); hidden as above.
namespace ErpWeb.Services.Models
{
	internal static class @ConstMtMailSubject
	{
		internal static string @MtSubject { get { throw global::A.OTWB.Hidden(); } }
	}
}

// The money and date formats BusinessLogic.WsEcoGetBalance-BilledPreviousYearsArrears.cs writes its amounts and dates with (Money1, RequestDate); no file shows
// their pattern. Hidden as above.
namespace ErpWeb.Services.MyCode
{
	public static partial class Utils
	{
		public static string @Money1 { get { throw global::A.OTWB.Hidden(); } }
		public static string @RequestDate { get { throw global::A.OTWB.Hidden(); } }
	}
}
