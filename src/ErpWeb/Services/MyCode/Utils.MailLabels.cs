// Hidden strings of the program, taken by name: the field labels of the change notices in BusinessLogic.NqrType-WsNqrRequest.cs
// (Utils.msLastImported, Utils.msCreatedBy ...) and BusinessLogic.TaxFilingPaymentsDetails-TaxFilingProcessing.cs (Utils.EntryID, Utils.RecordCreated,
// Utils.TaxFilingPaymentsFK ..., beside its own written-out labels), and the mail/SMS templates, senders and formats of
// the notices in BusinessLogic.PhoneLogCall-WsSynenexFundTransfer.cs, BusinessLogic.Notify-ParkingLocationAttachmentType.cs and BusinessLogic.TaxFilingPaymentsDetails-TaxFilingProcessing.cs (Utils._PHONELOGCALLSUBJECT_,
// Utils._DEFSMSSENDER_, Utils.applicationName, Utils.registrationCode, Utils.AfricasTalking, Utils._ddmmyyyyhhmmss,
// Utils._int ...). No file holds their text; they are declared only so that their callers compile, and each throws
// when read (as A.OTWB does). The two date formats named by their pattern have it, in .NET's letters for
// DateTime.ToString: _ddmmyyyyhhmmss is "ddMMyyyyHHmmss" and _yyMMddTHHmmssSSS is "yyMMddTHHmmssfff" (SSS, the
// milliseconds, is fff).
namespace ErpWeb.Services.MyCode
{
	public static partial class Utils
	{
		/// <summary>
		/// Each read returns a new string, since this is a getter and not a constant. Passed to
		/// DateTime.ToString, it gives 14 digits with no separators, in the order day, month,
		/// four-digit year, hour, minute, second. For example, day 5 of month 3 at 14:07:09 gives
		/// "0503", then the year digits, then "140709". HH is the 24-hour clock, so afternoon and
		/// morning times never give the same text. Lower-case mm is minutes and upper-case MM is
		/// months.
		/// </summary>
		internal static string @_ddmmyyyyhhmmss { get { return "ddMMyyyyHHmmss"; } }
		/// <summary>
		/// These are getters, so the exception is raised only at the line that reads one. It is not
		/// raised when Utils is first used, so the other Utils members keep working. A
		/// concatenation or interpolation that includes any of them fails before any of its text
		/// exists.
		/// </summary>
		internal static string @_DEFSMSSENDER_ { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_int { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_NIBSSACCOUNTBALANCEBODY_ { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_NIBSSACCOUNTBALANCESUBJECT_ { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_NIBSSFUNDTRANSFERBODY_ { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_NIBSSFUNDTRANSFERSUBJECT_ { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_PHONELOGCALLBODY_ { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_PHONELOGCALLSUBJECT_ { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_PHONELOGSMSBODY_ { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @_PHONELOGSMSSUBJECT_ { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// T is not a .NET format letter, so it is copied as it stands. The result is six date
		/// digits, then T, then nine digits for hour, minute, second and millisecond: 16 characters
		/// in all. yy writes only the last two year digits. Without a format provider, the current
		/// culture's calendar decides which year is written.
		/// </summary>
		internal static string @_yyMMddTHHmmssSSS { get { return "yyMMddTHHmmssfff"; } }
		/// <summary>
		/// internal limits these members to code in the same assembly. A caller in another project
		/// gets a compile error rather than the exception.
		/// </summary>
		internal static string @AfricasTalking { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @applicationName { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Inside Utils, a bare CreatedBy, DeletedBy, EntryID, SysRef or UpdatedBy means these
		/// properties. In a class that has a member of the same name, that member wins, so code
		/// there reaches these only as Utils.CreatedBy and so on.
		/// </summary>
		internal static string @CreatedBy { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DeletedBy { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EnteredARecord { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EntryID { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The ms-prefixed names are members separate from the plain ones above, such as CreatedBy
		/// and msCreatedBy. Reading either kind throws the same NotSupportedException with the same
		/// message.
		/// </summary>
		internal static string @msCreatedBy { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @msDeletedBy { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @msLastImported { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @msUpdatedBy { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PopulateID { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ReconciledAmount { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RecordCreated { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @registrationCode { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RenbeLiaERP { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SysRef { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TaxFilingDetailsFK { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TaxFilingPaymentsFK { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The exception type is NotSupportedException, so a caller's catch block for that type or
		/// for Exception will stop it. Code that catches only data or format exceptions lets it
		/// pass.
		/// </summary>
		internal static string @UpdatedBy { get { throw new System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
