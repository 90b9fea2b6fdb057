/*
 * Collects optional start and end values for a set of search filters and turns them into one
 * string. Each filter is a pair: the _1 property holds the start and the _2 property holds the
 * end, and GenericCompare ties each end to its start. MVC model binding fills the public
 * properties from a request, but not SysDataSP, so that one keeps its initializer value unless
 * code sets it. Search then writes fixed pieces, two session values and every non-null filter into
 * slots in a fixed order, and joins the slots into the result.
 */
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// The Bind exclusion stops a posted form or query value from replacing SysDataSP, whose value
	/// goes straight into the Search result.
	/// </summary>
	[global::System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class InvoiceTaxDeducted_Search
	{
		/// <summary>
		/// These backing fields are hidden from the debugger's variable view, so only the
		/// properties show there. Fields ending in _1 hold range starts and fields ending in _2
		/// hold range ends.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _InvoiceFK_1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _Amount_1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _TaxTypeFK_1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CustomerTaxAuthorityFK_1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PostingChartFK_1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_1;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _InvoiceFK_2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _Amount_2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _TaxTypeFK_2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CustomerTaxAuthorityFK_2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PostingChartFK_2;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_2;

		/// <summary>
		/// This default comes from A.OTWB.B and becomes slot 1 of the Search result, right after
		/// the first fixed piece.
		/// </summary>
		private string _SysDataSP = global::A.OTWB.B(795818);

		/// <summary>
		/// The digits-only pattern is checked against the value's text form, so a negative number
		/// such as -3 fails with this message. A null value passes, because RegularExpression does
		/// not check nulls.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get
			{
				return this._EntryID_1;
			}
			set
			{
				this._EntryID_1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "InvoiceFK")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InvoiceFK_1
		{
			get
			{
				return this._InvoiceFK_1;
			}
			set
			{
				this._InvoiceFK_1 = value;
			}
		}

		/// <summary>
		/// With this format, 12.5 is shown as "12.50", in edit boxes as well as in read-only views.
		/// Amount fields have no digits-only pattern, so decimals and negative values pass that
		/// check.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.Currency)]
		public decimal? Amount_1
		{
			get
			{
				return this._Amount_1;
			}
			set
			{
				this._Amount_1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "TaxTypeFK")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TaxTypeFK_1
		{
			get
			{
				return this._TaxTypeFK_1;
			}
			set
			{
				this._TaxTypeFK_1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "CustomerTaxAuthorityFK")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerTaxAuthorityFK_1
		{
			get
			{
				return this._CustomerTaxAuthorityFK_1;
			}
			set
			{
				this._CustomerTaxAuthorityFK_1 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "PostingChartFK")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_1
		{
			get
			{
				return this._PostingChartFK_1;
			}
			set
			{
				this._PostingChartFK_1 = value;
			}
		}

		/// <summary>
		/// Notes longer than 250 characters fail validation before Search runs.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		[global::System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string Notes_1
		{
			get
			{
				return this._Notes_1;
			}
			set
			{
				this._Notes_1 = value;
			}
		}

		/// <summary>
		/// GenericCompare is declared with EntryID_1 as the property to compare against and
		/// GreaterThanOrEqual as the operator, which makes EntryID_1 and EntryID_2 a start and end
		/// pair. The same declaration repeats for each numeric _2 property below.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2
		{
			get
			{
				return this._EntryID_2;
			}
			set
			{
				this._EntryID_2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "InvoiceFK")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "InvoiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? InvoiceFK_2
		{
			get
			{
				return this._InvoiceFK_2;
			}
			set
			{
				this._InvoiceFK_2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
		[global::ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[global::System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[global::System.ComponentModel.DataAnnotations.DataType(global::System.ComponentModel.DataAnnotations.DataType.Currency)]
		public decimal? Amount_2
		{
			get
			{
				return this._Amount_2;
			}
			set
			{
				this._Amount_2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "TaxTypeFK")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "TaxTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? TaxTypeFK_2
		{
			get
			{
				return this._TaxTypeFK_2;
			}
			set
			{
				this._TaxTypeFK_2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "CustomerTaxAuthorityFK")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CustomerTaxAuthorityFK_2
		{
			get
			{
				return this._CustomerTaxAuthorityFK_2;
			}
			set
			{
				this._CustomerTaxAuthorityFK_2 = value;
			}
		}

		[global::System.ComponentModel.DataAnnotations.Display(Name = "PostingChartFK")]
		[global::System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[global::ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PostingChartFK_2
		{
			get
			{
				return this._PostingChartFK_2;
			}
			set
			{
				this._PostingChartFK_2 = value;
			}
		}

		/// <summary>
		/// Unlike the numeric end values, this text field has only the length limit and no
		/// GenericCompare against Notes_1.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		[global::System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string Notes_2
		{
			get
			{
				return this._Notes_2;
			}
			set
			{
				this._Notes_2 = value;
			}
		}

		/// <summary>
		/// The getter is private, so only this class can read the value. Other code can still set
		/// it, which replaces the slot 1 piece of the Search result.
		/// </summary>
		public string SysDataSP
		{
			private get
			{
				return this._SysDataSP;
			}
			set
			{
				this._SysDataSP = value;
			}
		}

		/// <summary>
		/// Builds the result from a 19-slot array that string.Concat joins in index order. Slots 0
		/// to 5 always hold fixed pieces and the two session values. Slots 6 to 18 hold one filter
		/// each, and a null filter leaves an empty slot that adds nothing to the result.
		/// </summary>
		public string Search()
		{
			// The size must stay equal to the highest index used plus one. Adding a filter means
			// growing the array and giving the new filter its own index.
			string[] array = new string[19];
			array[0] = global::A.OTWB.B(5722);
			array[1] = this.SysDataSP;
			array[2] = global::A.OTWB.B(16373);
			// Both session lookups pass the same A.OTWB.B(1525) value as their second argument.
			array[3] = global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525));
			array[4] = global::A.OTWB.B(16392);
			array[5] = global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525));
			// Slot 6 is written through a local index and an if/else, but it follows the same rule
			// as the one-line slots after it.
			int num = 6;
			string arg;
			if (this.EntryID_1 != null)
			{
				// Null was ruled out just above, so ToString returns the plain number, for example
				// "5" when EntryID_1 is 5.
				arg = global::A.OTWB.B(16669) + global::ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true);
			}
			else
			{
				arg = "";
			}
			array[num] = arg;
			// If EntryID_1 is 5, EntryID_2 is 9 and every other filter is null, the result is the
			// six header slots followed by B(16669)+valNull("5", true) and B(16700)+valNull("9",
			// true).
			array[7] = ((this.EntryID_2 != null) ? (global::A.OTWB.B(16700) + global::ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) : "");
			array[8] = ((this.InvoiceFK_1 != null) ? (global::A.OTWB.B(229435) + global::ErpWeb.Services.MyCode.Utils.valNull(this.InvoiceFK_1.ToString(), true)) : "");
			array[9] = ((this.InvoiceFK_2 != null) ? (global::A.OTWB.B(229470) + global::ErpWeb.Services.MyCode.Utils.valNull(this.InvoiceFK_2.ToString(), true)) : "");
			// decimal.ToString follows the current thread culture and keeps the value's own scale,
			// so 12.50m becomes "12.50" and not "12.5".
			array[10] = ((this.Amount_1 != null) ? (global::A.OTWB.B(26928) + global::ErpWeb.Services.MyCode.Utils.valNull(this.Amount_1.ToString(), true)) : "");
			array[11] = ((this.Amount_2 != null) ? (global::A.OTWB.B(26957) + global::ErpWeb.Services.MyCode.Utils.valNull(this.Amount_2.ToString(), true)) : "");
			array[12] = ((this.TaxTypeFK_1 != null) ? (global::A.OTWB.B(237125) + global::ErpWeb.Services.MyCode.Utils.valNull(this.TaxTypeFK_1.ToString(), true)) : "");
			array[13] = ((this.TaxTypeFK_2 != null) ? (global::A.OTWB.B(237160) + global::ErpWeb.Services.MyCode.Utils.valNull(this.TaxTypeFK_2.ToString(), true)) : "");
			array[14] = ((this.CustomerTaxAuthorityFK_1 != null) ? (global::A.OTWB.B(287631) + global::ErpWeb.Services.MyCode.Utils.valNull(this.CustomerTaxAuthorityFK_1.ToString(), true)) : "");
			array[15] = ((this.CustomerTaxAuthorityFK_2 != null) ? (global::A.OTWB.B(287692) + global::ErpWeb.Services.MyCode.Utils.valNull(this.CustomerTaxAuthorityFK_2.ToString(), true)) : "");
			array[16] = ((this.PostingChartFK_1 != null) ? (global::A.OTWB.B(17413) + global::ErpWeb.Services.MyCode.Utils.valNull(this.PostingChartFK_1.ToString(), true)) : "");
			array[17] = ((this.PostingChartFK_2 != null) ? (global::A.OTWB.B(17458) + global::ErpWeb.Services.MyCode.Utils.valNull(this.PostingChartFK_2.ToString(), true)) : "");
			// Notes_1 is the only value passed with false as the second valNull argument; every
			// numeric filter above passes true.
			array[18] = ((this.Notes_1 != null) ? (global::A.OTWB.B(17503) + global::ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false)) : "");
			// string.Concat treats a null slot as empty, so a SysDataSP set to null adds nothing
			// and does not throw.
			return string.Concat(array);
		}
	}
}
