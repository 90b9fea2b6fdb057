using System.Globalization;
//***************Models**********
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using ErpWeb;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class JobTax_Search
	{    
		
		//EntryID
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[Display(Name = "EntryID"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1
		{
			get { return this._EntryID_1; }
			set { this._EntryID_1 = value; }
		}
		
		//JobFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _JobFK_1;
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "JobFK")]
		public int? JobFK_1
		{
			get { return this._JobFK_1; }
			set { this._JobFK_1 = value; }
		}
		
		//TaxTypeFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TaxTypeFK_1;
		[Display(Name = "TaxTypeFK"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? TaxTypeFK_1
		{
			get { return this._TaxTypeFK_1; }
			set { this._TaxTypeFK_1 = value; }
		}
		
		//CustomerTaxAuthorityFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerTaxAuthorityFK_1;
		[Display(Name = "CustomerTaxAuthorityFK"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? CustomerTaxAuthorityFK_1
		{
			get { return this._CustomerTaxAuthorityFK_1; }
			set { this._CustomerTaxAuthorityFK_1 = value; }
		}
		
		//TaxAuthorityFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TaxAuthorityFK_1;
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "TaxAuthorityFK")]
		public int? TaxAuthorityFK_1
		{
			get { return this._TaxAuthorityFK_1; }
			set { this._TaxAuthorityFK_1 = value; }
		}
		
		//CustomerTaxID
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CustomerTaxID_1;
		[Display(Name = "CustomerTaxID")]
		[MaxLength(50)]
		public string CustomerTaxID_1
		{
			get { return this._CustomerTaxID_1; }
			set { this._CustomerTaxID_1 = value; }
		}
		
		//TaxRate
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _TaxRate_1;
		[DisplayFormat(DataFormatString="{0:0.0000}", ApplyFormatInEditMode=true)]
		[Display(Name = "TaxRate")]
		[DataType(DataType.Currency)]
		public decimal? TaxRate_1
		{
			get { return this._TaxRate_1; }
			set { this._TaxRate_1 = value; }
		}
		
		//Amount
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_1;
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[Display(Name = "Amount")]
		public decimal? Amount_1
		{
			get { return this._Amount_1; }
			set { this._Amount_1 = value; }
		}
		
		//CurrencyFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_1;
		[Display(Name = "CurrencyFK"),RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? CurrencyFK_1
		{
			get { return this._CurrencyFK_1; }
			set { this._CurrencyFK_1 = value; }
		}
		
		//TransDate
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _TransDate_1;
		[DataType(DataType.Date)]
		[Display(Name = "TransDate")]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? TransDate_1
		{
			get { return this._TransDate_1; }
			set { this._TransDate_1 = value; }
		}
		
		//Reference
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_1;
		[MaxLength(50)]
		[Display(Name = "Reference")]
		public string Reference_1
		{
			get { return this._Reference_1; }
			set { this._Reference_1 = value; }
		}
		
		//Notes
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes_1
		{
			get { return this._Notes_1; }
			set { this._Notes_1 = value; }
		}
		
		//CostAllocation
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CostAllocation_1;
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "CostAllocation")]
		public int? CostAllocation_1
		{
			get { return this._CostAllocation_1; }
			set { this._CostAllocation_1 = value; }
		}
		
		//ItemCount
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ItemCount_1;
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "ItemCount")]
		public int? ItemCount_1
		{
			get { return this._ItemCount_1; }
			set { this._ItemCount_1 = value; }
		}
		
		//EntryID
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name = "EntryID"), GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get { return this._EntryID_2; }
			set { this._EntryID_2 = value; }
		}
		
		//JobFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _JobFK_2;
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="JobFK_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), Display(Name = "JobFK")]
		public int? JobFK_2
		{
			get { return this._JobFK_2; }
			set { this._JobFK_2 = value; }
		}
		
		//TaxTypeFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TaxTypeFK_2;
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="TaxTypeFK_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), Display(Name = "TaxTypeFK")]
		public int? TaxTypeFK_2
		{
			get { return this._TaxTypeFK_2; }
			set { this._TaxTypeFK_2 = value; }
		}
		
		//CustomerTaxAuthorityFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerTaxAuthorityFK_2;
		[GenericCompare(CompareToPropertyName="CustomerTaxAuthorityFK_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), Display(Name = "CustomerTaxAuthorityFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? CustomerTaxAuthorityFK_2
		{
			get { return this._CustomerTaxAuthorityFK_2; }
			set { this._CustomerTaxAuthorityFK_2 = value; }
		}
		
		//TaxAuthorityFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TaxAuthorityFK_2;
		[Display(Name = "TaxAuthorityFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="TaxAuthorityFK_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? TaxAuthorityFK_2
		{
			get { return this._TaxAuthorityFK_2; }
			set { this._TaxAuthorityFK_2 = value; }
		}
		
		//CustomerTaxID
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CustomerTaxID_2;
		[Display(Name = "CustomerTaxID")]
		[MaxLength(50)]
		public string CustomerTaxID_2
		{
			get { return this._CustomerTaxID_2; }
			set { this._CustomerTaxID_2 = value; }
		}
		
		//TaxRate
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _TaxRate_2;
		[Display(Name = "TaxRate"), DataType(DataType.Currency), DisplayFormat(DataFormatString="{0:0.0000}", ApplyFormatInEditMode=true), GenericCompare(CompareToPropertyName="TaxRate_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public decimal? TaxRate_2
		{
			get { return this._TaxRate_2; }
			set { this._TaxRate_2 = value; }
		}
		
		//Amount
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_2;
		[GenericCompare(CompareToPropertyName="Amount_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), Display(Name = "Amount"), DataType(DataType.Currency), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		public decimal? Amount_2
		{
			get { return this._Amount_2; }
			set { this._Amount_2 = value; }
		}
		
		//CurrencyFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_2;
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name = "CurrencyFK"), GenericCompare(CompareToPropertyName="CurrencyFK_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? CurrencyFK_2
		{
			get { return this._CurrencyFK_2; }
			set { this._CurrencyFK_2 = value; }
		}
		
		//TransDate
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _TransDate_2;
		[Display(Name = "TransDate"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(CompareToPropertyName="TransDate_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public DateTime? TransDate_2
		{
			get { return this._TransDate_2; }
			set { this._TransDate_2 = value; }
		}
		
		//Reference
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_2;
		[MaxLength(50)]
		[Display(Name = "Reference")]
		public string Reference_2
		{
			get { return this._Reference_2; }
			set { this._Reference_2 = value; }
		}
		
		//Notes
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;
		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes_2
		{
			get { return this._Notes_2; }
			set { this._Notes_2 = value; }
		}
		
		//CostAllocation
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CostAllocation_2;
		[Display(Name = "CostAllocation"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="CostAllocation_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? CostAllocation_2
		{
			get { return this._CostAllocation_2; }
			set { this._CostAllocation_2 = value; }
		}
		
		//ItemCount
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ItemCount_2;
		[Display(Name = "ItemCount"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="ItemCount_1", OperatorName=GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? ItemCount_2
		{
			get { return this._ItemCount_2; }
			set { this._ItemCount_2 = value; }
		}
		
		private string _SysDataSP = "Job_JobTax_Search";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		/// <summary>
		/// Creates the stored procedure call based on the search object values
		/// </summary>
		/// <returns>
		/// Stored procedure call for search criteria
		/// </returns>
		#if REPEAT // built in JobTax.cs
		public string Search()
		{
			string _sp = " EXEC " + QuoteProcedureName(this.SysDataSP);
			_sp = _sp + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID);
			_sp = _sp + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID));

			_sp = _sp + ((this.EntryID_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) );
			_sp = _sp + ((this.EntryID_2 == null) ? "" : ", " + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) );
			_sp = _sp + ((this.JobFK_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.JobFK_1.ToString(), true) );
			_sp = _sp + ((this.JobFK_2 == null) ? "" : ", " + MyCode.Utils.valNull(this.JobFK_2.ToString(), true) );
			_sp = _sp + ((this.TaxTypeFK_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.TaxTypeFK_1.ToString(), true) );
			_sp = _sp + ((this.TaxTypeFK_2 == null) ? "" : ", " + MyCode.Utils.valNull(this.TaxTypeFK_2.ToString(), true) );
			_sp = _sp + ((this.CustomerTaxAuthorityFK_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.CustomerTaxAuthorityFK_1.ToString(), true) );
			_sp = _sp + ((this.CustomerTaxAuthorityFK_2 == null) ? "" : ", " + MyCode.Utils.valNull(this.CustomerTaxAuthorityFK_2.ToString(), true) );
			_sp = _sp + ((this.TaxAuthorityFK_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.TaxAuthorityFK_1.ToString(), true) );
			_sp = _sp + ((this.TaxAuthorityFK_2 == null) ? "" : ", " + MyCode.Utils.valNull(this.TaxAuthorityFK_2.ToString(), true) );
			_sp = _sp + ((this.CustomerTaxID_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.CustomerTaxID_1, false) );
			_sp = _sp + ((this.TaxRate_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.TaxRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) );
			_sp = _sp + ((this.TaxRate_2 == null) ? "" : ", " + MyCode.Utils.valNull(this.TaxRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) );
			_sp = _sp + ((this.Amount_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) );
			_sp = _sp + ((this.Amount_2 == null) ? "" : ", " + MyCode.Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) );
			_sp = _sp + ((this.CurrencyFK_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true) );
			_sp = _sp + ((this.CurrencyFK_2 == null) ? "" : ", " + MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true) );
			_sp = _sp + ((this.TransDate_1 == null) ? "" : ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransDate_1)) );
			_sp = _sp + ((this.TransDate_2 == null) ? "" : ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransDate_2)) );
			_sp = _sp + ((this.Reference_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.Reference_1, false) );
			_sp = _sp + ((this.Notes_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.Notes_1, false) );
			_sp = _sp + ((this.CostAllocation_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.CostAllocation_1.ToString(), true) );
			_sp = _sp + ((this.CostAllocation_2 == null) ? "" : ", " + MyCode.Utils.valNull(this.CostAllocation_2.ToString(), true) );
			_sp = _sp + ((this.ItemCount_1 == null) ? "" : ", " + MyCode.Utils.valNull(this.ItemCount_1.ToString(), true) );
			_sp = _sp + ((this.ItemCount_2 == null) ? "" : ", " + MyCode.Utils.valNull(this.ItemCount_2.ToString(), true) );
			return _sp;
		}
		#endif

		private static string QuoteProcedureName(string name)
		{
			if (string.IsNullOrEmpty(name))
				return name;
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i].Trim();
				if (part.Length > 1 && part[0] == '[' && part[part.Length - 1] == ']')
					part = part.Substring(1, part.Length - 2).Replace("]]", "]");
				parts[i] = "[" + part.Replace("]", "]]") + "]";
			}
			return string.Join(".", parts);
		}
	}
}
