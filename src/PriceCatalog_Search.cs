using System.Globalization;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Class Generated From [tbPriceCatalog]
	/// </summary>
	public partial class PriceCatalog_Search
	{

		#region private class variables 

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _MerchandiseFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _MerchandiseFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _QuantityMin_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _QuantityMin_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _QuantityMax_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _QuantityMax_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UnitsOfMeasureFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UnitsOfMeasureFK_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _PricePerUnitOfMeasure_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _PricePerUnitOfMeasure_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _PriceValidFrom_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _PriceValidFrom_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _PriceValidTo_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _PriceValidTo_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;

		private string _SysDataSP = "tbPriceCatalog";

		#endregion


		#region Methods

		/// <summary>
		/// Search By Name Returns JSon Containing [PriceCatalog_Search]
		/// </summary>
		/// <returns>Returns -> string</returns>
		#if REPEAT // built in PriceCatalog_Search.Criteria.cs
		public string Search()
		{
			return "EXEC spSearchAll " + SysDataSP + ", @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" + (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (CustomerFK_1 == null ? "" : ", @CustomerFK_1=" + MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) + (CustomerFK_2 == null ? "" : ", @CustomerFK_2=" + MyCode.Utils.valNull(CustomerFK_2.ToString(), true)) + (MerchandiseFK_1 == null ? "" : ", @MerchandiseFK_1=" + MyCode.Utils.valNull(MerchandiseFK_1.ToString(), true)) + (MerchandiseFK_2 == null ? "" : ", @MerchandiseFK_2=" + MyCode.Utils.valNull(MerchandiseFK_2.ToString(), true)) + (QuantityMin_1 == null ? "" : ", @QuantityMin_1=" + MyCode.Utils.valNull(QuantityMin_1.ToString(), true)) + (QuantityMin_2 == null ? "" : ", @QuantityMin_2=" + MyCode.Utils.valNull(QuantityMin_2.ToString(), true)) + (QuantityMax_1 == null ? "" : ", @QuantityMax_1=" + MyCode.Utils.valNull(QuantityMax_1.ToString(), true)) + (QuantityMax_2 == null ? "" : ", @QuantityMax_2=" + MyCode.Utils.valNull(QuantityMax_2.ToString(), true)) + (UnitsOfMeasureFK_1 == null ? "" : ", @UnitsOfMeasureFK_1=" + MyCode.Utils.valNull(UnitsOfMeasureFK_1.ToString(), true)) + (UnitsOfMeasureFK_2 == null ? "" : ", @UnitsOfMeasureFK_2=" + MyCode.Utils.valNull(UnitsOfMeasureFK_2.ToString(), true)) + (PricePerUnitOfMeasure_1 == null ? "" : ", @PricePerUnitOfMeasure_1=" + MyCode.Utils.valNull(PricePerUnitOfMeasure_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (PricePerUnitOfMeasure_2 == null ? "" : ", @PricePerUnitOfMeasure_2=" + MyCode.Utils.valNull(PricePerUnitOfMeasure_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (PriceValidFrom_1 == null ? "" : ", @PriceValidFrom_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PriceValidFrom_1))) + (PriceValidFrom_2 == null ? "" : ", @PriceValidFrom_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PriceValidFrom_2))) + (PriceValidTo_1 == null ? "" : ", @PriceValidTo_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PriceValidTo_1))) + (PriceValidTo_2 == null ? "" : ", @PriceValidTo_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PriceValidTo_2))) + (Notes_1 == null ? "" : ", @Notes_1=" + MyCode.Utils.valNull(Notes_1, false));
		}
		#endif
		#endregion

	}
}
