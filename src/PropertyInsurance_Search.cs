using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Form model for a range search: each "_1" property is the start of a range and each "_2"
	/// property is its end. A field left empty puts no limit on that side.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PropertyInsurance_Search
    {
		private int? _EntryID_1;
		private int? _AddressLocationFK_1;
		private int? _PropertyOwnerFK_1;
		private int? _BilledCustomerFK_1;
		private int? _InsuranceCompany_1;
		private int? _PropertyInsuranceTypeFK_1;
		private DateTime? _CoverageStartDate_1;
		private DateTime? _CoverageExpiryDate_1;
		private string _InsuranceRef_1;
		private int? _BillDetailsFK_1;
		private int? _EntryID_2;
		private int? _AddressLocationFK_2;
		private int? _PropertyOwnerFK_2;
		private int? _BilledCustomerFK_2;
		private int? _InsuranceCompany_2;
		private int? _PropertyInsuranceTypeFK_2;
		private DateTime? _CoverageStartDate_2;
		private DateTime? _CoverageExpiryDate_2;
		private string _InsuranceRef_2;
		private int? _BillDetailsFK_2;
		/// <summary>
		/// Default procedure name. It is always the first argument of the call text unless
		/// SysDataSP is set to something else.
		/// </summary>
		private string _SysDataSP = "SP_SysData";

		/// <summary>
		/// The MVC model binder needs a parameterless constructor to create this model from posted
		/// form values.
		/// </summary>
		#if REPEAT // built in PropertyInsurance.cs
		public PropertyInsurance_Search() {}
		#endif

		/// <summary>
		/// The pattern is checked against the bound number's text, so a negative value fails with
		/// this message. An empty field binds to null and passes, which leaves the criterion out of
		/// the search.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressLocationFK_1 {
			get { return _AddressLocationFK_1; }
			set { _AddressLocationFK_1 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "PropertyOwnerFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PropertyOwnerFK_1 {
			get { return _PropertyOwnerFK_1; }
			set { _PropertyOwnerFK_1 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "BilledCustomerFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BilledCustomerFK_1 {
			get { return _BilledCustomerFK_1; }
			set { _BilledCustomerFK_1 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "InsuranceCompany")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InsuranceCompany_1 {
			get { return _InsuranceCompany_1; }
			set { _InsuranceCompany_1 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "PropertyInsuranceTypeFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PropertyInsuranceTypeFK_1 {
			get { return _PropertyInsuranceTypeFK_1; }
			set { _PropertyInsuranceTypeFK_1 = value; }
		}
		/// <summary>
		/// Dates show as day, short month name and four-digit year. ApplyFormatInEditMode uses that
		/// same layout in the edit box, so posted text comes back in a form the binder has to
		/// parse.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "CoverageStartDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CoverageStartDate_1 {
			get { return _CoverageStartDate_1; }
			set { _CoverageStartDate_1 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "CoverageExpiryDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CoverageExpiryDate_1 {
			get { return _CoverageExpiryDate_1; }
			set { _CoverageExpiryDate_1 = value; }
		}
		/// <summary>
		/// The reference is free text limited to 50 characters. It has no end-not-below-start
		/// check, and it is passed as text rather than as a number.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "InsuranceRef")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string InsuranceRef_1 {
			get { return _InsuranceRef_1; }
			set { _InsuranceRef_1 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillDetailsFK_1 {
			get { return _BillDetailsFK_1; }
			set { _BillDetailsFK_1 = value; }
		}


		/// <summary>
		/// Every end field that carries this attribute must be at least its matching start field.
		/// The property name in CompareToPropertyName is a string, so it has to be edited by hand
		/// if the start property is renamed.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 {
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AddressLocationFK_2 {
			get { return _AddressLocationFK_2; }
			set { _AddressLocationFK_2 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "PropertyOwnerFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PropertyOwnerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PropertyOwnerFK_2 {
			get { return _PropertyOwnerFK_2; }
			set { _PropertyOwnerFK_2 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "BilledCustomerFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BilledCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BilledCustomerFK_2 {
			get { return _BilledCustomerFK_2; }
			set { _BilledCustomerFK_2 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "InsuranceCompany")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InsuranceCompany_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? InsuranceCompany_2 {
			get { return _InsuranceCompany_2; }
			set { _InsuranceCompany_2 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "PropertyInsuranceTypeFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PropertyInsuranceTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PropertyInsuranceTypeFK_2 {
			get { return _PropertyInsuranceTypeFK_2; }
			set { _PropertyInsuranceTypeFK_2 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "CoverageStartDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CoverageStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? CoverageStartDate_2 {
			get { return _CoverageStartDate_2; }
			set { _CoverageStartDate_2 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "CoverageExpiryDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CoverageExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? CoverageExpiryDate_2 {
			get { return _CoverageExpiryDate_2; }
			set { _CoverageExpiryDate_2 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "InsuranceRef")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string InsuranceRef_2 {
			get { return _InsuranceRef_2; }
			set { _InsuranceRef_2 = value; }
		}
		[System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillDetailsFK_2 {
			get { return _BillDetailsFK_2; }
			set { _BillDetailsFK_2 = value; }
		}
		/// <summary>
		/// The getter is private, so outside code can replace the procedure name but only Search
		/// reads it.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Builds the procedure call text. It starts with the procedure name, then the current
		/// user's entry ID and session ID from the session (empty string when absent), then the
		/// criteria, null where not filled in. Model validation is not run here, so a caller that skips validation
		/// can pass an end value below its start.
		/// </summary>
		public string Search()
		{
			// Every criterion is sent in its place, as null when it has no value, so each value
			// stays on its own parameter. Start and end of each field go next to each other, in
			// the order listed here, and the receiving side reads them in that order.
			return "PartialView(" + SysDataSP + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "") + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "")
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(PropertyOwnerFK_1?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(PropertyOwnerFK_2?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(BilledCustomerFK_1?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(BilledCustomerFK_2?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(InsuranceCompany_1?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(InsuranceCompany_2?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(PropertyInsuranceTypeFK_1?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(PropertyInsuranceTypeFK_2?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CoverageStartDate_1))
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CoverageStartDate_2))
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CoverageExpiryDate_1))
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CoverageExpiryDate_2))
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(InsuranceRef_1, false)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(InsuranceRef_2, false)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1?.ToString(), true)
				+ "," + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2?.ToString(), true);
		}
	}
}
