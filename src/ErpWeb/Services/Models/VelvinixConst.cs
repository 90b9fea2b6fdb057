// A hidden-string table of the program: the data procedure and the pieces of the search command of InvoiceItemDeductionBeneficiary_Search.Criteria.cs, taken by coded name (VelvinixConst.cStrCustomerFK_1 ...). Declared only so that its
// caller compiles; the strings are not decoded or written here, so each member throws when read (as A.OTWB does).
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Each getter ends in throw global::A.OTWB.Hidden(), so no read ever yields a string: the
	/// throw statement raises the exception object that call returns, and if the call throws, that
	/// exception escapes instead.
	/// </summary>
	internal static class @VelvinixConst
	{
		/// <summary>
		/// Most fields come as a _1 and _2 pair, such as the two CustomerFK members, but
		/// cStrDeductionID and cStrNotes have only a _1 member, so a reference to a _2 form for
		/// them does not compile.
		/// </summary>
		internal static string @cStrCustomerFK_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrCustomerFK_2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrDateStarted_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrDateStarted_2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrDateStopped_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrDateStopped_2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrDeductionBeneficiaryAccountFK_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrDeductionBeneficiaryAccountFK_2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrDeductionBeneficiaryFK_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrDeductionBeneficiaryFK_2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrDeductionID_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrEntryID_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrEntryID_2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrFixedAmount_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrFixedAmount_2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrInvoiceItemFK_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrInvoiceItemFK_2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrNotes_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrParentInvoiceItemFK_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrParentInvoiceItemFK_2 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrParentPercent_1 { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cStrParentPercent_2 { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// The five cSys members are set apart from the cStr pairs by their prefix; declaration
		/// order here is ordinal by name and plays no role at run time.
		/// </summary>
		internal static string @cSysActionSearch { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cSysDataSP { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cSysExec { get { throw global::A.OTWB.Hidden(); } }
		internal static string @cSysParamCriCnd { get { throw global::A.OTWB.Hidden(); } }
		/// <summary>
		/// Like the rest, this member has no setter and no backing field, so the class keeps no
		/// state between reads and no read depends on an earlier one.
		/// </summary>
		internal static string @cSysParamSessionID { get { throw global::A.OTWB.Hidden(); } }
	}
}
