// A hidden-string table of the program: callers take its strings by coded name or number (CustomMessages.AccountIDViewLabel, CustomMessages.AccountNameViewLabel ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Internal, so only this assembly reaches it. It has no fields and no static constructor, so
	/// the class loads without error and only reading a member throws.
	/// </summary>
	internal static class @CustomMessages
	{
		/// <summary>
		/// Each member is a get-only static property, not a const, so it runs on every read and
		/// throws NotSupportedException at that read. None can appear where C# requires a constant.
		/// </summary>
		internal static string @AccountIDViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AccountNameViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AccountNumberViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AllowApiViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BankFKhasMisMatchWithBankTyped { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BankFKViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BankNameFKViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BVNViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ClosingBalanceViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CorporateViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CreatedByViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CurrencyFKViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CustomerBankAccountFKViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CustomerMandateNameViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DateClosedViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DateOpenedViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DeletedByViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EntryIDViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IBANViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IsInactiveViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IsNibbsVerifiedViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @KycLevelViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @LastIceDateViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerBankAccount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerBankAccountBalance { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerBankAccountBalanceDetailsSummary { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerBankAccountBalanceSummary { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerBankAccountBalanceView { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerBankAccountDetailsSummary { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerBankAccountSummary { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerBankAccountView { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerMandate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerMandateDetailsSummary { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerMandateSummary { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewCustomerMandateView { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Unlike Constants.NEWLINEHTML, a readable const, this throws when read like the rest of
		/// the table.
		/// </summary>
		internal static string @NewLineHTML { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NonCorporateViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NotesViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @OpeningBalanceViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @pMonthViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PostingChartFKViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @pYearViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SettlementAccountFKViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Unlike Constants.cSingleSpace, a readable const, this throws when read like the rest of
		/// the table.
		/// </summary>
		internal static string @Space { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SysRefViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UpdatedByViewLabel { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
