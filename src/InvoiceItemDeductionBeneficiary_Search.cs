using System.Globalization;
namespace ErpWeb.Services.Models
{
	using ErpWeb.Services.MyCode;
	using System.Diagnostics;

	/// <summary>
	/// Properties used to filter the InvoiceItemDeductionBeneficiary table
	/// </summary>
	public partial class InvoiceItemDeductionBeneficiary_Search
	{
		#region Declarations

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		/// <summary>
		/// Type: int(4)
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _InvoiceItemFK_1;

		/// <summary>
		/// Type: int(4)
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _InvoiceItemFK_2;

		/// <summary>
		/// Type: int(4)
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK_1;

		/// <summary>
		/// Type: int(4)
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DeductionBeneficiaryFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DeductionBeneficiaryFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _DateStarted_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _DateStarted_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _DateStopped_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _DateStopped_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DeductionID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DeductionID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DeductionBeneficiaryAccountFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DeductionBeneficiaryAccountFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _FixedAmount_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _FixedAmount_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _ParentPercent_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _ParentPercent_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentInvoiceItemFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentInvoiceItemFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;

		#if REPEAT // built in InvoiceItemDeductionBeneficiary_Search.Criteria.cs
		private string _SysDataSP = __c.B(1134275);
		#endif

		#endregion

		#region Sys

		#if REPEAT // built in InvoiceItemDeductionBeneficiary_Search.Criteria.cs
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endif

		#endregion

		#if REPEAT // built in InvoiceItemDeductionBeneficiary_Search.Criteria.cs
		public string Search()
		{
			return __c.B(5722) + SysDataSP + __c.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, __c.B(1525)) + __c.B(16392)
					+ Utils.GetSessionValue(Sessions.SessionID, __c.B(1525))
					+ (EntryID_1 == null ? __c.B(1132367) : __c.B(16669) + Utils.valNull(EntryID_1.ToString(), true))
					+ (EntryID_2 == null ? __c.B(1132367) : __c.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
					+ (InvoiceItemFK_1 == null ? __c.B(1132367) : __c.B(229505) + Utils.valNull(InvoiceItemFK_1.ToString(), true))
					+ (InvoiceItemFK_2 == null ? __c.B(1132367) : __c.B(229548) + Utils.valNull(InvoiceItemFK_2.ToString(), true))
					+ (CustomerFK_1 == null ? __c.B(1132367) : __c.B(182484) + Utils.valNull(CustomerFK_1.ToString(), true))
					+ (CustomerFK_2 == null ? __c.B(1132367) : __c.B(182521) + Utils.valNull(CustomerFK_2.ToString(), true))
					+ (DeductionBeneficiaryFK_1 == null ? __c.B(1132367) : __c.B(530217) + Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true))
					+ (DeductionBeneficiaryFK_2 == null ? __c.B(1132367) : __c.B(530278) + Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true))
					+ (DateStarted_1 == null ? __c.B(1132367) : __c.B(178282) + Utils.valNull(Utils.ToDateString(DateStarted_1)))
					+ (DateStarted_2 == null ? __c.B(1132367) : __c.B(178321) + Utils.valNull(Utils.ToDateString(DateStarted_2)))
					+ (DateStopped_1 == null ? __c.B(1132367) : __c.B(178360) + Utils.valNull(Utils.ToDateString(DateStopped_1)))
					+ (DateStopped_2 == null ? __c.B(1132367) : __c.B(178399) + Utils.valNull(Utils.ToDateString(DateStopped_2)))
					+ (DeductionID_1 == null ? __c.B(1132367) : __c.B(1134350) + Utils.valNull(DeductionID_1, false))
					+ (DeductionBeneficiaryAccountFK_1 == null ? __c.B(1132367) : __c.B(530339) + Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true))
					+ (DeductionBeneficiaryAccountFK_2 == null ? __c.B(1132367) : __c.B(530414) + Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true))
					+ (FixedAmount_1 == null ? __c.B(1132367) : __c.B(197739) + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
					+ (FixedAmount_2 == null ? __c.B(1132367) : __c.B(197778) + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
					+ (ParentPercent_1 == null ? __c.B(1132367) : __c.B(315495) + Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
					+ (ParentPercent_2 == null ? __c.B(1132367) : __c.B(315538) + Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
					+ (ParentInvoiceItemFK_1 == null ? __c.B(1132367) : __c.B(1134389) + Utils.valNull(ParentInvoiceItemFK_1.ToString(), true))
					+ (ParentInvoiceItemFK_2 == null ? __c.B(1132367) : __c.B(1134444) + Utils.valNull(ParentInvoiceItemFK_2.ToString(), true))
					+ (Notes_1 == null ? __c.B(1132367) : __c.B(17503) + Utils.valNull(Notes_1, false));
		}
		#endif
	}
}
