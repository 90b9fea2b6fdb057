// A hidden-string table of the program: callers take its strings by coded name or number (AppResources.AmountPaid, AppResources.BankAccount ...).
// It is declared only so that its callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The @ before each name marks a verbatim identifier. None of these names is a C# keyword, so
	/// the @ changes nothing: AppResources.Date and AppResources.@Date name the same member. All
	/// members are internal, so only code in this assembly can reach them.
	/// </summary>
	internal static class @AppResources
	{
		/// <summary>
		/// A read inside concatenation or interpolation, such as AppResources.AmountPaid + ": " +
		/// amount, throws while the operands are evaluated and before any text is joined, so no
		/// half-built string reaches the caller.
		/// </summary>
		internal static string @AmountPaid { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BankAccount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Beneficiary { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @BillDetailsFK { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// CreatedBy here is a separate member from AppFields.CreatedBy. The two share only a name,
		/// and reading one says nothing about the other.
		/// </summary>
		internal static string @CreatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Currency { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Date { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DeletedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @DividendAmount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Each getter runs on every read and caches nothing, so a caller that catches the
		/// NotSupportedException and reads again gets the same exception again.
		/// </summary>
		internal static string @HasBeenPostedPleaseSign { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Landlord { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @NewTransaction { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PaidBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @PaymentRef { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RentalPeriodAmount { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RentalPeriodEnd { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RentalPeriodStart { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RentedProperty { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @RunningBalance { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @StateOfResidence { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @Status { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// Sys_Ref keeps its underscore, so a reference written as SysRef does not compile against
		/// this class.
		/// </summary>
		internal static string @Sys_Ref { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @TaxAuthority { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @UpdatedBy { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// ValueDate and Date are distinct members. A caller that reads either throws the same
		/// exception, and the message does not say which was read.
		/// </summary>
		internal static string @ValueDate { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WhtDeducted { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// The members ending in Pk are plain string getters like the others and throw the same
		/// way; no key or number type is involved here.
		/// </summary>
		internal static string @WhtDeductionPk { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WhtOnDividendBeneficiariesPk { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WhtOnDividendPk { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WhtOnDividendRemittancePk { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		internal static string @WhtOnRentPk { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
		/// <summary>
		/// These are static properties with bodies rather than const fields, so they cannot be used
		/// where C# needs a constant, such as a switch case label or an attribute argument.
		/// </summary>
		internal static string @WhtOnRentRemittancePk { get { throw new global::System.NotSupportedException("A hidden string of the program is not available."); } }
	}
}
