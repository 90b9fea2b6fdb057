// A hidden string of the program: EmailSmsApi.Tags.SYS_ADMIN_TO_CUSTOMER, the sender BusinessLogic.SocialMediaAccount-JobAdvancePayment.cs gives
// Utils.SendSMS (its argument sender). No file shows its text. It is declared only so that its callers compile; the text is
// not decoded or written here, so it throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	public static class @EmailSmsApi
	{
		public static class @Tags
		{
			public static string @SYS_ADMIN_TO_CUSTOMER { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
