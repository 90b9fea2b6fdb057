using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
	public partial class WhtOnDividend_Search
	{
		#region Fields



		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _EntryID_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _EntryID_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _WhtDeductionFK_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _WhtDeductionFK_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _DividendDeclaredBy_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _DividendDeclaredBy_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _Shareholding_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _Shareholding_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _StartPeriod_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _StartPeriod_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _EndPeriod_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _EndPeriod_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Decimal? _DividendAmount_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Decimal? _DividendAmount_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _DividendPaymentDate_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _DividendPaymentDate_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _Registrar_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int32? _Registrar_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Decimal? _WhtDeducted_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Decimal? _WhtDeducted_2;

		#endregion
		private string SelectStatement = @"Tr.*, 
				_WhtDeductionFK.LookupDescription As WhtDeductionFKSch, _DividendDeclaredBy.LookupDescription As DividendDeclaredBySch, _Registrar.LookupDescription As RegistrarSch FROM tbWhtOnDividend Tr"; // --Don't miss any space before table name



		#if REPEAT // built in WhtOnDividendBeneficiaries.cs
		public WhtOnDividend_Search() { }
		public string Search()
		{

			return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, 'WhtOnDividend_BrowseSearch', @EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}
, @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}
, @WhtDeductionFK_1={Utils.valNull(WhtDeductionFK_1.ToString(), true)}
, @WhtDeductionFK_2={Utils.valNull(WhtDeductionFK_2.ToString(), true)}
, @DividendDeclaredBy_1={Utils.valNull(DividendDeclaredBy_1.ToString(), true)}
, @DividendDeclaredBy_2={Utils.valNull(DividendDeclaredBy_2.ToString(), true)}
, @Shareholding_1={Utils.valNull(Shareholding_1.ToString(), true)}
, @Shareholding_2={Utils.valNull(Shareholding_2.ToString(), true)}
, @StartPeriod_1={Utils.valNull(Utils.ToDateString(StartPeriod_1))}
, @StartPeriod_2={Utils.valNull(Utils.ToDateString(StartPeriod_2))}
, @EndPeriod_1={Utils.valNull(Utils.ToDateString(EndPeriod_1))}
, @EndPeriod_2={Utils.valNull(Utils.ToDateString(EndPeriod_2))}
, @DividendAmount_1={Utils.valNull(DividendAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}
, @DividendAmount_2={Utils.valNull(DividendAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}
, @DividendPaymentDate_1={Utils.valNull(Utils.ToDateString(DividendPaymentDate_1))}
, @DividendPaymentDate_2={Utils.valNull(Utils.ToDateString(DividendPaymentDate_2))}
, @Registrar_1={Utils.valNull(Registrar_1.ToString(), true)}
, @Registrar_2={Utils.valNull(Registrar_2.ToString(), true)}
, @WhtDeducted_1={Utils.valNull(WhtDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}
, @WhtDeducted_2={Utils.valNull(WhtDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}";
		}
		#endif
	}
}
