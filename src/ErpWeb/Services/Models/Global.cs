// A hidden-string table of the program: callers take its strings by coded name or number (Global.CnnErpDb, Global.ConstIMGFolder ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Every member, including those of the nested Tools class, is an internal get-only static
	/// property whose getter always throws NotSupportedException. No value is stored anywhere in
	/// the type, so no member can be made to return a string. The @ keeps the class name Global
	/// exactly as written, apart from the lowercase global:: alias used in the getters.
	/// </summary>
	internal static class @Global
	{
		/// <summary>
		/// Reading CnnErpDb throws like its neighbours. A statement that uses it ends at that read,
		/// and the rest of the statement does not run unless a surrounding handler catches
		/// NotSupportedException or a base type of it.
		/// </summary>
		internal static string @CnnErpDb { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Members are sorted alphabetically, ignoring case, which is why SenderID and
		/// SessionKeyUserLanguage come after the lowercase res members.
		/// </summary>
		internal static string @ConstIMGFolder { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// When a member such as CurrentSysDataSP is one operand of a concatenation or an
		/// interpolated string, the operands to its left are evaluated first, and the whole
		/// expression still fails at this read.
		/// </summary>
		internal static string @CurrentSysDataSP { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @GlobalLocalMobileNoNotRecordHaveMobileNo { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The Qs members are plain properties too, so each read is a getter call. Nothing is
		/// inlined into callers as a const would be, and the throw happens at run time on every
		/// read.
		/// </summary>
		internal static string @QsAmp { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsCQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsData { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsDataName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Neither a null check nor string.IsNullOrEmpty applied to QsEq ever reaches its test,
		/// because evaluating the argument already throws before the check runs.
		/// </summary>
		internal static string @QsEq { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsJsonName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsJsonNameCompletedOnTime { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsJsonNameDateCompleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsJsonNameIsDeleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsJsonNameNull { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsJsonNameStaffIssueAssignment { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsJsonNameSysRowVersion { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsJsonNullNotDefined { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @QsQ { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The res members follow the same pattern. Since they are not const, none of them can be
		/// used as a switch case label or as an attribute argument such as a display name.
		/// </summary>
		internal static string @resBenefitLocation { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resDeletedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resFamilySize { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resFrequencyFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resInsuranceBenefitsFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resInsuranceCompanyFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resInsuranceCompanyRating { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resInsurancePlan { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resInsurancePlanBenefits { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resInsurancePlanFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resInsurancePlanName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resInsurancePlanPremium { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resInsuranceRatingItemFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resInsuranceTypeFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resNotificationFor { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resPremiumAmount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resRatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resRating { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resSysRef { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @resUpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SenderID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// nameof(Global.SessionKeyUserLanguage) is resolved at compile time without calling the
		/// getter, so it gives the member name and does not throw.
		/// </summary>
		internal static string @SessionKeyUserLanguage { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Tools is a nested static class reached as Global.Tools. It is internal like its
		/// container, its members throw exactly as the outer ones do, and its underscore names are
		/// used as they stand.
		/// </summary>
		internal static class @Tools
		{
			/// <summary>
			/// Reading _dateFormat throws, so a formatting call that takes it as its format
			/// argument fails before any formatting is done.
			/// </summary>
			internal static string @_dateFormat { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			/// <summary>
			/// _NewLine and _senderID, like _dateFormat, have no backing field, so nothing can set
			/// them at run time and every read throws the same NotSupportedException.
			/// </summary>
			internal static string @_NewLine { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @_senderID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
