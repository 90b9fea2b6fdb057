// A hidden-string table of the program: the SQL texts that CRUD.TitleDocValidationAppn.cs, CRUD.PaySalaryScale.cs, CRUD.NfcPaymentQr.cs and CRUD.BudgetAnalysis-BudgetItem.cs take by
// coded name (Sqls.Where, Sqls.BudgetItem.INSERT_INTO ...). It is declared only so that its callers compile; the strings
// are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Only get-only static properties, at the top level and in nested static classes, with no
	/// fields or constructor, so there is nothing to initialize and reads may come in any order.
	/// Every getter throws NotSupportedException with one shared message, so only the stack trace
	/// shows which member failed; a property named And appears there as get_And.
	/// </summary>
	internal static class @Sqls
	{
		/// <summary>
		/// The @ prefix marks a verbatim identifier, and And is not a C# keyword, so callers reach
		/// this member as Sqls.And with or without the @.
		/// </summary>
		internal static string @And { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ConfigForUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @ConfigForUserEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EditOthersRight { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @EditOthersRightEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NoRight { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// There is no setter, so an assignment such as Sqls.ParamSeparator = x does not compile;
		/// the text can only be read, and every read throws.
		/// </summary>
		internal static string @ParamSeparator { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Returns { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @SearchWhere { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The three TitleDocValidationAppn members are separate properties, and reading one never
		/// reads the others, so code that reads only the PUT text fails on that one read.
		/// </summary>
		internal static string @TitleDocValidationAppn_G { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TitleDocValidationAppn_G_F { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TitleDocValidationAppn_PUT { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Each UserData member runs its getter again on every read and caches nothing, so a second
		/// read of the same member throws exactly as the first did.
		/// </summary>
		internal static string @UserDataEntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataPageIndex { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataPageSize { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataSessionID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UserDataSessionUser { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Where { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Identifiers are case-sensitive, so this lower-case member and update_NfcPaymentQr are
		/// reached only by their exact spelling.
		/// </summary>
		internal static string @select_dtMonPl_NfcPaymentQr { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @update_NfcPaymentQr { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// A nested static class whose member is reached as Sqls.ActionType.Is; like the outer
		/// class, it holds no state.
		/// </summary>
		internal static class @ActionType
		{
			internal static string @Is { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		/// <summary>
		/// Groups five members under Sqls.DataUpdates; a name such as IsDeleted here does not clash
		/// with like-named members elsewhere, because the enclosing class is part of each member's
		/// full name.
		/// </summary>
		internal static class @DataUpdates
		{
			internal static string @IsDeleted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @IsPensionExcluded { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @SalaryScaleName { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @UpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @UpdatedOn { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		/// <summary>
		/// BudgetAnalysis.WHERE and the outer Sqls.Where differ in case and in enclosing class, so
		/// they are two distinct members; both throw when read.
		/// </summary>
		internal static class @BudgetAnalysis
		{
			internal static string @DELETE_FROM { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @EntryID { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
			internal static string @WHERE { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
		/// <summary>
		/// A one-member class reached as Sqls.BudgetItem.INSERT_INTO, whose getter throws in the
		/// same way.
		/// </summary>
		internal static class @BudgetItem
		{
			internal static string @INSERT_INTO { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		}
	}
}
