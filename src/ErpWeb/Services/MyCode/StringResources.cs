// A hidden-string table of the program: callers take its strings by coded name (MyCode.StringResources.Amount ...,
// used through `using sr = ErpWeb.Services.MyCode.StringResources;`). It is declared only so that its callers compile;
// the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
	/// <summary>
	/// The class is static and internal, so it has no instances and only code in this assembly can
	/// name it. The sr alias is resolved at compile time, so sr.Amount and StringResources.Amount
	/// are the same member.
	/// </summary>
	internal static class StringResources
	{
		/// <summary>
		/// The only statement in each getter throws NotSupportedException with the same message, so
		/// reading any member, whatever its name, ends in that exception and no string reaches the
		/// caller. No member keeps a field or cache, so repeated reads throw again.
		/// </summary>
		internal static string @_IxvaVex { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @AccountNumber { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Amount, Credit, Debit and the balance members are read the same way. An expression that
		/// joins several of them into one text is evaluated left to right and throws at the first
		/// member it reads.
		/// </summary>
		internal static string @Amount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ApprovalCommand { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ApprovalMessageFrom { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BankRef { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BankUniqueID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BatchDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BatchId { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Beneficiary { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BeneficiaryAccountNumber { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BeneficiaryBankSortCode { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BeneficiaryEmail { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BeneficiaryPhone { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CrBalance { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Credit { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CustomerId { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @CustomerMandateFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DateConfirmed { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Debit { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DebitAccount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DefaultSenderId { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DrBalance { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EndDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Hash { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IcePaymentFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @IppFundingAccountFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Password and Username behave like every other member: reading either one throws, so code
		/// that reads them stops before it has a value.
		/// </summary>
		internal static string @Password { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The recAffected members are read one by one. A series of reads over them stops at the
		/// first, so the later members of the group are never reached in that call.
		/// </summary>
		internal static string @recAffectedCreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @recAffectedDeletedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @recAffectedEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @recAffectedSenderFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @recAffectedTableName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @recAffectedUpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Names such as recAffectedWsBrarerexAccountStmtFK and WsBrarerexApi must be written
		/// exactly as declared, because the compiler matches names character for character.
		/// </summary>
		internal static string @recAffectedWsBrarerexAccountStmtFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @recAffectedWsBrarerexApiPaymentRequestFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Reference { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Remarks { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RequestDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// C# names are case-sensitive, so Responsecode and Responsedesc, with a lower-case c and
		/// d, are the names to use; ResponseCode would not bind to this member.
		/// </summary>
		internal static string @Responsecode { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Responsedesc { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StartDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// sysRef starts with a lower-case s, so it is a different name from SysRef in sysColNames
		/// and thCol. Those are const texts, while this one throws when read.
		/// </summary>
		internal static string @sysRef { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TransactionMode { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TransactionStatus { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TransactionSum { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// TransDate here belongs to this class only. sysColNames.TransDate is a separate const
		/// with its own text, and neither one refers to the other.
		/// </summary>
		internal static string @TransDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TransPartyBankAccountFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TransPartyBankAccountNumber { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TransPartyBankSortcode { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// TransPartyEmailsCsv and TransPartyMobilePhoneNosCsv throw on read like the rest, and
		/// nothing in this class splits or joins a list.
		/// </summary>
		internal static string @TransPartyEmailsCsv { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TransPartyMobilePhoneNosCsv { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Username { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ValueDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// WsBrarerexApi ends the list. The class has no methods, so it offers nothing but these
		/// throwing properties.
		/// </summary>
		internal static string @WsBrarerexApi { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
